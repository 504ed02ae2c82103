// Stand-in for Unity's UnityScript runtime (UnityScript.Lang.Array) and the two Boo
// runtime helpers that the game's converted scripts call, written from those calls.
using System;
using System.Collections;
using System.Globalization;

namespace UnityScript.Lang
{
	/// <summary>UnityScript's growable array of objects.</summary>
	public class Array : CollectionBase
	{
		public Array() { }
		public void Add(object value) { InnerList.Add(value); }
		public void Push(object value) { InnerList.Add(value); }
		public void push(object value) { InnerList.Add(value); }
		public object this[int index] { get { return InnerList[index]; } set { InnerList[index] = value; } }
		public int length { get { return Count; } }
		/// <summary>A typed .NET array of the elements.</summary>
		public System.Array ToBuiltin(Type type)
		{
			var result = System.Array.CreateInstance(type, Count);
			for (int i = 0; i < Count; i++) result.SetValue(InnerList[i], i);
			return result;
		}
	}
}

namespace Boo.Lang
{
	[AttributeUsage(AttributeTargets.All)]
	public class DuckTypedAttribute : Attribute { }
}

namespace Boo.Lang.Runtime
{
	public class RuntimeServices
	{
		/// <summary>The == of the dynamic runtime: numbers compare by value, others by Equals.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return lhs.Equals(rhs);
		}
	}
}

// Stand-in for Unity's engine API: Animation, its states and clips, written from the game's calls.
// Clips and states are kept; nothing is sampled.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum AnimationBlendMode { Blend = 0, Additive = 1 }

	public sealed class AnimationClip : Object
	{
		/// <summary>
		/// Settable here and one second by default; in Unity a clip's length is read-only and comes
		/// from its keys.
		/// </summary>
		public float length = 1;
		public WrapMode wrapMode;
	}

	public sealed class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public int layer;
		public float weight;
		public bool enabled;
		public float speed = 1;
		public float time;
		public AnimationBlendMode blendMode;
		public WrapMode wrapMode;
		public float length { get { return clip.length; } }
		public static implicit operator bool(AnimationState s) { return s != null; }
		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }
	}

	public sealed class Animation : Behaviour
	{
		internal List<AnimationState> states = new List<AnimationState>();
		public AnimationClip clip;
		public WrapMode wrapMode;
		/// <summary>The state of that name, or null when absent.</summary>
		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name); } }
		public IEnumerable<AnimationState> States { get { return states; } }

		public void AddClip(AnimationClip clip, string newName)
		{
			if (clip == null) { Debug.LogError("The clip must not be null: " + newName); return; }
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { name = newName, clip = clip, wrapMode = clip.wrapMode });
		}
		public void RemoveClip(string clipName) { states.RemoveAll(s => s.name == clipName); }
		/// <summary>Plays the state and stops the others of its layer.</summary>
		public bool Play(string animation)
		{
			var state = this[animation];
			if (state == null) return false;
			foreach (var s in states) if (s != state && s.layer == state.layer) { s.enabled = false; s.weight = 0; }
			state.enabled = true;
			state.weight = 1;
			// Rewinds on every call, unlike Unity, whose Play does not rewind a state that is
			// already playing.
			state.time = 0;
			return true;
		}
		public bool Play() { return clip != null && Play(clip.name); }
		public bool IsPlaying(string name) { var s = this[name]; return s != null && s.enabled; }
		protected internal override void OnCloned()
		{
			states = states.Select(s => s.Copy()).ToList();
		}
	}
}

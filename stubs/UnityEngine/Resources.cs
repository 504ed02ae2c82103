// Stand-in for Unity's engine API: Resources.Load, written from the game's calls. It reads the
// placeholder assets under the project's Resources/ folder; the file's extension gives the type.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public sealed class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static string root;

		/// <summary>The Resources/ folder: CHARACTER_RESOURCES, else the nearest one above the program or the working folder.</summary>
		public static string Root
		{
			get
			{
				if (root != null) return root;
				root = Environment.GetEnvironmentVariable("CHARACTER_RESOURCES");
				foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
					for (var d = new DirectoryInfo(start); root == null && d != null; d = d.Parent)
						if (Directory.Exists(Path.Combine(d.FullName, "Resources", "GUIskins"))) root = Path.Combine(d.FullName, "Resources");
				return root;
			}
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		/// <summary>The asset at Resources/PATH.EXT, the same object on every call; null when no file fits.</summary>
		public static Object Load(string path, Type type)
		{
			foreach (var ext in new[] { ".png", ".mat", ".anim", ".guiskin", ".prefab" })
			{
				string file = Path.Combine(Root, path + ext);
				if (!File.Exists(file)) continue;
				Object asset;
				if (!loaded.TryGetValue(file, out asset))
				{
					string name = Path.GetFileName(path);
					switch (ext)
					{
						case ".png": asset = Texture2D.LoadPng(File.ReadAllBytes(file), name); break;
						case ".mat": asset = Material.Load(name); break;
						case ".anim": asset = new AnimationClip { name = name }; break;
						case ".guiskin": asset = new GUISkin { name = name }; break;
						default: asset = Prefab(name, path); break;
					}
					loaded[file] = asset;
				}
				if (type == typeof(Transform) && asset is GameObject) return ((GameObject)asset).transform;
				if (type.IsInstanceOfType(asset)) return asset;
			}
			return null;
		}

		/// <summary>An inactive object outside the scene with a skinned renderer, a sphere mesh and a material named after the file.</summary>
		static GameObject Prefab(string name, string path)
		{
			var go = new GameObject(name, false);
			go.SetActive(false);
			var r = go.AddComponent<SkinnedMeshRenderer>();
			var mesh = Mesh.Sphere();
			mesh.name = name;
			r.sharedMesh = mesh;
			var mat = Material.Load(name);
			mat.mainTexture = Texture2D.LoadPng(new byte[0], name);
			// A head's material also has its eyebrow, as the role's head has.
			if (path.StartsWith("Prefab/head/")) mat.SetTexture("_Eyebrow", Texture2D.LoadPng(new byte[0], name + "_Eyebrow"));
			r.sharedMaterial = mat;
			return go;
		}
	}
}

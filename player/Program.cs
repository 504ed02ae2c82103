// The start: registers the scenes, loads "loading" (the build's first scene) and reads the
// player's commands, one a line, from the file named as its argument, else from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Invariant culture for every number read from commands, so "0.5" parses the same on any host
	/// locale.
	/// </summary>
	static readonly CultureInfo C = CultureInfo.InvariantCulture;

	static int Main(string[] args)
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		// Outside the loop's try, so an exception from registration or from the first load ends
		// the program.
		Scenes.Register();
		Engine.LoadLevelNow("loading");
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		// Quit is checked before each read, so no line after a quit request is run.
		while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
		{
			// A '#' starts a comment only at line start or after whitespace; one that is not at
			// the start and is followed by a digit is passed over.
			int hash = line.IndexOf('#');
			while (hash > 0 && hash + 1 < line.Length && char.IsDigit(line[hash + 1])) hash = line.IndexOf('#', hash + 1); // click #N is no comment
			// "click Item #2 # pick" passes the '#' at 11, cuts at the one at 14 and trims to
			// "click Item #2"; the '#' in "a#b" is kept.
			if (hash == 0 || (hash > 0 && char.IsWhiteSpace(line[hash - 1]))) line = line.Substring(0, hash);
			line = line.Trim();
			// So Run always gets at least one word.
			if (line.Length == 0) continue;
			// A missing word or a bad number also lands here as one error line, and reading goes
			// on.
			try { Run(line); }
			catch (Exception e) { Console.WriteLine("error: " + line + ": " + e.Message); }
		}
		return 0;
	}

	static float F(string s) { return float.Parse(s, C); }

	static void Run(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Substring(w[0].Length).Trim();
		switch (w[0])
		{
			case "frames":
				for (int i = int.Parse(w[1]); i > 0 && !Engine.QuitRequested; i--) Engine.Frame();
				break;
			case "click":
				float x, y;
				// With three or more words after "click" and the last two numeric, those two are a
				// point and the words between them, joined by single spaces, are the label: "click
				// OK 120 40" gives (120, 40) and "OK", while "click 3 4" keeps "3 4" as the label.
				if (w.Length >= 4 && float.TryParse(w[w.Length - 2], NumberStyles.Float, C, out x) && float.TryParse(w[w.Length - 1], NumberStyles.Float, C, out y))
				{
					GuiRecorder.PendingClickPoint = new Vector2(x, y);
					rest = string.Join(" ", w, 1, w.Length - 3);
				}
				// Offered for one frame; both pending fields are cleared after it, so a click that
				// is not taken stops there.
				GuiRecorder.PendingClick = rest;
				Engine.Frame();
				if (!GuiRecorder.ClickTaken) Console.WriteLine("click not taken: " + rest);
				GuiRecorder.PendingClick = null;
				GuiRecorder.PendingClickPoint = null;
				break;
			case "slide":
				GuiRecorder.PendingSlide = int.Parse(w[1]);
				GuiRecorder.SlideValue = F(w[2]);
				Engine.Frame();
				if (!GuiRecorder.SlideTaken) Console.WriteLine("slide not taken: " + rest);
				GuiRecorder.PendingSlide = null;
				break;
			case "tap":
				// Zero steps: Began and Ended at one point, then the empty frame.
				Touches(new[] { new Vector2(F(w[1]), F(w[2])) }, new[] { new Vector2(F(w[1]), F(w[2])) }, 0);
				break;
			case "drag":
				Touches(new[] { new Vector2(F(w[1]), F(w[2])) }, new[] { new Vector2(F(w[3]), F(w[4])) }, int.Parse(w[5]));
				break;
			case "pinch":
				// "pinch 100 200 50 150 10" starts the fingers at (75, 200) and (125, 200) and
				// ends them at (25, 200) and (175, 200) over ten moves.
				float cx = F(w[1]), cy = F(w[2]), from = F(w[3]) / 2, to = F(w[4]) / 2;
				Touches(new[] { new Vector2(cx - from, cy), new Vector2(cx + from, cy) },
					new[] { new Vector2(cx - to, cy), new Vector2(cx + to, cy) }, int.Parse(w[5]));
				break;
			case "key":
				Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
				Engine.Frame();
				break;
			case "send":
				// An object's name with spaces is written in quotes: send "Main Camera" Message a.png
				string target = rest.StartsWith("\"") ? rest.Substring(1, rest.IndexOf('"', 1) - 1) : w[1];
				// Drops the target, with its quotes when quoted, then splits once: the message
				// first, all the rest as one argument, or null when there is none. A quote left
				// unclosed makes Substring throw.
				string[] m = rest.Substring(rest.StartsWith("\"") ? target.Length + 2 : target.Length).Trim().Split(new[] { ' ' }, 2);
				Find(target).SendMessage(m[0], m.Length > 1 ? m[1] : null);
				break;
			case "screen":
				for (int i = 0; i < GuiRecorder.LastFrame.Count; i++) Console.WriteLine(GuiRecorder.Format(GuiRecorder.LastFrame[i], i));
				break;
			case "show":
				Show(rest);
				break;
			default:
				Console.WriteLine("error: unknown command " + w[0]);
				break;
		}
	}

	/// <summary>Touches that begin at their points, move in the given frames to the others, and end;
	/// then a frame without touches, as a phone has between two gestures.</summary>
	static void Touches(Vector2[] start, Vector2[] end, int steps)
	{
		Frame(start, start.Select(p => Vector2.zero).ToArray(), TouchPhase.Began);
		for (int s = 1; s <= steps; s++)
		{
			// Linear steps: (0, 0) to (100, 0) in 4 steps gives 25, 50, 75 and 100 with a delta of
			// 25 each; with zero steps the loop does not run, so nothing divides by zero.
			var at = start.Select((p, i) => p + (end[i] - p) * ((float)s / steps)).ToArray();
			Frame(at, start.Select((p, i) => (end[i] - p) / steps).ToArray(), TouchPhase.Moved);
		}
		Frame(end, end.Select(p => Vector2.zero).ToArray(), TouchPhase.Ended);
		Engine.Frame();
	}
	static void Frame(Vector2[] at, Vector2[] delta, TouchPhase phase)
	{
		// fingerId is the array index, so each finger keeps its id across frames; deltaTime falls
		// back to 1/30 when it is not positive.
		Input.SetTouches(at.Select((p, i) => new Touch { fingerId = i, position = p, deltaPosition = delta[i], deltaTime = Time.deltaTime > 0 ? Time.deltaTime : 1f / 30, tapCount = 1, phase = phase }).ToArray());
		Engine.Frame();
	}

	/// <summary>An object by name or path, inactive ones too.</summary>
	static GameObject Find(string name)
	{
		var go = GameObject.Find(name);
		if (go) return go;
		// The fallback scans Engine.Objects for a root matching the first name part and looks up
		// the rest below it, as in "boy/attire/equip/hat".
		string[] parts = name.Split(new[] { '/' }, 2);
		foreach (var g in Engine.Objects)
			if (g.name == parts[0])
			{
				var t = parts.Length == 1 ? g.transform : g.transform.Find(parts[1]);
				if (t) return t.gameObject;
			}
		throw new ArgumentException("no object " + name);
	}

	static void Show(string name)
	{
		var go = Find(name);
		var t = go.transform;
		Console.WriteLine("object " + name + ": active " + go.activeInHierarchy + " (self " + go.activeSelf + ") layer " + go.layer + " tag " + go.tag);
		Console.WriteLine("  position " + t.position + " local " + t.localPosition + " rotation " + t.eulerAngles + " scale " + t.localScale);
		foreach (var camName in new[] { "viewCamera", "Main Camera" })
		{
			var cam = GameObject.Find(camName);
			if (cam && cam.camera) Console.WriteLine("  screen " + camName + " " + cam.camera.WorldToScreenPoint(t.position));
		}
		var r = go.renderer;
		if (r)
		{
			var m = r.sharedMaterial;
			Console.WriteLine("  renderer enabled " + r.enabled + " material " + (m ? m.name + " colour " + m.color : "none"));
			if (m)
				foreach (var kv in m.Textures)
					Console.WriteLine("  texture " + kv.Key + " " + Describe(kv.Value) + " offset " + string.Format(C, "({0:F3}, {1:F3})", m.GetTextureOffset(kv.Key).x, m.GetTextureOffset(kv.Key).y));
		}
		var smr = go.GetComponent<SkinnedMeshRenderer>();
		var mf = go.GetComponent<MeshFilter>();
		var mesh = smr ? smr.sharedMesh : mf ? mf.sharedMesh : null;
		if (mesh) Console.WriteLine("  mesh " + mesh.name + " vertices " + mesh.vertexCount + " bounds " + mesh.bounds + " first vertex " + (mesh.vertexCount > 0 ? mesh.vertices[0].ToString() : "none"));
		if (smr) Console.WriteLine("  skin quality " + smr.quality);
		var mc = go.GetComponent<MeshCollider>();
		if (mc) Console.WriteLine("  collider MeshCollider enabled " + mc.enabled + " mesh " + (mc.sharedMesh ? mc.sharedMesh.name : "none"));
		var cc = go.GetComponent<CharacterController>();
		if (cc) Console.WriteLine("  collider CharacterController enabled " + cc.enabled + " center " + cc.center);
		var anim = go.animation;
		if (anim)
			foreach (var s in anim.States)
				Console.WriteLine(string.Format(C, "  animation {0} layer {1} weight {2} enabled {3} speed {4} blend {5}", s.name, s.layer, s.weight, s.enabled, s.speed, s.blendMode));
		var light = go.light;
		if (light) Console.WriteLine("  light " + light.type + " intensity " + light.intensity + " colour " + light.color);
		Console.WriteLine("  components " + string.Join(", ", go.Components.Select(c => c.GetType().Name)));
	}

	static string Describe(Texture tex)
	{
		if (!tex) return "none";
		var t2 = tex as Texture2D;
		return tex.name + " " + tex.width + "x" + tex.height + (t2 ? " mean " + t2.MeanColor() : "");
	}
}

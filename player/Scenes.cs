// The host's scenes: the objects that the game's scenes hold, made as the scripts expect them
// (Unity scene files are not written). See shared/STAND-IN.md, part "The player".
using System.Collections.Generic;
using UnityEngine;

static class Scenes
{
	public static void Register()
	{
		// Assembly.Load throws when no assembly of that name is found, so registration stops here
		// before any scene is built.
		System.Reflection.Assembly.Load("Assembly-CSharp");
		// Layer names are bound to numbers 8 and 9 before any scene is built.
		LayerMask.Define("Background", 8);
		LayerMask.Define("Attire", 9);
		// Each scene name maps to the method that builds its objects when it loads.
		Engine.RegisterScene("loading", Loading);
		Engine.RegisterScene("selectRole", SelectRole);
		Engine.RegisterScene("changeRole", ChangeRole);
		Engine.RegisterScene("viewIsolate", ViewIsolate);
	}

	/// <summary>
	/// Every scene gets one camera named "Main Camera" and tagged MainCamera; a yaw of 180 turns it
	/// to look along -z, so at z 4 or 5 it faces the origin.
	/// </summary>
	static GameObject MainCamera(Vector3 position, float yaw, params string[] scripts)
	{
		var go = new GameObject("Main Camera", typeof(Camera));
		go.tag = "MainCamera";
		go.transform.position = position;
		go.transform.rotation = Quaternion.Euler(0, yaw, 0);
		foreach (var s in scripts) go.AddComponent(s);
		return go;
	}

	static void Skylight()
	{
		var go = new GameObject("Skylight", typeof(Light));
		go.light.type = LightType.Directional;
		go.transform.rotation = Quaternion.Euler(50, -30, 0);
	}

	static void Loading()
	{
		var cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
		cube.name = "Cube";
		cube.transform.position = new Vector3(0, 1, 5); // in front of the view camera, which loadingRotate makes at the origin
		MainCamera(new Vector3(0, 1, -10), 0, "Loading", "loadingRotate");
	}

	static void SelectRole()
	{
		// Both roles are built the same way, one unit apart about the origin.
		Role("boy", new Vector3(-0.5f, 0, 0));
		Role("girl", new Vector3(0.5f, 0, 0));
		MainCamera(new Vector3(0, 0.9f, 4), 180, "SelectRole");
		Skylight();
	}

	static void ChangeRole()
	{
		MainCamera(new Vector3(0, 0.9f, 5), 180, "MainMenu", "CameraBg");
		Skylight();
	}

	static void ViewIsolate()
	{
		MainCamera(new Vector3(0, 0.9f, 5), 180, "AttireViewIsolate");
		Skylight();
	}

	// Parts with a renderer: path, position, size, and the named textures of its material.
	static readonly (string path, Vector3 at, Vector3 size, string[] textures)[] parts = {
		("head", new Vector3(0, 1.6f, 0), new Vector3(0.22f, 0.26f, 0.24f), new[] { "_Eyebrow", "_Mouth", "_Mustache" }),
		("body", new Vector3(0, 1.0f, 0), new Vector3(0.4f, 1.2f, 0.25f), new[] { "_BumpMap", "_Tattoo" }),
		("hair", new Vector3(0, 1.68f, -0.01f), new Vector3(0.25f, 0.2f, 0.26f), new string[0]),
		("eyes", new Vector3(0, 1.62f, 0.09f), new Vector3(0.1f, 0.03f, 0.03f), new[] { "_Pupil" }),
		("eyeflash", new Vector3(0, 1.63f, 0.1f), new Vector3(0.1f, 0.01f, 0.02f), new string[0]),
		("teeth", new Vector3(0, 1.53f, 0.09f), new Vector3(0.04f, 0.02f, 0.02f), new string[0]),
		("attire/clothes/upperGarment", new Vector3(0, 1.2f, 0), new Vector3(0.45f, 0.55f, 0.3f), new string[0]),
		("attire/clothes/lowerGarment", new Vector3(0, 0.6f, 0), new Vector3(0.4f, 0.7f, 0.28f), new string[0]),
		("attire/clothes/onePiece", new Vector3(0, 0.95f, 0), new Vector3(0.46f, 1.1f, 0.3f), new string[0]),
		("attire/clothes/underclothes", new Vector3(0, 0.9f, 0), new Vector3(0.42f, 0.3f, 0.27f), new string[0]),
		("attire/equip/bag", new Vector3(0.3f, 0.9f, 0), new Vector3(0.2f, 0.25f, 0.1f), new string[0]),
		("attire/equip/eyeglass", new Vector3(0, 1.63f, 0.12f), new Vector3(0.18f, 0.05f, 0.03f), new string[0]),
		("attire/equip/hat", new Vector3(0, 1.78f, 0), new Vector3(0.3f, 0.12f, 0.3f), new string[0]),
		("attire/equip/shoes", new Vector3(0, 0.05f, 0.05f), new Vector3(0.3f, 0.1f, 0.28f), new string[0]),
	};

	// Bones: every path that PhysiqueAjust.Start finds, with its local position.
	static readonly string spine = "skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar";
	/// <summary>
	/// Local positions add up along the chain: CenterRoot 0.95, then 0.1, 0.12, 0.13 and 0.12 put
	/// CenterCollar at 1.42, CenterNeck at 1.50 and CenterHead at 1.60, the height of the "head"
	/// part.
	/// </summary>
	static readonly (string path, Vector3 at)[] bones = {
		("skeleton/CenterRoot", new Vector3(0, 0.95f, 0)),
		("skeleton/CenterRoot/CenterSpine", new Vector3(0, 0.1f, 0)),
		("skeleton/CenterRoot/CenterSpine/CenterSpine 1", new Vector3(0, 0.12f, 0)),
		("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast", new Vector3(0, 0.13f, 0)),
		("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/LeftBreast", new Vector3(-0.09f, 0, 0.1f)),
		("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/RightBreast", new Vector3(0.09f, 0, 0.1f)),
		(spine, new Vector3(0, 0.12f, 0)),
		(spine + "/CenterNeck", new Vector3(0, 0.08f, 0)),
		(spine + "/CenterNeck/CenterHead", new Vector3(0, 0.1f, 0)),
		(spine + "/CenterNeck/CenterHead/LeftEye", new Vector3(-0.03f, 0.04f, 0.08f)),
		(spine + "/CenterNeck/CenterHead/RightEye", new Vector3(0.03f, 0.04f, 0.08f)),
		("skeleton/CenterRoot/pelvis", Vector3.zero),
		("skeleton/CenterRoot/LeftAss", new Vector3(-0.08f, -0.05f, -0.08f)),
		("skeleton/CenterRoot/RightAss", new Vector3(0.08f, -0.05f, -0.08f)),
	};
	/// <summary>
	/// Written for the left side only, as paths relative to that side's root bone; Role prefixes
	/// and mirrors them for both sides.
	/// </summary>
	static readonly (string path, Vector3 at)[] sideBones = {
		("Collar", new Vector3(-0.05f, 0, 0)),
		("Collar/Shoulder", new Vector3(-0.12f, 0, 0)),
		("Collar/Shoulder/UpperarmMuscle", new Vector3(-0.13f, 0, 0)),
		("Collar/Shoulder/Elbow", new Vector3(-0.27f, 0, 0)),
		("Collar/Shoulder/Elbow/ForearmMuscle", new Vector3(-0.12f, 0, 0)),
		("Collar/Shoulder/Elbow/Hand", new Vector3(-0.25f, 0, 0)),
		("Collar/Shoulder/Elbow/Hand/IndexFinger", new Vector3(-0.08f, 0, 0.02f)),
		("Collar/Shoulder/Elbow/Hand/MiddleFinger", new Vector3(-0.09f, 0, 0)),
		("Collar/Shoulder/Elbow/Hand/RingFinger", new Vector3(-0.08f, 0, -0.015f)),
		("Collar/Shoulder/Elbow/Hand/PinkyFinger", new Vector3(-0.07f, 0, -0.03f)),
		("Collar/Shoulder/Elbow/Hand/Thumb", new Vector3(-0.03f, 0, 0.04f)),
		("Hip", new Vector3(-0.1f, -0.05f, 0)),
		("Hip/ThighMuscle", new Vector3(0, -0.2f, 0)),
		("Hip/Knee", new Vector3(0, -0.45f, 0)),
		("Hip/Knee/CrusMuscle", new Vector3(0, -0.2f, 0)),
		("Hip/Knee/Foot", new Vector3(0, -0.42f, 0.03f)),
	};

	// Face controls that the presets find by name, under the role root at body heights.
	static readonly (string name, Vector3 at)[] faceControls = {
		("browLeft", new Vector3(-0.03f, 1.64f, 0.1f)), ("browRight", new Vector3(0.03f, 1.64f, 0.1f)),
		("eyeDown", new Vector3(-0.03f, 1.605f, 0.09f)), ("eyeDown 1", new Vector3(0.03f, 1.605f, 0.09f)),
		("eyeLeft", new Vector3(-0.043f, 1.615f, 0.089f)), ("eyeLeft 1", new Vector3(0.017f, 1.615f, 0.089f)),
		("eyeRight", new Vector3(-0.017f, 1.615f, 0.089f)), ("eyeRight 1", new Vector3(0.043f, 1.615f, 0.089f)),
		("noseBridge", new Vector3(0, 1.61f, 0.1f)), ("noseLeft", new Vector3(-0.015f, 1.575f, 0.1f)),
		("noseRight", new Vector3(0.015f, 1.575f, 0.1f)), ("nosePhiltrum", new Vector3(0, 1.56f, 0.105f)),
		("noseRoot", new Vector3(0, 1.62f, 0.095f)), ("noseTip", new Vector3(0, 1.58f, 0.115f)),
		("mouthDown", new Vector3(0, 1.53f, 0.1f)), ("mouthLeft", new Vector3(-0.02f, 1.54f, 0.095f)),
		("mouthRight", new Vector3(0.02f, 1.54f, 0.095f)), ("mouthUp", new Vector3(0, 1.545f, 0.1f)),
		("faceLeft", new Vector3(-0.043f, 1.544f, 0.065f)), ("faceRight", new Vector3(0.043f, 1.544f, 0.065f)),
		("jawboneLeft", new Vector3(-0.049f, 1.554f, 0.031f)), ("jawboneRight", new Vector3(0.049f, 1.554f, 0.031f)),
		("jaw", new Vector3(0, 1.5f, 0.05f)),
	};

	/// <summary>One builder for "boy" and "girl".</summary>
	static void Role(string name, Vector3 position)
	{
		var root = new GameObject(name);
		foreach (var p in parts)
		{
			// Positions are local, but the parents added on the way ("attire", "clothes", "equip")
			// stay at zero, so each listed position is a height above the role root.
			var t = Path(root.transform, p.path);
			t.localPosition = p.at;
			// Scale is set on the leaf only, so its parents keep unit scale.
			t.localScale = p.size;
			var r = t.gameObject.AddComponent<SkinnedMeshRenderer>();
			// Each part gets its own sphere mesh, named after the leaf, such as "upperGarment" or
			// "hat".
			var mesh = Mesh.Sphere();
			mesh.name = t.name;
			r.sharedMesh = mesh;
			var mat = Material.Load(t.name);
			mat.mainTexture = Texture2D.LoadPng(new byte[0], t.name);
			// Extra textures are named leaf plus property, so the head gets "head_Eyebrow",
			// "head_Mouth" and "head_Mustache" besides "head".
			foreach (var tex in p.textures) mat.SetTexture(tex, Texture2D.LoadPng(new byte[0], t.name + tex));
			r.sharedMaterial = mat;
		}
		foreach (var b in bones) Path(root.transform, b.path).localPosition = b.at;
		foreach (var side in new[] { "Left", "Right" })
			foreach (var b in sideBones)
			{
				// Every segment gets the side as a prefix, under the spine's collar for arms and
				// under CenterRoot for legs: "Collar/Shoulder" on the left gives spine +
				// "/LeftCollar/LeftShoulder", and "Hip/Knee" gives
				// "skeleton/CenterRoot/LeftHip/LeftKnee".
				string path = (b.path.StartsWith("Hip") ? "skeleton/CenterRoot/" : spine + "/") + side + b.path.Replace("/", "/" + side);
				// The right side mirrors x: LeftCollar sits at x -0.05 and RightCollar at +0.05.
				Path(root.transform, path).localPosition = side == "Left" ? b.at : new Vector3(-b.at.x, b.at.y, b.at.z);
			}
		foreach (var f in faceControls) Path(root.transform, f.name).localPosition = f.at;

		var controller = root.AddComponent<CharacterController>();
		// A centre of 0.9 with a height of 1.8 spans 0 to 1.8, so the capsule's bottom is at the
		// root's origin.
		controller.center = new Vector3(0, 0.9f, 0);
		controller.height = 1.8f;
		controller.radius = 0.3f;
		var animation = root.AddComponent<Animation>();
		// One clip named "poser", added under the same name and made the default, so a bare Play()
		// finds its state by the clip's name.
		var poser = new AnimationClip { name = "poser" };
		animation.AddClip(poser, "poser");
		animation.clip = poser;
		foreach (var s in new[] { "Behavior", "Blink", "SpineAjust", "PhysiqueAjust", "SetRoleSkinQuality", "SetRoleAttire", "AttireSet" })
			root.AddComponent(s);
		root.transform.position = position;
	}

	/// <summary>The transform at a path under the root, made with its parents when missing.</summary>
	static Transform Path(Transform root, string path)
	{
		Transform t = root;
		foreach (var part in path.Split('/'))
		{
			// The part has no '/', so Find looks at direct children only; an existing child is
			// reused, so calling Path twice for one path makes nothing new.
			var child = t.Find(part);
			if (child == null)
			{
				// New parts start at their parent's origin until a later entry sets their
				// position.
				child = new GameObject(part).transform;
				child.parent = t;
				child.localPosition = Vector3.zero;
			}
			t = child;
		}
		return t;
	}
}

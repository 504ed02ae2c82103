using System.Linq;
using UnityEngine;
using Xunit;
using static PlayerRun;

/// <summary>Painting and sculpting the role in the view.</summary>
public class PaintTests
{
	static float[] MainTexMean(string output) { return Numbers(Line(output, "texture _MainTex")).Skip(2).Take(4).ToArray(); }
	static float[] Extents(string output) { string l = Line(output, "mesh "); return Numbers(l.Substring(l.IndexOf("Extents"))); }

	[Fact]
	public void BrushPaintsTheHeadWithTheConfirmedOptionsThenUndoRedoAndClear()
	{
		string[] paint = {
			"click brushOff", "click brushOption", "frames 1", "slide 0 10", "click colorCircle 1 32", "click right",
			"click brushOption", "frames 1", "click colorCircle 63 32", "click close",
			"show viewCamera", "drag 360 725 360 745 3", "show viewCamera", "show head" };
		string painted = Run(Girl.Concat(paint).ToArray());
		float[] mean = MainTexMean(painted);
		// The cyan kept by 确认 (right) and restored by 关闭 (close) lowers red only.
		Assert.InRange(mean[0], 0.9f, 0.99f);
		Assert.Equal(new[] { 1f, 1f }, mean.Skip(1).Take(2));
		// A drag on the model paints, it does not turn the view.
		var rotations = painted.Split('\n').Where(l => l.Contains("rotation")).Select(l => l.Substring(l.IndexOf("rotation"), 35)).ToArray();
		Assert.Equal(rotations[0], rotations[1]);

		// Undo takes off the last frame's stroke and redo puts it back; a new stroke after an undo
		// leaves nothing to redo.
		string undone = Run(Girl.Concat(paint).Concat(new[] { "click undo", "show head", "click redo", "show head",
			"click undo", "drag 350 735 350 740 3", "click redo", "click clear", "show head" }).ToArray());
		var heads = undone.Split(new[] { "object head:" }, System.StringSplitOptions.None).Skip(1).Select(MainTexMean).ToArray();
		Assert.True(heads[1][0] > heads[0][0] && heads[1][0] < 1);
		Assert.Equal(heads[0], heads[2]);
		Assert.Contains("click not taken: redo", undone);
		Assert.Contains("_MainTex head 64x64 mean RGBA(1.000, 1.000, 1.000", Line(undone, "texture _MainTex"));
	}

	[Fact]
	public void SculptPullsTheHeadAndPushesTheBodyThenUndoAndClear()
	{
		string output = Run(Girl.Concat(new[] {
			"click sculpOff", "click sculpOption", "frames 1", "slide 0 0.2", "slide 1 0.1", "click 精确雕塑（会降低速度）", "click right",
			"drag 360 745 362 750 4", "show head",
			"click push", "drag 360 520 362 525 4", "show body",
			"click undo", "screen", "click clear", "show head", "show body" }).ToArray());
		var parts = output.Split(new[] { "object " }, System.StringSplitOptions.None).Skip(1).Select(Extents).ToArray();
		Assert.InRange(parts[0][2], 0.503f, 0.52f);
		Assert.InRange(parts[1][2], 0.48f, 0.497f);
		// Clear resets the body; the head's five frames of pulling fell off the five-step history.
		Assert.Equal(parts[0], parts[2]);
		Assert.Equal(new[] { 0.5f, 0.5f, 0.5f }, parts[3].Take(3));
		Assert.Matches(@"Button redo\r?\n", output.Substring(output.LastIndexOf("#0 ")));
	}
}

/// <summary>In-process: the undo rules, the sculpt falloffs and the parts nothing in the game calls.</summary>
[Collection("InProcess")]
public class PaintRuleTests
{
	[Fact]
	public void PaintActionsKeepTenStepsAndUndoRedoAndClearShowSnapshots()
	{
		var go = GameObject.CreatePrimitive(PrimitiveType.Quad);
		go.name = "paintRule";
		var original = new Texture2D(1, 1) { name = "paintRule" };
		PaintOnMesh.textureOfOriginals = new UnityScript.Lang.Array();
		PaintOnMesh.textureOfOriginals.Push(original);
		var live = new Texture2D(1, 1);
		go.renderer.material.mainTexture = live;
		PaintActions.undoContainer.Clear();
		PaintActions.redoContainer.Clear();
		Texture2D dropped = null;
		// As PaintOnMesh does each frame: the action is recorded, then the stroke is painted.
		for (int i = 0; i <= 11; i++)
		{
			PaintActions.AddAction(go);
			dropped = dropped ?? PaintActions.undoContainer[0].textureToPaint;
			live.SetPixel(0, 0, new Color(i * 0.05f, 0, 0));
		}
		Assert.Equal(10, PaintActions.undoContainer.Count);
		Engine.Frame();
		Assert.True(dropped == null);   // the dropped snapshot is released
		System.Func<float> red = () => ((Texture2D)go.renderer.material.mainTexture).GetPixel(0, 0).r;
		PaintActions.UndoCurrentAction();
		Assert.Equal(0.5f, red(), 2);
		PaintActions.UndoCurrentAction();
		Assert.Equal(0.45f, red(), 2);
		PaintActions.RedoCurrentAction();
		Assert.Equal(0.5f, red(), 2);
		PaintActions.RedoCurrentAction();
		Assert.Equal(0.55f, red(), 2);
		Assert.False(PaintActions.paintRedoEnabled);
		while (PaintActions.paintUndoEnabled) PaintActions.UndoCurrentAction();
		Assert.Equal(0.05f, red(), 2);   // the state before the oldest kept stroke
		// A stroke after an undo and a redo paints the shown texture, which no step holds: undoing
		// both gives the state before them.
		PaintActions.RedoCurrentAction();
		PaintActions.AddAction(go);
		((Texture2D)go.renderer.material.mainTexture).SetPixel(0, 0, Color.white);
		Assert.False(PaintActions.paintRedoEnabled);
		PaintActions.UndoCurrentAction();
		PaintActions.UndoCurrentAction();
		Assert.Equal(0.05f, red(), 2);
		PaintActions.RedoCurrentAction();
		PaintActions.Clear();
		Assert.Same(original, go.renderer.material.mainTexture);
		Assert.False(PaintActions.clearEnabled);
		Object.DestroyImmediate(go);
	}

	[Fact]
	public void SculpActionsKeepFiveStepsAndUndoRedoAndClearShowSnapshots()
	{
		var go = new GameObject("sculpRule");
		var filter = go.AddComponent<MeshFilter>();
		var skin = go.AddComponent<SkinnedMeshRenderer>();
		var other = new GameObject("sculpOther").AddComponent<MeshFilter>();
		var original = new Mesh { name = "sculpRule Instance", vertices = new[] { new Vector3(-1, 0, 0) } };
		SculpOnMesh.meshOfOriginals = new UnityScript.Lang.Array();
		SculpOnMesh.meshOfOriginals.Push(original);
		SculpActions.undoContainer.Clear();
		SculpActions.redoContainer.Clear();
		// As SculpOnMesh does each frame: the action is recorded, then the mesh is deformed.
		for (int i = 0; i <= 6; i++)
		{
			SculpActions.AddAction(go);
			filter.mesh.vertices = new[] { new Vector3(i, 0, 0) };
		}
		SculpActions.AddAction(other.gameObject);
		other.mesh.vertices = new[] { new Vector3(9, 0, 0) };
		Assert.Equal(5, SculpActions.undoContainer.Count);
		SculpActions.UndoCurrentAction();   // the other object's stroke, on that object alone
		Assert.Empty(other.mesh.vertices);
		Assert.Equal(6, filter.mesh.vertices[0].x);
		SculpActions.UndoCurrentAction();
		Assert.Equal(5, filter.mesh.vertices[0].x);
		SculpActions.UndoCurrentAction();
		Assert.Equal(4, filter.mesh.vertices[0].x);
		SculpActions.RedoCurrentAction();
		Assert.Equal(5, filter.mesh.vertices[0].x);
		SculpActions.RedoCurrentAction();
		Assert.Equal(6, filter.mesh.vertices[0].x);
		// A new stroke after an undo leaves nothing to redo.
		SculpActions.UndoCurrentAction();
		SculpActions.AddAction(go);
		filter.mesh.vertices = new[] { new Vector3(7, 0, 0) };
		SculpActions.RedoCurrentAction();
		Assert.False(SculpActions.sculpRedoEnabled);
		Assert.Equal(7, filter.mesh.vertices[0].x);
		SculpActions.Clear();
		Assert.Same(original, skin.sharedMesh);
		Assert.Equal(-1, filter.mesh.vertices[0].x);
		Object.DestroyImmediate(go);
		Object.DestroyImmediate(other.gameObject);
	}

	[Theory]
	[InlineData(FallOff.Linear, 0, 1)]
	[InlineData(FallOff.Linear, 0.5f, 0.5f)]
	[InlineData(FallOff.Linear, 1, 0)]
	[InlineData(FallOff.Gauss, 0, 0.9428f)]
	[InlineData(FallOff.Gauss, 1, 0.0026f)]
	[InlineData(FallOff.Needle, 0.5f, 0.75f)]
	[InlineData(FallOff.Needle, 1, 0)]
	public void SculptFalloffsFadeFromTheCentreToTheRadius(FallOff fallOff, float distance, float expected)
	{
		var go = new GameObject("falloff");
		var sculp = go.AddComponent<SculpOnMesh>();
		float radius = 0.2f;
		float value = fallOff == FallOff.Linear ? SculpOnMesh.LinearFalloff(distance * radius, radius)
			: fallOff == FallOff.Gauss ? SculpOnMesh.GaussFalloff(distance * radius, radius)
			: sculp.NeedleFalloff(distance * radius, radius);
		Object.DestroyImmediate(go);
		Assert.Equal(expected, value, 4);
	}

	[Fact]
	public void UnusedPartsWorkThroughTheirMembers()
	{
		// UndoAndRedo: keeps ten snapshots; undo brings the last one back in place of the object.
		var keeper = new GameObject("undoKeeper").AddComponent<UndoAndRedo>();
		var box = GameObject.CreatePrimitive(PrimitiveType.Cube);
		box.transform.position = new Vector3(1, 2, 3);
		keeper.AddAction(box);
		var dropped = keeper.currentAction.storedObject;
		for (int i = 0; i < 10; i++) keeper.AddAction(box);
		Assert.Equal(10, keeper.actions.Count);
		var stored = keeper.currentAction.storedObject;
		var earlier = keeper.actions[8].storedObject;
		Assert.False(stored.activeSelf);
		box.transform.position = new Vector3(5, 5, 5);
		keeper.UndoCurrentAction();
		Assert.True(stored.activeSelf);
		Assert.Equal(new Vector3(1, 2, 3), stored.transform.position);
		Assert.Equal(9, keeper.actions.Count);
		// A second undo replaces the copy that the first brought back.
		keeper.UndoCurrentAction();
		Engine.Frame();
		Assert.True(dropped == null);
		Assert.True(box == null);
		Assert.True(stored == null);
		Assert.True(earlier.activeSelf);

		// BezierCurve through two BezierPoints: sampled from the first point to near the last, in its box.
		var a = new BezierPoint(new Vector2(0, 0), new Vector2(-1, 0), new Vector2(2, 5));
		var b = new BezierPoint(new Vector2(10, 0), new Vector2(8, 5), new Vector2(12, 0));
		a.curve2 = b.curve1 = new BezierCurve(a.main, a.control2, b.control1, b.main);
		Assert.Equal(a.main, a.curve2.Get(0));
		Assert.True(Vector2.Distance(b.main, a.curve2.Get(1)) < 0.6f);
		Assert.Equal(new Rect(0, 0, 10, 5), a.curve2.rect);
		Assert.Equal(3.75f, Mathfx.CubicBezier(0.5f, a.main, a.control2, b.control1, b.main).y, 3);

		// blender: openTest moves the head's vertices toward the target head, recoveryRate a second.
		var head = GameObject.CreatePrimitive(PrimitiveType.Sphere);
		head.name = "head";
		var mesh = head.GetComponent<MeshFilter>().mesh;
		mesh.vertices = mesh.vertices.Select(v => v * 2).ToArray();
		var morph = head.AddComponent<blender>();
		morph.openTest = true;
		morph.recoveryRate = 3;
		Engine.Frame();
		Assert.Equal(0.9f, head.GetComponent<MeshFilter>().mesh.bounds.extents.y, 3);
		for (int i = 0; i < 5; i++) Engine.Frame();
		Assert.Equal(morph.targetVertices, head.GetComponent<MeshFilter>().mesh.vertices);

		// BrushTool and EraserTool defaults.
		var brush = new BrushTool();
		var eraser = new EraserTool();
		Assert.Equal(new[] { 10f, 1f, 10f, 1f, 1f }, new[] { brush.width, brush.hardness, brush.spacing, eraser.width, eraser.hardness });
		Object.DestroyImmediate(head);
		Object.DestroyImmediate(earlier);
		Object.DestroyImmediate(keeper.gameObject);
	}
}

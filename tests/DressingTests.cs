/*
 * Drives the app through scripted runs that start from the Girl or Boy prelude, then checks the
 * text each run prints. A run appends clicks, frame steps, taps and show commands. Of then picks
 * single labelled lines out of the show blocks, and Numbers pulls the values out of those lines.
 * Two theories skip the scripted run and call the attire code directly on objects built in the
 * scene, after setting the static weights and flags that code reads. The fold-arms theory sets
 * upperGarmentOn back to true at the end, so tests that run later see the garment on.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static PlayerRun;

/// <summary>Physique, dressing, shoes and the close-up; and the rules they rest on:
/// underclothes, heel weights and the girl's folded arms.</summary>
public class DressingTests
{
	/// <summary>The first line starting with a label in the show block of an object.</summary>
	static string Of(string output, string name, string label)
	{
		// Only the first show block of the object is searched. Its lines are trimmed before
		// matching, so indentation does not matter. First throws when no line starts with the
		// label, so a missing line fails the test rather than matching an empty result.
		return Shows(output, name)[0].Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(label));
	}

	/// <summary>
	/// Full bone path to the neck, whose scale is checked against the second physique slider.
	/// </summary>
	const string Neck = "girl/skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/CenterNeck";

	[Fact]
	public void PhysiqueTintsShapesBlendsTattoosAndStrips()
	{
		// Picks a skin tone and a body shape, sets one slider to 0.7 and another to 1.2, applies a
		// tattoo and strips the girl. After the shows, Escape opens the go-back dialog before the
		// last click is tried.
		string output = Run(Girl.Concat(new[] { "click 设置", "frames 1", "click 纹身", "click 身材", "frames 1",
			"click skinTone05", "click 体形", "click girl03", "click 腰背", "slide 0 0.7", "click 塑身", "slide 0 1.2",
			"click 纹身", "click tattoo02", "click nudeFemale", "frames 2", "show girl/body",
			"show girl/skeleton/CenterRoot/pelvis", "show " + Neck, "show girl", "show girl/attire/clothes/underclothes",
			"key Escape", "click nudeFemaleInverse" }).ToArray());
		Assert.Contains("colour RGBA(0.553, 0.392, 0.306", Of(output, "girl/body", "renderer"));
		Assert.Contains("_Tattoo tattoo02", output);
		// Only the text after "scale" on the pelvis position line is read: x and z are 1.26 while
		// y stays at 1.
		Assert.Equal(new[] { 1.26f, 1, 1.26f }, Numbers(Of(output, "girl/skeleton/CenterRoot/pelvis", "position").Split("scale")[1]));
		// The neck is scaled evenly to 1.2, the value given to the second slider.
		Assert.Equal(new[] { 1.2f, 1.2f, 1.2f }, Numbers(Of(output, Neck, "position").Split("scale")[1]));
		// The first slider's 0.7 appears as the weight of the girlPoserSA clip.
		Assert.Contains("weight 0.7", Of(output, "girl", "animation girlPoserSA"));
		Assert.Contains("layer 31 weight 1 enabled True", Of(output, "girl", "animation girlFoldArms"));
		Assert.Contains("renderer enabled True", Of(output, "girl/attire/clothes/underclothes", "renderer"));
		Assert.Contains("click not taken: nudeFemaleInverse", output);   // locked by the go-back dialog after the tattoo tab
	}

	[Fact]
	public void DressingReplacesShowsHidesFocusesAndTints()
	{
		string output = Run(Girl.Concat(new[] { "click 着装", "frames 1", "click suit03", "click 长装", "frames 1",
			"click showUpperGarment", "click hideOnePiece", "click onePiece02", "click focusOnepiece", "frames 1",
			"click colorRed", "screen", "show girl/attire/clothes/lowerGarment", "show girl/attire/clothes/upperGarment",
			"show girl/attire/clothes/onePiece", "show viewCamera" }).ToArray());
		// The lower garment takes the suit's material, the upper garment is hidden and the
		// one-piece is shown and tinted red.
		Assert.Contains("material suit03LG", Of(output, "girl/attire/clothes/lowerGarment", "renderer"));
		Assert.Contains("renderer enabled False", Of(output, "girl/attire/clothes/upperGarment", "renderer"));
		Assert.Contains("enabled True material OP02 colour RGBA(1.000, 0.000, 0.000", Of(output, "girl/attire/clothes/onePiece", "renderer"));
		// The third number on the camera's position line is 6 after focusing the one-piece;
		// focusing the shoes gives 1 instead.
		Assert.Equal(6, Numbers(Of(output, "viewCamera", "position"))[2]);
		// The screen listing must hold a button with an empty caption and the palette grid.
		Assert.Contains("Button \"\"", output);
		Assert.Contains("SelectionGrid pallet", output);
	}

	[Fact]
	public void GirlShoesSetHeelWeightsAndFocus()
	{
		string output = Run(Girl.Concat(new[] { "click 配饰", "frames 1", "click shoes02", "click focusShoes", "frames 1",
			"show girl", "show girl/attire/equip/shoes", "show viewCamera" }).ToArray());
		Assert.Contains("material shoes02", Of(output, "girl/attire/equip/shoes", "renderer"));
		// Shoes02 counts as flat: flattie at weight 1 and highheel at 0, both on layer 31, with
		// the foot adjustment on layer 32.
		Assert.Contains("layer 31 weight 1 enabled True", Of(output, "girl", "animation flattie"));
		Assert.Contains("layer 31 weight 0 enabled True", Of(output, "girl", "animation highheel"));
		Assert.Contains("layer 32 weight 1 enabled True", Of(output, "girl", "animation rightFootAdjustToGirl"));
		// The girl's height, the second number on her position line, is -0.05 in these flat shoes.
		Assert.Equal(-0.05f, Numbers(Of(output, "girl", "position"))[1]);
		Assert.Equal(1, Numbers(Of(output, "viewCamera", "position"))[2]);
	}

	/// <summary>The thumbnail's cell among the frame's controls: on the boy's suit tab, then back from the close-up.</summary>
	[Fact]
	public void CloseUpTurnsStopsOpensTheShopAndReturns()
	{
		// The first tap stops the close-up turning and the second starts it again. The return step
		// goes back to changeRole, and the second close-up is opened from the lower garment.
		string output = Run(Boy.Concat(new[] { "click 着装", "frames 1", "click focusUpperGarment", "click suit02", "frames 1",
			"click #27", "frames 3", "show focusedAttire", "tap 360 640", "frames 3", "show focusedAttire", "tap 360 640", "frames 3",
			"show focusedAttire", "click goHome", "click return", "frames 2", "screen", "click focusLowerGarment", "frames 1",
			"click #12", "frames 1", "show focusedAttire" }).ToArray());
		// Pieces 4, 5 and 6 follow the three last level loads: the first close-up, the return to
		// changeRole and the second close-up.
		var parts = output.Split("level loaded: ");
		Assert.Equal(new[] { "viewIsolate", "changeRole", "viewIsolate" }, parts.Skip(4).Select(p => p.Split('\n')[0].Trim()));
		// Takes the second number after "rotation" in each focusedAttire block of the first
		// close-up, which is the turn about y.
		float[] turns = parts[4].Split("object focusedAttire").Skip(1).Select(b => Numbers(b.Split("rotation")[1])[1]).ToArray();
		// The object turns during the first frames, holds still after the first tap and turns on
		// after the second.
		Assert.True(turns[0] > 0 && turns[1] == turns[0] && turns[2] > turns[1]);
		Assert.Contains("material suit02UG", parts[4]);
		Assert.Contains("url: http://item.taobao.com/item.htm?spm=a230r.1.14.359.u9E7C2&id=38823971704", output);
		Assert.Contains("Toolbar 着装 selected", parts[5]);
		Assert.Contains("material suit02LG", parts[6]);
	}

	/// <summary>Underclothes show when the lower garment is off, unless a one-piece is on: in the
	/// setting panel's toggles and in the dressing panel's show/hide buttons.</summary>
	[Theory]
	[InlineData("click 设置|frames 1|click 着装配饰|click 下 装", "click 长 装")]
	[InlineData("click 着装|frames 1|click 长装|click showLowerGarment", "click hideOnePiece")]
	public void UnderclothesFollowLowerGarmentAndOnePiece(string lowerOff, string onePieceOn)
	{
		const string under = "show girl/attire/clothes/underclothes";
		// Shows the underclothes once with the lower garment off, then again after the one-piece
		// goes on; both ways of getting there are driven by the same sequence.
		string output = Run(Girl.Concat(lowerOff.Split('|')).Concat(new[] { "frames 1", under, onePieceOn, "frames 1", under }).ToArray());
		// Takes the first two renderer lines in the output as the two underclothes shows.
		var states = output.Split('\n').Where(l => l.Contains("renderer enabled")).ToArray();
		Assert.Contains("renderer enabled True", states[0]);
		Assert.Contains("renderer enabled False", states[1]);
	}

	/// <summary>Shoes 0 and 2 are high heels (flat 0, heel 0.8), 1, 3 and 4 flat (1, 0); other equipment leaves the weights.</summary>
	[Theory]
	[InlineData(0, true, 0, 0.8f)]
	[InlineData(1, true, 1, 0)]
	[InlineData(2, true, 0, 0.8f)]
	[InlineData(3, true, 1, 0)]
	[InlineData(4, true, 1, 0)]
	[InlineData(1, false, 0.5f, 0.5f)]
	public void ReplaceEquipSetsHeelWeights(int index, bool isShoes, float flat, float heel)
	{
		// Index and flag go into the role name, so each case builds its own uniquely named parent
		// object.
		string role = "heelRole" + index + isShoes;
		var shoes = new GameObject("shoes");
		shoes.transform.parent = new GameObject(role).transform;
		var target = shoes.AddComponent<SkinnedMeshRenderer>();
		shoes.AddComponent<MeshCollider>();
		// Five prefabs, each with a mesh named after itself, so the target's mesh name shows which
		// prefab index was chosen.
		var prefabs = Enumerable.Range(0, 5).Select(i => new GameObject("prefab" + i).AddComponent<SkinnedMeshRenderer>()).ToArray();
		foreach (var p in prefabs) p.sharedMesh = new Mesh { name = p.name };
		// Both weights start at 0.5, so the non-shoe case can show they are left unchanged.
		RoleAttire.toFlattieWeight = RoleAttire.toHighheelWeight = 0.5f;
		AttireReplace.shoeIndex = index;
		AttireReplace.ReplaceEquip(role, "/", "shoes", prefabs.Select(p => (Texture)new Texture2D(1, 1)).ToArray(),
			prefabs.Select(p => p.transform).ToArray(), isShoes, new UnityScript.Lang.Array { null, null, null, null, null });
		// The prefab is picked by shoeIndex even when the item is not shoes.
		Assert.Equal("prefab" + index, target.sharedMesh.name);
		Assert.Equal(flat, RoleAttire.toFlattieWeight);
		Assert.Equal(heel, RoleAttire.toHighheelWeight);
	}

	/// <summary>The girl folds her arms (clip on layer 31, weight 1) only while the upper garment
	/// and the one-piece are both off; else the clip is removed.</summary>
	[Theory]
	[InlineData(false, false, true)]
	[InlineData(true, false, false)]
	[InlineData(false, true, false)]
	public void GirlFoldsArmsOnlyWithoutUpperGarmentAndOnePiece(bool upper, bool onePiece, bool folded)
	{
		var role = new GameObject("foldRole");
		role.AddComponent<Animation>();
		// The first call runs with both garments off; the second uses the case's flags, so the
		// removing branch starts from a folded girl.
		RoleAttire.upperGarmentOn = RoleAttire.onePieceOn = false;
		GirlFoldArms.FoldArms(role);
		RoleAttire.upperGarmentOn = upper;
		RoleAttire.onePieceOn = onePiece;
		GirlFoldArms.FoldArms(role);
		// When the clip was removed, the lookup yields nothing and the bool cast gives false.
		AnimationState state = role.animation["girlFoldArms"];
		Assert.Equal(folded, PlayerSet.isFoldArms);
		Assert.Equal(folded, (bool)state);
		if (folded) Assert.True(state.layer == 31 && state.weight == 1 && state.enabled);
		// Puts the upper garment back on for the tests that follow.
		RoleAttire.upperGarmentOn = true;
	}
}

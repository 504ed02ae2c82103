/*
 * Runs the player on the Girl command sequence plus scripted clicks, frame waits and show
 * commands, then checks the printed listings. It reads the mesh and texture names on head, hair,
 * eyes and teeth, the numbers on the face control positions, and the hair colour. Objects are read
 * through Shows and Line, mostly taking the last listing, so the state after all clicks is what
 * counts.
 */
using System.Linq;
using Xunit;
using static PlayerRun;

/// <summary>The 容貌 panel's head presets, face presets, hair and its colour picker, and the
/// face textures; features switched off in 设置 leave their controls disabled with a tip.</summary>
public class AppearanceTests
{
	/// <summary>
	/// Numbers from the position line of the named object's last listing. The asserts read indices
	/// up to 10, so that line must carry at least eleven numbers.
	/// </summary>
	static float[] Transform(string output, string name)
	{
		return Numbers(Line(Shows(output, name).Last(), "position"));
	}

	[Fact]
	public void HeadPresetReplacesHeadHairEyeflashTeethAndEyebrow()
	{
		// Last() takes the listing printed after the SQ click and the two frames, not any earlier
		// one in the output.
		string output = Run(Girl.Concat(new[] { "click SQ", "frames 2", "show girl/head", "show girl/hair", "show girl/eyeflash", "show girl/teeth" }).ToArray());
		Assert.StartsWith("mesh SQ vertices", Line(Shows(output, "girl/head").Last(), "mesh"));
		Assert.StartsWith("texture _Eyebrow SQ_Eyebrow ", Line(Shows(output, "girl/head").Last(), "texture _Eyebrow"));
		Assert.StartsWith("mesh SQ_hair ", Line(Shows(output, "girl/hair").Last(), "mesh"));
		Assert.StartsWith("mesh SQ_eyeflash ", Line(Shows(output, "girl/eyeflash").Last(), "mesh"));
		Assert.StartsWith("mesh SQ_teeth ", Line(Shows(output, "girl/teeth").Last(), "mesh"));
	}

	[Fact]
	public void FaceEyeNoseAndMouthPresetsMoveTheFaceControls()
	{
		string output = Run(Girl.Concat(new[] { "click 脸型", "click faceRound", "click 眼睛", "click eyePhoenix", "click 鼻子", "click noseHawk",
			"click 嘴唇", "click mouthThick", "show faceLeft", "show eyeLeft", "show noseTip", "show mouthUp",
			"click 鼻子", "click noseSnub", "click noseUpturn", "show noseLeft" }).ToArray());
		// noseTip is shown before 鼻子 is clicked again, so these four values come from the first
		// preset pass; only noseLeft reflects Snub followed by Upturn.
		float[] face = Transform(output, "faceLeft"), eye = Transform(output, "eyeLeft"), nose = Transform(output, "noseTip"), mouth = Transform(output, "mouthUp");
		Assert.Equal(new[] { -0.05f, 1.54f }, face.Skip(3).Take(2));
		Assert.Equal(1.62f, eye[4]);
		Assert.Equal(new[] { 1.57f, 0.12f, 45f }, nose.Skip(4).Take(3));
		Assert.Equal(new[] { 1.555f, 0.108f, 1.25f }, new[] { mouth[4], mouth[5], mouth[10] });
		Assert.Equal(new[] { 1f, 1f, 1f }, Transform(output, "noseLeft").Skip(9));   // Snub's wide nostrils do not carry over
	}

	[Fact]
	public void HairStyleSwatchAndColourPickerTintTheHair()
	{
		string output = Run(Girl.Concat(new[] { "click 发型", "click hairStyle03", "click colorRed", "show girl/hair",
			"click pallet", "frames 1", "click colorCircle 32 2", "click 确定", "frames 1",
			"click pallet", "frames 1", "click colorCircle 2 32", "click 取消", "frames 1", "show girl/hair" }).ToArray());
		// The output is cut at the first "components", keeping only the text before it. The mesh
		// and renderer lines checked next therefore come from the show right after the red swatch,
		// before the picker is opened.
		string swatch = output.Substring(0, output.IndexOf("components"));
		Assert.StartsWith("mesh hair03 ", Line(swatch, "mesh"));
		Assert.Contains("colour RGBA(1.000, 0.000, 0.000, 1.000)", Line(swatch, "renderer"));
		// The wheel's top is hue 90 degrees at 30/32 saturation; 取消 keeps it and closes the picker.
		Assert.Contains("colour RGBA(0.531, 1.000, 0.062, 1.000)", Line(output, "renderer"));
		Assert.DoesNotContain("PickColor", Line(output, "components"));
	}

	[Fact]
	public void EyebrowEyeflashPupilAndLipTexturesAndPupilPosition()
	{
		string output = Run(Girl.Concat(new[] { "click 眉毛", "click eyebrow03", "click 睫毛", "click eyeflash04", "click 瞳孔", "click pupil02",
			"click pupilUpper", "click pupilUpper", "click 唇色", "click mouthColor03", "frames 1",
			"show girl/head", "show girl/eyeflash", "show girl/eyes" }).ToArray());
		string head = Shows(output, "girl/head").Last();
		Assert.StartsWith("texture _Eyebrow eyebrow03 ", Line(head, "texture _Eyebrow"));
		Assert.StartsWith("texture _Mouth mouth03 ", Line(head, "texture _Mouth"));
		Assert.StartsWith("texture _MainTex eyeflash04 ", Line(Shows(output, "girl/eyeflash").Last(), "texture _MainTex"));
		// Each press steps the offset by 0.001; the material takes the offset the pass started with.
		string pupil = Line(Shows(output, "girl/eyes").Last(), "texture _Pupil");
		Assert.StartsWith("texture _Pupil pupil02 ", pupil);
		Assert.EndsWith("offset (0.000, -0.001)", pupil);
	}

	[Theory]
	[InlineData("头 发", "发型", "hairStyle03", "头发已关闭，可在设置中开启该选项")]
	[InlineData("眉毛", "眉毛", "eyebrow03", "眉毛已关闭，可在设置中开启该选项")]
	[InlineData("睫毛", "睫毛", "eyeflash04", "睫毛已关闭，可在设置中开启该选项")]
	[InlineData("瞳孔", "瞳孔", "pupil02", "瞳孔已关闭，可在设置中开启该选项")]
	public void FeatureSwitchedOffLeavesItsControlsDisabledWithATip(string toggle, string tab, string control, string tip)
	{
		// Carriage returns are dropped so the "\n" ending each pattern below matches whichever
		// line ending the output uses.
		string output = Run(Girl.Concat(new[] { "click 设置", "frames 1", "click " + toggle, "click 容貌", "frames 1",
			"click " + tab, "click " + control, "screen" }).ToArray()).Replace("\r", "");
		// The click must be refused, the screen listing must print the control as disabled at the
		// end of its line, and a Box carrying the tip text must be present.
		Assert.Contains("click not taken: " + control, output);
		Assert.Matches(@"#\d+ \w+ " + control + " disabled\n", output);
		Assert.Matches(@"#\d+ Box " + tip + "\n", output);
	}
}

/*
 * Runs the app from launch through loading, role selection, the main menu and the go-back reset,
 * and checks the printed listings and object shows. Screens cuts the output into `screen`
 * listings; the start screen tests use it as well. StartScreenTests moves any existing gallery
 * folder aside, runs once with no folder and once with a folder holding one file, and restores
 * everything in finally. It sits in the "sdcard" collection, so xUnit never runs it in parallel
 * with the other tests that use that folder.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static PlayerRun;

/// <summary>The loading screen, picking a role, the main menu and the role's
/// set-up scripts; and the go-back reset (MainMenu.RecoverParameter).</summary>
public class StartTests
{
	/// <summary>The `screen` listings, in output order.</summary>
	public static string[] Screens(string output)
	{
		// Carriage returns are dropped, and the text is split before every line starting with
		// "object ", "level loaded" or "#0 ". Only pieces starting with "#0 " are kept, so any
		// show block or level load that follows a listing is cut off it.
		return Regex.Split(output.Replace("\r", ""), @"\n(?=object |level loaded|#0 )").Where(b => b.StartsWith("#0 ")).ToArray();
	}

	[Fact]
	public void LoadingShowsHintsAndProgressTurnsTheCubeAndOpensSelectRole()
	{
		// Three frames land in the loading screen; two more finish it and end in selectRole.
		string output = Run("frames 3", "screen", "show viewCamera", "show Cube", "frames 2");
		string screen = Screens(output)[0];
		foreach (string control in new[] { "DrawTexture oneFinger", "Label 一根手指旋转视图", "DrawTexture twoFinger", "Label 两根手指缩放视图", "当前进度：" })
			Assert.Contains(control, screen);
		string cube = Shows(output, "Cube")[0];
		Assert.True(Numbers(Line(cube, "position"))[7] > 0.5f);   // turned about the world's up axis
		// The first two numbers of the cube's screen line are its point on the view camera, 360
		// and 640.
		Assert.Equal(new[] { 360f, 640f }, Numbers(Line(cube, "screen viewCamera")).Take(2));
		Assert.NotEqual(0f, Numbers(Line(Shows(output, "viewCamera")[0], "position"))[6]);   // turned up toward the cube
		Assert.EndsWith("level loaded: selectRole", output.Trim());
	}

	[Fact]
	public void PickingTheGirlKeepsHerAndOpensChangeRole()
	{
		// After ten frames, a tap at 221,500 picks the girl.
		string output = Run("frames 10", "tap 221 500", "frames 3", "show girl", "show boy");
		Assert.Contains("level loaded: changeRole", output);
		Assert.Contains("FeatureSet", Line(output, "components"));
		Assert.Contains("error: show boy: no object boy", output.Replace("\r", ""));
		float[] at = Numbers(Line(output, "position"));
		// The first three numbers and those from the tenth on are compared: position all zero,
		// scale all one.
		Assert.Equal(new[] { 0f, 0f, 0f, 1f, 1f, 1f }, at.Take(3).Concat(at.Skip(9)));   // at the origin, full size
		Assert.Contains("CharacterController enabled False", output);
	}

	[Fact]
	public void MainMenuTabsSwitchPanelsMenuKeyHidesAndEscapeAsksToGoBack()
	{
		string[] tabs = { "身材", "着装", "配饰", "仪表", "设置", "容貌" };
		// Each tab is clicked and then Main Camera is shown. Stripping the fixed prefix from its
		// components line leaves only the panel component the tab added.
		string output = Run(Girl.Concat(tabs.SelectMany(t => new[] { "click " + t, "frames 1", "show Main Camera" }))
			.Concat(new[] { "key Menu", "screen", "key Menu", "screen", "key Escape", "screen", "click 否", "frames 1", "screen" }).ToArray());
		Assert.Equal(new[] { "Physique", "Dressing", "Accessory", "Deportment", "Setting", "Appearance" },
			Shows(output, "Main Camera").Select(s => Line(s, "components").Replace("components Transform, Camera, MainMenu, CameraBg, ", "")));
		// The four listings come after the first Menu key, the second, Escape, and 否.
		string[] screens = Screens(output);
		Assert.DoesNotContain("Toolbar 容貌", screens[0]);
		Assert.Contains("Toolbar 容貌 selected", screens[1]);
		Assert.Contains("Window goBackBg", screens[2]);
		Assert.DoesNotContain("Window", screens[3]);
		Assert.DoesNotContain("disabled", screens[3]);   // 否 gives the menus back
		Assert.DoesNotContain("not taken", output);
		// One changeRole load in all: declining go-back stays in the level.
		Assert.Single(Regex.Matches(output, "level loaded: changeRole"));
	}

	[Fact]
	public void GoBackResetsTheSettingsAndReturnsToSelectRole()
	{
		// Hides the hair through the setting toggle and picks another background, then confirms
		// go-back, picks the girl again and reopens the physique tab.
		string output = Run(Girl.Concat(new[] { "click 身材", "frames 1", "show viewCameraTarget", "click 设置", "click 头 发", "click 更换背景", "click cameraBg_car", "key Menu",
			"show girl/hair", "show Background", "key Escape", "click 是", "frames 2", "tap 221 500", "frames 3",
			"show girl/hair", "show Background", "screen", "click 身材", "frames 1", "show viewCameraTarget" }).ToArray());
		string[] hair = Shows(output, "girl/hair"), background = Shows(output, "Background"), target = Shows(output, "viewCameraTarget");
		Assert.Contains("renderer enabled False", hair[0]);
		Assert.Contains("material cameraBg_car ", background[0]);
		Assert.Equal(2, Regex.Matches(output, "level loaded: selectRole").Count);
		Assert.Contains("renderer enabled True", hair[1]);
		Assert.Contains("material cameraBg ", background[1]);
		// After the reset the toolbar is back on its first tab with the menus shown.
		Assert.Contains("Toolbar 容貌 selected", Screens(output)[0]);   // first tab, menus shown
		Assert.Equal(Line(target[0], "screen viewCamera"), Line(target[1], "screen viewCamera"));   // the old target went with its camera
		Assert.DoesNotContain("not taken", output);
	}

	[Fact]
	public void RoleSetUpScriptsDoTheirPart()
	{
		// Uses the boy, whose hat toggle turns the hat on from the setting panel.
		string output = Run(Boy.Concat(new[] { "click 设置", "click 着装配饰", "click 帽 子", "frames 1", "show boy", "show boy/body",
			"show boy/attire/clothes/upperGarment", "show boy/attire/clothes/onePiece", "show boy/attire/equip/hat", "show Background" }).ToArray());
		string boy = Shows(output, "boy")[0], body = Shows(output, "boy/body")[0];
		foreach (string clip in new[] { "idle", "flattie", "highheel" })   // Behavior
			Assert.Contains("animation " + clip + " layer 0", boy);
		Assert.Contains("animation poser layer 0 weight 1 enabled True", boy);
		Assert.StartsWith("animation blink layer 1 weight ", Line(boy, "animation blink"));   // Blink, on the clip's length
		Assert.Contains("enabled True", Line(boy, "animation blink"));
		Assert.Equal("skin quality Bone4", Line(body, "skin quality"));   // SetRoleSkinQuality
		Assert.Contains("texture _BumpMap maleMuscle ", body);   // FeatureSet: the boy's muscle on
		Assert.Contains("texture _Tattoo none", body);
		foreach (var (part, on) in new[] { ("boy/attire/clothes/upperGarment", "True"), ("boy/attire/clothes/onePiece", "False"), ("boy/attire/equip/hat", "True") })
		{
			string shown = Shows(output, part)[0];   // SetRoleAttire's colliders, AttireSet following the toggles
			Assert.Contains("renderer enabled " + on, shown);
			Assert.Contains("collider MeshCollider enabled " + on + " mesh " + part.Split('/').Last(), shown);
		}
		string background = Shows(output, "Background")[0];   // CameraBg
		Assert.Contains("layer 8", background);
		Assert.Contains("material cameraBg ", background);
		// The eleventh number on the background's position line equals the 1280 by 720 screen's
		// aspect, to three places.
		Assert.Equal(1280f / 720f, Numbers(Line(background, "position"))[10], 3);
		Assert.DoesNotContain("not taken", output);
	}
}

/// <summary>The start screen's share, help, about-us, gallery and exit. The gallery looks in
/// /sdcard/易容, where the snapshot tests save.</summary>
[Collection("sdcard")]
public class StartScreenTests
{
	[Fact]
	public void ShareHelpAboutGalleryAndExit()
	{
		string dir = "/sdcard/易容", aside = dir + ".start-test";
		// Recording whether /sdcard existed lets finally remove it only when this test created it
		// and it is still empty.
		bool sdcard = Directory.Exists("/sdcard"), existed = Directory.Exists(dir);
		if (existed) Directory.Move(dir, aside);
		try
		{
			// Twenty-seven frames let the help and about-us panels slide fully in or out;
			// ninety-one frames let the empty-gallery box go away.
			string output = Run("frames 6", "click share", "click help", "frames 27", "click aboutUs", "screen", "click goBack", "frames 3", "screen", "frames 25", "screen",
				"click aboutUs", "frames 27", "screen", "click goBackUp", "frames 27", "screen", "click gallery", "screen", "frames 91", "screen",
				"key Escape", "screen", "click 否", "frames 1", "screen", "key Escape", "click 是", "frames 1");
			// s[0] to s[8] are the listings in run order: help open, goBack sliding out, help
			// closed, about-us, about-us closed, the empty-gallery box, the box gone, the exit
			// window and the window refused.
			string[] s = StartTests.Screens(output);
			Assert.Contains("android: Share(这应用真心不错", output);
			Assert.Contains("DrawTexture help", s[0]);
			Assert.DoesNotContain("Button help", s[0]);
			Assert.Contains("click not taken: aboutUs", output);   // hidden under the help panel
			Assert.Contains("Button goBack", s[1]);   // sliding out
			Assert.DoesNotContain("goBack", s[2]);
			Assert.Contains("Button help", s[2]);
			Assert.Contains("DrawTexture aboutUs", s[3]);
			Assert.DoesNotContain("goBackUp", s[4]);
			Assert.Contains("Box 图库中没有保存的快照", s[5]);
			Assert.DoesNotContain("Box", s[6]);
			Assert.Contains("Window exitBg", s[7]);
			Assert.DoesNotContain("Window", s[8]);
			Assert.DoesNotContain("disabled", s[8]);
			Assert.EndsWith("quit", output.Trim());

			// An empty png file is enough for the gallery button to call the platform gallery
			// instead of showing the box.
			Directory.CreateDirectory(dir);
			File.WriteAllBytes(Path.Combine(dir, "start-test.png"), new byte[0]);
			Assert.Contains("android: OpenGallery()", Run("frames 6", "click gallery"));
		}
		finally
		{
			if (Directory.Exists(dir)) Directory.Delete(dir, true);   // made here: the folder found was moved aside
			if (existed) Directory.Move(aside, dir);
			if (!sdcard && Directory.Exists("/sdcard") && !Directory.EnumerateFileSystemEntries("/sdcard").Any()) Directory.Delete("/sdcard");
		}
	}
}

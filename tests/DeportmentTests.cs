/*
 * Drives the player with commands appended to Girl and checks its printed output for poses,
 * actions and expressions, the setting panel, view gestures and saved snapshots. Output is split
 * at markers such as "object " or "log: " so each piece belongs to one show or one saved file.
 * Files written to disk are removed in finally blocks whether or not the asserts pass.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static PlayerRun;

/// <summary>Deportment (poses, actions, expressions), the setting panel and
/// turning and zooming the view.</summary>
public class DeportmentTests
{
	[Fact]
	public void PoseActionAndExpressionPlayClipsAndMoveTheFace()
	{
		string output = Run(Girl.Concat(new[] { "click 仪表", "click girlPoser001", "show girl",
			"click 动作", "click girlBow", "click 表情", "click expressionLaugh", "show girl", "show girl/mouthLeft" }).ToArray());
		// Index 1 holds the listing after the pose and index 2 the one after the action and
		// expression; the pose's clips are then disabled at weight 0.
		string[] shows = output.Split("object girl:");
		Assert.Contains("animation girlPoser001 layer 0 weight 1 enabled True", shows[1]);
		Assert.Contains("animation girlPoser001SA layer 2 weight 0 enabled True", shows[1]);
		Assert.Contains("animation girlPoser001SB layer 2 weight 0 enabled True", shows[1]);
		Assert.Contains("animation girlPoser001 layer 0 weight 0 enabled False", shows[2]);
		Assert.Contains("animation girlBow layer 0 weight 1 enabled True", shows[2]);
		Assert.Equal(new[] { -0.031f, 1.558f, 0.084f }, Numbers(Line(output, "position"))[0..3]);
	}

	[Fact]
	public void SettingTogglesBackgroundPhotoAndEnvironmentColour()
	{
		string photo = "deportment-photo.png";
		// A 4x4 all-red PNG is written where the gallery step loads it by file name, so the
		// Background check can expect a mean of pure red.
		Directory.CreateDirectory(DataFolder);
		var red = new Texture2D(4, 4);
		red.SetPixels(Enumerable.Repeat(Color.red, 16).ToArray());
		File.WriteAllBytes(Path.Combine(DataFolder, photo), red.EncodeToPNG());
		try
		{
			string output = Run(Girl.Concat(new[] { "click 设置", "click 头 发", "click 皱纹", "click 着装配饰", "click 下 装", "frames 1",
				"show girl/hair", "show girl/attire/clothes/underclothes", "click 获取积分", "screen",
				"click 更换背景", "click cameraBg02", "click gallery", "send \"Main Camera\" Message " + photo, "frames 2", "show Background",
				"click 环境颜色", "click color03", "show Skylight", "show viewCamera", "click 容貌", "frames 1", "click 设置", "frames 1", "screen" }).ToArray());
			// Pieces 1 to 5 follow the shows in order: hair, underclothes, Background, Skylight
			// and viewCamera. The last piece also holds the final screen listing.
			string[] shows = output.Split("object ");
			Assert.Contains("renderer enabled False", shows[1]);
			Assert.Contains("renderer enabled True", shows[2]);
			Assert.Contains("Button 拼像积分 disabled", output);
			Assert.Contains("android: TakePhoto(openGallery)", output);
			Assert.Contains("material cameraBg02", shows[3]);
			Assert.Contains("texture _MainTex deportment-photo 4x4 mean RGBA(1.000, 0.000, 0.000", shows[3]);
			Assert.Contains("colour RGBA(0.784, 0.961, 0.941", Line(shows[4], "light"));
			Assert.Contains("colour RGBA(0.784, 0.961, 0.941", Line(shows[5], "light"));
			Assert.Contains("Toggle 皱纹 on", shows[5]);   // kept when the panel opens again
		}
		finally { File.Delete(Path.Combine(DataFolder, photo)); }
	}

	[Fact]
	public void OneFingerTurnsAndTwoFingersZoomTheViewInsideTheViewArea()
	{
		string output = Run(Girl.Concat(new[] { "click 仪表", "click 动作", "show viewCamera",
			"drag 300 700 400 700 5", "show viewCamera", "pinch 360 700 100 200 4", "show viewCamera", "pinch 360 700 100 50 4", "show viewCamera",
			"drag 300 100 400 100 5", "show viewCamera" }).ToArray());
		// at[0] is before any gesture, then come the drag, the spreading pinch, the closing pinch
		// and the drag near the top.
		var at = output.Split("object viewCamera").Skip(1).Select(s => Numbers(Line(s, "position"))[0..3]).ToArray();
		var target = new System.Numerics.Vector3(0, 0.9f, 0);
		Func<float[], System.Numerics.Vector3> offset = p => new System.Numerics.Vector3(p[0], p[1], p[2]) - target;
		// The camera's heading around the target, Atan2(X, Z) in degrees, must grow by 30 for the
		// 100-pixel drag.
		Assert.Equal(30, MathF.Atan2(offset(at[1]).X, offset(at[1]).Z) * 180 / MathF.PI - MathF.Atan2(offset(at[0]).X, offset(at[0]).Z) * 180 / MathF.PI, 0);
		Assert.Equal(offset(at[0]).Length(), offset(at[1]).Length(), 2);
		Assert.Equal(offset(at[1]).Length() / 2, offset(at[2]).Length(), 2);
		Assert.Equal(offset(at[2]).Length() * 2, offset(at[3]).Length(), 2);   // a second gesture right after: no jump from the first's spread
		// The drag at height 100, unlike the one at 700, must leave the camera exactly where it
		// was.
		Assert.Equal(at[3], at[4]);
	}
}

/// <summary>Snapshots saved to /sdcard/易容, which the start screen's gallery then opens.</summary>
[Collection("sdcard")]
public class SnapshotTests
{
	[Fact]
	public void SnapshotsSaveTheViewWithoutAndWithPanelsForTheGallery()
	{
		string output = Run(Girl.Concat(new[] { "key Menu", "click snapshot", "click 是", "frames 1", "screen",
			"click snapshot", "click 否", "frames 1", "screen", "key Escape", "click 是", "frames 3", "click gallery" }).ToArray());
		// Each saved snapshot logs its path. The first line of each piece after "log: " is that
		// path, and the rest holds the screen listing that followed.
		string[] shots = output.Split("log: ").Skip(1).ToArray();
		string[] files = shots.Select(s => s.Split('\n')[0].Trim()).ToArray();
		try
		{
			Assert.Equal(2, files.Length);
			Assert.DoesNotContain("Button", shots[0]);
			Assert.Contains("Button brushOff", shots[1]);
			foreach (string file in files)
			{
				Assert.StartsWith("/sdcard/易容/", file);
				byte[] png = File.ReadAllBytes(file);
				// A PNG's IHDR chunk stores the width at byte 16 and the height at byte 20 as
				// big-endian integers, so both images must be 720 by 1280.
				Assert.Equal(720, ReadInt(png, 16));
				Assert.Equal(1280, ReadInt(png, 20));
			}
			Assert.Contains("android: OpenGallery()", output);
		}
		finally { foreach (string file in files) File.Delete(file); }
	}

	static int ReadInt(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
}

// Runs the player with a script of its commands, as its user would, and returns what it printed.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Tests that call the game in-process share its static settings, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class PlayerRun
{
	/// <summary>The player's output for these command lines; it must hold no exception.</summary>
	public static string Run(params string[] commands)
	{
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			StandardOutputEncoding = System.Text.Encoding.UTF8,
			UseShellExecute = false,
		};
		start.Environment["CHARACTER_DATA"] = DataFolder;
		using (var p = Process.Start(start))
		{
			p.StandardInput.WriteLine(string.Join("\n", commands));
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			Assert.DoesNotContain("Exception", output);
			return output;
		}
	}

	/// <summary>The persistent-data folder that the player is given.</summary>
	public static readonly string DataFolder = Path.Combine(Path.GetTempPath(), "character-creator-tests");

	/// <summary>Frames from the start to "changeRole" with the girl or the boy (tap on the role's point on screen).</summary>
	public static readonly string[] Girl = { "frames 10", "tap 221 500", "frames 3" };
	public static readonly string[] Boy = { "frames 10", "tap 498 500", "frames 3" };

	/// <summary>The value after a label in a show line, such as "weight" in an animation line.</summary>
	public static string Line(string output, string startsWith)
	{
		return output.Split('\n').Select(l => l.Trim()).LastOrDefault(l => l.StartsWith(startsWith));
	}

	/// <summary>The `show` blocks of an object, in output order.</summary>
	public static string[] Shows(string output, string name)
	{
		return Regex.Split(output.Replace("\r", ""), @"\n(?=object |level loaded|#0 )").Where(b => b.StartsWith("object " + name + ":")).ToArray();
	}

	public static float[] Numbers(string text)
	{
		return Regex.Matches(text, @"-?\d+(\.\d+)?(E-?\d+)?").Select(m => float.Parse(m.Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
	}
}

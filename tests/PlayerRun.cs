// Starts the built player as a process of its own, in an empty temporary folder (fresh
// PlayerPrefs), feeds it commands and returns what it printed.
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

static class PlayerRun
{
	public static string Run(string scene, string commands, string lang = null, string prefs = null)
	{
		string dir = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		if (prefs != null) File.WriteAllText(Path.Combine(dir, "playerprefs.txt"), prefs);
		var info = new ProcessStartInfo("dotnet")
		{
			WorkingDirectory = dir,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
		info.ArgumentList.Add(scene);
		info.Environment["LANG"] = lang ?? "en_US.UTF-8";
		using (Process p = Process.Start(info))
		{
			p.StandardInput.Write(commands.Replace("; ", "\n") + "\nquit\n");
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			Directory.Delete(dir, true);
			Assert.DoesNotContain("exception:", output);
			return output;
		}
	}

	/// <summary>How often the text stands in the output.</summary>
	public static int Count(string output, string text)
	{
		return output.Split(text).Length - 1;
	}

	/// <summary>The same commands n times.</summary>
	public static string Repeat(int n, string commands)
	{
		return string.Join("\n", System.Linq.Enumerable.Repeat(commands.Replace("; ", "\n"), n));
	}
}

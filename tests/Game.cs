/*
 * Launches the Player as a separate dotnet process for each test and feeds it a command script on
 * standard input. It gives each run a fresh data folder unless one is passed in.
 */
using System;
using System.Diagnostics;
using System.IO;

// Runs the Player as its own process (a fresh run of the app, with its own data folder) on typed commands.
static class Game
{
	public static string NewDataFolder()
	{
		// The GUID in "N" form makes each folder name unique, so runs never share saved data.
		string folder = Path.Combine(Path.GetTempPath(), "lighter-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	public static string Run(string commands, string scene = "ToolWindow", string data = null, string proxy = null)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
		start.ArgumentList.Add(scene);
		start.ArgumentList.Add("--data");
		start.ArgumentList.Add(data ?? NewDataFolder());
		// Inherited proxy variables are removed so that only an explicit proxy argument routes the
		// Player's HTTP traffic.
		foreach (string name in new[] { "http_proxy", "HTTP_PROXY", "all_proxy", "ALL_PROXY" })
			start.Environment.Remove(name);
		if (proxy != null)
			start.Environment["http_proxy"] = proxy;
		using (Process player = Process.Start(start))
		{
			player.StandardInput.Write(commands);
			// Closing input marks the end of the script for the Player.
			player.StandardInput.Close();
			// Output is read to the end before WaitForExit, so a full output pipe cannot block
			// both processes.
			string output = player.StandardOutput.ReadToEnd();
			player.WaitForExit();
			return output;
		}
	}
}

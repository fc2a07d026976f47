using System;
using System.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host with the player's commands and returns what they printed.</summary>
static class Play {
	public static string Do (params string[] commands) {
		var printed = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(printed);
		try {
			foreach (string command in commands)
				Host.Command(command);
		} finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	public static string Screen => Host.Screen();
}

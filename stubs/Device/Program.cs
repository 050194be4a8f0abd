// The device: the host's part. It loads the app and starts the activity whose [Activity] says
// MainLauncher = true, then reads commands from standard input.
using System;
using System.IO;

namespace Device
{
	/// <summary>
	/// The device's console: starts the app, then reads commands, one a line, and prints the screen
	/// after each: show, tap &lt;id&gt;, type &lt;id&gt; &lt;text&gt;, done &lt;id&gt;, scan &lt;barcode&gt;,
	/// row &lt;listId&gt; &lt;n&gt; [&lt;id&gt;], swipe &lt;id&gt;, back, charger on|off,
	/// answer ok|cancel|&lt;text&gt;, wait &lt;ms&gt;, quit. The data folder is DEVICE_DATA or .device/.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string dataDir = Environment.GetEnvironmentVariable("DEVICE_DATA");
			if (string.IsNullOrEmpty(dataDir))
			{
				dataDir = Path.Combine(Directory.GetCurrentDirectory(), ".device");
			}
			var host = Host.Start(dataDir);
			if (host.Launcher == null)
			{
				Console.WriteLine("The app has no launcher activity.");
				host.Stop();
				return 1;
			}
			Console.Write(host.Screen());
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line == "quit")
				{
					break;
				}
				if (line.Length == 0)
				{
					continue;
				}
				Console.Write(host.Run(line));
			}
			host.Stop();
			return 0;
		}
	}
}

// The device: the host's part. It loads the app and starts the activity whose [Activity] says
// MainLauncher = true, then reads commands from standard input.
using System;

namespace Device
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Console.WriteLine("The app has no launcher activity.");
			return 1;
		}
	}
}

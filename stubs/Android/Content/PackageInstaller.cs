// Stand-in of Android.Content.PM.PackageManager and PackageInstaller (with IntentSender): the
// device's package installer, which keeps every package that is committed to it.
using System.Collections.Generic;
using System.IO;

namespace Android.Content
{
	/// <summary>Where an installer session reports its result (nothing is reported on this device).</summary>
	public class IntentSender : Java.Lang.Object
	{
	}
}

namespace Android.Content.PM
{
	/// <summary>The device's package manager: it gives the package installer.</summary>
	public class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager();

		public PackageInstaller PackageInstaller
		{
			get { return PackageInstaller.Instance; }
		}
	}

	/// <summary>How a session installs its package.</summary>
	public enum PackageInstallMode
	{
		FullInstall = 1
	}

	/// <summary>Installs packages: a session is created, the package written into it, then committed.</summary>
	public class PackageInstaller : Java.Lang.Object
	{
		internal static readonly PackageInstaller Instance = new PackageInstaller();
		private readonly List<Session> sessions = new List<Session>();

		/// <summary>The packages installed on the device, oldest first.</summary>
		public static readonly List<byte[]> Installed = new List<byte[]>();

		public int CreateSession(SessionParams @params)
		{
			lock (sessions)
			{
				sessions.Add(new Session());
				return sessions.Count;
			}
		}

		public Session OpenSession(int sessionId)
		{
			lock (sessions)
			{
				return sessions[sessionId - 1];
			}
		}

		/// <summary>What a session installs.</summary>
		public class SessionParams : Java.Lang.Object
		{
			public SessionParams(PackageInstallMode mode)
			{
			}
		}

		/// <summary>A package being written; Commit installs it.</summary>
		public class Session : Java.Lang.Object
		{
			private readonly MemoryStream package = new MemoryStream();

			public Stream OpenWrite(string name, long offsetBytes, long lengthBytes)
			{
				return package;
			}

			public void Commit(IntentSender statusReceiver)
			{
				lock (Installed)
				{
					Installed.Add(package.ToArray());
				}
			}
		}
	}
}

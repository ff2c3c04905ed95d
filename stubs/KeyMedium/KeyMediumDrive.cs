// Stands in for the removable drive (CD, USB stick) a bank's key medium is inserted into: a folder on this machine.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace KeyMedium
{
	/// <summary>
	/// Watches the "drive" for a key file: the folder named by the environment variable FIBU_KEY_MEDIUM
	/// (no folder named: no medium is ever inserted). Every half second, on a pool thread, it looks for
	/// the first file (by name) the given check accepts and reports its path once; Stop ends the watch.
	/// </summary>
	public class KeyMediumDrive
	{
		public const string FolderVariable = "FIBU_KEY_MEDIUM";

		private readonly Func<string, bool> accepts;
		private readonly Action<string> found;
		private readonly Timer timer;
		private int reported;

		public KeyMediumDrive(Func<string, bool> accepts, Action<string> found)
		{
			this.accepts = accepts;
			this.found = found;
			// Started only once assigned: the first look may run at once on another thread.
			timer = new Timer(Look, null, Timeout.Infinite, Timeout.Infinite);
			timer.Change(0, 500);
		}

		public void Stop()
		{
			Interlocked.Exchange(ref reported, 1);
			timer.Dispose();
		}

		private void Look(object state)
		{
			string folder = Environment.GetEnvironmentVariable(FolderVariable);
			if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder) || Volatile.Read(ref reported) != 0)
			{
				return;
			}
			string file = Directory.GetFiles(folder).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).FirstOrDefault(accepts);
			if (file != null && Interlocked.Exchange(ref reported, 1) == 0)
			{
				timer.Dispose();
				found(file);
			}
		}
	}
}

// Stands in for the progress event arguments of Abrantix.EP2.RafCollector.Module.RafCollector.
using System;

namespace Abrantix.EP2.RafCollector.Module
{
	public class RafProgressEventArgs : EventArgs
	{
		public RafProgressEventArgs(int completedFileCount, int totalFileCount)
		{
			CompletedFileCount = completedFileCount;
			TotalFileCount = totalFileCount;
		}

		public int CompletedFileCount { get; private set; }
		public int TotalFileCount { get; private set; }
	}
}

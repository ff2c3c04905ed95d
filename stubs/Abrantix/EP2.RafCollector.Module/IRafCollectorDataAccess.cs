// Stands in for Abrantix.EP2.RafCollector.Module.Contracts.IRafCollectorDataAccess: where the RAF collector finds and keeps files.
using System.Collections.Generic;
using System.Xml.Linq;

namespace Abrantix.EP2.RafCollector.Module.Contracts
{
	public interface IRafCollectorDataAccess
	{
		/// <summary>The RAF files waiting to be collected.</summary>
		IList<string> GetPendingFiles();

		/// <summary>Keeps a collected RAF file and takes it off the pending ones.</summary>
		void StoreCollected(string pendingFile, XDocument raf);

		/// <summary>Puts a file that could not be read aside, off the pending ones.</summary>
		void SetAside(string pendingFile);
	}
}

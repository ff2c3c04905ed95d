using System.Collections.Generic;
using FIBUExport.Configuration;

namespace FIBUExport.Common
{
	/// <summary>
	/// A message that stands for a list of messages (shown in detail on request).
	/// </summary>
	public class CollectionMessage : MessageObject
	{
		public CollectionMessage(Classification classification, string title, string message)
			: this(classification, title, message, new List<MessageObject>())
		{
		}

		public CollectionMessage(Classification classification, string title, string message, List<MessageObject> messages)
			: base(classification, title, message)
		{
			Messages = messages ?? new List<MessageObject>();
		}

		public List<MessageObject> Messages { get; set; }
	}
}

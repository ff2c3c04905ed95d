/*
 * A message with nothing beyond MessageObject; built without arguments, it is an empty Information
 * message.
 */
using FIBUExport.Configuration;

namespace FIBUExport.Common
{
	public class InfoMessage : MessageObject
	{
		public InfoMessage()
		{
		}

		public InfoMessage(Classification classification, string title, string message)
			: base(classification, title, message)
		{
		}
	}
}

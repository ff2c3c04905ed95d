using System;
using FIBUExport.Configuration;

namespace FIBUExport.Common
{
	/// <summary>
	/// One row of the message grid: kind, title and text, with its own id and creation time.
	/// </summary>
	public class MessageObject
	{
		public MessageObject()
			: this(Classification.Information, string.Empty, string.Empty)
		{
		}

		public MessageObject(Classification classification, string title, string message)
		{
			Id = Guid.NewGuid();
			Classification = classification;
			Title = title;
			Message = message;
			CreationTime = DateTime.Now;
		}

		public Guid Id { get; set; }

		public Classification Classification { get; set; }

		public string Title { get; set; }

		public string Message { get; set; }

		public DateTime CreationTime { get; set; }

		/// <summary>How long the work the message stands for took; zero when it has no duration.</summary>
		public virtual TimeSpan DurationGet
		{
			get { return TimeSpan.Zero; }
		}

		public override string ToString()
		{
			return Title + ": " + Message;
		}
	}
}

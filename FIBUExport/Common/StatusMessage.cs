using System;
using FIBUExport.Configuration;

namespace FIBUExport.Common
{
	/// <summary>
	/// A message for a running step: its duration runs from StartTime to EndTime. A start of
	/// DateTime.MinValue means it has no duration.
	/// </summary>
	public class StatusMessage : MessageObject
	{
		public StatusMessage(Classification classification, string title, string message)
			: this(classification, title, message, DateTime.Now)
		{
		}

		public StatusMessage(Classification classification, string title, string message, DateTime startTime)
			: this(classification, title, message, startTime, DateTime.MinValue)
		{
		}

		public StatusMessage(Classification classification, string title, string message, DateTime startTime, DateTime endTime)
			: base(classification, title, message)
		{
			StartTime = startTime;
			EndTime = endTime;
		}

		public DateTime StartTime { get; set; }

		public DateTime EndTime { get; set; }

		public override TimeSpan DurationGet
		{
			get
			{
				if (StartTime == DateTime.MinValue || EndTime < StartTime)
				{
					return TimeSpan.Zero;
				}
				return EndTime - StartTime;
			}
		}
	}
}

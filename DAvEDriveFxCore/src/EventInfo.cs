/*
 * Holds one logged event: its number, name, description and time stamp, which Logger.AddEvent
 * fills in before the event reaches the display delegate.
 */
using System;

namespace DAvEDriveFxCore
{
	public class EventInfo
	{
		private uint eventId;
		private string eventName;
		private string eventDesc;
		private DateTime timeStamp;
		
		public uint EventId
		{
			get
			{
				return this.eventId;
			}

			set
			{
				this.eventId = value;
			}
		}

		public string EventName
		{
			get
			{
				return this.eventName;
			}

			set
			{
				this.eventName = value;
			}
		}

		public string EventDesc
		{
			get
			{
				return this.eventDesc;
			}

			set
			{
				this.eventDesc = value;
			}
		}

		public DateTime TimeStamp
		{
			get
			{
				return this.timeStamp;
			}

			set
			{
				this.timeStamp = value;
			}
		}
		
		public EventInfo()
		{
		}
	}
}

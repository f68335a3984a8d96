using System;

namespace DAvE3FxCore
{
	// This class contains the Event information dispatched by 3F X-Plorer for
	// DAvE2nd. 
	public class EventInfo
	{
		//Id of the event. This is used as an index.
		private uint eventId;
		/// <summary>
		/// Assigned by Logger from a static counter that starts at 1 and is shared by all Logger
		/// instances.
		/// </summary>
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
		//Name of the event
		private string eventName;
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
		//Description of the Event.
		private string eventDesc;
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
		//Stamp showing the time when Event occured.
		private System.DateTime timeStamp;
		/// <summary>
		/// Set to local time when the event is added, not UTC.
		/// </summary>
		public System.DateTime TimeStamp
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
	}
}

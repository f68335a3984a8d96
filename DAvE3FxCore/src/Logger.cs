using System;
using System.Collections;

namespace DAvE3FxCore
{
	/// <summary>
	/// The class only defines the method for log events supported in DAvE
	/// and 3F-XPlorer if any.
	/// </summary>
	public class Logger:ILog
	{
		//Id of the event. This is used as an index for events.
		static private uint eventId = 1;

		//Deligate to display logs on Log browser
		public delegate void	DisplayLog(EventInfo eventInfo);
		/// <summary>
		/// When this is null, AddEvent neither records nor numbers an event.
		/// </summary>
		public DisplayLog logDispDelegate = null;
		
		//Constructor Of the class.
		public Logger()
		{
		}

		private ArrayList eventList = new ArrayList();

		/// <summary>
		/// Creates a Log with the given name. The user is free to specify any 
		/// extension as varying from the default implementation.
		/// </summary>
		public void CreateLogFile(string fileName)
		{
			
		}

		/// <summary>
		/// Not a implemented function call.
		/// </summary>
		public void ShowLogs()
		{
		}


		#region					ILog Interface functions
		//Add an event to the Log browser.
		public void AddEvent(string eventName, string eventDesc)
		{
			if(this.logDispDelegate != null)
			{
				EventInfo eventInfo = new EventInfo();
				// The static counter is only advanced when an event is actually displayed, so ids
				// stay consecutive across all loggers.
				eventInfo.EventId = eventId;
				eventInfo.EventName = eventName;
				eventInfo.EventDesc = eventDesc;
				eventInfo.TimeStamp = System.DateTime.Now;
				eventId++;
				//Append this to list of Events.
				this.eventList.Add(eventInfo);
				// The event is appended before the display call, so it is kept even if the
				// delegate throws.
				logDispDelegate(eventInfo);
			}
		}
		#endregion
	}
}

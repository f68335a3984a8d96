/*
 * Numbers logged events, keeps them in a list and passes each one to a display delegate.
 */
using System;
using System.Collections;

namespace DAvEDriveFxCore
{
	public class Logger : ILog
	{
		/// <summary>
		/// Static, so numbering starts at 1 and keeps rising across all Logger instances.
		/// </summary>
		private static uint eventId = 1;
		ArrayList eventList = new ArrayList();

		public delegate void DisplayLog(EventInfo eventInfo);
		public DisplayLog logDispDelegate;

		public Logger()
		{
			
		}
		
		public void CreateLogFile(string fileName)
		{
		}

		public void ShowLogs()
		{
		}

		public void AddEvent(string eventName, string eventDesc)
		{
			// With no delegate set, the event is neither numbered nor stored.
			if(this.logDispDelegate != null)
			{
				EventInfo eInfo = new EventInfo();
				eInfo.EventId = eventId;
				eInfo.EventName = eventName;
				eInfo.EventDesc = eventDesc;
				eInfo.TimeStamp = DateTime.Now;
				
				eventId ++;
				this.eventList.Add(eInfo);

				this.logDispDelegate(eInfo);
			}
		}
	}
}

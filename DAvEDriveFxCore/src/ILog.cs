/*
 * Contract for a log that creates its file, records named events and displays them.
 */
namespace DAvEDriveFxCore
{
    public interface ILog
    {
        void CreateLogFile(string fileName);
        void ShowLogs();
        void AddEvent(string eventName, string eventDesc);
    }
}

using System;
using System.Runtime;
using System.Xml.Serialization;
using MotorControlPanel.IControlBase.Xml;


namespace MotorControlPanel.IControlBase.Programmer
{
    /// <summary>
    /// Implementers pass a value from 0 to 100.
    /// </summary>
    public delegate void Progress(int percentageCompletion);
    /// <summary>
    /// Raised when the device has lost sync and must be reset and restarted before downloading
    /// again.
    /// </summary>
    public delegate void Reset();
    /// <summary>
    /// Raised once at the end of a download; false means the download failed.
    /// </summary>
    public delegate void Result(bool success);
    /// <summary>
    /// Raised once a valid connection to the device has been established.
    /// </summary>
    public delegate void Init();
    /// <summary>
    /// A caller loads a configuration first, then picks a target by name from GetSupportedTargets,
    /// subscribes to the events, and starts Download. Download takes the whole hex file as text
    /// rather than a path, so reading the file is left to the caller.
    /// </summary>
    public interface IProgram
    {
        /// <param name="hexCode">
        /// hexcode as string (contents of hex file)
        /// </param>
        /// <param name="comPort">Com port on which the chip is connected</param>
        /// <param name="baudRate">Baud Rate to be used for the loader</param>
        /// <param name="selectedTgtName">
        /// configuration to be used for download
        /// one of the targets returned by GetSupportTargets
        /// </param>
        void Download(string hexCode, string comPort, 
                      uint baudRate, string selectedTgtName);

        
        /// <param name="configuration">
        /// configuration that describes available programmign targets
        /// </param>
        bool LoadConfiguration(string configuration);
                
        
        /// <summary>
        /// This reports to the controlling library the percentage of the 
        /// firmware code that has been downlaoded on the device
        /// </summary>
        event Progress DownloadProgress;


        /// <summary>
        /// Condition where the device is out of sync and needs to be reset and
        /// restarted
        /// </summary>
        event Reset DownloadReset;

        /// <summary>
        /// Signals the completion of the download process
        /// true for success
        /// false for failed
        /// </summary>
        event Result DownloadResult;


        /// <summary>
        /// Event that is raised once a valid connection is established 
        /// with the device
        /// </summary>
        event Init DownloadInit;


        /// <summary>
        /// Gets a list of supported targets as string so that the interface 
        /// can be flexible in supporting both, different plants and multi-axis
        /// device
        /// </summary>
        /// <returns>
        /// array of string containing all the targets supported by the device
        /// </returns>
        string[] GetSupportedTargets();

        /// <param name="tagretName">
        /// one of the targets returned by GetSupportTargets
        /// </param>
        bool SelectTarget(string tagretName);
    }    
}

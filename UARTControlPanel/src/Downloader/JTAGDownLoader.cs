/*
 * Implements IDownload by passing the image path to CANCommAPI.DownloadToTgt and returning its
 * result with the latest error message; Reset always throws.
 */
using System;

namespace UARTControlPanel.Downloader
{
	internal class JTAGDownLoader : IDownload
	{
		public bool Download(string imagePath ,string targetName , string portName ,out string errorMesg  )
		{
			bool ret = CANCommAPI.DownloadToTgt(imagePath,1);

			errorMesg = CANCommAPI.GetErrorMessage();
			return ret;
		}

		public bool Reset(string imagePath ,string targetName , string portName,out string errMesg)
		{
			throw new Exception("Reset not yet implemented ");
		}

	}
}

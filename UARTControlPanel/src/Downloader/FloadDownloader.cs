/*
 * Flashes or resets a target over a serial port by running the external XC800_FLOAD.exe
 * command-line tool. Both operations build an argument string with quoted names and start the tool
 * with no window. They wait up to 80 seconds, then report exit code 0 as success, 2 as an unknown
 * error and any other code as a failure. The image path is passed in its Windows short form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace UARTControlPanel.Downloader
{
    class FloadDownloader : IDownload
    {
        [DllImport("kernel32.dll")]
        static extern uint GetShortPathName(string lpszLongPath, [Out] System.Text.StringBuilder lpszShortPath, uint cchBuffer);

        public bool Download(string imagePath, string targetName, string portName, out string errorMesg)
        {
            errorMesg = "";

            Process p = new Process();
            p = new Process();
            // The tool is looked up under Fload relative to the current working directory, not the
            // add-in's own folder.
            p.StartInfo.FileName = System.IO.Path.Combine(".", "Fload", "XC800_FLOAD.exe");

            // The port and the short image path are quoted, while baud rate 19200, device 0 and
            // the FLASH target are fixed.
            p.StartInfo.Arguments = "-C " + QuoteArgument(portName) + " -BR 19200 -f " + QuoteArgument(ToShortPathName(imagePath)) + " -d 0 -m FLASH -LIN -NM" ;

            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.RedirectStandardError = false;

            // If the process could not be started, the method returns false with an empty message.
            bool fResult = p.Start();
            if (!fResult)
            {
                return false;
            }

            // Waits at most 80 seconds; if the tool is still running, it is stopped and the
            // download fails.
            if (!p.WaitForExit(80000))
            {
                // The tool may exit between the timeout and Kill, or refuse to be killed; both
                // exceptions are swallowed so the timeout result is still reported.
                try { p.Kill(); } catch (InvalidOperationException) { } catch (System.ComponentModel.Win32Exception) { }
                errorMesg = "Download failed ";
                return false;
            }

            if(p.ExitCode == 0)
            {
                errorMesg = "Download Successful";
                return true;
            }
                
            if(p.ExitCode == 2)
            {
                errorMesg = "Unknown error" ;
                return false;
            }

            errorMesg = "Download failed " ;
            return false;
        }

        public bool Reset(string imagePath, string targetName, string portName, out string errorMesg)
        {
            errorMesg = "";

            Process p = new Process();
            p = new Process();
            p.StartInfo.FileName = System.IO.Path.Combine(".", "Fload", "XC800_FLOAD.exe");
            // Uses the same tool and settings as Download, but passes no -f image file and no -LIN
            // option.
            p.StartInfo.Arguments = "-C " + QuoteArgument(portName) + " -BR 19200 -d 0 -m FLASH -NM";
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.RedirectStandardError = false;

            bool fResult = p.Start();
            if (!fResult)
            {
                return false;
            }

            if (!p.WaitForExit(80000))
            {
                try { p.Kill(); } catch (InvalidOperationException) { } catch (System.ComponentModel.Win32Exception) { }
                errorMesg = "Download failed ";
                return false;
            }

            // Exit codes map exactly as in Download, including its download wording in the
            // messages.
            if (p.ExitCode == 0)
            {
                errorMesg = "Download Successful";
                return true;
            }
            else if (p.ExitCode == 2)
            {
                errorMesg = "Unknown error";
                return false;
            }
            else
            {
                errorMesg = "Download failed ";
                return false;
            }
        }

        /// <summary>
        /// Asks Windows for the 8.3 form of the path, using a buffer of 256 characters.
        /// </summary>
        string ToShortPathName(string longName)
        {
            // Short names are a Windows file system's; elsewhere the path is used as it is.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return longName;
            System.Text.StringBuilder shortNameBuffer = new System.Text.StringBuilder(256);
            uint result = (uint)shortNameBuffer.Capacity;
            uint length = GetShortPathName(longName, shortNameBuffer, result);

            return shortNameBuffer.ToString();
        }

        string QuoteArgument(string value)
        {
            // Null becomes an empty quoted argument, and embedded quotes are removed before
            // wrapping, so COM3 becomes "COM3".
            if (value == null)
                return "\"\"";
            return "\"" + value.Replace("\"", "") + "\"";
        }

    }
}

using System;
using System.IO.Ports;

namespace UARTControlPanel
{
    public class SerialCom
    {
        static SerialPort serialPort = new SerialPort();
        static int i = 0;
        static System.Threading.Thread reader;

        public static event DataReceivedDelegate DataReceived;

        /// <summary>
        /// Returns false with the exception message instead of throwing.
        /// </summary>
        public static bool Open(String portName, out String errMesg)
        {
            errMesg = "";
            try
            {
                serialPort.PortName = portName;
                // Every port is opened at this fixed speed.
                serialPort.BaudRate = 256000;
                serialPort.Open();
                serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort_DataReceived);
                // Mono's SerialPort raises no DataReceived: there a thread waits for the bytes, and
                // its reads time out so that it sees its port closed.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    serialPort.ReadTimeout = 100;
                    reader = new System.Threading.Thread(ReadLoop);
                    reader.IsBackground = true;
                    reader.Start(serialPort.BaseStream);
                }
                return true;
            }
            catch (Exception ex)
            {
                errMesg = ex.Message;
                return false;
            }
        }

        public static void Close()
        {
            serialPort.Close();
            // The reader of the closed port ends first: left waiting, it would take the next
            // connection's bytes and make that connection's reader fail.
            if (reader != null)
            {
                reader.Join();
            }
        }

        public static void SendData(String data)
        {
            serialPort.Write(data);
        }

        public static void SendData(byte[] data)
        {
            // When the port is closed, nothing is sent and no exception is raised.
            if (IsOpen())
            {
                serialPort.Write(data, 0, data.Length);
            }
        }

        public static bool IsOpen()
        {
            return serialPort.IsOpen;
        }

        /// <summary>
        /// SerialPort raises this on a worker thread, not the Windows Forms UI thread, so listeners
        /// must marshal before touching controls.
        /// </summary>
        private static void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //when data is recieved, program will enter this code 
            byte[] data = new byte[serialPort.BytesToRead];
            // If more bytes arrived after the array was sized, this read is skipped and all bytes
            // stay buffered for the next event.
            if (data.Length == serialPort.BytesToRead) //error checking for when serial receive buffer overflows
            {
                serialPort.Read(data, 0, data.Length);
                // Empty batches are never passed to listeners.
                if (data.Length > 0)
                {
                    DataReceived(data); //called when serial data is recieved
                }
            }
        }

        /// <summary>
        /// Hands each batch of received bytes to the listeners until the port is closed.
        /// </summary>
        private static void ReadLoop(object stream)
        {
            System.IO.Stream port = (System.IO.Stream)stream;
            byte[] buf = new byte[256];
            try
            {
                int n;
                while ((n = Read(port, buf)) > 0)
                {
                    byte[] data = new byte[n];
                    Array.Copy(buf, data, n);
                    if (DataReceived != null)
                    {
                        DataReceived(data);
                    }
                }
            }
            catch (Exception)
            {
                // The port was closed.
            }
        }

        /// <summary>
        /// Waits for bytes on the port, through the reads that time out while it is open.
        /// </summary>
        private static int Read(System.IO.Stream port, byte[] buf)
        {
            while (true)
            {
                try
                {
                    return port.Read(buf, 0, buf.Length);
                }
                catch (TimeoutException)
                {
                }
            }
        }

        internal static string[] GetPortsNames()
        {
            return SerialPort.GetPortNames();
        }
    }
}

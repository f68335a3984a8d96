namespace ControlPanel
{

    /// <summary>
    /// Contract for a link opened with a COM port and baud rate that reads and writes Parameter
    /// values until closed.
    /// </summary>
    public interface IConnect
    {
        void Close();
        void Connect(string comPort, BaudRate baudRate);

        object GetParamValue(Parameter param);

        void SetParamValue(Parameter param);
    }
}

/*
 * Declares a delegate type that receives a byte array and returns nothing.
 */
namespace UARTControlPanel
{
    public delegate void DataReceivedDelegate(byte[] data);
}

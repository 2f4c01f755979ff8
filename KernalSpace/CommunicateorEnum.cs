
namespace KernalSpace
{
    /// <summary>
    /// 通信枚举
    /// </summary>
   public enum CommunicateorEnum
    {
        /// <summary>
        /// Value 0, so an unassigned field defaults to serial port.
        /// </summary>
        SerialPort_Communicator,          //串口
        Ethernet,            //以太网
    }
}

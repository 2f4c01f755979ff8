/*
 * Writes the Ntrip connection settings for CFG_RTKPOST. The constructor resets ExecuteSucceed and
 * fills port, address, mptr, user and pswd in the shared Payload_CFG_RTKPOST. Execute then calls
 * KERNEL_CFG_RTKPOST with length 104 before setting bParserFinished.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Run_CFG_RTKPOST : ICommand
        {
            private KernelCore m_kernelcore;

            /// <summary>
            /// Address comes before port in the argument list but port is assigned first; the order
            /// of assignment has no effect because each value goes to a separate field.
            /// </summary>
            public Run_CFG_RTKPOST(
                                KernelCore kernelcore,
                                string strNtrip_Address,
                                string strNtrip_Port,
                                string strNtrip_MountPoint,
                                string strNtrip_UserName,
                                string strNtrip_Password)
            {
                this.m_kernelcore = kernelcore;

                #region 將欲寫入的參數設定到結構
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.ExecuteSucceed = false;     // 初始化

                DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.port.Value = strNtrip_Port;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.address.Value = strNtrip_Address;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.mptr.Value = strNtrip_MountPoint;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.user.Value = strNtrip_UserName;
                // Execute passes only the length, so these stored fields are the only record of
                // the constructor's arguments.
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKPOST.pswd.Value = strNtrip_Password;

                #endregion
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 104;

                // 編譯指令
                this.m_kernelcore.KERNEL_CFG_RTKPOST(nPayloadLength);
                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;

                // True once the kernel call returns.
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}

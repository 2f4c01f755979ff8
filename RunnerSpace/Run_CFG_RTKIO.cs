/*
 * Writes I/O settings. The constructor clears ExecuteSucceed and copies the base input type, log
 * path, position option and the five Ntrip strings into the shared Payload_CFG_RTKIO. Execute then
 * calls KERNEL_CFG_RTKIO with payload length 108, the same method that Query_CFG_RTKIO calls with
 * 0.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Run_CFG_RTKIO : ICommand
        {
            private KernelCore m_kernelcore;

            /// <summary>
            /// Parameter order differs from write order: strNtrip_Address comes before
            /// strNtrip_Port in the signature, while port is written before address; each still
            /// lands in its own field.
            /// </summary>
            public Run_CFG_RTKIO(
                                KernelCore kernelcore,
                                string strInputBaseType,
                                string strLogPath,
                                string strPosopt,
                                string strNtrip_Address,
                                string strNtrip_Port,
                                string strNtrip_MountPoint,
                                string strNtrip_UserName,
                                string strNtrip_Password)
            {
                this.m_kernelcore = kernelcore;

                #region 將欲寫入的參數設定到結構
                // Cleared so that an earlier CFG_RTKIO success left in the shared structure does
                // not count for this command.
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.ExecuteSucceed = false;     // 初始化

                DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.iotype.Value = strInputBaseType;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.logpath.Value = strLogPath;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.posopt.Value = strPosopt;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.port.Value = strNtrip_Port;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.address.Value = strNtrip_Address;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.mptr.Value = strNtrip_MountPoint;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.user.Value = strNtrip_UserName;
                // All eight values stay in Payload_CFG_RTKIO after Execute, because nothing here
                // clears them.
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKIO.pswd.Value = strNtrip_Password;

                #endregion
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 108;

                // 編譯指令
                this.m_kernelcore.KERNEL_CFG_RTKIO(nPayloadLength);
                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;

                // Not tied to the kernel call's result.
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}

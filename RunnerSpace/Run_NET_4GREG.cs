/*
 * Writes the NET_4GREG settings: the constructor stores the pdptype and accname strings in
 * Payload_NET_4GREG, and Execute calls KERNEL_NET_4GREG with payload length 36, where
 * Query_NET_4GREG passes 0.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Run_NET_4GREG : ICommand
        {
            private KernelCore m_kernelcore;

            public Run_NET_4GREG(KernelCore kernelcore, string str4G_PDPType, string str4G_AccName)
            {
                this.m_kernelcore = kernelcore;

                #region 將欲寫入的參數設定到結構
                DataStructure.Instance.Payload_Command.Payload_NET_4GREG.pdptype.Value = str4G_PDPType;
                DataStructure.Instance.Payload_Command.Payload_NET_4GREG.accname.Value = str4G_AccName;
                // ExecuteSucceed is cleared after the two values are written; both steps finish
                // inside the constructor, so the order makes no difference by the time Execute
                // runs.
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GREG.ExecuteSucceed = false;     // 初始化
                #endregion
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 36;

                // 編譯指令
                this.m_kernelcore.KERNEL_NET_4GREG(nPayloadLength);
                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;

                // True regardless of the kernel outcome.
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}

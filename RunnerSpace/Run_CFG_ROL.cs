/*
 * Writes a role setting: the constructor stores version "1" and strRole in the shared
 * Payload_CFG_ROL, and Execute calls KERNEL_CFG_ROL with length 4, the same method that
 * Query_CFG_ROL calls with 0.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Run_CFG_ROL : ICommand
        {
            private KernelCore m_kernelcore;

            public Run_CFG_ROL(
                                KernelCore kernelcore,
                                string strRole)
            {
                this.m_kernelcore = kernelcore;

                #region 將欲寫入的參數設定到結構
                // The role is held in the DataStructure singleton, not in this object, so
                // constructing another Run_CFG_ROL before this one executes replaces it.
                DataStructure.Instance.Payload_Command.Payload_CFG_ROL.ExecuteSucceed = false;     // 初始化

                DataStructure.Instance.Payload_Command.Payload_CFG_ROL.version.Value = "1";
                DataStructure.Instance.Payload_Command.Payload_CFG_ROL.role.Value = strRole;

                #endregion
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 4;

                // 編譯指令
                this.m_kernelcore.KERNEL_CFG_ROL(nPayloadLength);
                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;

                // True regardless of the kernel call's outcome.
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}

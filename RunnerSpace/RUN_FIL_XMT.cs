/*
 * Issues FIL_XMT for one file. The constructor clears ExecuteSucceed and hands strFlag and
 * strFileName to Payload_FIL_XMT.InitialSetting. Execute then calls KERNEL_FIL_XMT with payload
 * length 36.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class RUN_FIL_XMT : ICommand
        {
            private KernelCore m_kernelcore;


            public RUN_FIL_XMT(KernelCore kernelcore, string strFlag, string strFileName)
            {
                this.m_kernelcore = kernelcore;
                DataStructure.Instance.Payload_Command.Payload_FIL_XMT.ExecuteSucceed = false;     // 初始化

                DataStructure.Instance.Payload_Command.Payload_FIL_XMT.InitialSetting(strFlag, strFileName);

            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {

                // 指令
                int nPayloadLength = 36;

                // 編譯指令
                bool bIsSucceed = this.m_kernelcore.KERNEL_FIL_XMT(nPayloadLength);

                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;
                // Unlike the query commands, this returns the kernel call's result, and
                // bParserFinished has already been set whichever way it went.
                return bIsSucceed;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}

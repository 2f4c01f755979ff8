/*
 * Query form of CFG_ROL: Execute calls KERNEL_CFG_ROL with a payload length of 0, whereas
 * Run_CFG_ROL fills Payload_CFG_ROL and passes 4, then marks parsing finished in the DataStructure
 * singleton.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Query_CFG_ROL : ICommand
        {
            private KernelCore m_kernelcore;

            public Query_CFG_ROL(KernelCore kernelcore)
            {
                this.m_kernelcore = kernelcore;
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 0;

                // 執行指令
                this.m_kernelcore.KERNEL_CFG_ROL(nPayloadLength);

                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;
                return true;
            }

            public bool DisposeOrNot()
            {
                // False keeps this command in a MacroCommand for every later run.
                return false;
            }
        }
    }
}

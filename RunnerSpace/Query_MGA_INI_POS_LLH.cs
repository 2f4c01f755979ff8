/*
 * Query form of MGA_INI_POS_LLH: Execute passes payload length 0 to KERNEL_MGA_INI_POS_LLH,
 * whereas Run_MGA_INI_POS_LLH first writes lat, lon and alt and then passes 20.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Query_MGA_INI_POS_LLH : ICommand
        {
            private KernelCore m_kernelcore;

            public Query_MGA_INI_POS_LLH(KernelCore kernelcore)
            {
                this.m_kernelcore = kernelcore;
            }

            public bool Execute()
            {
                // 指令
                int nPayloadLength = 0;

                // 執行指令
                this.m_kernelcore.KERNEL_MGA_INI_POS_LLH(nPayloadLength);

                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;
                // bParserFinished is set only after the kernel call returns, and the result is
                // true whenever that call returns.
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}

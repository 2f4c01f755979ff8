/*
 * Asks for NAV_BASHR by calling KERNEL_NAV_BASHR with no arguments, then marks the DataStructure
 * singleton's command as parsed.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Query_NAV_BASHR : ICommand
        {
            private KernelCore m_kernelcore;

            public Query_NAV_BASHR(KernelCore kernelcore)
            {
                this.m_kernelcore = kernelcore;
            }

            public bool Execute()
            {
                // 執行指令
                this.m_kernelcore.KERNEL_NAV_BASHR();

                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;
                return true;
            }

            public bool DisposeOrNot()
            {
                // A MacroCommand never drops this command because this value stays false.
                return false;
            }
        }
    }
}

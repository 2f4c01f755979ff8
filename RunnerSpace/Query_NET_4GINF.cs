/*
 * Asks for NET_4GINF: the constructor prepares Payload_NET_4GINF through InitialSetting, and
 * Execute later calls KERNEL_NET_4GINF with payload length 0 and sets bParserFinished.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Query_NET_4GINF : ICommand
        {
            private KernelCore m_kernelcore;

            public Query_NET_4GINF(KernelCore kernelcore)
            {
                this.m_kernelcore = kernelcore;

                // Runs at construction rather than in Execute, so it happens once per instance
                // even if Execute repeats.
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_4GINF.InitialSetting();

            }

            public bool Execute()
            {
                // 執行指令
                this.m_kernelcore.KERNEL_NET_4GINF(0);

                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}

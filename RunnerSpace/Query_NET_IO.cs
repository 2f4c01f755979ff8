/*
 * Asks for NET_IO on a given device: the constructor resets Payload_NET_IO and hands strDevice to
 * InitialSetting, and Execute calls KERNEL_NET_IO with length 0 before setting bParserFinished.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Query_NET_IO : ICommand
        {
            private KernelCore m_kernelcore;

            public Query_NET_IO(KernelCore kernelcore, string strDevice)
            {
                this.m_kernelcore = kernelcore;

                // Cleared at construction so that a success left by an earlier NET_IO command in
                // the shared singleton does not carry over to this one.
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_IO.ExecuteSucceed = false;     // 初始化
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_IO.InitialSetting(strDevice);

            }

            public bool Execute()
            {
                // 執行指令
                this.m_kernelcore.KERNEL_NET_IO(0);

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

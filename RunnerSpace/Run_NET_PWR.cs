/*
 * Writes a NET_PWR state. The constructor picks one of three fixed state strings from the two
 * flags, sets version "1" and clears ExecuteSucceed. Execute calls KERNEL_NET_PWR with length 8
 * only while ExecuteSucceed is still false.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Run_NET_PWR : ICommand
        {
            private KernelCore m_kernelcore;

            public Run_NET_PWR(
                                KernelCore kernelcore,
                                bool bTurnOn_4G,
                                bool bTurnOn_Ethernet)
            {
                this.m_kernelcore = kernelcore;

                #region 將欲寫入的參數設定到結構

                DataStructure.Instance.Payload_Command.Payload_NET_PWR.version.Value = "1";
                // Ethernet is checked first, so (bTurnOn_4G true, bTurnOn_Ethernet true) writes
                // the same value as (false, true); only when Ethernet is false does bTurnOn_4G
                // choose between the other two values.
                if (bTurnOn_Ethernet)
                {
                    DataStructure.Instance.Payload_Command.Payload_NET_PWR.state.Value = "54534F80";
                }
                else if (bTurnOn_4G == true)
                {
                    DataStructure.Instance.Payload_Command.Payload_NET_PWR.state.Value = "52554E20";
                }
                else if (bTurnOn_4G == false)
                {
                    // This branch is reached when both flags are false, so every flag combination
                    // writes one of the three values.
                    DataStructure.Instance.Payload_Command.Payload_NET_PWR.state.Value = "53544F50";
                }
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_NET_PWR.ExecuteSucceed = false;     // 初始化
                #endregion
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 8;

                // 執行一次就會停止執行，確保模組回應有結果
                if (DataStructure.Instance.Payload_Command.Payload_NET_PWR.ExecuteSucceed == false)
                {
                    // 編譯指令
                    this.m_kernelcore.KERNEL_NET_PWR(nPayloadLength);
                }
                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;
 

                // Once ExecuteSucceed is true, later calls skip the kernel but still set
                // bParserFinished and return true.
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}

/*
 * Writes an initial position. The constructor resets ExecuteSucceed and stores the lat, lon and
 * alt strings unchanged in Payload_MGA_INI_POS_LLH. Execute calls KERNEL_MGA_INI_POS_LLH with
 * payload length 20, against 0 in the query form.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class Run_MGA_INI_POS_LLH : ICommand
        {
            private KernelCore m_kernelcore;

            /// <summary>
            /// The coordinates arrive as strings and are not parsed here, so any numeric checking
            /// has to happen before construction.
            /// </summary>
            public Run_MGA_INI_POS_LLH(
                                KernelCore kernelcore,
                                string lat, 
                                string lon,
                                string alt)
            {
                this.m_kernelcore = kernelcore;

                #region 將欲寫入的參數設定到結構
                DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.ExecuteSucceed = false;     // 初始化

                DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.lat.Value = lat;
                DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.lon.Value = lon;
                DataStructure.Instance.Payload_Command.Payload_MGA_INI_POS_LLH.alt.Value = alt;
                #endregion
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 20;

                // 編譯指令
                this.m_kernelcore.KERNEL_MGA_INI_POS_LLH(nPayloadLength);
                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;
                // The kernel call's result is not forwarded, so callers see true whenever the call
                // returns.
                return true;

            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}

/*
 * File commands built on the same pattern as the other runners. Each keeps a KernelCore, any
 * arguments go into the shared Payload_FIL_LIST or Payload_FIL_DELT at construction, and Execute
 * calls a KERNEL_FIL_* method with a payload length and then sets bParserFinished. The two queries
 * pass length 0 and return true, while the RUN_ commands return the kernel method's boolean
 * result. RUN_FIL_DELT and RUN_FIL_DELT_All share Payload_FIL_DELT, so building one overwrites
 * what the other stored.
 */
namespace RunnerSpace
{
    public partial class Runner
    {
        /// <summary>
        /// Calls KERNEL_FIL_LIST with length 0, the same method RUN_FIL_LIST calls with 8 after
        /// setting a page index.
        /// </summary>
        public class Query_FIL_LIST : ICommand
        {
            private KernalSpace.KernelCore m_kernelcore;

            public Query_FIL_LIST( KernalSpace.KernelCore kernelcore )
            {
                this.m_kernelcore = kernelcore;

            }

            public bool Execute()
            {
                // 指令
                int nPayloadLength = 0;

                // 執行指令
                this.m_kernelcore.KERNEL_FIL_LIST(nPayloadLength);

                // 宣告指令解析完成
                DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
                // Unlike RUN_FIL_LIST, this discards the kernel's result.
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }

        public class RUN_FIL_LIST : ICommand
        {
            private KernalSpace.KernelCore m_kernelcore;

            /// <summary>
            /// strPageIndex goes to Payload_FIL_LIST.InitialSetting unchanged, and ExecuteSucceed
            /// is cleared first so that a result from an earlier listing does not carry over.
            /// </summary>
            public RUN_FIL_LIST( KernalSpace.KernelCore kernelcore, string strPageIndex)
            {
                this.m_kernelcore = kernelcore;

                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_LIST.ExecuteSucceed = false; 
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_LIST.InitialSetting(strPageIndex);
                
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 8;

                // 執行指令
                bool bIsSucceed = this.m_kernelcore.KERNEL_FIL_LIST(nPayloadLength);

                // 宣告指令解析完成
                DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
                // bParserFinished is already set when this returns, whether or not the listing
                // succeeded.
                return bIsSucceed;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }

        /// <summary>
        /// Calls KERNEL_FIL_DIRC with length 0 and returns true without checking its result.
        /// </summary>
        public class Query_FIL_DIRC : ICommand
        {
            private KernalSpace.KernelCore m_kernelcore;

            public Query_FIL_DIRC(KernalSpace.KernelCore kernelcore)
            {
                this.m_kernelcore = kernelcore;

            }

            public bool Execute()
            {
                // 指令
                int nPayloadLength = 0;

                // 執行指令
                this.m_kernelcore.KERNEL_FIL_DIRC(nPayloadLength);

                // 宣告指令解析完成
                DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }

        /// <summary>
        /// Two constructors choose between a named form (num "1", length 52) and a count-only form
        /// (num "0", length 4); Execute passes whichever length was stored.
        /// </summary>
        public class RUN_FIL_DELT : ICommand
        {
            private KernalSpace.KernelCore m_kernelcore;
            /// <summary>
            /// Set by the constructor, 52 with a file name and 4 without; Execute reads this field
            /// rather than a local constant.
            /// </summary>
            int m_nPayloadLength;
            public RUN_FIL_DELT( KernalSpace.KernelCore kernelcore, string strFileName)
            {
                this.m_kernelcore = kernelcore;
                this.m_nPayloadLength = 52; // 數目 + 檔名
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DELT.num.Value = "1";
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DELT.name.Value = strFileName;
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ExecuteSucceed = false;     // 初始化
            }

            /// <summary>
            /// Count-only form: name.Value is not written here and keeps whatever an earlier
            /// RUN_FIL_DELT stored.
            /// </summary>
            public RUN_FIL_DELT( KernalSpace.KernelCore kernelcore)
            {
                this.m_kernelcore = kernelcore;
                this.m_nPayloadLength = 4; // 數目
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DELT.num.Value = "0";
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ExecuteSucceed = false;     // 初始化
            }

            public bool Execute()
            {
                // 編譯指令
                bool bIsSucceed = this.m_kernelcore.KERNEL_FIL_DELT(this.m_nPayloadLength);

                // 宣告指令解析完成
                DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
                // The kernel result is passed back to the caller.
                return bIsSucceed;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }

        /// <summary>
        /// Writes num "0", clears ExecuteSucceed and calls KERNEL_FIL_DELT with length 4, the same
        /// writes and length as the count-only RUN_FIL_DELT constructor.
        /// </summary>
        public class RUN_FIL_DELT_All : ICommand
        {
            private KernalSpace.KernelCore m_kernelcore;
            string m_strFileName;

            public RUN_FIL_DELT_All( KernalSpace.KernelCore kernelcore)
            {
                this.m_kernelcore = kernelcore;

                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DELT.num.Value = "0";
                DataHandlerSpace.DataStructure.Instance.Payload_Command.Payload_FIL_DELT.ExecuteSucceed = false;     // 初始化
            }

            public bool Execute()
            {
                // 指令
                int nPayloadLength = 4;

                // 編譯指令
                bool bIsSucceed = this.m_kernelcore.KERNEL_FIL_DELT(nPayloadLength);

                // 宣告指令解析完成
                DataHandlerSpace.DataStructure.Instance.commandDataStructure.bParserFinished = true;
                // Returns the kernel result after bParserFinished has been set.
                return bIsSucceed;
            }

            public bool DisposeOrNot()
            {
                // Like the other file commands, it never asks MacroCommand to remove it.
                return false;
            }
        }

    }
}

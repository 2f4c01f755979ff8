/*
 * Three commands that write into the one shared Payload_CFG_RTKADV structure and then call
 * KERNEL_CFG_RTKADV with payload length 28. Run_CFG_RTKADV and Run_CFG_RTKADV_RTKOnly set the same
 * ten receiver fields in the same way. Run_CFG_RTKADV_PeriodicMessage sets the NMEA_*, NAV_* and
 * autocycle fields instead. Because the values sit in the DataStructure singleton and Execute
 * passes only the length, fields left by an earlier command of either kind are still in the
 * structure when the next one executes. Query_CFG_RTKADV reaches the same kernel method with
 * length 0.
 */
using KernalSpace;
using DataHandlerSpace;

namespace RunnerSpace
{
    public partial class Runner
    {
        /// <summary>
        /// Takes every receiver setting as a string and stores each one unchanged; no conversion or
        /// range check happens in this class.
        /// </summary>
        public class Run_CFG_RTKADV : ICommand
        {
            /// <summary>
            /// Kernel used by Execute, set once by the constructor.
            /// </summary>
            private KernelCore m_kernelcore;

            /// <summary>
            /// Arguments are only assigned, in parameter order, with no parsing, so every format
            /// rule falls to the caller.
            /// </summary>
            public Run_CFG_RTKADV(
                                KernelCore kernelcore,
                                string strRoverInputFormat,
                                string strBaseInputFormat,
                                string strRoverSnrMask,
                                string strBaseSnrMask,
                                string strFixMode,
                                string strBaseline,
                                string strBaseSig,
                                string strMinElev,
                                string strMinCNo,
                                string strDgnssMode)
            {
                this.m_kernelcore = kernelcore;

                #region 將欲寫入的參數設定到結構
                // Cleared first so that a success flag left by an earlier CFG_RTKADV command does
                // not stand for this one.
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.ExecuteSucceed = false;     // 初始化

                // All three constructors in this file fix the version at "1".
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.version.Value = "1";
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.inrfmt.Value = strRoverInputFormat;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.inbfmt.Value = strBaseInputFormat;
                // The rover and base masks are separate string arguments of the same type, so
                // swapping them at the call site silently swaps the two fields.
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.snrrover.Value = strRoverSnrMask;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.snrbase.Value = strBaseSnrMask;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.fixMode.Value = strFixMode;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.baselen.Value = strBaseline;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.basesig.Value = strBaseSig;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.minElev.Value = strMinElev;        // 傳入之前先確認字串是否符合數值
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.minCNO.Value = strMinCNo;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.dgnessMode.Value = strDgnssMode;

                #endregion
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 28;

                // 編譯指令
                this.m_kernelcore.KERNEL_CFG_RTKADV(nPayloadLength);
                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;

                // The kernel call's result is not checked; bParserFinished is set and true
                // returned once the call returns.
                return true;
            }

            public bool DisposeOrNot()
            {
                // False keeps the command inside a MacroCommand. Each repeat runs the kernel call
                // again without rewriting the constructor's values into Payload_CFG_RTKADV.
                return false;
            }
        }
    }

    public partial class Runner
    {
        /// <summary>
        /// Same constructor arguments, field writes and payload length as Run_CFG_RTKADV; the two
        /// classes differ only in their type name.
        /// </summary>
        public class Run_CFG_RTKADV_RTKOnly : ICommand
        {
            private KernelCore m_kernelcore;

            public Run_CFG_RTKADV_RTKOnly(
                                KernelCore kernelcore,
                                string strRoverInputFormat,
                                string strBaseInputFormat,
                                string strRoverSnrMask,
                                string strBaseSnrMask,
                                string strFixMode,
                                string strBaseline,
                                string strBaseSig,
                                string strMinElev,
                                string strMinCNo,
                                string strDgnssMode)
            {
                this.m_kernelcore = kernelcore;

                #region 將欲寫入的參數設定到結構
                // Resets the same ExecuteSucceed flag that Run_CFG_RTKADV resets, because both
                // classes share Payload_CFG_RTKADV.
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.ExecuteSucceed = false;     // 初始化

                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.version.Value = "1";
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.inrfmt.Value = strRoverInputFormat;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.inbfmt.Value = strBaseInputFormat;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.snrrover.Value = strRoverSnrMask;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.snrbase.Value = strBaseSnrMask;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.fixMode.Value = strFixMode;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.baselen.Value = strBaseline;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.basesig.Value = strBaseSig;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.minElev.Value = strMinElev;        // 傳入之前先確認字串是否符合數值
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.minCNO.Value = strMinCNo;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.dgnessMode.Value = strDgnssMode;

                #endregion
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 28;

                // 編譯指令
                this.m_kernelcore.KERNEL_CFG_RTKADV(nPayloadLength);
                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;

                // Same unchecked true as Run_CFG_RTKADV.Execute.
                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }

    public partial class Runner
    {
        /// <summary>
        /// Fills the NMEA_*, NAV_* and autocycle fields of Payload_CFG_RTKADV and leaves inrfmt
        /// through dgnessMode as earlier commands left them.
        /// </summary>
        public class Run_CFG_RTKADV_PeriodicMessage : ICommand
        {
            private KernelCore m_kernelcore;

            /// <summary>
            /// Arguments map one to one, in order, onto NMEA_GGA through NAV_SATB and then
            /// autocycle, and each is stored as given.
            /// </summary>
            public Run_CFG_RTKADV_PeriodicMessage(
                                            KernelCore kernelcore,
                                            string strPM_NMEA_GGA,
                                            string strPM_NMEA_RMC,
                                            string strPM_NMEA_GSA,
                                            string strPM_NMEA_GSV,
                                            string strPM_NAV_SOL,
                                            string strPM_NAV_STATUS,
                                            string strPM_NAV_VELNED,
                                            string strPM_NAV_PVT,
                                            string strPM_NAV_SATR,
                                            string strPM_NAV_SATB,
                                            string strAutocycle)
            {
                this.m_kernelcore = kernelcore;

                #region 將欲寫入的參數設定到結構

                // Version "1" is written here as in the other two constructors, so the field holds
                // the same value whichever of them ran last.
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.version.Value = "1";
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NMEA_GGA.Value = strPM_NMEA_GGA;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NMEA_RMC.Value = strPM_NMEA_RMC;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NMEA_GSA.Value = strPM_NMEA_GSA;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NMEA_GSV.Value = strPM_NMEA_GSV;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_SOL.Value = strPM_NAV_SOL;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_STATUS.Value = strPM_NAV_STATUS;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_VELNED.Value = strPM_NAV_VELNED;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_PVT.Value = strPM_NAV_PVT;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_SATR.Value = strPM_NAV_SATR;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.NAV_SATB.Value = strPM_NAV_SATB;
                DataStructure.Instance.Payload_Command.Payload_CFG_RTKADV.autocycle.Value = strAutocycle;

                #endregion
            }

            // 必須實作 ICommand 的成員 Execute
            public bool Execute()
            {
                // 指令
                int nPayloadLength = 28;

                // 編譯指令
                this.m_kernelcore.KERNEL_CFG_RTKADV(nPayloadLength);
                // 宣告指令解析完成
                DataStructure.Instance.commandDataStructure.bParserFinished = true;

                // Payload length 28 is the same as for the receiver-settings commands, so the
                // length passed does not distinguish which group of fields was just written.
                return true;
            }

            public bool DisposeOrNot()
            {
                // False, so a MacroCommand keeps and repeats this command.
                return false;
            }
        }
    }
}

/*
 * Keeps the receiver's configuration in step between device messages, the shared BCValue.Instance
 * store and this form's controls. Incoming reports go from a runner event handler into a Refresh_
 * method, which copies payload strings into BCValue.Instance. An UpdateUI_ method then repaints
 * controls on the UI thread, and an m_bGetDataSucceed_ flag records that the report arrived.
 * Outgoing settings go the other way: a Set method runs an ObtainUI_ step, then a RunOnce_ method
 * sends a command through runner and polls an m_ExecuteStatus_ field that the matching ExeResult
 * handler fills in. Every method catches and logs its own exceptions.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.WindowsForms.ToolTips;
using RunnerSpace;
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IXLELIN
{
    public partial class Form_BasicConfiguration : DockContent
    {
        #region Refresh_CFG_RTKADV
        /// <summary>
        /// Copies each advanced RTK field's raw Value string into the matching BCValue.Instance
        /// field, with no parsing or range check. Whatever the device sent is what the UpdateUI_
        /// helpers later show. Returns true once all fields are copied. If an access throws, for
        /// example on a null payload member, the fields before it are already updated and the rest
        /// keep their old values, and false is returned.
        /// </summary>
        private bool Refresh_CFG_RTKADV(Runner.Data_CFG_RTKADV data)
        {
            try
            {
                BCValue.Instance.m_strUpdate = data.payloadData.update.Value;

                BCValue.Instance.m_strRoverInputFormat = data.payloadData.inrfmt.Value;
                BCValue.Instance.m_strBaseInputFormat = data.payloadData.inbfmt.Value;
                BCValue.Instance.m_strRoverSnrMask = data.payloadData.snrrover.Value;
                BCValue.Instance.m_strBaseSnrMask = data.payloadData.snrbase.Value;
                BCValue.Instance.m_strMovingBaseContraintEnable = data.payloadData.mvbscs.Value;
                BCValue.Instance.m_strSendGGAEnable = data.payloadData.sendgga.Value;

                // These constellation enables and the periodic-message fields below are stored
                // here, but RunOnce_CFG_RTKADV does not send them back.
                BCValue.Instance.m_strGPS_Enable = data.payloadData.GPS.Value;
                BCValue.Instance.m_strSBAS_Enable = data.payloadData.SBAS.Value;
                BCValue.Instance.m_strGalileo_Enable = data.payloadData.Galileo.Value;
                BCValue.Instance.m_strBeiDou_Enable = data.payloadData.Beidou.Value;
                BCValue.Instance.m_strQZSS_Enable = data.payloadData.QZSS.Value;
                BCValue.Instance.m_strGLONASS_Enable = data.payloadData.Glonass.Value;

                BCValue.Instance.m_strFixMode = data.payloadData.fixMode.Value;
                BCValue.Instance.m_strBaseline = data.payloadData.baselen.Value;
                BCValue.Instance.m_strBaseSig = data.payloadData.basesig.Value;
                BCValue.Instance.m_strMinElev = data.payloadData.minElev.Value;
                BCValue.Instance.m_strMinCNo = data.payloadData.minCNO.Value;
                BCValue.Instance.m_strDgnssMode = data.payloadData.dgnessMode.Value;

                BCValue.Instance.m_strPM_NMEA_GGA = data.payloadData.NMEA_GGA.Value;
                BCValue.Instance.m_strPM_NMEA_RMC = data.payloadData.NMEA_RMC.Value;
                BCValue.Instance.m_strPM_NMEA_GSA = data.payloadData.NMEA_GSA.Value;
                BCValue.Instance.m_strPM_NMEA_GSV = data.payloadData.NMEA_GSV.Value;

                BCValue.Instance.m_strPM_NAV_SOL = data.payloadData.NAV_SOL.Value;
                BCValue.Instance.m_strPM_NAV_STATUS = data.payloadData.NAV_STATUS.Value;
                BCValue.Instance.m_strPM_NAV_VELNED = data.payloadData.NAV_VELNED.Value;
                BCValue.Instance.m_strPM_NAV_PVT = data.payloadData.NAV_PVT.Value;
                BCValue.Instance.m_strPM_NAV_SATR = data.payloadData.NAV_SATR.Value;
                BCValue.Instance.m_strPM_NAV_SATB = data.payloadData.NAV_SATB.Value;

                return true;
            }
            catch (Exception ex)
            {
                // Reflection supplies this method's own name, so the log entry shows where the
                // exception arose without a hard-coded string; the same catch body appears in
                // every method here.
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// Invoke runs the block synchronously on the thread that owns the form, so this can be
        /// called from a non-UI thread. The caller waits until every control is refreshed. An
        /// exception thrown inside the block is rethrown to the caller of Invoke and logged below,
        /// as is a failure to invoke at all.
        /// </summary>
        private void UpdateUI_CFG_RTKADV()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    // The helpers read BCValue.Instance, so Refresh_CFG_RTKADV must run first for
                    // them to show the new values.
                    UpdateUI_DgnssMode();
                    UpdateUI_GnssSystemChannel();
                    UpdateUI_FixMode();
                    UpdateUI_UpdateFrequency();
                    UpdateUI_Baseline();
                    UpdateUI_MinElev();
                    UpdateUI_MinCNo();
                    UpdateUI_InputFormatType();
                    UpdateUI_SnrMask();
                    UpdateUI_EnableMovingBaseConstraint();
                    UpdateUI_CheckTransmitGGA();
                    UpdateUI_PeriodicMessage();
                }));
                return;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region Refresh_CFG_RTKIO
        /// <summary>
        /// Stores the RTK I/O report, repaints the controls, then marks the report received. Both
        /// callees catch their own exceptions and Refresh_CFG_RTKIO's bool result is not examined,
        /// so the flag is set on every call unless reading e.m_data itself throws.
        /// </summary>
        public void GUI_CFG_RTKIO_DataRecieved(object sender, Runner.Runner_CFG_RTKIO_EventArgs e)
        {
            try
            {
                Refresh_CFG_RTKIO(e.m_data);
                UpdateUI_CFG_RTKIO();
                m_bGetDataSucceed_CFG_RTKIO = true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Stores the base input and output types, the log settings and the NTRIP client settings,
        /// including the password, as the received strings.
        /// </summary>
        private bool Refresh_CFG_RTKIO(Runner.Data_CFG_RTKIO data)
        {
            try
            {
                BCValue.Instance.m_strInputBaseType = data.payloadData.inbtype.Value;
                BCValue.Instance.m_strOutputBaseType = data.payloadData.otbtype.Value;
                BCValue.Instance.m_strLogPath = data.payloadData.logpath.Value;
                BCValue.Instance.m_strSollog = data.payloadData.sollog.Value;
                BCValue.Instance.m_strRaw1log = data.payloadData.raw1log.Value;
                BCValue.Instance.m_strRaw2log = data.payloadData.raw2log.Value;
                BCValue.Instance.m_strLogFunc = data.payloadData.logfunc.Value;
                BCValue.Instance.m_strPosopt = data.payloadData.posopt.Value;

                // NTRIP client fields. RunOnce_CFG_RTKIO sends these five back in the same order.
                BCValue.Instance.m_strNtrip_Address = data.payloadData.address.Value;
                BCValue.Instance.m_strNtrip_Port = data.payloadData.port.Value;
                BCValue.Instance.m_strNtrip_MountPoint = data.payloadData.mptr.Value;
                BCValue.Instance.m_strNtrip_UserName = data.payloadData.user.Value;
                BCValue.Instance.m_strNtrip_Password = data.payloadData.pswd.Value;

                return true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// Uses the same synchronous Invoke pattern as UpdateUI_CFG_RTKADV and reads the values
        /// Refresh_CFG_RTKIO has just stored.
        /// </summary>
        private void UpdateUI_CFG_RTKIO()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    UpdateUI_BasePosition_Source();
                    UpdateUI_InputBaseType();
                    UpdateUI_OutputBaseType();
                    UpdateUI_LogPath();
                    UpdateUI_Ntrip();
                }));
                return;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region Refresh_MON_VER
        /// <summary>
        /// Handles the version report. Unlike the configuration reports, its UI step only calls
        /// Enable_UpdateFrequency, after m_strGNSSVersion has been stored.
        /// </summary>
        public void GUI_MON_VER_DataRecieved(object sender, Runner.Runner_MON_VER_EventArgs e)
        {
            try
            {
                Refresh_MON_VER(e.m_data);
                UpdateUI_MON_VER();
                m_bGetDataSucceed_MON_VER = true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        private bool Refresh_MON_VER(Runner.Data_MON_VER data)
        {
            try
            {
                // Scans every extension string, and the text after the first "GNSS1:" in an item
                // becomes the version. Example: the item "FW GNSS1:abc" gives index 3, and
                // Substring(9) returns "abc". If several items match, the last one wins. If none
                // matches, m_strGNSSVersion keeps its previous value. A null list throws, is
                // logged, and returns false.
                foreach (string item in data.payloadData.list_extension)
                {
                    int index = item.IndexOf("GNSS1:");
                    if (index >= 0)
                    {
                        // The 6 skips the marker "GNSS1:" itself; a marker at the very end of the
                        // item yields an empty string.
                        BCValue.Instance.m_strGNSSVersion = item.Substring(index + 6);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        private void UpdateUI_MON_VER()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    Enable_UpdateFrequency();
                }));
                return;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion


        #region Refresh_CFG_RTKPOST
        /// <summary>
        /// Handles a post-server report. This handler sets no flag itself, because only
        /// Refresh_CFG_RTKPOST knows which server slot the report was for.
        /// </summary>
        public void GUI_CFG_RTKPOST_DataRecieved(object sender, Runner.Runner_CFG_RTKPOST_EventArgs e)
        {
            try
            {
                Refresh_CFG_RTKPOST(e.m_data);
                UpdateUI_CFG_RTKPOST();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        private bool Refresh_CFG_RTKPOST(Runner.Data_CFG_RTKPOST data)
        {
            try
            {
                // The index field picks slot 0 or 1 by exact string match. Any other value, such
                // as "00" or " 1", stores nothing and sets no flag, yet the method still returns
                // true.
                if (data.payloadData.index.Value == "0")
                {
                    // The flag is set before the fields are copied, so it stays true even if a
                    // later field access throws.
                    m_bGetDataSucceed_CFG_RTKPOST_Server0 = true;
                    BCValue.Instance.m_strPostNtrip0_Address = data.payloadData.address.Value;
                    BCValue.Instance.m_strPostNtrip0_Port = data.payloadData.port.Value;
                    BCValue.Instance.m_strPostNtrip0_MountPoint = data.payloadData.mptr.Value;
                    BCValue.Instance.m_strPostNtrip0_UserName = data.payloadData.user.Value;
                    BCValue.Instance.m_strPostNtrip0_Password = data.payloadData.pswd.Value;
                }
                else if (data.payloadData.index.Value == "1")
                {
                    // Same order as slot 0: the flag first, then the five connection fields.
                    m_bGetDataSucceed_CFG_RTKPOST_Server1 = true;
                    BCValue.Instance.m_strPostNtrip1_Address = data.payloadData.address.Value;
                    BCValue.Instance.m_strPostNtrip1_Port = data.payloadData.port.Value;
                    BCValue.Instance.m_strPostNtrip1_MountPoint = data.payloadData.mptr.Value;
                    BCValue.Instance.m_strPostNtrip1_UserName = data.payloadData.user.Value;
                    BCValue.Instance.m_strPostNtrip1_Password = data.payloadData.pswd.Value;
                }
                return true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// Calls UpdateUI_PostNtrip on the UI thread, whichever slot was just stored.
        /// </summary>
        private void UpdateUI_CFG_RTKPOST()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    UpdateUI_PostNtrip();
                }));
                return;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion


        #region Refresh_CFG_ROL
        /// <summary>
        /// Handles the role report. The received flag is set after the repaint, following the same
        /// pattern as the RTKIO handler.
        /// </summary>
        public void GUI_CFG_ROL_DataRecieved(object sender, Runner.Runner_CFG_ROL_EventArgs e)
        {
            try
            {
                Refresh_CFG_ROL(e.m_data);
                UpdateUI_CFG_ROL();
                m_bGetDataSucceed_CFG_ROL = true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        private bool Refresh_CFG_ROL(Runner.Data_CFG_ROL data)
        {
            try
            {
                // The role is kept as the raw string, and RunOnce_CFG_ROL sends this same field
                // back.
                BCValue.Instance.m_strRole = data.payloadData.role.Value;
                return true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        private void UpdateUI_CFG_ROL()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    UpdateUI_Role();
                }));
                return;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion


        #region Refresh_MGA_INI_POS_LLH
        /// <summary>
        /// Sets this report's own flag only after the UI step. UpdateUI_MGA_INI_POS_LLH decides
        /// whether to repaint by checking the POSHR flag instead.
        /// </summary>
        public void GUI_MGA_INI_POS_LLH_DataRecieved(object sender, Runner.Runner_MGA_INI_POS_LLH_EventArgs e)
        {
            try
            {
                Refresh_MGA_INI_POS_LLH(e.m_data);
                UpdateUI_MGA_INI_POS_LLH();
                m_bGetDataSucceed_MGA_INI_POS_LLH = true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        private bool Refresh_MGA_INI_POS_LLH(Runner.Data_MGA_INI_POS_LLH data)
        {
            try
            {
                // Latitude and longitude are stored as received, without conversion. This report
                // and the POSHR report both write the same three BCValue fields.
                BCValue.Instance.m_BasePositionLat = data.payloadData.lat.Value;//degree
                BCValue.Instance.m_BasePositionLon = data.payloadData.lon.Value;//degree
                int altInLa = 0;
                // If alt is not a whole number, or is null, TryParse sets altInLa to 0, so the
                // stored height becomes "0" rather than raising an error.
                Int32.TryParse(data.payloadData.alt.Value, out altInLa);
                // Dividing by 100 gives metres. Example: "12345" becomes 123.45 and "-250" becomes
                // -2.5. ToString follows the current culture, so the decimal separator can be a
                // comma.
                double tempAlt = (double)altInLa / 100.0;//m
                BCValue.Instance.m_BasePositionHeight = tempAlt.ToString();
                return true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        private void UpdateUI_MGA_INI_POS_LLH()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    // Once a POSHR report has arrived, this report still overwrites
                    // BCValue.Instance in Refresh_MGA_INI_POS_LLH, but it no longer repaints the
                    // base position.
                    if (m_bGetDataSucceed_MGA_INI_POSHR_LLH == true) return;
                    Update_BasePosition();
                }));
                return;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region Refresh_MGA_INI_POSHR_LLH
        /// <summary>
        /// Sets m_bGetDataSucceed_MGA_INI_POSHR_LLH after repainting. From then on, POS reports
        /// stop repainting the base position.
        /// </summary>
        public void GUI_MGA_INI_POSHR_LLH_DataRecieved(object sender, Runner.Runner_MGA_INI_POSHR_LLH_EventArgs e)
        {
            try
            {
                Refresh_MGA_INI_POSHR_LLH(e.m_data);
                UpdateUI_MGA_INI_POSHR_LLH();
                m_bGetDataSucceed_MGA_INI_POSHR_LLH = true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        private bool Refresh_MGA_INI_POSHR_LLH(Runner.Data_MGA_INI_POSHR_LLH data)
        {
            try
            {
                BCValue.Instance.m_BasePositionLat = data.payloadData.lat.Value;//degree
                BCValue.Instance.m_BasePositionLon = data.payloadData.lon.Value;//degree
                int altInLa = 0;
                Int32.TryParse(data.payloadData.alt.Value, out altInLa);
                // Divides by 1000 instead of 100, giving three decimals. Example: "12345" becomes
                // 12.345 m, where the POS report would turn the same number into 123.45 m.
                double tempAlt = (double)altInLa / 1000.0;//m
                BCValue.Instance.m_BasePositionHeight = tempAlt.ToString();
                return true;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// Unlike the POS variant there is no flag check, so every POSHR report repaints the base
        /// position.
        /// </summary>
        private void UpdateUI_MGA_INI_POSHR_LLH()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    Update_BasePosition();
                }));
                return;
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region RUN_CFG_RTKADV
        /// <summary>
        /// Runs ObtainUI_CFG_RTKADV before RunOnce_CFG_RTKADV. RunOnce takes its arguments straight
        /// from BCValue.Instance, so anything the obtain step stores there is what gets sent.
        /// </summary>
        private void SetCFG_RTKADV()
        {
            try
            {
                ObtainUI_CFG_RTKADV();
                RunOnce_CFG_RTKADV();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Sends the command and waits for its result, with up to 5 attempts. Each attempt polls 10
        /// times with a 200 ms sleep, about 2 s, so a run with no reply blocks its thread for about
        /// 10 s before reporting a timeout. The status is reset only once, before the loop, so a
        /// reply to any earlier attempt still ends the wait.
        /// </summary>
        private void RunOnce_CFG_RTKADV()
        {
            try
            {
                int loopDelay = 200;
                // This reset is needed because the ExeResult handler only accepts a result while
                // the status is Unknown. Without it, a Succeed or Fail left from the previous run
                // would end this run at once.
                m_ExecuteStatus_CFG_RTKADV = ExecuteStatus.Unknown;
                for (int j = 0; j < 5; j++)
                {
                    // The arguments are positional strings, so their order must match the runner
                    // method's parameters; here MinElev comes before Baseline.
                    runner.RUN_SetData_CFG_RTKADV_RTKOnly(
                        BCValue.Instance.m_strRoverInputFormat,
                        BCValue.Instance.m_strBaseInputFormat,
                        BCValue.Instance.m_strRoverSnrMask,
                        BCValue.Instance.m_strBaseSnrMask,
                        BCValue.Instance.m_strMovingBaseContraintEnable,
                        BCValue.Instance.m_strSendGGAEnable,
                        BCValue.Instance.m_strFixMode,
                        BCValue.Instance.m_strMinElev,
                        BCValue.Instance.m_strBaseline,
                        BCValue.Instance.m_strBaseSig,
                        BCValue.Instance.m_strDgnssMode,
                        BCValue.Instance.m_strMinCNo,
                        BCValue.Instance.m_strUpdate);

                    // GUI_CFG_RTKADV_ExeResult_DataRecieved writes this status, and the loop only
                    // reads it.
                    for (int i = 0; i < 10; i++)
                    {
                        if (m_ExecuteStatus_CFG_RTKADV == ExecuteStatus.Succeed)
                        {
                            return;
                        }
                        else if (m_ExecuteStatus_CFG_RTKADV == ExecuteStatus.Fail)
                        {
                            // A failure or timeout is shown only when bShowCommandMessage is true.
                            // Otherwise the method just returns, and the void result gives the
                            // caller no outcome.
                            if (bShowCommandMessage == true)
                            {
                                MessageBox.Show("CFG-RTKADV Fail");
                            }
                            return;
                        }
                        Thread.Sleep(loopDelay);
                        
                    }
                    // Lets queued window messages be processed between attempts, since nothing is
                    // pumped during the roughly 2 s of sleeping polls above.
                    Application.DoEvents();
                }

                //time out
                if (bShowCommandMessage == true)
                {
                    MessageBox.Show("CFG-RTKADV Timeout");
                }
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Records only the first result after RunOnce_CFG_RTKADV resets the status. Once Succeed
        /// or Fail is set, further results, including late replies to retried sends, are ignored
        /// until the next reset.
        /// </summary>
        public void GUI_CFG_RTKADV_ExeResult_DataRecieved(object sender, Runner.Runner_CFG_RTKADV_ExeResult_EventArgs e)
        {
            try
            {
                if (e.m_bExecuteSucceed == true && m_ExecuteStatus_CFG_RTKADV == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_RTKADV = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_CFG_RTKADV == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_RTKADV = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Calls the ObtainUI_ helpers in this order. If one throws, the later ones are skipped and
        /// the exception is logged here, and SetCFG_RTKADV still goes on to send.
        /// </summary>
        private void ObtainUI_CFG_RTKADV()
        {
            try
            {
                ObtainUI_UpdateFrequency();
                ObtainUI_DgnssMode();
                ObtainUI_Baseline();
                ObtainUI_FixMode();
                ObtainUI_MinElev();
                ObtainUI_MinCNo();
                ObtainUI_InputFormatType();
                ObtainUI_SnrMask();
                ObtainUI_EnableMovingBaseConstraint();
                ObtainUI_TransmitGGA();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region RUN_CFG_RTKIO
        /// <summary>
        /// Uses the same obtain-then-send order as SetCFG_RTKADV, for the base type, log and NTRIP
        /// client settings.
        /// </summary>
        private void SetCFG_RTKIO()
        {
            try
            {
                ObtainUI_CFG_RTKIO();
                RunOnce_CFG_RTKIO();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Uses the same retry and poll scheme as RunOnce_CFG_RTKADV: 5 sends, each followed by up
        /// to 10 checks 200 ms apart. The log path stored by Refresh_CFG_RTKIO is not among the
        /// arguments; the log flags and NTRIP fields are.
        /// </summary>
        private void RunOnce_CFG_RTKIO()
        {
            try
            {
                int loopDelay = 200;
                // Reset before the first send so that a result left from a previous run cannot end
                // this one.
                m_ExecuteStatus_CFG_RTKIO = ExecuteStatus.Unknown;
                for (int j = 0; j < 5; j++)
                {
                    runner.RUN_SetData_CFG_RTKIO(
                        BCValue.Instance.m_strInputBaseType,
                        BCValue.Instance.m_strOutputBaseType,
                        BCValue.Instance.m_strSollog,
                        BCValue.Instance.m_strRaw1log,
                        BCValue.Instance.m_strRaw2log,
                        BCValue.Instance.m_strLogFunc,
                        BCValue.Instance.m_strPosopt,
                        BCValue.Instance.m_strNtrip_Address,
                        BCValue.Instance.m_strNtrip_Port,
                        BCValue.Instance.m_strNtrip_MountPoint,
                        BCValue.Instance.m_strNtrip_UserName,
                        BCValue.Instance.m_strNtrip_Password);
                    for (int i = 0; i < 10; i++)
                    {
                        if (m_ExecuteStatus_CFG_RTKIO == ExecuteStatus.Succeed)
                        {
                            return;
                        }
                        else if (m_ExecuteStatus_CFG_RTKIO == ExecuteStatus.Fail)
                        {
                            if (bShowCommandMessage == true)
                            {
                                MessageBox.Show("CFG-RTKIO Fail");
                            }
                            return;
                        }
                        Thread.Sleep(loopDelay);

                    }
                    Application.DoEvents();
                }

                //time out
                if (bShowCommandMessage == true)
                {
                    MessageBox.Show("CFG-RTKIO Timeout");
                }
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Applies the same first-result-wins rule as the RTKADV result handler, to
        /// m_ExecuteStatus_CFG_RTKIO.
        /// </summary>
        public void GUI_CFG_RTKIO_ExeResult_DataRecieved(object sender, Runner.Runner_CFG_RTKIO_ExeResult_EventArgs e)
        {
            try
            {
                if (e.m_bExecuteSucceed == true && m_ExecuteStatus_CFG_RTKIO == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_RTKIO = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_CFG_RTKIO == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_RTKIO = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// If one helper throws, the later ones are skipped, and SetCFG_RTKIO still sends
        /// afterwards.
        /// </summary>
        private void ObtainUI_CFG_RTKIO()
        {
            try
            {
                ObtainUI_InputBaseType();
                ObtainUI_OutputBaseType();
                ObtainUI_LogPath();
                ObtainUI_ServerSetting();
                ObtainUI_BasePosition_Source();
            }
             catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region RUN_CFG_RTKPOST
        /// <summary>
        /// The base-station path runs ObtainUI_CFG_RTKPOST_BaseStation before sending.
        /// </summary>
        private void SetCFG_RTKPOST()
        {
            try
            {
                ObtainUI_CFG_RTKPOST_BaseStation();
                RunOnce_CFG_RTKPOST();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Differs from SetCFG_RTKPOST only in its obtain step. Both share RunOnce_CFG_RTKPOST, so
        /// both always send slot 0 and slot 1.
        /// </summary>
        private void SetCFG_RTKPOST_SensorNode()
        {
            try
            {
                ObtainUI_CFG_RTKPOST_SensorNode();
                RunOnce_CFG_RTKPOST();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Each attempt sends two commands, slot 0 then slot 1, but waits on one shared status. The
        /// first result for either slot therefore ends the wait: a Succeed for slot 0 returns
        /// before any result for slot 1 is seen.
        /// </summary>
        private void RunOnce_CFG_RTKPOST()
        {
            try
            {
                int loopDelay = 200;
                m_ExecuteStatus_CFG_RTKPOST = ExecuteStatus.Unknown;
                for (int j = 0; j < 5; j++)
                {
                    // The slot index is the literal "0" or "1", the same two values
                    // Refresh_CFG_RTKPOST accepts.
                    runner.RUN_SetData_CFG_RTKPOST("0",
                        BCValue.Instance.m_strPostNtrip0_Address,
                        BCValue.Instance.m_strPostNtrip0_Port,
                        BCValue.Instance.m_strPostNtrip0_MountPoint,
                        BCValue.Instance.m_strPostNtrip0_UserName,
                        BCValue.Instance.m_strPostNtrip0_Password);
                    runner.RUN_SetData_CFG_RTKPOST("1",
                        BCValue.Instance.m_strPostNtrip1_Address,
                        BCValue.Instance.m_strPostNtrip1_Port,
                        BCValue.Instance.m_strPostNtrip1_MountPoint,
                        BCValue.Instance.m_strPostNtrip1_UserName,
                        BCValue.Instance.m_strPostNtrip1_Password);

                    for (int i = 0; i < 10; i++)
                    {
                        if (m_ExecuteStatus_CFG_RTKPOST == ExecuteStatus.Succeed)
                        {
                            return;
                        }
                        else if (m_ExecuteStatus_CFG_RTKPOST == ExecuteStatus.Fail)
                        {
                            if (bShowCommandMessage == true)
                            {
                                MessageBox.Show("CFG-RTKPOST Fail");
                            }
                            return;
                        }
                        Thread.Sleep(loopDelay);

                    }
                    Application.DoEvents();
                }

                //time out
                if (bShowCommandMessage == true)
                {
                    MessageBox.Show("CFG-RTKPOST Timeout");
                }
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Applies the same first-result-wins rule to m_ExecuteStatus_CFG_RTKPOST, whichever of the
        /// two slot commands the result belongs to.
        /// </summary>
        public void GUI_CFG_RTKPOST_ExeResult_DataRecieved(object sender, Runner.Runner_CFG_RTKPOST_ExeResult_EventArgs e)
        {
            try
            {
                if (e.m_bExecuteSucceed == true && m_ExecuteStatus_CFG_RTKPOST == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_RTKPOST = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_CFG_RTKPOST == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_RTKPOST = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        private void ObtainUI_CFG_RTKPOST_BaseStation()
        {
            try
            {
                ObtainUI_PostServerSetting();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        /// <summary>
        /// Used by SetCFG_RTKPOST_SensorNode and mirrors the base-station variant with a different
        /// helper.
        /// </summary>
        private void ObtainUI_CFG_RTKPOST_SensorNode()
        {
            try
            {
                ObtainUI_PostServerSetting_SensorNode();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region RUN_CFG_PWR
        /// <summary>
        /// Has no obtain step, because the power-on command is sent without arguments.
        /// </summary>
        private void SetCFG_PWR()
        {
            try
            {
                RunOnce_CFG_PWR();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Uses the same 5 × 10 × 200 ms scheme as the other RunOnce_ methods. The outcome always
        /// goes to the config message box, whatever bShowCommandMessage is: blue for success, red
        /// for failure or timeout.
        /// </summary>
        private void RunOnce_CFG_PWR()
        {
            try
            {
                int loopDelay = 200;
                m_ExecuteStatus_CFG_PWR = ExecuteStatus.Unknown;
                for (int j = 0; j < 5; j++)
                {
                    // The power-on command is sent again on each of up to 5 attempts until a
                    // result arrives.
                    runner.RUN_CFG_PWR_PowerOn();
                    for (int i = 0; i < 10; i++)
                    {
                        if (m_ExecuteStatus_CFG_PWR == ExecuteStatus.Succeed)
                        {
                            richTextBox_ConfigMessage_AppendText("<<Message>>Apply Succeed", Color.Blue);
                            return;
                        }
                        else if (m_ExecuteStatus_CFG_PWR == ExecuteStatus.Fail)
                        {
                            richTextBox_ConfigMessage_AppendText("<<Error>>Apply Fail", Color.Red);
                            return;
                        }
                        Thread.Sleep(loopDelay);

                    }
                    Application.DoEvents();
                }

                //time out
                richTextBox_ConfigMessage_AppendText("<<Error>>Apply Timeout", Color.Red);
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Applies the same first-result-wins rule to m_ExecuteStatus_CFG_PWR, so a later reply to
        /// a repeated power-on is ignored.
        /// </summary>
        public void GUI_CFG_PWR_ExeResult_DataRecieved(object sender, Runner.Runner_CFG_PWR_ExeResult_EventArgs e)
        {
            try
            {
                if (e.m_bExecuteSucceed == true && m_ExecuteStatus_CFG_PWR == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_PWR = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_CFG_PWR == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_PWR = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region RUN_CFG_ROL
        /// <summary>
        /// Runs ObtainUI_CFG_ROL before sending, so the role read there is what RunOnce_CFG_ROL
        /// passes on.
        /// </summary>
        private void SetCFG_ROL()
        {
            try
            {
                ObtainUI_CFG_ROL();
                RunOnce_CFG_ROL();
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Sends only the role string and waits with the same timing as the other commands, about
        /// 10 s at most.
        /// </summary>
        private void RunOnce_CFG_ROL()
        {
            try
            {
                int loopDelay = 200;
                // Reset before the first send so that a result left from a previous role command
                // cannot end this run.
                m_ExecuteStatus_CFG_ROL = ExecuteStatus.Unknown;
                for (int j = 0; j < 5; j++)
                {
                    runner.RUN_SetData_CFG_ROL(BCValue.Instance.m_strRole);
                    for (int i = 0; i < 10; i++)
                    {
                        if (m_ExecuteStatus_CFG_ROL == ExecuteStatus.Succeed)
                        {
                            return;
                        }
                        else if (m_ExecuteStatus_CFG_ROL == ExecuteStatus.Fail)
                        {
                            if (bShowCommandMessage == true)
                            {
                                MessageBox.Show("CFG-ROL Fail");
                            }
                            return;
                        }
                        Thread.Sleep(loopDelay);

                    }
                    Application.DoEvents();
                }

                //time out
                if (bShowCommandMessage == true)
                {
                    MessageBox.Show("CFG-ROL Timeout");
                }
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }

        /// <summary>
        /// Applies the same first-result-wins rule to m_ExecuteStatus_CFG_ROL until RunOnce_CFG_ROL
        /// resets it.
        /// </summary>
        public void GUI_CFG_ROL_ExeResult_DataRecieved(object sender, Runner.Runner_CFG_ROL_ExeResult_EventArgs e)
        {
            try
            {
                if (e.m_bExecuteSucceed == true && m_ExecuteStatus_CFG_ROL == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_ROL = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_CFG_ROL == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_ROL = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string str;
                str = MethodInfo.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(str, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion
    }
}

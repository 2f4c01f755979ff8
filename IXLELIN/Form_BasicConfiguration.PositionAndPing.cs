/*
 * Part of the basic-configuration dock form: it sends a base position to the receiver through the
 * runner, tests TCP reachability of NTRIP servers, and shows or enables controls by mode.
 * SetMGA_INI_POS_LLH copies the base position from the UI, then sends it twice, first with the
 * height in centimetres and then in millimetres. Each send method resets its own status field to
 * Unknown, writes the data, and polls that field, which only the matching ExeResult handler moves
 * to Succeed or Fail. Settings pass between controls and commands through the BCValue singleton,
 * and most methods log exceptions to ExceptionLog rather than rethrow them.
 */
using RunnerSpace;
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IXLELIN
{
    public partial class Form_BasicConfiguration : DockContent
    {
        #region ObtainUI.CFG-ROL
        /// <summary>
        /// Runs ObtainUI_Role under the catch-and-log guard used throughout this form, so an
        /// exception there never reaches the caller.
        /// </summary>
        private void ObtainUI_CFG_ROL()
        {
            try
            {
                ObtainUI_Role();
            }
            catch (Exception ex)
            {
                // The method name is read by reflection at run time, so the log entry names
                // whichever method caught the exception.
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region MGA-INI_POS_LLH
        private void SetMGA_INI_POS_LLH()
        {
            try
            {
                // When the LLH base-position flag is off, the whole sequence is skipped: nothing
                // is sent and no message is shown.
                if (BCValue.Instance.m_bBasePositionLLH)
                {
                    // The UI is read first so both sends use current values. The second send
                    // starts whether the first succeeded, failed or timed out, because each send
                    // method returns normally in all three cases.
                    ObtainUI_MGA_INI_POS_LLH();
                    RunOnce_MGA_INI_POS_LLH();
                    RunOnce_MGA_INI_POSHR_LLH();
                }
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }

        private void RunOnce_MGA_INI_POS_LLH()
        {
            try
            {
                // Each attempt polls up to 10 times at this interval, so one attempt waits about 2
                // s and all five attempts about 10 s before the timeout message.
                int iTimeout = 200;//ms

                // Reset once before the loop, not per attempt. The handler only moves the status
                // out of Unknown, so the first result reported after this point decides the
                // outcome.
                m_ExecuteStatus_MGA_INI_POS_LLH = ExecuteStatus.Unknown;

                for (int i = 0; i < 5; i++)
                {
                    //Write data
                    int iHeightCM;
                    double dHeight = 0;
                    // If the height text doesn't parse, TryParse leaves dHeight at 0 and a height
                    // of 0 is sent.
                    double.TryParse(BCValue.Instance.m_BasePositionHeight, out dHeight);
                    // Rounded to the nearest cm, so "8.2" (819.99...) goes out as 820.
                    iHeightCM = (int)Math.Round(dHeight * 100);
                    // With height "1.25" this sends 125; with "0.125" the product 12.5 is a
                    // midpoint, and Math.Round's default round-to-even rule gives 12.
                    runner.RUN_SetData_MGA_INI_POS_LLH(BCValue.Instance.m_BasePositionLat, BCValue.Instance.m_BasePositionLon, (iHeightCM).ToString());

                    // Returns as soon as the handler has set Succeed or Fail; if the loop ends
                    // with the status still Unknown, the same data is written again on the next
                    // attempt.
                    for (int j = 0; j < 10; j++)
                    {
                        if (m_ExecuteStatus_MGA_INI_POS_LLH == ExecuteStatus.Succeed)
                        {
                            // stop executing
                            return;
                        }
                        else if (m_ExecuteStatus_MGA_INI_POS_LLH == ExecuteStatus.Fail)
                        {
                            if (bShowCommandMessage)
                            {
                                MessageBox.Show("MGA-INI_POS_LLH Fail");
                            }
                            // A reported failure ends the method at once, with no further
                            // attempts.
                            return;
                        }
                        else
                        {
                            // Sleep blocks this thread for 200 ms per poll, so the status change
                            // has to come from the handler running elsewhere or during the
                            // DoEvents call below.
                            System.Threading.Thread.Sleep(iTimeout);
                        }
                    }
                    // Pending window messages are processed once per attempt, roughly every 2 s.
                    Application.DoEvents();
                }
                // Reached only after all five attempts end with the status still Unknown.
                if (bShowCommandMessage)
                {
                    MessageBox.Show("MGA-INI_POS_LLH Timeout");

                }
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }

        public void GUI_MGA_INI_POS_LLH_ExeResult_DataRecieved(object sender, Runner.Runner_MGA_INI_POS_LLH_ExeResult_EventArgs e)
        {
            try
            {
                // Only the first result after a reset counts. Once the status is Succeed or Fail,
                // later results are ignored until RunOnce sets it back to Unknown.
                if (e.m_bExecuteSucceed && m_ExecuteStatus_MGA_INI_POS_LLH == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_MGA_INI_POS_LLH = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_MGA_INI_POS_LLH == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_MGA_INI_POS_LLH = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region MGA-INI_POSHR_LLH
        private void RunOnce_MGA_INI_POSHR_LLH()
        {
            try
            {
                // Same scheme as the centimetre send: 200 ms polls, 10 per attempt, 5 attempts,
                // about 10 s at most.
                int iTimeout = 200;//ms

                // This status field is separate from the centimetre send's field, so a late result
                // for that command cannot end this wait.
                m_ExecuteStatus_MGA_INI_POSHR_LLH = ExecuteStatus.Unknown;

                for (int i = 0; i < 5; i++)
                {
                    //Write data
                    int iHeightMM;
                    double dHeight = 0;
                    double.TryParse(BCValue.Instance.m_BasePositionHeight, out dHeight);
                    // For example, "1.5" becomes 1500, rounded to the nearest mm as the cm value.
                    iHeightMM = (int)Math.Round(dHeight * 1000);
                    // With height "1.25" this sends 1250, ten times the value the centimetre
                    // command sent for the same text. Unparsable text again sends 0.
                    runner.RUN_SetData_MGA_INI_POSHR_LLH(BCValue.Instance.m_BasePositionLat, BCValue.Instance.m_BasePositionLon, (iHeightMM).ToString());

                    for (int j = 0; j < 10; j++)
                    {
                        if (m_ExecuteStatus_MGA_INI_POSHR_LLH == ExecuteStatus.Succeed)
                        {
                            // stop executing
                            return;
                        }
                        else if (m_ExecuteStatus_MGA_INI_POSHR_LLH == ExecuteStatus.Fail)
                        {
                            if (bShowCommandMessage)
                            {
                                MessageBox.Show("MGA-INI_POSHR_LLH Fail");
                            }
                            return;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(iTimeout);
                        }
                    }
                    Application.DoEvents();
                }
                if (bShowCommandMessage)
                {
                    MessageBox.Show("MGA-INI_POSHR_LLH Timeout");

                }
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }

        public void GUI_MGA_INI_POSHR_LLH_ExeResult_DataRecieved(object sender, Runner.Runner_MGA_INI_POSHR_LLH_ExeResult_EventArgs e)
        {
            try
            {
                // A failed result also sets the stop flag, unless the get-data flag for this
                // command is already true. This check runs before the status update below and does
                // not depend on it.
                if (!e.m_bExecuteSucceed && !m_bGetDataSucceed_MGA_INI_POSHR_LLH)
                {
                    m_bStop_MGA_INI_POSHR_LLH = true;
                }


                if (e.m_bExecuteSucceed && m_ExecuteStatus_MGA_INI_POSHR_LLH == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_MGA_INI_POSHR_LLH = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_MGA_INI_POSHR_LLH == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_MGA_INI_POSHR_LLH = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region ObtainUI_MGA_INI_POS_LLH
        private void ObtainUI_MGA_INI_POS_LLH()
        {
            try
            {
                // Wrapped so that an exception in ObtainUI_BasePosition is logged here, and
                // SetMGA_INI_POS_LLH still goes on to the sends.
                ObtainUI_BasePosition();
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region EnableSpecificMode
        public void EnableSpecificMode()
        {
            try
            {
                // Exactly one of the two rover input-format controls is visible: the combo box
                // when the flag is set, otherwise the text box.
                textBox_Rover_InputFormatType.Visible = !BCValue.Instance.m_bRoverInputFormat;
                comboBox_Rover_InputFormatType.Visible = BCValue.Instance.m_bRoverInputFormat;
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region button_Ping_Click
        private void button_Ping_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor and the disabled button stay in place while the connect blocks.
                // The finally block restores both, even after a logged exception.
                this.UseWaitCursor = true;
                button_PingRoverNtrip.Enabled = false;

                // This runs before the address and port are read from BCValue, so any update it
                // makes to them is used by this test.
                ObtainUI_ServerSetting();
                string host = BCValue.Instance.m_strNtrip_Address;
                int port = 80;
                int.TryParse(BCValue.Instance.m_strNtrip_Port, out port);
                try
                {
                    // The TcpClient constructor connects synchronously, so reaching the next line
                    // means the connect worked. The client is closed straight away because nothing
                    // is sent.
                    using (TcpClient tcpClient = new TcpClient(host, port))
                    {
                    }
                    MessageBox.Show("Succeed pinging host:" + "'" + host + ":" + port.ToString() + "'");
                }
                catch (SocketException)
                {
                    // Only connection errors, which surface as SocketException, get this message.
                    // Other exceptions, such as an invalid host or port argument, go to the outer
                    // catch and are only logged.
                    MessageBox.Show("Error pinging host:" + "'" + host + ":" + port.ToString() + "'");
                }
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
            finally
            {
                this.UseWaitCursor = false;
                button_PingRoverNtrip.Enabled = true;
            }
        }

        #endregion

        #region button_PingBase_Click
        private void button_PingBaseNtrip_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the same TCP connect test as the rover button, using the PostNtrip0 address
                // and port read after this call.
                ObtainUI_CFG_RTKPOST_BaseStation();

                string host = BCValue.Instance.m_strPostNtrip0_Address;
                int port = 80;
                int.TryParse(BCValue.Instance.m_strPostNtrip0_Port, out port);
                try
                {
                    using (TcpClient tcpClient = new TcpClient(host, port))
                    {
                    }
                    MessageBox.Show("Succeed pinging host:" + "'" + host + ":" + port.ToString() + "'");
                }
                catch (SocketException)
                {
                    MessageBox.Show("Error pinging host:" + "'" + host + ":" + port.ToString() + "'");
                }
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        private void checkBox_Base_Enable_Log_GNSS_RawData_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox_Rover_Enable_Log_GNSS_RawData_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox_SensorNode_Enable_Log_GNSS_RawData_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void comboBox_SensorNode_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 shows only the first server group, and index 1 shows both. Any other
                // index, including -1 when nothing is selected, leaves visibility unchanged.
                if (comboBox_SensorNode_Mode.SelectedIndex == 0)
                {
                    groupBox_SensorNode_Server1Setting.Visible = true;
                    groupBox_SensorNode_Server2Setting.Visible = false;
                }
                else if (comboBox_SensorNode_Mode.SelectedIndex == 1)
                {
                    groupBox_SensorNode_Server1Setting.Visible = true;
                    groupBox_SensorNode_Server2Setting.Visible = true;
                }

            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }
        #region comboBox_OutputBaseType_SelectedIndexChanged
        private void comboBox_OutputBaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 turns NTRIP posting off; every other index, -1 included, turns it on.
                if (comboBox_OutputBaseType.SelectedIndex == 0)
                {
                    BaseStation_EnableNtripSetting(false);
                }
                else
                {
                    BaseStation_EnableNtripSetting(true);
                }
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }
        #endregion

        #region BaseStation_EnableNtripSetting
        private void BaseStation_EnableNtripSetting(Boolean bEnable)
        {
            try
            {
                // The shared flag and the group's enabled state are set together, so the stored
                // setting and the editable controls stay in step.
                BCValue.Instance.m_bPostNtrip = bEnable;
                this.groupBox_BaseServerSetting.Enabled = bEnable;
            }
            catch (Exception ex)
            {
                string strMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethod, ex.Message, ex.StackTrace, true);
            }
        }

        #endregion

        /// <summary>
        /// Designer-style disposal: the components container is released only on an explicit
        /// dispose, and then the DockContent base disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Shows a single device-center address loaded from and written back to the first GPS module's
 * runner. When the form is shown, a background task keeps asking the runner for the current
 * setting until its data event fills the address box, then enables Apply and closes the shared
 * loading form. Apply checks the box as a dotted IPv4 address, sends it, and polls a status field
 * that the runner's result event sets. The field m_strIpAddress is shared by both directions:
 * incoming data and the text box each overwrite it before it is used.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IXLELIN
{
    public partial class Form_DeviceCenter : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Taken from the first module only when one exists; otherwise it stays null, and any later
        /// query or send throws and is caught and logged by the calling method.
        /// </summary>
        RunnerSpace.Runner runner;

        /// <summary>
        /// Set by the data handler and polled by QueryCommand to stop re-requesting and to enable
        /// Apply.
        /// </summary>
        bool m_bGetDataSucceed_CFG_CFGSVR;
        public enum ExecuteStatus
        {
            Unknown,
            Fail,
            Succeed
        }
        /// <summary>
        /// Reset to Unknown before each send; the result handler moves it to Fail or Succeed, and
        /// RunOnce_CFG_CFGSVR polls it.
        /// </summary>
        ExecuteStatus m_ExecuteStatus_CFG_CFGSVR;

        string m_strIpAddress = "";
        public Form_DeviceCenter()
        {
            InitializeComponent();

            InitialForm();
        }

        /// <summary>
        /// Apply stays disabled until the first data arrives. The two runner events subscribed here
        /// are removed again in Form_DeviceCenter_FormClosing.
        /// </summary>
        public void InitialForm()
        {
            try
            {
                button_Apply.Enabled = false;
                if (GPSmodule.Instance.module.Count > 0)
                {
                    runner = GPSmodule.Instance.module[0].runner;
                    GPSmodule.Instance.module[0].runner.runner_CFG_CFGSVR_EventArgs += GUI_CFG_CFGSVR_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_CFGSVR_ExeResult_EventArgs += GUI_CFG_CFGSVR_ExeResult_DataRecieved;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        private void Form_DeviceCenter_Load(object sender, EventArgs e)
        {

        }

        private void Form_DeviceCenter_Shown(object sender, EventArgs e)
        {
            // The query runs on a worker task, so the form appears at once while the first reading
            // is fetched.
            try
            {
                RequestCommand();
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        private void Form_DeviceCenter_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unsubscribes from the same module[0] runner so it no longer calls into this form
                // after it closes.
                if (GPSmodule.Instance.module.Count > 0)
                {
                    GPSmodule.Instance.module[0].runner.runner_CFG_CFGSVR_EventArgs -= GUI_CFG_CFGSVR_DataRecieved;
                    GPSmodule.Instance.module[0].runner.runner_CFG_CFGSVR_ExeResult_EventArgs -= GUI_CFG_CFGSVR_ExeResult_DataRecieved;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        private void CloseLoadingForm()
        {
            try
            {
                // Marshals to this form's UI thread, because it is called from the worker task
                // started by RequestCommand.
                this.Invoke((Action)(() =>
                {
                    FormDataSingleton.Instance.form_Loading.Close();
                }));
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        #region Get Data From runner
        public void GUI_CFG_CFGSVR_DataRecieved(object sender, RunnerSpace.Runner.Runner_CFG_CFGSVR_EventArgs e)
        {
            try
            {
                // Stores the address first and then shows it. The flag is set last, so
                // QueryCommand enables Apply only after the box has been filled.
                Refresh_CFG_CFGSVR(e.m_data);
                UpdateUI_CFG_CFGSVR();
                m_bGetDataSucceed_CFG_CFGSVR = true;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        private bool Refresh_CFG_CFGSVR(RunnerSpace.Runner.Data_CFG_CFGSVR data)
        {
            try
            {
                // Returns false, after logging, if any part of the payload chain is null.
                m_strIpAddress = data.payloadData.addr.Value;
                return true;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
                return false;
            }
        }

        private void UpdateUI_CFG_CFGSVR()
        {
            try
            {
                // Invoke is needed because runner events may arrive off the UI thread; the lambda
                // reads the shared field at the moment it runs.
                this.Invoke((Action)(() =>
                {
                    textBox_DeviceCenter_Address.Text = m_strIpAddress;
                }));
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }
        #endregion
        #region Set Data To runner
        private void SetCFG_CFGSVR()
        {
            try
            {
                // The text box is copied into m_strIpAddress before sending, so the value sent is
                // what the user typed rather than the last value received.
                ObtainUI_CFG_CFGSVR();
                RunOnce_CFG_CFGSVR();
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends the address up to 5 times. After each send it checks the status 10 times, 200 ms
        /// apart, so the longest wait is 5 × 10 × 200 ms = 10 s before "Timeout" is shown. The
        /// first Succeed or Fail seen ends the loop.
        /// </summary>
        private void RunOnce_CFG_CFGSVR()
        {
            try
            {
                int inttemp = 200;
                m_ExecuteStatus_CFG_CFGSVR = ExecuteStatus.Unknown;

                for (int i = 0; i < 5; ++i)
                {
                    runner.RUN_SetData_CFG_CFGSVR(m_strIpAddress);

                    for (int j = 0; j < 10; ++j)
                    {
                        if (m_ExecuteStatus_CFG_CFGSVR == ExecuteStatus.Succeed)
                        {
                            return;
                        }
                        else if(m_ExecuteStatus_CFG_CFGSVR == ExecuteStatus.Fail)
                        {
                            MessageBox.Show("CFG-CFGSVR Fail");
                            return;
                        }
                        Thread.Sleep(inttemp);
                    }

                    // Lets the UI thread process queued messages between rounds, since this method
                    // runs on the UI thread and blocks it while sleeping.
                    Application.DoEvents();
                }
                MessageBox.Show("CFG-CFGSVR Timeout");
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        public void GUI_CFG_CFGSVR_ExeResult_DataRecieved(object sender, RunnerSpace.Runner.Runner_CFG_CFGSVR_ExeResult_EventArgs e)
        {
            try
            {
                // Only the first result after a reset is kept, because both branches require
                // Unknown. For example, a success that follows a failure leaves the status at
                // Fail.
                if (e.m_bExecuteSucceed == true && m_ExecuteStatus_CFG_CFGSVR == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_CFGSVR = ExecuteStatus.Succeed;
                }
                else if (e.m_bExecuteSucceed == false && m_ExecuteStatus_CFG_CFGSVR == ExecuteStatus.Unknown)
                {
                    m_ExecuteStatus_CFG_CFGSVR = ExecuteStatus.Fail;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        private void ObtainUI_CFG_CFGSVR()
        {
            try
            {
                m_strIpAddress = textBox_DeviceCenter_Address.Text;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Returns at once. Exceptions thrown inside the task are handled by QueryCommand itself,
        /// not by this catch.
        /// </summary>
        private void RequestCommand()
        {
            try
            {
                Task.Run(() =>
                {
                    QueryCommand();
                });
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs up to 100 rounds. Each round without data sends a request and then sleeps 1000 ms,
        /// so the query lasts about 100 s at most before the loading form is closed with Apply
        /// still disabled.
        /// </summary>
        private void QueryCommand()
        {
            try
            {
                int inttimeout = 100;
                
                for (int i = 0; i < inttimeout; ++i)
                {
                    int intSleepTime = 0;

                    if (!m_bGetDataSucceed_CFG_CFGSVR)
                    {
                        // The data is expected to arrive through GUI_CFG_CFGSVR_DataRecieved,
                        // which sets the flag checked just below.
                        runner.RUN_CFG_CFGSVR_Get_All_Status();
                        intSleepTime += 1000;
                    }
                    
                    // Checked again straight after the request, in case the data arrived during
                    // the call. In that case the return happens with no sleep.
                    if (m_bGetDataSucceed_CFG_CFGSVR)
                    {
                        try
                        {
                            this.Invoke((Action)(() =>
                            {
                                button_Apply.Enabled = true;
                                CloseLoadingForm();
                            }));
                        }
                        catch (System.InvalidOperationException)
                        {
                            // Invoke throws this when the form's handle is gone, for example if
                            // the form closed during the query, and that case is only reported to
                            // the console.
                            Console.WriteLine("System.InvalidOperationException");
                        }
                        return;
                    }

                    Thread.Sleep(intSleepTime);
                }
                CloseLoadingForm();
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
                CloseLoadingForm();
            }
        }

        private void richTextBox_ConfigMessage_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Moves the caret to the end and scrolls to it, so the most recent warning stays
                // visible.
                richTextBox_ConfigMessage.SelectionStart = richTextBox_ConfigMessage.Text.Length;
                richTextBox_ConfigMessage.ScrollToCaret();
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        public void richTextBox_ConfigMessage_AppendText(string text, Color color)
        {
            try
            {
                text += Environment.NewLine;
                // An empty selection at the end makes the colour set next apply only to the text
                // appended after it.
                richTextBox_ConfigMessage.SelectionStart = richTextBox_ConfigMessage.TextLength;
                richTextBox_ConfigMessage.SelectionLength = 0;
                richTextBox_ConfigMessage.SelectionColor = color;
                richTextBox_ConfigMessage.AppendText(text);
                // Resets the colour so that later text is not shown in the warning colour.
                richTextBox_ConfigMessage.SelectionColor = richTextBox_ConfigMessage.ForeColor;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        private async void button_Apply_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                // Clears old warnings before ValidTextBox writes any new ones.
                richTextBox_ConfigMessage.Clear();
                this.UseWaitCursor = true;
                button_Apply.Enabled = false;
                button_Apply.Text = "Applying";
                // The main dock panel is paused during the send and resumed at the end. An
                // exception between the two leaves it paused and the button disabled, since the
                // catch only logs.
                FormDataSingleton.Instance.form_Main_DockPanel.PauseRunning();
                // Yields so the UI can repaint the disabled "Applying" button before the blocking
                // send starts.
                await Task.Delay(200);
                SetDataAllCommand_FromUIToRunner();
                button_Apply.Text = "Apply";
                button_Apply.Enabled = true;
                this.UseWaitCursor = false;
                // Assigning the cursor its own position leaves it in place and makes Windows
                // redraw its shape after the wait cursor is cleared.
                Cursor.Position = Cursor.Position;
                FormDataSingleton.Instance.form_Main_DockPanel.ContinueRunning();
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        private void SetDataAllCommand_FromUIToRunner()
        {
            try
            {
                // Nothing is sent if the address fails validation; the warnings stay in the
                // message box.
                if (ValidUI_CFG_CFGSVR())
                {
                    SetCFG_CFGSVR();
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
            }
        }

        private bool ValidUI_CFG_CFGSVR()
        {
            try
            {
                if (
                    ValidTextBox(textBox_DeviceCenter_Address, "Device Center Setting Address", "IP")
                    )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Only the "IP" format is checked; any other format string returns true. The box's colour
        /// is reset first, so a previous red mark clears once the text is valid.
        /// </summary>
        private bool ValidTextBox(TextBox textbox, string strFieldName, string strFormat)
        {
            try
            {
                bool bCheck = true;
                string strText = textbox.Text;

                if (strFormat == "IP")
                {
                    textbox.BackColor = SystemColors.Window;
                    // Splitting on '.' must give exactly four parts. For example, "10.0.0" gives 3
                    // parts and produces a format warning.
                    string[] stringValues = strText.Split('.');
                    if (stringValues.Length != 4)
                    {
                        textbox.BackColor = System.Drawing.Color.Red;
                        richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " format is not correct", System.Drawing.Color.Red);
                        bCheck = false;
                    }
                    else
                    {
                        for (int i = 0; i < 4; ++i)
                        {
                            // An empty part, as in "10..0.1", returns false at once with a format
                            // warning, so the remaining parts are not checked.
                            if (stringValues[i] == "")
                            {
                                richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " format is not correct", System.Drawing.Color.Red);
                                return false;
                            }

                            int num = 0;
                            bool bParsed = int.TryParse(stringValues[i], out num);
                            if (!bParsed || num < 0 || num > 255)
                            {
                                textbox.BackColor = System.Drawing.Color.Red;
                                richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " numbers is not bigger than 255", System.Drawing.Color.Red);
                                bCheck = false;
                            }
                        }
                    }
                }
                
                return bCheck;
            }
            catch (Exception ex)
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, ex.Message, ex.StackTrace);
                return false;
            }
        }
    }
}

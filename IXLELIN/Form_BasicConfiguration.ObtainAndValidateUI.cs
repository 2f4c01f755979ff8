/*
 * Copies the operator's choices from the role-specific controls into the shared BCValue.Instance
 * settings as short string codes, checks numeric, IP and port text boxes, and enables or disables
 * controls as fix mode, input base type, SNR checkboxes and role radio buttons change. The
 * Enable_* methods also set BCValue flags (m_bMovingBase, m_bMinCNo, m_bUseNtrip,
 * m_bBasePositionLLH), and the ValidUI_* methods read those flags to decide which boxes to check,
 * so the enable handlers must have run for validation to match what is on screen. The role radio
 * handlers set m_GUI_Role, which ObtainUI_LogPath reads to choose its controls. Applying a
 * configuration pauses the main dock panel's running, sends everything through
 * SetDataAllCommand_FromUIToRunner and then resumes it. Nearly all methods catch any exception and
 * write it with the method name to ExceptionLog instead of letting it reach the form.
 */
using CircularProgressBar;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using KermitProtocol;
using RunnerSpace;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WeifenLuo.WinFormsUI.Docking;
using System.Net.Sockets;
using System.Device.Location;
using System.Diagnostics;
using WinFormAnimation;
using System.IO.Ports;

namespace IXLELIN
{
    public partial class Form_BasicConfiguration : DockContent
    {
        /// <summary>
        /// Picks the log controls from m_GUI_Role, not from the radio buttons, so the role handlers
        /// must have run first. A combo index other than 0 or 1, such as -1 when nothing is
        /// selected, leaves m_strLogFunc as it was.
        /// </summary>
        private void ObtainUI_LogPath()
        {
            try
            {
                // Rover and sensor node each fill two raw-log codes, Raw1 and Raw2, from their own
                // checkboxes; each code is "1" when its box is checked and "0" otherwise.
                if (m_GUI_Role == Role.Rover)
                {
                    if (comboBox_Rover_LogBehavior.SelectedIndex == 0)
                    {
                        BCValue.Instance.m_strLogFunc = "0"; //Automatic log creation
                    }
                    else if (comboBox_Rover_LogBehavior.SelectedIndex == 1)
                    {
                        BCValue.Instance.m_strLogFunc = "1";  //Overwrite on old file
                    }

                    if (checkBox_Rover_Enable_Log_RoverGNSS_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw1log = "1";
                    }
                    else if (!checkBox_Rover_Enable_Log_RoverGNSS_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw1log = "0";
                    }

                    if (checkBox_Rover_Enable_Log_BaseGNSS_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw2log = "1";
                    }
                    else if (!checkBox_Rover_Enable_Log_BaseGNSS_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw2log = "0";
                    }
                }
                else if (m_GUI_Role == Role.Base)
                {
                    if (comboBox_Base_LogBehavior.SelectedIndex == 0)
                    {
                        BCValue.Instance.m_strLogFunc = "0"; //Automatic log creation
                    }
                    else if (comboBox_Base_LogBehavior.SelectedIndex == 1)
                    {
                        BCValue.Instance.m_strLogFunc = "1";  //Overwrite on old file
                    }

                    // The base role has only one receiver checkbox, so m_strRaw2log keeps whatever
                    // value an earlier role or call left in it.
                    if (checkBox_Base_Enable_Log_GNSS_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw1log = "1";
                    }
                    else if (!checkBox_Base_Enable_Log_GNSS_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw1log = "0";
                    }
                }
                else if (m_GUI_Role == Role.SensorNode)
                {
                    if (comboBox_Sensor_LogBehavior.SelectedIndex == 0)
                    {
                        BCValue.Instance.m_strLogFunc = "0"; //Automatic log creation
                    }
                    else if (comboBox_Sensor_LogBehavior.SelectedIndex == 1)
                    {
                        BCValue.Instance.m_strLogFunc = "1";  //Overwrite on old file
                    }

                    if (checkBox_SensorNode_Enable_Log_GNSS1_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw1log = "1";
                    }
                    else if (!checkBox_SensorNode_Enable_Log_GNSS1_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw1log = "0";
                    }

                    if (checkBox_SensorNode_Enable_Log_GNSS2_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw2log = "1";
                    }
                    else if (!checkBox_SensorNode_Enable_Log_GNSS2_RawData.Checked)
                    {
                        BCValue.Instance.m_strRaw2log = "0";
                    }
                }

                // The destination combo is shared by all roles and is read even when m_GUI_Role
                // matches none of the three branches; indexes 0, 1 and 2 map straight to "0", "1"
                // and "2", and any other index leaves m_strSollog unchanged.
                if (comboBox_LogDest.SelectedIndex == 0)
                {
                    BCValue.Instance.m_strSollog = "0"; //none
                }
                else if (comboBox_LogDest.SelectedIndex == 1)
                {
                    BCValue.Instance.m_strSollog = "1";//collect
                }
                else if (comboBox_LogDest.SelectedIndex == 2)
                {
                    BCValue.Instance.m_strSollog = "2";//per session
                }
            }
            catch (Exception Error)
            {
                // GetCurrentMethod is called inside the catch block, so the log entry is labelled
                // with the name of the method that failed.
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Copies the NTRIP caster text exactly as typed, with no checks; the address and port are
        /// checked separately by ValidUI_CFG_RTKIO.
        /// </summary>
        private void ObtainUI_ServerSetting()
        {
            try
            {
                BCValue.Instance.m_strNtrip_Address = textBox_Ntrip_Address.Text;
                BCValue.Instance.m_strNtrip_Port = textBox_Ntrip_Port.Text;
                BCValue.Instance.m_strNtrip_MountPoint = textBox_Ntrip_MountPoint.Text;
                BCValue.Instance.m_strNtrip_UserName = textBox_Ntrip_UserName.Text;
                BCValue.Instance.m_strNtrip_Password = textBox_Ntrip_Password.Text;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Fills only the Post0 caster fields from the base page. The sensor-node version below
        /// writes the same m_strPostNtrip0_* fields, so whichever of the two runs last sets them.
        /// </summary>
        private void ObtainUI_PostServerSetting()
        {
            try
            {
                BCValue.Instance.m_strPostNtrip0_Address = textBox_Base_Post0_Address.Text;
                BCValue.Instance.m_strPostNtrip0_Port = textBox_Base_Post0_Port.Text;
                BCValue.Instance.m_strPostNtrip0_MountPoint = textBox_Base_Post0_MountPoint.Text;
                BCValue.Instance.m_strPostNtrip0_UserName = textBox_Base_Post0_UserName.Text;
                BCValue.Instance.m_strPostNtrip0_Password = textBox_Base_Post0_Password.Text;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }
        /// <summary>
        /// A sensor node posts two streams, so both the Post0 and Post1 field sets are filled from
        /// the sensor page; nothing here checks them.
        /// </summary>
        private void ObtainUI_PostServerSetting_SensorNode()
        {
            try
            {
                BCValue.Instance.m_strPostNtrip0_Address = textBox_Sensor_Post0_Address.Text;
                BCValue.Instance.m_strPostNtrip0_Port = textBox_Sensor_Post0_Port.Text;
                BCValue.Instance.m_strPostNtrip0_MountPoint = textBox_Sensor_Post0_MountPoint.Text;
                BCValue.Instance.m_strPostNtrip0_UserName = textBox_Sensor_Post0_UserName.Text;
                BCValue.Instance.m_strPostNtrip0_Password = textBox_Sensor_Post0_Password.Text;
                BCValue.Instance.m_strPostNtrip1_Address = textBox_Sensor_Post1_Address.Text;
                BCValue.Instance.m_strPostNtrip1_Port = textBox_Sensor_Post1_Port.Text;
                BCValue.Instance.m_strPostNtrip1_MountPoint = textBox_Sensor_Post1_MountPoint.Text;
                BCValue.Instance.m_strPostNtrip1_UserName = textBox_Sensor_Post1_UserName.Text;
                BCValue.Instance.m_strPostNtrip1_Password = textBox_Sensor_Post1_Password.Text;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }
        /// <summary>
        /// Reads the radio buttons directly rather than m_GUI_Role. Rover gives "0", Base "1" and
        /// SensorNode "2". If no button is checked, m_strRole keeps its previous value.
        /// </summary>
        private void ObtainUI_Role()
        {
            try
            {
                if (radioButton_Rover.Checked)
                {
                    BCValue.Instance.m_strRole = "0";
                }
                else if (radioButton_Base.Checked)
                {
                    BCValue.Instance.m_strRole = "1";
                }
                else if (radioButton_SensorNode.Checked)
                {
                    BCValue.Instance.m_strRole = "2";
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Only the base page offers a choice: index 0 gives "00" and index 1 gives "05". A sensor
        /// node leaves m_strPosopt unchanged.
        /// </summary>
        private void ObtainUI_BasePosition_Source()
        {
            try
            {
                if (radioButton_Base.Checked)
                {
                    if (comboBox_Base_BasePosition_Source.SelectedIndex == 0)
                    {
                        BCValue.Instance.m_strPosopt = "00"; //Get base position from Receiver
                    }
                    else if (comboBox_Base_BasePosition_Source.SelectedIndex == 1)
                    {
                        BCValue.Instance.m_strPosopt = "05"; //Get base position from position page
                    }
                }
                else if (radioButton_Rover.Checked)
                {
                    // The rover always gets "05", whatever its own base-position source combo
                    // shows.
                    BCValue.Instance.m_strPosopt = "05"; //Get base position from position page
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Copies latitude, longitude and height as raw text from the page of the checked role,
        /// with no checks. For a sensor node the three fields are left unchanged. Only the base
        /// boxes are range-checked, in ValidUI_MGA_INI_POS_LLH.
        /// </summary>
        private void ObtainUI_BasePosition()
        {
            try
            {
                if (radioButton_Base.Checked)
                {
                    BCValue.Instance.m_BasePositionLat = textBox_Base_BasePosition_Lat.Text;
                    BCValue.Instance.m_BasePositionLon = textBox_Base_BasePosition_Lon.Text;
                    BCValue.Instance.m_BasePositionHeight = textBox_Base_BasePosition_Height.Text;
                }
                else if (radioButton_Rover.Checked)
                {
                    BCValue.Instance.m_BasePositionLat = textBox_Rover_BasePosition_Lat.Text;
                    BCValue.Instance.m_BasePositionLon = textBox_Rover_BasePosition_Lon.Text;
                    BCValue.Instance.m_BasePositionHeight = textBox_Rover_BasePosition_Height.Text;
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Writes one line in the given color to the configuration message box; the validators use
        /// it to report each failed field in red.
        /// </summary>
        public void richTextBox_ConfigMessage_AppendText(string text, System.Drawing.Color color)
        {
            try
            {
                text = text + Environment.NewLine;
                // Putting the caret at the end with zero length makes SelectionColor apply to the
                // text about to be appended rather than to any existing text.
                richTextBox_ConfigMessage.SelectionStart = richTextBox_ConfigMessage.TextLength;
                richTextBox_ConfigMessage.SelectionLength = 0;
                richTextBox_ConfigMessage.SelectionColor = color;
                richTextBox_ConfigMessage.AppendText(text);
                // Resets the selection color so later text is not drawn in the warning color.
                richTextBox_ConfigMessage.SelectionColor = richTextBox_ConfigMessage.ForeColor;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Range check for a numeric box. It passes when the value lies between LowLimit and
        /// HighLimit, both ends included. For example, with the limits -90.000001 and 90.000001,
        /// "90" passes and "90.5" fails with a "should smaller than" warning. A failing box is
        /// painted red and one warning line is appended.
        /// </summary>
        private bool ValidTextBox(TextBox textbox, string strFieldName, double LowLimit, double HighLimit)
        {
            try
            {
                // The box is reset to the normal window color first, so a box that was red from an
                // earlier failure clears once it passes.
                textbox.BackColor = System.Drawing.SystemColors.Window;
                bool bResult = true;
                string strValue = textbox.Text;
                // An empty box returns at once, so no range message is added for it.
                if (strValue == "")
                {
                    textbox.BackColor = System.Drawing.Color.Red;
                    richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " is empty", System.Drawing.Color.Red);
                    return false;
                }
                double value = 0;
                // Text that is not a number fails like an empty field.
                if (!double.TryParse(strValue, out value))
                {
                    textbox.BackColor = System.Drawing.Color.Red;
                    richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " format is not correct", System.Drawing.Color.Red);
                    return false;
                }
                // The high limit is tested first, and the two tests are exclusive, so a value gets
                // at most one range warning.
                if (value > HighLimit)
                {
                    textbox.BackColor = System.Drawing.Color.Red;
                    richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " should smaller than " + HighLimit, System.Drawing.Color.Red);
                    bResult = false;
                }
                else if (value < LowLimit)
                {
                    textbox.BackColor = System.Drawing.Color.Red;
                    richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " should bigger than " + LowLimit, System.Drawing.Color.Red);
                    bResult = false;
                }
                return bResult;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
                return false;
            }
        }

        private bool ValidTextBox(TextBox textbox, string strFieldName, string strFormat)
        {
            try
            {
                Boolean bResult = true;
                string strValue = textbox.Text;
                if (strFormat == "IP")
                {
                    textbox.BackColor = System.Drawing.SystemColors.Window;
                    // Split keeps empty entries, so "1..2.3" still yields four parts and is caught
                    // by the empty-part test below.
                    string[] Split_str = strValue.Split('.');
                    if (Split_str.Length != 4)
                    {
                        textbox.BackColor = System.Drawing.Color.Red;
                        richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " format is not correct", System.Drawing.Color.Red);
                        bResult = false;
                    }
                    else
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            // An empty part returns false at once, before the remaining parts are
                            // checked and without painting the box red.
                            if (Split_str[i] == "")
                            {
                                richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " format is not correct", System.Drawing.Color.Red);
                                return false;
                            }
                            int value = 0;
                            // A non-numeric, negative or over 255 part is flagged, and each such
                            // part adds its own warning line.
                            if (!int.TryParse(Split_str[i], out value) || value < 0 || value > 255)
                            {
                                textbox.BackColor = System.Drawing.Color.Red;
                                richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " numbers is not bigger than 255", System.Drawing.Color.Red);
                                bResult = false;
                            }
                        }
                    }
                }
                // This is a separate if, not an else, but a format string can only equal one of
                // the two keywords, so at most one block runs.
                if (strFormat == "PORT")
                {
                    textbox.BackColor = System.Drawing.SystemColors.Window;
                    int value = 0;
                    // Only the upper bound is checked: empty text parses to 0 and passes, and a
                    // negative number also passes; other text that is not a number fails.
                    if ((!int.TryParse(strValue, out value) && strValue != "") || value > 65535)
                    {
                        textbox.BackColor = System.Drawing.Color.Red;
                        richTextBox_ConfigMessage_AppendText("<<Warning>>" + strFieldName + " numbers is not bigger than 65535\n",
                            System.Drawing.Color.Red);
                        bResult = false;
                    }
                }
                // bResult stays true unless a flagged condition above cleared it.
                return bResult;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
                return false;
            }
        }

        /// <summary>
        /// Runs the three base-position checks only when m_bBasePositionLLH is set, and passes
        /// otherwise. That flag is set only by EnableBase_BasePositionSetting, so the rover's
        /// position boxes never go through this check.
        /// </summary>
        private bool ValidUI_MGA_INI_POS_LLH()
        {
            try
            {
                bool bResult = false;
                if (BCValue.Instance.m_bBasePositionLLH)
                {
                    // Each check is stored in its own variable before they are combined, so all
                    // three always run and every bad box is marked, not just the first. The limits
                    // sit just outside ±90 and ±180 so that exactly ±90 and ±180 pass.
                    bool bLat = ValidTextBox(textBox_Base_BasePosition_Lat, "Base Position Lat", -90.000001, 90.000001);
                    bool bLon = ValidTextBox(textBox_Base_BasePosition_Lon, "Base Position Lon", -180.000001, 180.000001);
                    bool bHeight = ValidTextBox(textBox_Base_BasePosition_Height, "Base Position Height", -9999, 9999);
                    bResult = bLat && bLon && bHeight;
                }
                else
                {
                    bResult = true;
                }
                return bResult;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
                return false;
            }
        }

        /// <summary>
        /// Checks the RTK advanced fields. The baseline length and deviation are checked only when
        /// m_bMovingBase is set, and Min C/No only when m_bMinCNo is set. Min elevation is always
        /// checked, against -90 to 90.
        /// </summary>
        private bool ValidUI_CFG_RTKADV()
        {
            try
            {
                bool bResult = true;
                // m_bMovingBase mirrors checkBox_EnableConstraint and is set by
                // Enable_MovingBase_Constraint.
                if (BCValue.Instance.m_bMovingBase)
                {
                    bool bLength = ValidTextBox(textBox_Baseline_Length, "Baseline Length", 0, 9999);
                    bool bDeviation = ValidTextBox(textBox_Baseline_Deviation, "Baseline Deviation", 0, 9999);
                    bResult = bResult && bLength && bDeviation;
                }
                if (BCValue.Instance.m_bMinCNo)
                {
                    bool bMinCNo = ValidTextBox(textBox_MinCNo, "Min C/No", 0, 255);
                    bResult = bResult && bMinCNo;
                }
                // As with the other checks, the elevation check runs even if an earlier one
                // failed, so its warning still shows.
                bool bElev = ValidTextBox(textBox_MinElev, "Min Elevation", -90, 90);
                bResult = bResult && bElev;
                return bResult;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
                return false;
            }
        }

        /// <summary>
        /// The caster address and port are checked only when m_bUseNtrip is set, which
        /// Enable_Ntrip_UI sets only when the NTRIP group is enabled.
        /// </summary>
        private bool ValidUI_CFG_RTKIO()
        {
            try
            {
                bool bResult = true;
                if (BCValue.Instance.m_bUseNtrip)
                {
                    bool bAddess = ValidTextBox(textBox_Ntrip_Address, "Nrtip Caster Setting Address", "IP");
                    bool bPort = ValidTextBox(textBox_Ntrip_Port, "Nrtip Caster Setting Port", "PORT");
                    bResult = bResult && bAddess && bPort;
                }
                return bResult;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
                return false;
            }
        }

        /// <summary>
        /// Checks the base page's Post0 caster when m_bPostNtrip is set; the warning labels are the
        /// same as those of the input caster check.
        /// </summary>
        private bool ValidUI_CFG_RTKPOST()
        {
            try
            {
                bool bResult = true;
                if (BCValue.Instance.m_bPostNtrip)
                {
                    bool bAddess = ValidTextBox(textBox_Base_Post0_Address, "Nrtip Caster Setting Address", "IP");
                    bool bPort = ValidTextBox(textBox_Base_Post0_Port, "Nrtip Caster Setting Port", "PORT");
                    bResult = bResult && bAddess && bPort;
                }
                return bResult;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
                return false;
            }
        }
        /// <summary>
        /// The sensor-node version checks both the GNSS1 and GNSS2 caster boxes under the same
        /// m_bPostNtrip flag. All four checks run before the results are combined, so every bad box
        /// is marked.
        /// </summary>
        private bool ValidUI_CFG_RTKPOST_SensorNode()
        {
            try
            {
                bool bResult = true;
                if (BCValue.Instance.m_bPostNtrip)
                {
                    bool bAddess = ValidTextBox(textBox_Sensor_Post0_Address, "Nrtip Caster Setting For GNSS1 Address", "IP");
                    bool bPort = ValidTextBox(textBox_Sensor_Post0_Port, "Nrtip Caster Setting For GNSS1 Port", "PORT");
                    bool bAddess1 = ValidTextBox(textBox_Sensor_Post1_Address, "Nrtip Caster Setting For GNSS2 Address", "IP");
                    bool bPort1 = ValidTextBox(textBox_Sensor_Post1_Port, "Nrtip Caster Setting For GNSS2 Port", "PORT");
                    bResult = bResult && bAddess && bPort && bAddess1 && bPort1;
                }
                return bResult;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
                return false;
            }
        }

        /// <summary>
        /// Maps the displayed fix-mode text to m_PositioningMode. Text that matches none of the
        /// four strings leaves the previous mode in place.
        /// </summary>
        private void comboBox_FixMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The mode is chosen by the item text, while the Enable_* helpers below work from
                // SelectedIndex, so the combo's item order and texts must stay in step.
                if (comboBox_FixMode.Text == "single")
                {
                    m_PositioningMode = PositioningMode.single;
                }
                else if (comboBox_FixMode.Text == "kinematic")
                {
                    m_PositioningMode = PositioningMode.kinematic;
                }
                else if (comboBox_FixMode.Text == "moving baseline")
                {
                    m_PositioningMode = PositioningMode.movingbaseline;
                }
                else if (comboBox_FixMode.Text == "kinematic + moving baseline")
                {
                    m_PositioningMode = PositioningMode.kinematic_movingbase;
                }
                // The frequency list is rebuilt first, and that resets the selection to "1 Hz".
                // The helpers after it then enable or disable groups for the new mode, and
                // Enable_Stream_UI also updates the NTRIP flag and the GGA checkbox.
                RefreshFrequencyItem(m_PositioningMode);
                Enable_MovingBase_UI();
                Enable_MovingBase_Constraint();
                Enable_BaseInterface();
                Enable_Stream_UI();
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        private void checkBox_EnableConstraint_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Enable_MovingBase_Constraint();
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Indexes 0 and 2 enable the base input-type group and index 1 disables it. Any other
        /// index, including -1, leaves the group as it was.
        /// </summary>
        private void Enable_BaseInterface()
        {
            try
            {
                if (comboBox_FixMode.SelectedIndex == 0)
                {
                    groupBox_Input_Type.Enabled = true;
                }
                else if (comboBox_FixMode.SelectedIndex == 1)
                {
                    groupBox_Input_Type.Enabled = false;
                }
                else if (comboBox_FixMode.SelectedIndex == 2)
                {
                    groupBox_Input_Type.Enabled = true;
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Kinematic and moving-baseline modes offer 1, 2, 4 and 5 Hz. Single and kinematic +
        /// moving baseline offer only 1 and 2 Hz. This method has no exception handler of its own,
        /// so an exception here goes to the caller's catch.
        /// </summary>
        private void RefreshFrequencyItem(PositioningMode positioningMode)
        {
            comboBox_UpdateFrequency.Items.Clear();
            comboBox_UpdateFrequency.Items.Add("1 Hz");
            comboBox_UpdateFrequency.Items.Add("2 Hz");
            // The list is cleared each time, so a rate chosen before the mode change is not kept.
            if (positioningMode == PositioningMode.kinematic || positioningMode == PositioningMode.movingbaseline)
            {
                comboBox_UpdateFrequency.Items.Add("4 Hz");
                comboBox_UpdateFrequency.Items.Add("5 Hz");
            }
            // Index 0 always exists because "1 Hz" and "2 Hz" are always added.
            comboBox_UpdateFrequency.SelectedIndex = 0;
        }

        /// <summary>
        /// Enables the update-frequency combo only when the receiver version string starts with
        /// "V100C002". It stays disabled while the version is null or empty.
        /// </summary>
        private void Enable_UpdateFrequency()
        {
            try
            {
                // Disabling first means that every early return and the catch path leave the combo
                // disabled. A version shorter than eight characters makes Substring throw, and
                // that lands in the catch.
                comboBox_UpdateFrequency.Enabled = false;
                if (BCValue.Instance.m_strGNSSVersion == null)
                {
                    return;
                }
                else if (BCValue.Instance.m_strGNSSVersion == "")
                {
                    return;
                }
                else if (BCValue.Instance.m_strGNSSVersion.Substring(0, 8) == "V100C002")
                {
                    comboBox_UpdateFrequency.Enabled = true;
                }
                else
                {
                    comboBox_UpdateFrequency.Enabled = false;
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Index 0 disables the moving-baseline group and indexes 1 and 2 enable it. Other indexes
        /// leave it unchanged.
        /// </summary>
        private void Enable_MovingBase_UI()
        {
            try
            {
                if (comboBox_FixMode.SelectedIndex == 0)
                {
                    groupBox_MovingBaseline.Enabled = false;
                }
                else if (comboBox_FixMode.SelectedIndex == 1)
                {
                    groupBox_MovingBaseline.Enabled = true;
                }
                else if (comboBox_FixMode.SelectedIndex == 2)
                {
                    groupBox_MovingBaseline.Enabled = true;
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// The baseline length and deviation boxes follow the constraint checkbox, and
        /// m_bMovingBase is set to the same state, which turns the length and deviation checks in
        /// ValidUI_CFG_RTKADV on or off.
        /// </summary>
        private void Enable_MovingBase_Constraint()
        {
            try
            {
                if (checkBox_EnableConstraint.Checked)
                {
                    textBox_Baseline_Length.Enabled = true;
                    textBox_Baseline_Deviation.Enabled = true;
                    // Unlike the other flags, this one is named for the moving base but tracks
                    // only the constraint checkbox.
                    BCValue.Instance.m_bMovingBase = true;
                }
                else if (!checkBox_EnableConstraint.Checked)
                {
                    textBox_Baseline_Length.Enabled = false;
                    textBox_Baseline_Deviation.Enabled = false;
                    BCValue.Instance.m_bMovingBase = false;
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        private void checkBox_Rover_SNR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Enable_MinCNo_Text();
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// The base checkbox leaves the rover one as the receiver reported it.
        /// </summary>
        private void checkBox_Base_SNR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Enable_MinCNo_Text();
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Both SNR checkbox handlers call this method, so the Min C/No box and m_bMinCNo always
        /// reflect the two checkboxes together.
        /// </summary>
        private void Enable_MinCNo_Text()
        {
            try
            {
                Boolean bb = checkBox_Base_SNR.Checked;
                Boolean bm = checkBox_Rover_SNR.Checked;
                // The box is enabled when either checkbox is checked and disabled only when both
                // are clear.
                if (bb || bm)
                {
                    textBox_MinCNo.Enabled = true;
                    BCValue.Instance.m_bMinCNo = true;
                }
                else
                {
                    textBox_MinCNo.Enabled = false;
                    BCValue.Instance.m_bMinCNo = false;
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        private void comboBox_InputBaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Enable_Stream_UI();
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Index 1 always disables the NTRIP input. Indexes 0 and 2 let the input-type combo
        /// decide. Other indexes skip the NTRIP step, but the GGA checkbox is still updated
        /// afterwards.
        /// </summary>
        private void Enable_Stream_UI()
        {
            try
            {
                if (comboBox_FixMode.SelectedIndex == 0)
                {
                    Enable_Ntrip_UI(true);
                }
                else if (comboBox_FixMode.SelectedIndex == 1)
                {
                    Enable_Ntrip_UI(false);
                }
                else if (comboBox_FixMode.SelectedIndex == 2)
                {
                    Enable_Ntrip_UI(true);
                }
                // Runs after the NTRIP step so that the GGA checkbox also follows the input type.
                Enable_TransmitGGA_Check();
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Keeps groupBox_Ntrip.Enabled and m_bUseNtrip equal. When enabled, input type 0 turns
        /// NTRIP off and type 1 turns it on; any other input type leaves both as they were.
        /// </summary>
        private void Enable_Ntrip_UI(bool bEnable)
        {
            try
            {
                // A false argument wins over the input-type selection.
                if (bEnable)
                {
                    if (comboBox_InputBaseType.SelectedIndex == 0)
                    {
                        groupBox_Ntrip.Enabled = false;
                        BCValue.Instance.m_bUseNtrip = false;
                    }
                    else if (comboBox_InputBaseType.SelectedIndex == 1)
                    {
                        groupBox_Ntrip.Enabled = true;
                        BCValue.Instance.m_bUseNtrip = true;
                    }
                }
                else
                {
                    // With NTRIP off, ValidUI_CFG_RTKIO skips the caster address and port.
                    groupBox_Ntrip.Enabled = false;
                    BCValue.Instance.m_bUseNtrip = false;
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Input type 1 forces GGA transmission on and locks the checkbox. Type 0 unlocks it but
        /// keeps whatever state it had, so a check forced earlier stays until the user clears it.
        /// </summary>
        private void Enable_TransmitGGA_Check()
        {
            try
            {
                if (comboBox_InputBaseType.SelectedIndex == 0)
                {
                    checkBox_TransmitGGA.Enabled = true;
                }
                else if (comboBox_InputBaseType.SelectedIndex == 1)
                {
                    // Disabling happens before checking, so the user cannot clear the forced check
                    // while type 1 is selected.
                    checkBox_TransmitGGA.Enabled = false;
                    checkBox_TransmitGGA.Checked = true;
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Applies the whole configuration. It clears old messages, shows the wait cursor, locks
        /// the button, pauses the main dock panel's running, sends every setting, then restores the
        /// button and cursor and resumes running.
        /// </summary>
        private async void button_Apply_Config_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                // Clearing first means the message box afterwards shows only the warnings from
                // this apply.
                richTextBox_ConfigMessage.Clear();
                this.UseWaitCursor = true;
                button_Apply_Config.Enabled = false;
                button_Apply_Config.Text = "RTK Rerunning";
                // The pause comes before the commands are sent and ContinueRunning comes after, so
                // the main panel is not running while the settings change.
                FormDataSingleton.Instance.form_Main_DockPanel.PauseRunning();
                // The await returns control to the message loop, so the disabled button, its new
                // text and the wait cursor are drawn before the command sending holds the UI
                // thread.
                await Task.Delay(200);
                // Runs on the UI thread once the await resumes, so the form stays unresponsive
                // until all commands have been sent.
                SetDataAllCommand_FromUIToRunner();
                button_Apply_Config.Text = "Apply";
                button_Apply_Config.Enabled = true;
                this.UseWaitCursor = false;
                // Setting the cursor to its own position makes Windows refresh the pointer, so the
                // wait cursor clears without the mouse being moved.
                System.Windows.Forms.Cursor.Position = System.Windows.Forms.Cursor.Position;
                FormDataSingleton.Instance.form_Main_DockPanel.ContinueRunning();
                // The flag is raised only after a successful apply. The catch path resumes running
                // but leaves it unset.
                BCValue.Instance.m_bUpdateStaelliteSetting = true;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
                // The button, the cursor and the paused receiver are given back as after an apply.
                button_Apply_Config.Text = "Apply";
                button_Apply_Config.Enabled = true;
                this.UseWaitCursor = false;
                FormDataSingleton.Instance.form_Main_DockPanel?.ContinueRunning();
            }
        }

        /// <summary>
        /// Index 0 enables the rover's latitude, longitude and height boxes; any other index,
        /// including -1, disables them. It does not change m_bBasePositionLLH.
        /// </summary>
        private void comboBox_Rover_BasePosition_Source_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_Rover_BasePosition_Source.SelectedIndex == 0)
                {
                    EnableRover_BasePositionSetting(true);
                }
                else
                {
                    EnableRover_BasePositionSetting(false);
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Same rule for the base page, but the base helper also sets m_bBasePositionLLH, which
        /// decides whether ValidUI_MGA_INI_POS_LLH checks the base boxes.
        /// </summary>
        private void comboBox_Base_BasePosition_Source_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_Base_BasePosition_Source.SelectedIndex == 0)
                {
                    EnableBase_BasePositionSetting(true);
                }
                else
                {
                    EnableBase_BasePositionSetting(false);
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Changes only whether the three rover boxes are enabled; their text is left as it was.
        /// </summary>
        private void EnableRover_BasePositionSetting(bool bEnable)
        {
            try
            {
                textBox_Rover_BasePosition_Lat.Enabled = bEnable;
                textBox_Rover_BasePosition_Lon.Enabled = bEnable;
                textBox_Rover_BasePosition_Height.Enabled = bEnable;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Changes only whether the three base boxes are enabled; their text is left as it was.
        /// </summary>
        private void EnableBase_BasePositionSetting(bool bEnable)
        {
            try
            {
                textBox_Base_BasePosition_Lat.Enabled = bEnable;
                textBox_Base_BasePosition_Lon.Enabled = bEnable;
                textBox_Base_BasePosition_Height.Enabled = bEnable;
                // Enabled boxes and the validation flag move together, so disabled base boxes are
                // never range-checked.
                BCValue.Instance.m_bBasePositionLLH = bEnable;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the one being checked. Only
        /// the checked one updates m_GUI_Role, but both calls rebuild the tab page from the current
        /// radio states.
        /// </summary>
        private void radioButton_Base_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared button leaves m_GUI_Role unchanged; the newly checked button's handler
                // sets the new role.
                if (radioButton_Base.Checked)
                {
                    m_GUI_Role = Role.Base;
                }
                ShowRolePage();
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        private void radioButton_Rover_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton_Rover.Checked)
                {
                    m_GUI_Role = Role.Rover;
                }
                ShowRolePage();
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        private void radioButton_SensorNode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioButton_SensorNode.Checked)
                {
                    m_GUI_Role = Role.SensorNode;
                }
                ShowRolePage();
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        /// <summary>
        /// Setting a page's Parent to null removes it from the tab control. All three pages are
        /// removed and then only the checked role's page is added back, so at most one role page is
        /// shown. If no role button is checked, none is shown.
        /// </summary>
        private void ShowRolePage()
        {
            try
            {
                // Removing every page before adding one keeps a page from the previous role from
                // staying on screen next to the new one.
                this.tabPage_Base.Parent = null;
                this.tabPage_Rover.Parent = null;
                this.tabPage_SensorNode.Parent = null;
                if (radioButton_Rover.Checked)
                {
                    this.tabPage_Rover.Parent = this.tabControl_Character;
                }
                else if (radioButton_Base.Checked)
                {
                    this.tabPage_Base.Parent = this.tabControl_Character;
                }
                else if (radioButton_SensorNode.Checked)
                {
                    this.tabPage_SensorNode.Parent = this.tabControl_Character;
                }
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }

        private void button_Load_ConfigFile_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles Runner's RTK advanced data event: it loads e.m_data, shows it on the form and
        /// then records that the read succeeded.
        /// </summary>
        public void GUI_CFG_RTKADV_DataRecieved(object sender, Runner.Runner_CFG_RTKADV_EventArgs e)
        {
            try
            {
                // The data is refreshed before the UI is updated, so the UI shows the new values
                // rather than stale ones.
                Refresh_CFG_RTKADV(e.m_data);
                UpdateUI_CFG_RTKADV();
                // This is reached only if both steps above ran without throwing, so the success
                // flag is never set after a failed load.
                m_bGetDataSucceed_CFG_RTKADV = true;
            }
            catch (Exception Error)
            {
                string strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ExceptionLog.Instance.WriteLog(strMethodName, Error.Message, Error.StackTrace, true);
            }
        }
    }
}

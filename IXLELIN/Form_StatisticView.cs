/*
 * Shows the latest GPS navigation messages as a live table in a dockable panel. Once the form is
 * shown, a background loop calls RefreshGridDisplay every five seconds. Each pass hops onto the UI
 * thread, where the Refresh_* methods ask the runner of the first GPS module for each message type
 * and write one row per (command name, field title) into _data_SR through AddRowData. The filtered
 * view of _data_SR is then rebound to the grid. The static bRunTask and bPauseTask flags tie the
 * loop to the form's close, activate and deactivate events, and the Sort button decides whether
 * each pass rebinds the filtered view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static DataHandlerSpace.DataStructure.Command_Payload;
using RunnerSpace;
using WeifenLuo.WinFormsUI.Docking;
using static RunnerSpace.Runner;

namespace IXLELIN
{
    public partial class Form_StatisticView : DockContent
    {
        /// <summary>
        /// Static, so every instance of this form shares it. When true, the next pass skips its
        /// refresh, waits one second and clears the flag, so one deactivation skips at most one
        /// refresh.
        /// </summary>
        private static bool bPauseTask = true;
        /// <summary>
        /// Static loop flag for the polling task. The constructor sets it back to true, because
        /// closing any instance leaves it false.
        /// </summary>
        private static bool bRunTask = true;
        #region UI Data Class
        /// <summary>
        /// One grid row. Every value is kept as the string Value and Unit taken from a payload
        /// field, so the grid shows them without any formatting.
        /// </summary>
        public class Data_SolutionResult
        {
            public string CommandName{get;set;}
            public string Title { get; set; }
            public string Current { get; set; }
            public string Unit { get; set; }            

        }
        #endregion

        /// <summary>
        /// Source of all message data. It is fixed at construction to the runner of module index 0,
        /// so that module must exist before the form is created.
        /// </summary>
        private RunnerSpace.Runner runner;
        /// <summary>
        /// Master list of all rows ever seen. Rows are replaced in place or appended but never
        /// removed, so a title no longer reported keeps its last value.
        /// </summary>
        private BindingList<Data_SolutionResult> _data_SR;
        

        List<String> users = new List<string>();

        BindingSource source = new BindingSource();

        /// <summary>
        /// Binding source the grid normally shows. Its DataSource is either a filtered snapshot of
        /// _data_SR or, after a Sort click, _data_SR itself.
        /// </summary>
        BindingSource _dtat_SR_Source;

        public Form_StatisticView()
        {
            InitializeComponent();

            dataGridView_SolutionResult.Rows.Clear();

            _data_SR = new BindingList<Data_SolutionResult>();

            _dtat_SR_Source = new BindingSource();

            runner = GPSmodule.Instance.module[0].runner;

            CreateDGVColumns();

            // Both flags are reset here because they are static and a previously closed instance
            // leaves bRunTask false and bPauseTask true.
            bRunTask = true;

            bPauseTask = false;

            // The loop runs on a thread-pool thread from the moment the form is shown, when its
            // window handle exists. _data_SR and the grid are changed only inside the Invoke in
            // RefreshGridDisplay, on the UI thread.
            Shown += (sender, e) => Task.Run(() =>
            {// important code ! 계속 실행되면서 데이터를 갱신한다.
                RefreshFormData(); 
            });

        }

        /// <summary>
        /// Tells the main dock panel the view is closing, then stops the loop. The loop only sees
        /// bRunTask after its current five-second sleep ends, so one more pass may start and be
        /// ignored through the caught exception in RefreshGridDisplay.
        /// </summary>
        private void Form_SolutionResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormDataSingleton.Instance.form_Main_DockPanel.ButtonUI_Close_StatisticView();

            bRunTask = false;
            bPauseTask = true;
        }


        /// <summary>
        /// Runs on the thread-pool task until bRunTask is false. The flag is tested only at the top
        /// of each iteration, so stopping takes up to five seconds.
        /// </summary>
        private void RefreshFormData()
        {
            // Rows are appended in the order of the Refresh_* calls in RefreshGridDisplay, so that
            // order sets the row order for parameters seen for the first time.
            while (bRunTask)
            {
                RefreshGridDisplay();
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Builds the fixed columns. Each column is matched to a row property by DataPropertyName,
        /// so a column shows data only where Data_SolutionResult has a property of exactly that
        /// name.
        /// </summary>
        private void CreateDGVColumns()
        {
            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
            column1.HeaderText = "Command Name";
            column1.Name = "CommandName";
            column1.DataPropertyName = "CommandName";

            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.HeaderText = "Title";
            column2.Name = "Title";
            column2.DataPropertyName = "Title";

            DataGridViewTextBoxColumn columnCount = new DataGridViewTextBoxColumn();
            columnCount.HeaderText = "Count";
            columnCount.Name = "Count";
            columnCount.DataPropertyName = "Count";

            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            column3.HeaderText = "Current";
            column3.Name = "Current";
            column3.DataPropertyName = "Current";

            DataGridViewTextBoxColumn columnMinimum = new DataGridViewTextBoxColumn();
            columnMinimum.HeaderText = "Minimum";
            columnMinimum.Name = "MinimumValue";
            columnMinimum.DataPropertyName = "MinimumValue";

            DataGridViewTextBoxColumn columnMaximum = new DataGridViewTextBoxColumn();
            columnMaximum.HeaderText = "Maximum";
            columnMaximum.Name = "MaximumValue";
            columnMaximum.DataPropertyName = "MaximumValue";

            DataGridViewTextBoxColumn columnAverage = new DataGridViewTextBoxColumn();
            columnAverage.HeaderText = "Average";
            columnAverage.Name = "AverageValue";
            columnAverage.DataPropertyName = "AverageValue";

            DataGridViewTextBoxColumn columnDeviation = new DataGridViewTextBoxColumn();
            columnDeviation.HeaderText = "Deviation";
            columnDeviation.Name = "Deviation";
            columnDeviation.DataPropertyName = "Deviation";

            DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
            column4.HeaderText = "Unit";
            column4.Name = "Unit";
            column4.DataPropertyName = "Unit";

            DataGridViewTextBoxColumn columnDescription = new DataGridViewTextBoxColumn();
            columnDescription.HeaderText = "Description";
            columnDescription.Name = "Description";
            columnDescription.DataPropertyName = "Description";

            
            // The order in this array is the left-to-right column order in the grid.
            dataGridView_SolutionResult.Columns.AddRange(new DataGridViewColumn[] { column1, column2, columnCount, column3, columnMinimum, columnMaximum, columnAverage, columnDeviation, column4, columnDescription });
        }

        /// <summary>
        /// Upserts one row keyed by the pair (command name, title). The same title, such as iTOW,
        /// can appear under several commands and still get separate rows. For example, the first
        /// POSLLH pass appends 7 rows and later passes replace those same 7.
        /// </summary>
        private void AddRowData(string strCommandName, string strParameterName, string strParameterValue, string strParameterUnit)
        {
            // Pairs each item with its position so the match can be written back by index. If
            // duplicates ever existed, LastOrDefault would pick the later one.
            var res = _data_SR.Select((Item, Index) => new
            {
                Item,
                Index
            }).LastOrDefault(x => x.Item.CommandName == strCommandName && x.Item.Title == strParameterName);

            if (res != null)
            {
                // A new object is assigned through the indexer instead of setting Current on the
                // existing one. This is needed because Data_SolutionResult raises no change
                // events, while replacing an item makes BindingList raise ListChanged.
                _data_SR[res.Index] = new Data_SolutionResult { CommandName = strCommandName, Title = strParameterName, Current = strParameterValue, Unit = strParameterUnit };
            }
            else
            {
                // A key seen for the first time is appended, so the row order follows the order in
                // which the Refresh_* methods report fields.
                _data_SR.Add(new Data_SolutionResult { CommandName = strCommandName, Title = strParameterName, Current = strParameterValue, Unit = strParameterUnit });
            }
        }

        /// <summary>
        /// Runs on the background thread and does all grid and list work inside a synchronous
        /// Invoke, so the loop's next sleep starts only after the UI update finishes.
        /// </summary>
        private void RefreshGridDisplay()
        {
            if (dataGridView_SolutionResult == null)
            {
                Console.WriteLine("this.dataGridView_SolutionResult == null");
                return;
            }

            // A paused pass takes the else branch, and a stopped pass also takes it until the loop
            // exits.
            if (bRunTask == true && bPauseTask == false)
            {
                try
                {
                    // Invoke throws InvalidOperationException when the window handle is gone
                    // (ObjectDisposedException derives from it). Swallowing it lets a pass that
                    // races the form's closing end quietly.
                    this.Invoke(new Action(() =>
                    {
                        Refresh_NAV_POSLLH();
                        Refresh_NAV_SOL();
                        Refresh_NAV_STATUS();
                        Refresh_NAV_VELNED();
                        Refresh_NAV_PVT();
                        Refresh_NAV_SAT();

                        // While Sort is checked, the binding source is left as the Sort click set
                        // it, the full live _data_SR. Unchecked, every pass replaces it with a
                        // fresh filtered snapshot.
                        if (this.toolStripButton_Sort.Checked == false)
                        {
                            // string.Contains is case-sensitive and ordinal. An empty filter
                            // matches every title, so the whole list is shown.
                            var result = new BindingList<Data_SolutionResult>(
                            _data_SR.Where(obj => obj.Title.Contains(toolStripTextBox_Filter.Text)).ToList());

                            _dtat_SR_Source.DataSource = result;
                        }




                        // Rebinds the grid to the shared source each pass. This also undoes the
                        // direct binding that toolStripTextBox_Filter_TextChanged sets.
                        dataGridView_SolutionResult.DataSource = _dtat_SR_Source;
                        dataGridView_SolutionResult.AutoGenerateColumns = true;

                    }));
                }
                catch (System.InvalidOperationException)
                {
                }
            }
            else
            {
                // Paused pass: wait one second, then clear the pause so the next pass refreshes
                // even if the form is still inactive.
                Thread.Sleep(1000);
                bPauseTask = false;
            }
        }

        /// <summary>
        /// The same pattern holds for every Refresh_* method. A new payload object is filled by the
        /// runner, and each listed field becomes one row titled with the field name. These methods
        /// touch _data_SR, so they must run on the UI thread.
        /// </summary>
        public void Refresh_NAV_POSLLH()
        {
            Data_NAV_POSLLH dataNAV = new Data_NAV_POSLLH();
            runner.GetData_NAV_POSLLH(dataNAV);

            // A null iTOW makes the method add nothing for this message, so its rows appear only
            // after the runner has supplied one.
            if (dataNAV.payloadData.iTOW == null)
                return;

            AddRowData(dataNAV.CommandName, "iTOW", dataNAV.payloadData.iTOW.Value, dataNAV.payloadData.iTOW.Unit);
            AddRowData(dataNAV.CommandName, "lon", dataNAV.payloadData.lon.Value, dataNAV.payloadData.lon.Unit);
            AddRowData(dataNAV.CommandName, "lat", dataNAV.payloadData.lat.Value, dataNAV.payloadData.lat.Unit);
            AddRowData(dataNAV.CommandName, "height", dataNAV.payloadData.height.Value, dataNAV.payloadData.height.Unit);
            AddRowData(dataNAV.CommandName, "hMSL", dataNAV.payloadData.hMSL.Value, dataNAV.payloadData.hMSL.Unit);
            AddRowData(dataNAV.CommandName, "hAcc", dataNAV.payloadData.hAcc.Value, dataNAV.payloadData.hAcc.Unit);          
            AddRowData(dataNAV.CommandName, "vAcc", dataNAV.payloadData.vAcc.Value, dataNAV.payloadData.vAcc.Unit);
        }
        /// <summary>
        /// Adds 13 rows under the SOL command name once iTOW is set.
        /// </summary>
        public void Refresh_NAV_SOL()
        {
            Data_NAV_SOL dataNAV = new Data_NAV_SOL();
            runner.GetData_NAV_SOL(dataNAV);
            if (dataNAV.payloadData.iTOW == null)
                return;

            AddRowData(dataNAV.CommandName, "iTOW", dataNAV.payloadData.iTOW.Value, dataNAV.payloadData.iTOW.Unit);
            AddRowData(dataNAV.CommandName, "fTOW", dataNAV.payloadData.fTOW.Value, dataNAV.payloadData.fTOW.Unit);
            AddRowData(dataNAV.CommandName, "week", dataNAV.payloadData.week.Value, dataNAV.payloadData.week.Unit);
            AddRowData(dataNAV.CommandName, "ecefX", dataNAV.payloadData.ecefX.Value, dataNAV.payloadData.ecefX.Unit);
            AddRowData(dataNAV.CommandName, "ecefY", dataNAV.payloadData.ecefY.Value, dataNAV.payloadData.ecefY.Unit);
            AddRowData(dataNAV.CommandName, "ecefZ", dataNAV.payloadData.ecefZ.Value, dataNAV.payloadData.ecefZ.Unit);
            AddRowData(dataNAV.CommandName, "pAcc", dataNAV.payloadData.pAcc.Value, dataNAV.payloadData.pAcc.Unit);
            AddRowData(dataNAV.CommandName, "ecefVX", dataNAV.payloadData.ecefVX.Value, dataNAV.payloadData.ecefVX.Unit);
            AddRowData(dataNAV.CommandName, "ecefVY", dataNAV.payloadData.ecefVY.Value, dataNAV.payloadData.ecefVY.Unit);
            AddRowData(dataNAV.CommandName, "ecefVZ", dataNAV.payloadData.ecefVZ.Value, dataNAV.payloadData.ecefVZ.Unit);
            AddRowData(dataNAV.CommandName, "sAcc", dataNAV.payloadData.sAcc.Value, dataNAV.payloadData.sAcc.Unit);
            AddRowData(dataNAV.CommandName, "pDOP", dataNAV.payloadData.pDOP.Value, dataNAV.payloadData.pDOP.Unit);
            AddRowData(dataNAV.CommandName, "numSV", dataNAV.payloadData.numSV.Value, dataNAV.payloadData.numSV.Unit);
        }
        /// <summary>
        /// Only the iTOW field of this message is shown.
        /// </summary>
        public void Refresh_NAV_STATUS()
        {
            Data_NAV_STATUS dataNAV = new Data_NAV_STATUS();
            runner.GetData_NAV_STATUS(dataNAV);
            if (dataNAV.payloadData.iTOW == null)
                return;

            AddRowData(dataNAV.CommandName, "iTOW", dataNAV.payloadData.iTOW.Value, dataNAV.payloadData.iTOW.Unit);
        }
        public void Refresh_NAV_VELNED()
        {
            Data_NAV_VELNED dataNAV = new Data_NAV_VELNED();
            runner.GetData_NAV_VELNED(dataNAV);
            if (dataNAV.payloadData.iTOW == null)
                return;

            AddRowData(dataNAV.CommandName, "iTOW", dataNAV.payloadData.iTOW.Value, dataNAV.payloadData.iTOW.Unit);
            AddRowData(dataNAV.CommandName, "veIN", dataNAV.payloadData.veIN.Value, dataNAV.payloadData.veIN.Unit);
            AddRowData(dataNAV.CommandName, "veID", dataNAV.payloadData.veID.Value, dataNAV.payloadData.veID.Unit);
            AddRowData(dataNAV.CommandName, "veIE", dataNAV.payloadData.veIE.Value, dataNAV.payloadData.veIE.Unit);
            AddRowData(dataNAV.CommandName, "speed", dataNAV.payloadData.speed.Value, dataNAV.payloadData.speed.Unit);
            AddRowData(dataNAV.CommandName, "gSpeed", dataNAV.payloadData.gSpeed.Value, dataNAV.payloadData.gSpeed.Unit);
            AddRowData(dataNAV.CommandName, "headin", dataNAV.payloadData.headin.Value, dataNAV.payloadData.headin.Unit);
            AddRowData(dataNAV.CommandName, "sAcc", dataNAV.payloadData.sAcc.Value, dataNAV.payloadData.sAcc.Unit);
            AddRowData(dataNAV.CommandName, "cAcc", dataNAV.payloadData.cAcc.Value, dataNAV.payloadData.cAcc.Unit);
        }
        /// <summary>
        /// Adds 24 rows under the PVT command name. Titles shared with POSLLH or VELNED, like lat
        /// or gSpeed, stay separate rows because the command name differs.
        /// </summary>
        public void Refresh_NAV_PVT()
        {
            Data_NAV_PVT dataNAV = new Data_NAV_PVT();
            runner.GetData_NAV_PVT(dataNAV);
            if (dataNAV.payloadData.iTOW == null)
                return;

            AddRowData(dataNAV.CommandName, "iTOW", dataNAV.payloadData.iTOW.Value, dataNAV.payloadData.iTOW.Unit);
            AddRowData(dataNAV.CommandName, "year", dataNAV.payloadData.year.Value, dataNAV.payloadData.year.Unit);
            AddRowData(dataNAV.CommandName, "month", dataNAV.payloadData.month.Value, dataNAV.payloadData.month.Unit);
            AddRowData(dataNAV.CommandName, "day", dataNAV.payloadData.day.Value, dataNAV.payloadData.day.Unit);
            AddRowData(dataNAV.CommandName, "hour", dataNAV.payloadData.hour.Value, dataNAV.payloadData.hour.Unit);
            AddRowData(dataNAV.CommandName, "min", dataNAV.payloadData.min.Value, dataNAV.payloadData.min.Unit);
            AddRowData(dataNAV.CommandName, "sec", dataNAV.payloadData.sec.Value, dataNAV.payloadData.sec.Unit);
            AddRowData(dataNAV.CommandName, "nano", dataNAV.payloadData.nano.Value, dataNAV.payloadData.nano.Unit);
            AddRowData(dataNAV.CommandName, "numSV", dataNAV.payloadData.numSV.Value, dataNAV.payloadData.numSV.Unit);

            AddRowData(dataNAV.CommandName, "lon", dataNAV.payloadData.lon.Value, dataNAV.payloadData.lon.Unit);
            AddRowData(dataNAV.CommandName, "lat", dataNAV.payloadData.lat.Value, dataNAV.payloadData.lat.Unit);
            AddRowData(dataNAV.CommandName, "height", dataNAV.payloadData.height.Value, dataNAV.payloadData.height.Unit);
            AddRowData(dataNAV.CommandName, "hMSL", dataNAV.payloadData.hMSL.Value, dataNAV.payloadData.hMSL.Unit);
            AddRowData(dataNAV.CommandName, "hAcc", dataNAV.payloadData.hAcc.Value, dataNAV.payloadData.hAcc.Unit);
            AddRowData(dataNAV.CommandName, "vAcc", dataNAV.payloadData.vAcc.Value, dataNAV.payloadData.vAcc.Unit);

            AddRowData(dataNAV.CommandName, "veIN", dataNAV.payloadData.veIN.Value, dataNAV.payloadData.veIN.Unit);
            AddRowData(dataNAV.CommandName, "veID", dataNAV.payloadData.veID.Value, dataNAV.payloadData.veID.Unit);
            AddRowData(dataNAV.CommandName, "veIE", dataNAV.payloadData.veIE.Value, dataNAV.payloadData.veIE.Unit);
            AddRowData(dataNAV.CommandName, "gSpeed", dataNAV.payloadData.gSpeed.Value, dataNAV.payloadData.gSpeed.Unit);
            AddRowData(dataNAV.CommandName, "headMot", dataNAV.payloadData.headMot.Value, dataNAV.payloadData.headMot.Unit);
            AddRowData(dataNAV.CommandName, "sAcc", dataNAV.payloadData.sAcc.Value, dataNAV.payloadData.sAcc.Unit);
            AddRowData(dataNAV.CommandName, "headAcc", dataNAV.payloadData.headAcc.Value, dataNAV.payloadData.headAcc.Unit);
            AddRowData(dataNAV.CommandName, "pDOP", dataNAV.payloadData.pDOP.Value, dataNAV.payloadData.pDOP.Unit);
            AddRowData(dataNAV.CommandName, "headVeh", dataNAV.payloadData.headVeh.Value, dataNAV.payloadData.headVeh.Unit);
        }
        /// <summary>
        /// Adds three header rows, then nine rows per satellite. Each title carries the satellite
        /// index, so numSvs "3" gives gnssld0 through svFlag2, 27 extra rows in all.
        /// </summary>
        public void Refresh_NAV_SAT()
        {
            Data_NAV_SATR dataNAV = new Data_NAV_SATR();
            runner.GetData_NAV_SAT(dataNAV);
            if (dataNAV.payloadData.iTOW == null)
                return;

            AddRowData(dataNAV.CommandName, "iTOW", dataNAV.payloadData.iTOW.Value, dataNAV.payloadData.iTOW.Unit);
            AddRowData(dataNAV.CommandName, "version", dataNAV.payloadData.version.Value, dataNAV.payloadData.version.Unit);
            AddRowData(dataNAV.CommandName, "numSvs", dataNAV.payloadData.numSvs.Value, dataNAV.payloadData.numSvs.Unit);

            List<NAV_SATR_Payload.SatelliteData> SatList = dataNAV.payloadData.list_SatelliteData; // 위성 리스트
            int iNumSvs = 0;      // 위성 수
            try
            {
                // TryParse itself does not throw; it sets iNumSvs to 0 on unparsable text, which
                // adds no satellite rows.
                int.TryParse(dataNAV.payloadData.numSvs.Value, out iNumSvs);
            }
            catch(Exception)
            {
                iNumSvs = 0;
            }
            
            // numSvs, not SatList.Count, bounds the loop, so the list must hold at least that many
            // entries.
            for (int i = 0; i < iNumSvs; i++)
            {
                NAV_SATR_Payload.SatelliteData sat = SatList[i];

                AddRowData(dataNAV.CommandName, "gnssld" + i.ToString(), sat.gnssld.Value, sat.gnssld.Unit);
                AddRowData(dataNAV.CommandName, "svld" + i.ToString(), sat.svld.Value, sat.svld.Unit);
                AddRowData(dataNAV.CommandName, "cno" + i.ToString(), sat.cno.Value, sat.cno.Unit);
                AddRowData(dataNAV.CommandName, "elev" + i.ToString(), sat.elev.Value, sat.elev.Unit);
                AddRowData(dataNAV.CommandName, "azim" + i.ToString(), sat.azim.Value, sat.azim.Unit);
                AddRowData(dataNAV.CommandName, "prRes" + i.ToString(), sat.prRes.Value, sat.prRes.Unit);
                // The grid title uses "lock" while the value comes from the lockcounter field.
                AddRowData(dataNAV.CommandName, "lock" + i.ToString(), sat.lockcounter.Value, sat.lockcounter.Unit);
                AddRowData(dataNAV.CommandName, "slipc" + i.ToString(), sat.slipc.Value, sat.slipc.Unit);
                AddRowData(dataNAV.CommandName, "svFlag" + i.ToString(), sat.svFlag.Value, sat.svFlag.Unit);
            }
        }

        /// <summary>
        /// Clearing the pause here lets the next pass refresh right away instead of skipping.
        /// </summary>
        private void Form_SolutionResult_Activated(object sender, EventArgs e)
        {
            bPauseTask = false;
        }

        /// <summary>
        /// Losing focus sets the pause, which skips one pass as described at the flag.
        /// </summary>
        private void Form_SolutionResult_Deactivate(object sender, EventArgs e)
        {
            bPauseTask = true;
        }

        /// <summary>
        /// Applies the filter at once instead of waiting up to five seconds. The grid is bound
        /// straight to a snapshot list, and the next pass rebinds it to _dtat_SR_Source.
        /// </summary>
        private void toolStripTextBox_Filter_TextChanged(object sender, EventArgs e)
        {
            var result = new BindingList<Data_SolutionResult>(
                _data_SR.Where(obj => obj.Title.Contains(toolStripTextBox_Filter.Text)).ToList());

            dataGridView_SolutionResult.DataSource = result;
            dataGridView_SolutionResult.AutoGenerateColumns = true;
        }

        private void toolStripButton_Sort_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With CheckOnClick, this runs on both checking and unchecking. It binds the grid to the
        /// full unfiltered live list, then refreshes five message types right away on the UI
        /// thread.
        /// </summary>
        private void toolStripButton_Sort_Click(object sender, EventArgs e)
        {
            _dtat_SR_Source.DataSource = _data_SR;

            dataGridView_SolutionResult.DataSource = _dtat_SR_Source;
            dataGridView_SolutionResult.AutoGenerateColumns = true;

            Refresh_NAV_POSLLH();
            Refresh_NAV_SOL();
            Refresh_NAV_STATUS();
            Refresh_NAV_VELNED();
            Refresh_NAV_PVT();
        }
    }
}

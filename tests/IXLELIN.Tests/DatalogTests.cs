using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KermitProtocol;
using RunnerSpace;
using Xunit;

namespace IXLELIN.Tests
{
    /// <summary>
    /// Internal Flash Manager's jobs on the receiver stand-in's folder, through the Runner calls
    /// and events Form_Datalog and Form_FileUpload use.
    /// </summary>
    [Collection("Receiver")]
    public class DatalogTests
    {
        /// <summary>
        /// Shared fixture, created once for the whole collection and handed in by xUnit.
        /// </summary>
        private readonly Receiver m_Receiver;
        private readonly Runner m_Runner;

        public DatalogTests(Receiver receiver)
        {
            m_Receiver = receiver;
            m_Runner = receiver.Runner;
        }

        /// <summary>Makes the stand-in's folder hold exactly these files (name -> content).</summary>
        private void Serve(Dictionary<string, byte[]> files)
        {
            // Removes leftover files first, so an earlier test cannot change the counts or the
            // listing order; only files are enumerated, so subfolders stay.
            foreach (string strPath in Directory.GetFiles(m_Receiver.FilesDir))
                File.Delete(strPath);
            foreach (var file in files)
                File.WriteAllBytes(Path.Combine(m_Receiver.FilesDir, file.Key), file.Value);
        }

        /// <summary>One page of FIL-LIST: name, type, size, date of each file.</summary>
        private List<string[]> ListPage(string strPage)
        {
            List<string[]> list = null;
            // The handler turns each entry into four strings in the order name, type, size, date;
            // list stays null until the reply arrives, which is what WaitFor polls for.
            EventHandler<Runner.Runner_FIL_LIST_EventArgs> handler = (s, e) => list = e.m_data.payloadData.list_FileInfo
                .Select(f => new[] { f.name.Value, f.type.Value, f.size.Value, f.date.Value }).ToList();
            m_Runner.runner_FIL_LIST_EventArgs += handler;
            m_Runner.Runner_GetData_FIL_LIST(strPage);
            // Fails the test if no reply arrives within WaitFor's default five seconds.
            Assert.True(Receiver.WaitFor(() => list != null));
            m_Runner.runner_FIL_LIST_EventArgs -= handler;
            return list;
        }

        /// <summary>FIL-DIRC: free space, file count, total space.</summary>
        private long[] Usage()
        {
            long[] usage = null;
            // Index 0 is free space, 1 the file count, 2 total space, each parsed with long.Parse,
            // which throws if a field is not a whole number.
            EventHandler<Runner.Runner_FIL_DIRC_EventArgs> handler = (s, e) => usage = new[] { e.m_data.payloadData.dirspace.Value,
                e.m_data.payloadData.filenum.Value, e.m_data.payloadData.dirtotal.Value }.Select(v => long.Parse(v)).ToArray();
            m_Runner.runner_FIL_DIRC_EventArgs += handler;
            m_Runner.Runner_GetData_FIL_DIRC();
            Assert.True(Receiver.WaitFor(() => usage != null));
            m_Runner.runner_FIL_DIRC_EventArgs -= handler;
            return usage;
        }

        /// <summary>
        /// Sends a delete through the given call and returns the success flag from the
        /// execution-result event, or null if none arrives in time; the result comes only from the
        /// event, not from send's return value.
        /// </summary>
        private bool? Delete(Func<bool> send)
        {
            bool? bResult = null;
            EventHandler<Runner.Runner_FIL_DELT_ExeResult_EventArgs> handler = (s, e) => bResult = e.m_bExecuteSucceed;
            m_Runner.runner_FIL_DELT_ExeResult_EventArgs += handler;
            send();
            // The wait's outcome is not asserted here; a missing reply stays null, which
            // Assert.True in the callers rejects.
            Receiver.WaitFor(() => bResult != null);
            m_Runner.runner_FIL_DELT_ExeResult_EventArgs -= handler;
            return bResult;
        }

        [Fact]
        public void UsageAndPagesOfTwentyListTheFilesWithTheirSizes()
        {
            // 23 files, LOG_00.ubx to LOG_22.ubx, file i holding 100 + 37*i zero bytes, so each
            // size identifies its file.
            var files = Enumerable.Range(0, 23).ToDictionary(i => "LOG_" + i.ToString("00") + ".ubx", i => new byte[100 + 37 * i]);
            Serve(files);

            long[] usage = Usage();
            List<string[]> page1 = ListPage("1"), page2 = ListPage("2");

            Assert.Equal(23, usage[1]);
            // Free space must be total minus the served sizes: 23*100 + 37*(0+1+...+22) = 2300 +
            // 9361 = 11661 bytes.
            Assert.Equal(usage[2] - files.Values.Sum(b => b.Length), usage[0]);
            // With 20 entries a page, page 2 holds the remaining three, and the assertions require
            // them in name order.
            Assert.Equal(20, page1.Count);
            Assert.Equal(new[] { "LOG_00.ubx", "f", "100" }, page1[0].Take(3));
            Assert.Equal(new[] { "LOG_20.ubx", "LOG_21.ubx", "LOG_22.ubx" }, page2.Select(f => f[0]));
            // The third entry of page 2 is LOG_22, whose size 100 + 37*22 = 914 comes back as
            // text.
            Assert.Equal((100 + 37 * 22).ToString(), page2[2][2]);
        }

        [Fact]
        public void DeletingOneAndThenAllEmptiesTheListAndTheFolder()
        {
            Serve(new[] { "A.log", "B.log", "C.log" }.ToDictionary(s => s, s => new byte[10]));

            // After one delete, the listing, the folder and the count must all agree that only
            // B.log is gone.
            Assert.True(Delete(() => m_Runner.Ruuner_SetData_FIL_DELT_Single("B.log")));
            Assert.Equal(new[] { "A.log", "C.log" }, ListPage("1").Select(f => f[0]));
            Assert.False(File.Exists(Path.Combine(m_Receiver.FilesDir, "B.log")));
            Assert.Equal(2, Usage()[1]);

            // The method group is passed as the Func<bool> that Delete calls.
            Assert.True(Delete(m_Runner.Ruuner_SetData_FIL_DELT_All));
            Assert.Empty(ListPage("1"));
            Assert.Empty(Directory.GetFiles(m_Receiver.FilesDir));
            Assert.Equal(0, Usage()[1]);
        }

        [Fact]
        public void HeaderBoxChecksEveryFileAndAClickOnARowUnchecksIt()
        {
            Serve(new[] { "A.log", "B.log", "C.log" }.ToDictionary(s => s, s => new byte[10]));
            // Creates the shared main window before the form, since the form reports to it when
            // closed.
            Receiver.MainWindow();
            using (Form_Datalog form = new Form_Datalog())
            {
                form.Show();
                // Reads the form's private grid by field name, as no public accessor is used.
                DataGridView grid = Reflect.Field<DataGridView>(form, "dataGridView_FileInfo");
                // Pumps window messages so replies delivered through Invoke can fill the grid;
                // allows up to ten seconds for three rows.
                Assert.True(Receiver.Pump(() => grid.RowCount == 3, 10000));

                ((CheckBox)grid.Controls.Find("checkboxHeader", true)[0]).Checked = true;
                // Column 0, row 1 is B.log's check cell; the click must uncheck it after the
                // header box checked all rows.
                Reflect.Call(form, "dataGridView_FileInfo_CellContentClick", grid, new DataGridViewCellEventArgs(0, 1));

                Dictionary<string, string> selected = new Dictionary<string, string>();
                // The form fills the passed dictionary, keyed by file name, with the rows still
                // checked.
                Reflect.Call(form, "GetSelectedItemFormDatagridview", selected);
                Assert.Equal(new[] { "A.log", "C.log" }, selected.Keys);
                form.Close();
            }
        }

        [Fact]
        public void DownloadingTwoFilesBringsExactCopiesAndConnectsAgain()
        {
            // A fixed seed makes the random contents the same on every run.
            Random random = new Random(7);
            // Sizes are name length times 900: RAW_1.ubx gets 8100 bytes, ROVER_2.log 9900.
            var files = new[] { "RAW_1.ubx", "ROVER_2.log" }.ToDictionary(s => s, s => new byte[s.Length * 900]);
            foreach (byte[] content in files.Values)
                random.NextBytes(content);
            Serve(files);
            // Cleared and recreated so only this download's files can be compared.
            string strFolder = Path.Combine(Path.GetTempPath(), "datalog-download-test");
            if (Directory.Exists(strFolder))
                Directory.Delete(strFolder, true);
            Directory.CreateDirectory(strFolder);
            // Kermit reads the line to open from KERMIT_DEVICE, as the refusal test below shows by
            // pointing it at a missing device.
            Environment.SetEnvironmentVariable("KERMIT_DEVICE", Receiver.Link);
            string strCurrentDirectory = Directory.GetCurrentDirectory();   // Kermit.ReceiveFile changes it

            int nReceived = Form_FileUpload.ReceiveFiles(m_Runner, Receiver.Link, 0, files.Keys.ToList(), strFolder, null);

            // Restores the working directory so later relative paths resolve as before.
            Directory.SetCurrentDirectory(strCurrentDirectory);
            Assert.Equal(2, nReceived);
            foreach (var file in files)
                Assert.Equal(file.Value, File.ReadAllBytes(Path.Combine(strFolder, file.Key)));
            // A count of 2 after the transfer shows the receiver answers commands again and the
            // download left its files in place.
            Assert.Equal(2, Usage()[1]);
        }

        [Fact]
        public void KermitRefusesALineThatDoesNotOpenAndAFolderThatDoesNotExist()
        {
            Kermit kermit = new Kermit();
            Environment.SetEnvironmentVariable("KERMIT_DEVICE", "/dev/no-such-line");
            // A nonzero return from OpenCom means the line did not open.
            Assert.NotEqual(0, kermit.OpenCom(0));
            Environment.SetEnvironmentVariable("KERMIT_DEVICE", Receiver.Link);

            // Receiving into a folder that does not exist must also return nonzero.
            Assert.NotEqual(0, kermit.ReceiveFile(Path.Combine(Path.GetTempPath(), "no-such-folder")));
        }
    }

    /// <summary>
    /// Needs no receiver: the payload is fed straight to an unconnected Runner.
    /// </summary>
    public class DatalogParsingTests
    {
        /// <summary>
        /// FIL-LIST: [4] count, then per file a 48-byte name and a 48-byte "type,size,date", so a
        /// name that fills its field ends there and the next file starts 96 bytes on.
        /// </summary>
        [Fact]
        public void FileListEntriesAre96BytesEvenWhenTheNameFillsItsField()
        {
            // 44 characters plus ".log" make exactly 48, so the name fills its field with no
            // terminating zero byte.
            string strLongName = new string('N', 44) + ".log";
            List<byte> payload = new List<byte> { 1, 0, 0, 0, 2, 0, 0, 0 };
            // Each string is padded with zero bytes to its 48-byte field, making each entry 96
            // bytes.
            foreach (string strText in new[] { strLongName, "f,5,2024-01-05 08:00:00", "SHORT.ubx", "f,123456,2024-01-06 09:30:00" })
                payload.AddRange(System.Text.Encoding.ASCII.GetBytes(strText.PadRight(48, '\0')));
            Runner runner = new Runner();
            runner.Runner_Register(false);
            List<string[]> list = null;
            // list is read right after Debug returns, so the event must be raised within that
            // call.
            runner.runner_FIL_LIST_EventArgs += (s, e) => list = e.m_data.payloadData.list_FileInfo
                .Select(f => new[] { f.name.Value, f.type.Value, f.size.Value, f.date.Value }).ToList();

            runner.Debug(Frames.Ubx(0x30, 0x02, payload.ToArray()));
            runner.Runner_Unregister(false);

            // The full-length name must come back whole, and the second entry must still be read
            // from the next 96 bytes.
            Assert.Equal(new[] { strLongName, "f", "5", "2024-01-05 08:00:00" }, list[0]);
            Assert.Equal(new[] { "SHORT.ubx", "f", "123456", "2024-01-06 09:30:00" }, list[1]);
        }
    }
}

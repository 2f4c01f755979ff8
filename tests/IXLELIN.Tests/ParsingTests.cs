using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using DataHandlerSpace;
using KernalSpace;
using RunnerSpace;
using Xunit;

namespace IXLELIN.Tests
{
    public class ParsingTests
    {
        /// <summary>
        /// Returns a runner registered as the parsing tests need; each caller unregisters it once
        /// its frames are sent.
        /// </summary>
        private static Runner Registered()
        {
            Runner runner = new Runner();
            runner.Runner_Register(false);
            return runner;
        }

        [Fact]
        public void RtkAdvAndRtkIoRepliesAreWrittenBackAsReceived()
        {
            // update 10, inrfmt 12, inbfmt 11, navsys 0x003F, dgnssMode 10, minElev -10.
            byte[] payload = { 0x01, 0x0A, 0x00, 0x03, 0x0C, 0x0B, 0x3F, 0x00, 0x0A, 0x23, 0x02, 0xF6, 0x10, 0x27,
                               0x00, 0x00, 0x20, 0x4E, 0x00, 0x00, 0x41, 0x01, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00 };
            Runner runner = Registered();
            Runner.Data_CFG_RTKADV data = null;
            runner.runner_CFG_RTKADV_EventArgs += (s, e) => data = e.m_data;

            runner.Debug(Frames.Ubx(0x06, 0xC1, payload));
            runner.Runner_Unregister(false);

            // The byte 0xF6 must read as -10, so minElev is taken as signed.
            Assert.Equal("-10", data.payloadData.minElev.Value);
            data.payloadData.MergerPayload();
            // BitConverter.ToString gives dash-separated uppercase hex, so with dashes removed it
            // must equal strPayload exactly, starting "010A0003".
            Assert.Equal(BitConverter.ToString(payload).Replace("-", ""), data.payloadData.strPayload);

            // Input and output type 4 (three-bit fields), port 2101, address 203.0.113.20.
            byte[] payloadIo = new byte[108];
            payloadIo[0] = 0x24;
            // Little-endian 0x0835 is 8*256 + 53 = 2101.
            payloadIo[6] = 0x35; payloadIo[7] = 0x08;
            // The address is stored lowest octet first: byte 8 holds 20, byte 11 holds 203.
            payloadIo[8] = 20; payloadIo[9] = 113; payloadIo[10] = 0; payloadIo[11] = 203;
            runner = Registered();
            Runner.Data_CFG_RTKIO dataIo = null;
            runner.runner_CFG_RTKIO_EventArgs += (s, e) => dataIo = e.m_data;

            runner.Debug(Frames.Ubx(0x06, 0xC2, payloadIo));
            runner.Runner_Unregister(false);

            // 0x24 is binary 100 100, two three-bit fields of 4 each.
            Assert.Equal("4", dataIo.payloadData.inbtype.Value);
            dataIo.payloadData.MergerPayload();
            Assert.Equal(BitConverter.ToString(payloadIo).Replace("-", ""), dataIo.payloadData.strPayload);
        }

        [Fact]
        public void BasePositionBelowSeaLevelReadsNegative()
        {
            byte[] pos = new byte[20];
            // -1000 sits at offset 12 of the 20-byte layout and offset 24 of the 32-byte one.
            BitConverter.GetBytes(-1000).CopyTo(pos, 12);
            byte[] posHr = new byte[32];
            BitConverter.GetBytes(-1000).CopyTo(posHr, 24);
            Runner runner = Registered();
            string strAlt = null, strAltHr = null;
            runner.runner_MGA_INI_POS_LLH_EventArgs += (s, e) => strAlt = e.m_data.payloadData.alt.Value;
            runner.runner_MGA_INI_POSHR_LLH_EventArgs += (s, e) => strAltHr = e.m_data.payloadData.alt.Value;

            // Both frames carry the same identifiers; only payload length and layout differ, yet
            // each event must report its own alt.
            runner.Debug(Frames.Ubx(0x13, 0x40, pos));
            runner.Debug(Frames.Ubx(0x13, 0x40, posHr));
            runner.Runner_Unregister(false);

            Assert.Equal("-1000", strAlt);
            Assert.Equal("-1000", strAltHr);
        }

        [Fact]
        public void NavigationRepliesKeepSignAndFraction()
        {
            // One satellite at elevation -10 deg with prRes -1.5 m; a PVT with pDOP 1.50.
            byte[] satr = new byte[36];
            satr[5] = 1;
            // 0xF6 as a signed byte is -10.
            satr[11] = 0xF6;
            // Little-endian 0xFFF1 is -15, reported as -1.5, a factor of 0.1.
            satr[14] = 0xF1; satr[15] = 0xFF;
            byte[] pvt = new byte[100];
            // 150 must come back as 1.5, a factor of 0.01.
            pvt[76] = 150;
            Runner runner = Registered();
            Runner.Data_NAV_SATR dataSat = null;
            Runner.Data_NAV_PVT dataPvt = null;
            runner.runner_NAV_SATR_EventArgs += (s, e) => dataSat = e.m_data;
            runner.runner_NAV_PVT_EventArgs += (s, e) => dataPvt = e.m_data;

            runner.Debug(Frames.Ubx(0x01, 0x35, satr));
            runner.Debug(Frames.Ubx(0x01, 0x07, pvt));
            runner.Runner_Unregister(false);

            Assert.Equal("-10", dataSat.payloadData.list_SatelliteData[0].elev.Value);
            // Expected values are built with ToString, so they use the same culture's decimal
            // separator as the parser.
            Assert.Equal((-1.5).ToString(), dataSat.payloadData.list_SatelliteData[0].prRes.Value);
            Assert.Equal((1.5).ToString(), dataPvt.payloadData.pDOP.Value);
        }

        [Fact]
        public void StatusAndVelnedRepliesReachTheStore()
        {
            byte[] status = new byte[16];
            status[4] = 3;
            byte[] velned = new byte[36];
            velned[16] = 250;
            Runner runner = Registered();

            runner.Debug(Frames.Ubx(0x01, 0x03, status));
            runner.Debug(Frames.Ubx(0x01, 0x12, velned));
            runner.Runner_Unregister(false);

            // These replies are read back from the runner's store through GetData rather than from
            // events.
            Runner.Data_NAV_STATUS dataStatus = new Runner.Data_NAV_STATUS();
            runner.GetData_NAV_STATUS(dataStatus);
            Runner.Data_NAV_VELNED dataVelned = new Runner.Data_NAV_VELNED();
            runner.GetData_NAV_VELNED(dataVelned);
            // The null-conditional makes a missing field fail the assert instead of throwing.
            Assert.Equal("3", dataStatus.payloadData.gpsFix?.Value);
            Assert.Equal("250", dataVelned.payloadData.speed?.Value);
        }

        [Fact]
        public void MonVerListsOnlyTheExtensionsSent()
        {
            // 80 bytes come before two 32-byte slots, so EXT2 starts at 80 + 32 = 112.
            byte[] payload = new byte[80 + 2 * 32];
            Encoding.ASCII.GetBytes("EXT1").CopyTo(payload, 80);
            Encoding.ASCII.GetBytes("EXT2").CopyTo(payload, 112);
            Runner runner = Registered();
            List<string> list = null;
            runner.runner_MON_VER_EventArgs += (s, e) => list = e.m_data.payloadData.list_extension;

            runner.Debug(Frames.Ubx(0x0A, 0x04, payload));
            runner.Runner_Unregister(false);

            // Exactly two entries must come back, matching the two slots sent.
            Assert.Equal(new List<string> { "EXT1", "EXT2" }, list);
        }

        [Fact]
        public void GpsTimeLabelShowsAnITowBelowNineDigits()
        {
            // The label is set on a form built without its constructor, since no display is at hand.
            Type type = typeof(Form_SatelliteResource);
            // GetUninitializedObject skips the constructor, so only the two fields set below hold
            // values.
            object form = FormatterServices.GetUninitializedObject(type);
            Label label = (Label)FormatterServices.GetUninitializedObject(typeof(Label));
            type.GetField("label_GPSTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, label);
            type.GetField("m_striTOW", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "12345678");

            type.GetMethod("Refresh_Rover_GPSTime_Label", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

            // The eight-digit iTOW "12345678" is split into whole and last three digits:
            // "12345.678".
            Assert.Equal("GPS time (TOW):12345.678", label.Text);
        }

        [Fact]
        public void FirstApnWriteSendsThatApn()
        {
            DataStructure.Instance.Payload_Command.Payload_NET_4GREG.strPayload = null; // as at start-up
            Runner runner = new Runner();

            runner.AddCmd_Run_NET_4GREG("1", "internet");
            runner.RunCmd_All();

            // Reads the bytes last handed to the shared communicator for sending.
            byte[] sent = CommunicatorSingleton.Instance.serialPort_Communicator.m_SendData.BData;
            // The eight bytes at offset 10 of the sent frame must spell the APN.
            Assert.Equal("internet", Encoding.ASCII.GetString(sent, 6 + 4, 8));
        }

        [Fact]
        public void FourGInfAckReportsSuccess()
        {
            Runner runner = Registered();
            bool? bSucceed = null;
            runner.runner_NET_4GINF_GetResult_EventArgs += (s, e) => bSucceed = e.m_bExecuteSucceed;

            runner.Debug(Frames.Ubx(0x05, 0x01, 0x31, 0x02));
            runner.Runner_Unregister(false);

            // Assert.True on a bool? fails on null, so the event must have fired and reported
            // success.
            Assert.True(bSucceed);
        }

        [Fact]
        public void FourGInfReplyReplacesEarlierEntries()
        {
            Runner runner = Registered();
            Runner.Data_NET_4GINF data = null;
            runner.runner_NET_4GINF_EventArgs += (s, e) => data = e.m_data;

            runner.Debug(Frames.Ubx(0x31, 0x02, FourGInf("OPER[md,fm,op,st]", "1,2,3,4")));
            runner.Debug(Frames.Ubx(0x31, 0x02, FourGInf("OPER[md,fm,op,st]", "5,6,7,8")));
            runner.Runner_Unregister(false);

            // Four entries, not eight, show the second reply replaced the first rather than adding
            // to it.
            Assert.Equal(4, data.payloadData.list_FourGenInfo.Count);
            Assert.Equal("5", data.payloadData.list_FourGenInfo[0].val.Value);
        }

        /// <summary>
        /// Builds a one-entry payload with the key at offset 4 and the value at offset 36, 32 bytes
        /// after.
        /// </summary>
        private static byte[] FourGInf(string strKey, string strVal)
        {
            byte[] payload = new byte[4 + 64];
            payload[0] = 1;
            payload[3] = 1;
            Encoding.ASCII.GetBytes(strKey).CopyTo(payload, 4);
            Encoding.ASCII.GetBytes(strVal).CopyTo(payload, 36);
            return payload;
        }
    }
}

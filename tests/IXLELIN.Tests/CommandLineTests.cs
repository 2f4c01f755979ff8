/*
 * Checks three things: a hex command typed on the command line is sent, its reply is raised
 * through runner_CommandLine_EventArgs even while other frames arrive, and input that is not hex
 * is refused. CommandLineReceiverTests run against the shared Receiver fixture and wait for each
 * reply. CommandLineMatchTests instead build a Runner of their own, feed it frames through Debug,
 * and read the matched reply at once.
 */
using DataHandlerSpace;
using RunnerSpace;
using Xunit;

namespace IXLELIN.Tests
{
    /// <summary>
    /// Shares the Receiver fixture with the other classes of the collection, so xUnit runs them one
    /// after another rather than side by side on the same Runner.
    /// </summary>
    [Collection("Receiver")]
    public class CommandLineReceiverTests
    {
        private readonly Receiver m_Receiver;

        public CommandLineReceiverTests(Receiver receiver)
        {
            m_Receiver = receiver;
        }

        [Fact]
        public void TypedCommandShowsItsReplyWhilePeriodicMessagesFlow()
        {
            string strReply = null;
            m_Receiver.Runner.runner_CommandLine_EventArgs += (s, e) => strReply = e.m_strHexString;
            bool bInputFormatOK;

            // The text is a frame in the Frames.Ubx layout: header B5 62, class and ID, zero
            // length, and the checksum bytes C9 61 computed over 06 C3 00 00.
            m_Receiver.Runner.CommandLineExecute("b5 62 06 c3 00 00 c9 61", out bInputFormatOK);

            Assert.True(bInputFormatOK);
            Assert.True(Receiver.WaitFor(() => strReply != null));
            // The reply carries the same class and ID but a four-byte length field (04 00), which
            // tells it apart from the command itself.
            Assert.StartsWith("B56206C30400", strReply);
            // Text that is not hex pairs sets bInputFormatOK to false.
            m_Receiver.Runner.CommandLineExecute("zz", out bInputFormatOK);
            Assert.False(bInputFormatOK);
        }

        [Fact]
        public void DirectCallGoesOutBeforeAnyQueuedCommandHasRun()
        {
            // A fresh command structure leaves nothing queued, so a role reply can only come from
            // the frame that RUN_CFG_ROL sends itself.
            DataStructure.Instance.commandDataStructure = new DataStructure.CommandDataStructure();
            string strRole = null;
            m_Receiver.Runner.runner_CFG_ROL_EventArgs += (s, e) => strRole = e.m_data.payloadData.role.Value;

            m_Receiver.Runner.RUN_CFG_ROL();

            Assert.True(Receiver.WaitFor(() => strRole != null));
        }
    }

    public class CommandLineMatchTests
    {
        /// <summary>
        /// Sends strCommand on a private Runner, then hands it each frame through Debug and returns
        /// the matched reply, or null if none matched; the reply is read without waiting, so the
        /// result relies on Debug raising the event before it returns.
        /// </summary>
        private static string Run(string strCommand, params System.Collections.Generic.List<byte>[] frames)
        {
            Runner runner = new Runner();
            runner.Runner_Register(false);
            string strReply = null;
            runner.runner_CommandLine_EventArgs += (s, e) => strReply = e.m_strHexString;
            bool bInputFormatOK;
            runner.CommandLineExecute(strCommand, out bInputFormatOK);
            foreach (var frame in frames)
                runner.Debug(frame);
            runner.Runner_Unregister(false);
            return strReply;
        }

        [Fact]
        public void LowercaseCommandMatchesItsReply()
        {
            Assert.StartsWith("B56206C3", Run("b5 62 06 c3 00 00 c9 61", Frames.Ubx(0x06, 0xC3, 1, 0, 0, 0)));
        }

        [Fact]
        public void OtherFramesBeforeTheReplyKeepTheCommand()
        {
            // A 48-byte frame of another class and ID arrives first; the command must still be
            // waiting when the 80-byte frame with its own class and ID comes.
            Assert.StartsWith("B5620A04", Run("B5 62 0A 04 00 00 0E 34",
                Frames.Ubx(0x01, 0x06, new byte[48]), Frames.Ubx(0x0A, 0x04, new byte[80])));
        }
    }
}

/*
 * A CFG-ROL reply fed through Debug should reach the runner's role event carrying the role byte as
 * text.
 */
using RunnerSpace;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXLELIN.Tests
{
    public class ReceivePathTests
    {
        [Fact]
        public void RoleReplyThroughTheReceivePathRaisesTheRunnerEvent()
        {
            Runner runner = new Runner();
            runner.Runner_Register(false);
            string strRole = null;
            runner.runner_CFG_ROL_EventArgs += (s, e) => strRole = e.m_data.payloadData.role.Value;

            runner.Debug(Frames.Ubx(0x06, 0xC3, 0x01, 0x00, 0x00, 0x02));

            Assert.Equal("2", strRole);
            runner.Runner_Unregister(false);
        }
    }
}

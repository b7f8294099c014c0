using System.Collections.Generic;
using System.Text;
using System.Threading;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using GatewaySim;
using Xunit;

namespace Tests
{
    /// <summary>The device protocol of OrderCmd and the helpers the jobs rest on.</summary>
    public class FrameworkTests
    {
        /// <summary>
        /// Built with null; the tests here call only methods that build or parse texts.
        /// </summary>
        private readonly OrderCmd oc = new OrderCmd(null);

        [Fact]
        public void OrderCmd_BuildsTheCommandTexts()
        {
            // A query appends ?, a set appends =value, and a button command appends nothing. Each
            // ends with CR LF and comes back as UTF-8 bytes.
            Assert.Equal("AT+CAN_CON?\r\n", Encoding.UTF8.GetString(oc.NetQuery(Cmd.CAN_CON)));
            Assert.Equal("AT+CANPRM=500,0,NDTF\r\n", Encoding.UTF8.GetString(oc.NetSet(Cmd.CANPRM, "500,0,NDTF")));
            Assert.Equal("AT+SAVE\r\n", Encoding.UTF8.GetString(oc.NetSetBtn(Cmd.SAVE)));
        }

        [Fact]
        public void OrderCmd_ParsesQueryReplies()
        {
            // The payload is the text between +CANLISTNET: and the blank line before OK, with its
            // inner CR LF kept.
            NetRcv value = oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("\r\n+CANLISTNET:NDTF,123\r\nEDTF,456\r\n\r\nOK\r\n"), Cmd.CANLISTNET);
            Assert.Equal(orderStatus.ok, value.orderStatus);
            Assert.Equal("NDTF,123\r\nEDTF,456", value.paramData);
            Assert.Equal(orderStatus.ERROR, oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("\r\n+ERR:1\r\n"), Cmd.SN).orderStatus);
            // Another command's reply is no answer to this one.
            Assert.Equal(orderStatus.ERROR, oc.ParseQueryRcvData(Encoding.UTF8.GetBytes("\r\n+MAC:1\r\n\r\nOK\r\n"), Cmd.SN).orderStatus);
            // A null reply stands for nothing received and gives timeout.
            Assert.Equal(orderStatus.timeout, oc.ParseQueryRcvData(null, Cmd.SN).orderStatus);
        }

        [Fact]
        public void OrderCmd_ParsesSetReplies()
        {
            Assert.Equal(orderStatus.OK, oc.ParseSetRcvData(Encoding.UTF8.GetBytes("\r\nOK\r\n")).orderStatus);
            Assert.Equal(orderStatus.ERROR, oc.ParseSetRcvData(Encoding.UTF8.GetBytes("\r\n+ERR:1\r\n")).orderStatus);
            // Set replies carry no command name, so only OK, +ERR and null are told apart.
            Assert.Equal(orderStatus.Timeout, oc.ParseSetRcvData(null).orderStatus);
        }

        [Fact]
        public void OrderCmd_ClassifiesSerialRepliesToTheQueuedOrder()
        {
            Assert.Equal(orderStatus.SUCCESSRSC, oc.GetQueryOrder("\r\n+VER:V1\r\n\r\nOK\r\n", "VER"));
            // A bare OK counts as the answer to SAVE, which carries no value.
            Assert.Equal(orderStatus.SUCCESSRSC, oc.GetQueryOrder("\r\nOK\r\n", "SAVE"));
            Assert.Equal(orderStatus.ERROR, oc.GetQueryOrder("\r\n+ERR:1\r\n", "VER"));
            // A reply for another command is not an error here but Order_sending: the queued order
            // is still waiting for its answer.
            Assert.Equal(orderStatus.Order_sending, oc.GetQueryOrder("\r\n+SN:1\r\n\r\nOK\r\n", "VER"));
            // GetSaveOrder takes a bare OK as success even while VER is queued.
            Assert.Equal(orderStatus.SUCCESSRSC, oc.GetSaveOrder("\r\nOK\r\n", "VER"));
            Assert.Equal(orderStatus.ERROR, oc.GetSaveOrder("\r\n+ERR:1\r\n", "VER"));
        }

        [Fact]
        public void PublicFun_CutsAndExtractsReplyValues()
        {
            string reply = "\r\n+PLIDCFG:NDTF,1\r\nEDTF,2\r\n\r\nOK\r\n".GetString("\r\n");
            // The start is given as a pattern with + escaped; a start that is absent yields an
            // empty string.
            Assert.Equal("NDTF,1\r\nEDTF,2", publicFun.MidStrEx_New(reply, "\\+PLIDCFG:", "\r\n\r\nOK"));
            Assert.Equal("", publicFun.MidStrEx_New(reply, "\\+SN:", "\r\n\r\nOK"));
            // byteToHexStr and ConvertHexToString round-trip the text, and the second form also
            // reads space-separated hex.
            Assert.Equal("AT+VER?\r\n", publicFun.byteToHexStr(Encoding.UTF8.GetBytes("AT+VER?\r\n")).ConvertHexToString());
            Assert.Equal("AT", "41 54".ConvertHexToString(null));
        }

        [Fact]
        public void PublicFun_BitsAndSubnets()
        {
            // Bits count from 0 at the low end, and 0x80 has only bit 7 set.
            Assert.Equal(1, publicFun.GetBitValue(0x80, 7));
            Assert.Equal(0, publicFun.GetBitValue(0x80, 6));
            Assert.True(publicFun.judgeNetSegment("192.0.2.2", "255.255.255.0", "192.0.2.77", "255.255.255.0"));
            Assert.False(publicFun.judgeNetSegment("192.0.2.2", "255.255.255.0", "127.0.0.1", "255.255.255.0"));
        }
    
        [Fact]
        public void CanCalculator_FindsTimingsThatGiveTheRate()
        {
            foreach (int kbps in new[] { 500, 1000, 2000 })
            {
                int[] t = ContentCore.FrmCanCalculator.Calculate(kbps);
                // The rate is 60000 divided by (t0 + 2 + t1 + 1) times (t2 + 1). For 500 kbps,
                // {30, 7, 2, 3} gives 40 × 3 = 120, and 60000 / 120 = 500.
                Assert.Equal(kbps, 60000 / ((t[0] + 2 + t[1] + 1) * (t[2] + 1)));
                Assert.InRange(t[0], 0, 63);
                Assert.InRange(t[1], 0, 7);
            }
            Assert.Equal(new[] { 30, 7, 2, 3 }, ContentCore.FrmCanCalculator.Calculate(500));
            // 60000 has no divisor that gives 7 kbps with these ranges.
            Assert.Null(ContentCore.FrmCanCalculator.Calculate(7));
        }

        [Fact]
        public void CommandSender_RaisesEachReplyOnceAsHex()
        {
            using (var pair = new SerialPair())
            using (var gateway = new Gateway(new Options { UdpPort = IPAndPortHelper.GetFirstAvailablePort(21000), SearchPort = 48990, SerialPath = pair.Device }))
            {
                gateway.Start();
                var replies = new List<string>();
                // CommandSender is one shared instance, so its port and handler are set here. The
                // handler is removed in finally, or a later test would still feed this list.
                CommandSender.Instance.PortName = pair.Port;
                CommandSender.Instance.ReceiveHandel += replies.Add;
                try
                {
                    CommandSender.Instance.Open();
                    Assert.True(CommandSender.Instance.IsOpen);
                    CommandSender.Instance.Write("AT+SN?\r\n");
                    // Waits up to 200 × 10 ms for each reply before the next write.
                    for (int i = 0; i < 200 && replies.Count < 1; i++)
                        Thread.Sleep(10);
                    CommandSender.Instance.Write("41542B52535449563F", true);
                    for (int i = 0; i < 200 && replies.Count < 2; i++)
                        Thread.Sleep(10);
                    // The extra wait lets any duplicate reply arrive, so the exact two-item list
                    // shows each reply was raised once. Replies arrive as hex and are turned back
                    // into text to compare.
                    Thread.Sleep(200);
                    Assert.Equal(new[] { "\r\n+SN:0115000001\r\n\r\nOK\r\n", "\r\n+ERR:1\r\n" }, replies.ConvertAll(r => r.ConvertHexToString()));
                }
                finally
                {
                    // Closing after unsubscribing leaves the shared sender shut, which the check
                    // after the block confirms.
                    CommandSender.Instance.ReceiveHandel -= replies.Add;
                    CommandSender.Instance.Close();
                }
                Assert.False(CommandSender.Instance.IsOpen);
            }
        }
    }
}

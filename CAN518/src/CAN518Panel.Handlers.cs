using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;

namespace CAN518
{
    /// <summary>
    /// Load, the serial send timer, reply parsing and the form handlers that show, hide, enable
    /// or fill controls.
    /// </summary>
    public partial class CAN518Panel : BaseContent
    {
        /// <summary>Field separator of the device's list values, e.g. "NDTF,123".</summary>
        private const char COMMA = ',';

        /// <summary>
        /// The set command of each serial read: PerformParseOrder caches a reply under it, so
        /// SetParam's lookups (by set command) find the value read.
        /// </summary>
        private static readonly Dictionary<Cmd, Cmd> SetNames = new Dictionary<Cmd, Cmd>
        {
            { Cmd.ETHPRTMD, Cmd.VALUE }, { Cmd.ETHUT, Cmd.VALUE1 }, { Cmd.CANFD, Cmd.VALUE2 }, { Cmd.CANBAU, Cmd.VALUE3 },
            { Cmd.BAUDADVCFG, Cmd.VALUE12 }, { Cmd.DBAUDADVCFG, Cmd.VALUE13 }, { Cmd.UART, Cmd.VALUE14 }, { Cmd.IPADDR, Cmd.VALUE15 },
            { Cmd.DNS, Cmd.VALUE16 }, { Cmd.TRDIR, Cmd.VALUE17 }, { Cmd.TMODE, Cmd.VALUE18 }, { Cmd.MIDFTEN, Cmd.VALUE19 },
            { Cmd.MARK, Cmd.VALUE20 }, { Cmd.MDHASH, Cmd.VALUE21 }, { Cmd.PLIDLT, Cmd.VALUE22 }, { Cmd.PLIDCFG, Cmd.CUSTOMFILT },
            { Cmd.PSLEN, Cmd.PACKLEN }, { Cmd.SOCKA, Cmd.SOCKETA }, { Cmd.SOCKB, Cmd.SOCKETB }, { Cmd.NETPA, Cmd.SOCKETATYPE },
            { Cmd.NETPB, Cmd.SOCKETBTYPE }, { Cmd.SOCKAPT, Cmd.SOCKETAPORT }, { Cmd.SOCKBPT, Cmd.SOCKETBPORT },
            { Cmd.SOCKAOTEN, Cmd.SOCKETASTL }, { Cmd.SOCKBOTEN, Cmd.SOCKETBSTL }, { Cmd.SOCKAOTTM, Cmd.SOCKETASHTIM },
            { Cmd.SOCKBOTTM, Cmd.SOCKETBSHTIM }, { Cmd.UDPIPEN, Cmd.NDATAFROM }, { Cmd.UDPIPENB, Cmd.BDATAFROM },
            { Cmd.SOCKASL, Cmd.SOCKETATCNUM }, { Cmd.SOCKASLTP, Cmd.SOCKETATTKTG }, { Cmd.TCRCTIM, Cmd.RESPONSETMIE },
            { Cmd.DETEN, Cmd.HEARTEN }, { Cmd.DETMOD, Cmd.HEART }, { Cmd.DETIM, Cmd.HEARTTIME }, { Cmd.DETDT, Cmd.HEARTDATA },
            { Cmd.DETDT1, Cmd.HEARTHEX }, { Cmd.DETCAN, Cmd.HEARTCAN }, { Cmd.REGEN, Cmd.REGTYPE }, { Cmd.REGM, Cmd.REGSETY },
            { Cmd.REGDT1, Cmd.REGHEX }, { Cmd.CANWKMOD, Cmd.FRMTYP }, { Cmd.CANPACLEN, Cmd.PACKINGSET },
            { Cmd.CANPACPLEN, Cmd.SUPPLEMENTARY }, { Cmd.TDTIM, Cmd.RETRANSMISITIM }, { Cmd.NOTEN, Cmd.SEARCHKEY },
            { Cmd.MBSEN, Cmd.MDBSENABLED }, { Cmd.MBSMOD, Cmd.MDBSMOD }
        };

        #region Load and serial queue
        private void LG210PanelNew_Load(object sender, EventArgs e)
        {
            UIinit();
            // UIinit raises no CheckedChanged for radios that the designer already checks (rbNet,
            // rdbtnCAN, rbMDBSENON) nor for socket B; these calls match the panels to them.
            rbNet_CheckedChanged(this, EventArgs.Empty);
            rdbtnCAN_CheckedChanged(this, EventArgs.Empty);
            rdbtnTcpclientB_CheckedChanged(this, EventArgs.Empty);
            rbMDBSENOFF_CheckedChanged(this, EventArgs.Empty);
            tabConn.SelectedIndex = 0;
        }

        /// <summary>
        /// Works the head of OrderCmd.lisSendOrders one step per call: a waiting order is written,
        /// a sent one is written again until SentNum retries are used, then it fails and the
        /// queue is dropped. An empty queue ends the batch and clears queryFlag and setFlag.
        /// Called by the timer and directly with null arguments.
        /// </summary>
        private void tmrSendTimer_Tick(object sender, EventArgs e)
        {
            // PerformParseOrder calls this from the serial reader thread; the queue and the timer
            // are handled on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => tmrSendTimer_Tick(sender, e)));
                return;
            }
            // Stopped while this step runs, so ticks never overlap the sleeps and writes.
            tmrSendTimer.Enabled = false;
            try
            {
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Warn);
                    }
                    // -1 reports the failure once; later ticks on an empty queue stay quiet.
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }
                var sendOrder = OrderCmd.lisSendOrders[0];
                switch (sendOrder.orderstatus)
                {
                    case orderStatus.Order_waitSend:
                        orderSendNum = 0;
                        sendOrder.orderstatus = orderStatus.Order_sending;
                        Thread.Sleep(100);
                        CommandSender.Instance.Write(sendOrder.SentText, false);
                        break;
                    case orderStatus.Order_Received:
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    case orderStatus.Order_sending:
                        if (orderSendNum < sendOrder.SentNum)
                        {
                            orderSendNum++;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(sendOrder.SentText, false);
                        }
                        else
                            sendOrder.orderstatus = orderStatus.Order_Error;
                        break;
                    case orderStatus.Order_Error:
                        OrderCmd.lisSendOrders.Clear();
                        queryFlag = false;
                        setFlag = false;
                        logger.Trace(sendOrder.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                        break;
                }
            }
            catch
            {
                return;
            }
            finally
            {
                tmrSendTimer.Enabled = true;
            }
        }

        /// <summary>
        /// The value of a reply "…+CMD:value\r\n\r\nOK": the text between splitstr and the blank
        /// line before OK; "" when there is none.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            try
            {
                return publicFun.MidStrEx_New(rcv, "\\" + splitstr, "\r\n\r\nOK");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Rebinds dgvADDLIST to dtFrameListInfo (the table object is replaced by ToTable in the
        /// set paths); an empty table is unbound.
        /// </summary>
        private void RefreshDataTable()
        {
            if (dtFrameListInfo.Rows.Count == 0)
            {
                dgvADDLIST.DataSource = null;
            }
            else if (dgvADDLIST.DataSource == null)
            {
                dgvADDLIST.DataSource = dtFrameListInfo;
            }
            else
            {
                dgvADDLIST.DataSource = null;
                dgvADDLIST.DataSource = dtFrameListInfo;
            }
        }

        private void gp_MouseClick(object sender, MouseEventArgs e)
        {
            logger.Trace("", TraceType.StatusUpdate);
        }
        #endregion

        #region Tab pages
        /// <summary>Brings back a page hidden by DeletePage (htPages holds the hidden pages).</summary>
        public void AddPage(string strName)
        {
            TabPage page = (TabPage)htPages[strName];
            htPages.Remove(strName);
            if (page != null)
            {
                tabConn.TabPages.Add(page);
            }
        }

        /// <summary>Hides the page named strName and keeps it in htPages for AddPage.</summary>
        public void DeletePage(string strName)
        {
            foreach (TabPage tb in tabConn.TabPages)
            {
                if (tb.Name == strName)
                {
                    // Removing changes the collection, so the loop stops here.
                    tabConn.TabPages.Remove(tb);
                    htPages[strName] = tb;
                    break;
                }
            }
        }
        #endregion

        #region Input filters
        /// <summary>Digits and Backspace only.</summary>
        private void txtWakeup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>Blocks typed CJK characters (U+4E00..U+9FA5).</summary>
        private void ChinaNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= 0x4e00 && e.KeyChar <= 0x9FA5)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Mode switches
        /// <summary>
        /// Data channel: network shows the network group and the CAN/UART-to-network choice,
        /// serial shows the serial group. The Modbus mode list follows the channel.
        /// </summary>
        private void rbNet_CheckedChanged(object sender, EventArgs e)
        {
            gbNet.Visible = rbNet.Checked;
            gbSerial.Visible = rbSerial.Checked;
            rbCan2Net.Visible = rbNet.Checked;
            rbUart2Net.Visible = rbNet.Checked;
            RefreshModbusModes();
        }

        /// <summary>CAN shows the classic rate panel, CAN FD the FD rate panel and FD speed.</summary>
        private void rdbtnCAN_CheckedChanged(object sender, EventArgs e)
        {
            lblCANFDSpeed.Visible = rdbtnCANFD.Checked;
            cmbCANFDSpeed.Visible = rdbtnCANFD.Checked;
            pnlCANFD.Visible = rdbtnCANFD.Checked;
            pnlCAN.Visible = rdbtnCAN.Checked;
            // The custom bit timing belongs to the classic rate.
            pnlCANBAUD.Visible = rdbtnCAN.Checked && rbCANBaudcustomize.Checked;
        }

        /// <summary>A custom classic rate shows the bit timing and computes the rate from it.</summary>
        private void rbCANBaud_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCANBaud.Checked)
            {
                pnlCANBAUD.Visible = false;
            }
            else if (rbCANBaudcustomize.Checked)
            {
                pnlCANBAUD.Visible = rdbtnCAN.Checked;
                ShowCustomCanBaud();
            }
        }

        private void txtBS1_Validated(object sender, EventArgs e)
        {
            ShowCustomCanBaud();
        }

        /// <summary>
        /// Classic custom rate = 60000 / ((BS1 + 2 + BS2 + 1) * (BRP + 1)), integer division, as
        /// the FD calculations of this panel.
        /// </summary>
        private void ShowCustomCanBaud()
        {
            int bs1, bs2, brp;
            if (int.TryParse(txtBS1.Text, out bs1) && int.TryParse(txtBS2.Text, out bs2) && int.TryParse(txtBRP.Text, out brp))
            {
                int divisor = (bs1 + 2 + bs2 + 1) * (brp + 1);
                if (divisor > 0)
                {
                    double baud = 60000 / divisor;
                    txtCANBaudcustomize.Text = Math.Floor(baud).ToString();
                }
            }
        }

        /// <summary>Arbitration-phase custom rate and sample point from the Z fields.</summary>
        private void txtBS1Z_Validated(object sender, EventArgs e)
        {
            double bs1, bs2, brp;
            if (double.TryParse(txtBS1Z.Text, out bs1) && double.TryParse(txtBS2Z.Text, out bs2) && double.TryParse(txtBRPZ.Text, out brp))
            {
                double divisor = (bs1 + 2 + bs2 + 1) * (brp + 1);
                if (divisor > 0)
                {
                    double baud = 60000 / divisor;
                    txtRadomBaud.Text = Math.Floor(baud).ToString();
                    double point = (bs1 + 2) / ((bs1 + 2) + (bs2 + 1)) * 100;
                    txtSMPZ.Text = Math.Round(point, 2) + "%";
                }
            }
        }

        /// <summary>Socket A fields are usable only while socket A is on.</summary>
        private void chbSOCKA_CheckedChanged(object sender, EventArgs e)
        {
            pnlSOCKA.Enabled = chbSOCKA.Checked;
        }

        /// <summary>Socket B fields are usable only while socket B is on.</summary>
        private void chbSOCKB_CheckedChanged(object sender, EventArgs e)
        {
            pnlSOCKB.Enabled = chbSOCKB.Checked;
        }

        /// <summary>
        /// Socket A: everything is disabled, then the fields of the checked mode are enabled. The
        /// Modbus mode list follows the mode (TCP client master, TCP server slave).
        /// </summary>
        private void rdbtnTcpclient_CheckedChanged(object sender, EventArgs e)
        {
            txtServerIp.Enabled = false;
            txtRemotPort.Enabled = false;
            txtSockALocalPort.Enabled = false;
            cmbShortLink.Enabled = false;
            txtTCshtime.Enabled = false;
            txtTCnumber.Enabled = false;
            cmbKickKeep.Enabled = false;
            cmbUdpdatafrom.Enabled = false;
            cmbUDP.Enabled = false;
            txtRCTIM.Enabled = false;
            if (rdbtnTcpclient.Checked)
            {
                txtServerIp.Enabled = true;
                txtRemotPort.Enabled = true;
                txtSockALocalPort.Enabled = true;
                cmbShortLink.Enabled = true;
                txtTCshtime.Enabled = true;
                txtRCTIM.Enabled = true;
            }
            else if (rdbtnTcpServer.Checked)
            {
                txtSockALocalPort.Enabled = true;
                txtTCnumber.Enabled = true;
                cmbKickKeep.Enabled = true;
            }
            else if (rdbtnUdpClient.Checked)
            {
                txtServerIp.Enabled = true;
                txtRemotPort.Enabled = true;
                txtSockALocalPort.Enabled = true;
                cmbUdpdatafrom.Enabled = true;
                cmbUDP.Enabled = true;
            }
            else if (rdbtnUdpServer.Checked)
            {
                txtServerIp.Enabled = true;
                txtRemotPort.Enabled = true;
                txtSockALocalPort.Enabled = true;
            }
            RefreshModbusModes();
        }

        /// <summary>Socket B (TCP client or UDP client): the fields of the checked mode are enabled.</summary>
        private void rdbtnTcpclientB_CheckedChanged(object sender, EventArgs e)
        {
            txtServerIpB.Enabled = false;
            txtRemotPortB.Enabled = false;
            txtSockBLocalPort.Enabled = false;
            cmbShortLinkB.Enabled = false;
            txtTCshtimeB.Enabled = false;
            cmbUdpdatafromB.Enabled = false;
            cmbUDPB.Enabled = false;
            if (rdbtnTcpclientB.Checked)
            {
                txtServerIpB.Enabled = true;
                txtRemotPortB.Enabled = true;
                txtSockBLocalPort.Enabled = true;
                cmbShortLinkB.Enabled = true;
                txtTCshtimeB.Enabled = true;
            }
            else if (rdbtnUdpClientB.Checked)
            {
                txtServerIpB.Enabled = true;
                txtRemotPortB.Enabled = true;
                txtSockBLocalPort.Enabled = true;
                cmbUdpdatafromB.Enabled = true;
                cmbUDPB.Enabled = true;
            }
        }

        /// <summary>The Modbus mode and map tables are usable only while Modbus is on.</summary>
        private void rbMDBSENOFF_CheckedChanged(object sender, EventArgs e)
        {
            cmbMDBSMOD.Enabled = rbMDBSENON.Checked;
            groupBox11.Enabled = rbMDBSENON.Checked;
        }

        /// <summary>
        /// Rebuilds the Modbus mode list for the channel and socket mode (ModbusModChange) and
        /// selects its first entry, as the set and read paths index it.
        /// </summary>
        private void RefreshModbusModes()
        {
            ModbusModChange();
            if (cmbMDBSMOD.Items.Count > 0)
                cmbMDBSMOD.SelectedIndex = 0;
        }
        #endregion

        #region Combo boxes
        /// <summary>DHCP (index 0) disables the static address fields.</summary>
        private void cmbIPAddrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isStatic = cmbIPAddrType.SelectedIndex != 0;
            txtStaticIP.Enabled = isStatic;
            txtSubnetMask.Enabled = isStatic;
            txtGateWayAddr.Enabled = isStatic;
            txtDNS.Enabled = isStatic;
        }

        /// <summary>
        /// TPRTL (1) uses the mark location and length, TRANS (0) and USER (4) the frame ID/info
        /// flags, USER (4) the head and tail; as the set path sends them.
        /// </summary>
        private void cmbTMODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbMARKLength.Enabled = cmbTMODE.SelectedIndex == 1;
            cmbMARKlocation.Enabled = cmbTMODE.SelectedIndex == 1;
            cbMSGID.Enabled = cmbTMODE.SelectedIndex == 0 || cmbTMODE.SelectedIndex == 4;
            cbMSG.Enabled = cmbTMODE.SelectedIndex == 0 || cmbTMODE.SelectedIndex == 4;
            txtUDMHT1.Enabled = cmbTMODE.SelectedIndex == 4;
            txtUDMHT2.Enabled = cmbTMODE.SelectedIndex == 4;
        }

        /// <summary>The ID list is editable only for the USER filter (index 3).</summary>
        private void cmbCANLT_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlADDLIST.Enabled = cmbCANLT.SelectedIndex == 3;
        }

        /// <summary>Mark length choices follow the frame type: 1-2 standard, 1-4 extended.</summary>
        private void cmbMARKLength_Click(object sender, EventArgs e)
        {
            cmbMARKLength.Items.Clear();
            if (cmbFrameType.SelectedIndex == 0)
            {
                cmbMARKLength.Items.Add("1");
                cmbMARKLength.Items.Add("2");
            }
            else if (cmbFrameType.SelectedIndex == 1)
            {
                for (int i = 0; i < 4; i++)
                {
                    cmbMARKLength.Items.Add((i + 1).ToString());
                }
            }
        }

        /// <summary>Parity choices by data bits: 7 bits EVEN/ODD/MARK/SPACE, 8 bits NONE/EVEN/ODD.</summary>
        private void cmbData_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbCheck.Items.Clear();
            if (cmbData.SelectedIndex == 0)
            {
                cmbCheck.Items.Add("EVEN");
                cmbCheck.Items.Add("ODD");
                cmbCheck.Items.Add("MARK");
                cmbCheck.Items.Add("SPACE");
            }
            else
            {
                cmbCheck.Items.Add("NONE");
                cmbCheck.Items.Add("EVEN");
                cmbCheck.Items.Add("ODD");
            }
        }

        /// <summary>OFF hides both heartbeat panels, NET and UART show the data panel, CAN the CAN frame panel.</summary>
        private void cmbHeartbeatEn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbHeartbeatEn.SelectedIndex == 0)
            {
                pnlNet.Visible = false;
                pnlCANH.Visible = false;
            }
            else if (cmbHeartbeatEn.SelectedIndex == 1 || cmbHeartbeatEn.SelectedIndex == 2)
            {
                pnlNet.Visible = true;
                pnlCANH.Visible = false;
            }
            else if (cmbHeartbeatEn.SelectedIndex == 3)
            {
                pnlNet.Visible = false;
                pnlCANH.Visible = true;
            }
        }

        /// <summary>Shows the heartbeat data read for the chosen type (0 text, 1 hex).</summary>
        private void cmbHeartbeatDtType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int key = cmbHeartbeatDtType.SelectedIndex == 0 ? 0 : 1;
            txtHeartbeatData.Text = DicHeartDt.ContainsKey(key) ? DicHeartDt[key] : "";
        }

        /// <summary>OFF disables the registration settings; the data and its type only for USR (2).</summary>
        private void cmbRegisterEn_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbRegisterSend.Enabled = cmbRegisterEn.SelectedIndex != 0;
            txtRegisterDt.Enabled = cmbRegisterEn.SelectedIndex == 2;
            cmbRegisterType.Enabled = cmbRegisterEn.SelectedIndex == 2;
        }

        /// <summary>Shows the registration data read for the chosen type (0 text, 1 hex).</summary>
        private void cmbRegisterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int key = cmbRegisterType.SelectedIndex == 0 ? 0 : 1;
            txtRegisterDt.Text = DicRegistDt.ContainsKey(key) ? DicRegistDt[key] : "";
        }
        #endregion
    }
}

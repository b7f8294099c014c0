/*
 * Reads a connected device's whole configuration over UDP, one query at a time, and copies each
 * answer into the panel's controls. NetQuery opens a connector to the current device, then awaits
 * a fixed chain of SendWaitRecv calls, each built by oc.NetQuery and decoded by
 * oc.ParseQueryRcvData into a NetRcv. Every answer with status ok is shown in the form and also
 * appended to publicFun.lisqueryParams as a QueryParam, often under a different Cmd than the one
 * queried. The chain stops at the first answer that is not ok: a timeout calls TimeoutHint, any
 * other status clears queryFlag. Any exception thrown while parsing or filling controls lands in
 * the single catch, which also clears queryFlag.
 */
using ContentCore;
using ContentCore.Models;
using ContentCore.Util;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using Localization;
using System.Text.RegularExpressions;

namespace CAN115
{
    public partial class CAN115Panel : BaseContent
    {
        //查找开启
        private async void NetQuery()
        {
            // Nothing is sent when CheckDevNotNull reports no current device; this exit returns
            // before the try, so queryFlag keeps whatever value the caller left in it.
            if (CheckDevNotNull() == false)
            {
                return;
            }

            // The connector is bound to CurrentDev's local and remote addresses before any send,
            // so every later SendWaitRecv uses it; IPAddress.Parse throws FormatException on a
            // malformed IP string, which the catch below turns into a cleared queryFlag.
            try
            {
                //UdpSocket发送查询命令
                this.udpSocketDeviceManager.InitConnector(IPAddress.Parse(CurrentDev.LocalIP), LocalPort, IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);

                // Each query passes a six-second span and a count of 3 to SendWaitRecv; because
                // this is an async void method, every await resumes on the captured context, so
                // when started from the UI thread the control writes below run on that thread.
                byte[] buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.PRODUCT_VER), TimeSpan.FromSeconds(6), 3);
                // ParseQueryRcvData is given the same Cmd that was sent, and its orderStatus picks
                // one of three paths: ok fills the form, timeout calls TimeoutHint, and any other
                // status ends the query quietly.
                NetRcv netrcv = oc.ParseQueryRcvData(buffer, Cmd.PRODUCT_VER);

                // Each step builds a fresh QueryParam whose param is filled only on the ok path,
                // so a failed step never adds a half-filled entry to lisqueryParams.
                QueryParam queryparm = new QueryParam()
                {
                    cmd = Cmd.PRODUCT_VER
                };
                // On the product-version answer both link radio buttons are disabled first and
                // then re-enabled by model, so a version string that matches none of the three
                // names leaves both disabled and the product type box unchanged.
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    // Disabling both before the model checks means only the buttons the matched
                    // model enables stay usable.
                    rbNet.Enabled = false;
                    rbSerial.Enabled = false;

                    this.txtProductVer.Text = netrcv.paramData;
                    // The checks use Contains and run in this order, so the first model name found
                    // in the version string wins.
                    if(netrcv.paramData.Contains("CAN115"))
                    {
                        this.txtProductType.Text = "CAN转以太网";
                        rbNet.Enabled = true;
                        rbNet.Checked = true;
                    }
                    else if(netrcv.paramData.Contains("CAN315"))
                    {
                        this.txtProductType.Text = "CANFD转以太网";
                        rbNet.Enabled = true;
                        rbNet.Checked = true;
                    }
                    else if(netrcv.paramData.Contains("CAN518"))
                    {
                        // This model enables both the serial and the network button but checks
                        // neither, leaving the current selection in place.
                        this.txtProductType.Text = "CANFD转RS232/RS485/以太网";
                        rbSerial.Enabled = true;
                        rbNet.Enabled = true;
                    }
                    // The product version is recorded under the same Cmd that was queried, unlike
                    // several later steps.
                    queryparm.param = netrcv.paramData;
                    // lisqueryParams is only appended to here and in every later step; nothing in
                    // this method clears it or removes duplicates.
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    // A non-timeout failure ends the whole chain, so every later setting stays as
                    // it was in the form.
                    queryFlag = false;
                    return;
                }
                else
                {
                    // A timeout also ends the chain; this branch calls TimeoutHint and returns
                    // without assigning queryFlag.
                    TimeoutHint();
                    return;

                }
                //查询固件版本
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.FW_VER), TimeSpan.FromSeconds(6), 3);
                // Every later step follows the same pattern: send, parse with the matching Cmd,
                // then branch on ok, non-timeout failure or timeout.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.FW_VER);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.FW_VER
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    // The firmware version is shown as returned, with no parsing.
                    this.txtFwVer.Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }

                //查询MACAddress
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MAC), TimeSpan.FromSeconds(6), 3);
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.MAC);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.MAC
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    // The MAC address text is copied straight into the box without reformatting.
                    this.txtMacAddr.Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }

                //查询SN
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SN), TimeSpan.FromSeconds(6), 3);
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.SN);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.SN
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    // The serial number is likewise shown as received.
                    this.txtSN.Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }

                //查询CAN波特率，发送模式
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CAN_CON), TimeSpan.FromSeconds(6), 3);
                // The CAN settings answer is recorded under Cmd.CANPRM even though Cmd.CAN_CON was
                // queried.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.CAN_CON);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.CANPRM
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    // The answer must split into at least three comma fields (baud, CAN ID, frame
                    // type); fewer fields make info[1] or info[2] throw IndexOutOfRangeException,
                    // which the catch handles by clearing queryFlag.
                    string[] info = netrcv.paramData.Split(',');
                    // A baud field containing "custom" selects the custom mode and takes the text
                    // inside its first pair of parentheses; for example "custom(250)" puts "250"
                    // in the custom box.
                    if (info[0].Contains("custom"))
                    {
                        this.rbCANBaudcustomize.Checked = true;
                        // The lazy group stops at the first closing parenthesis; when no
                        // parentheses are present the match fails and the custom box keeps its old
                        // text.
                        Match match = Regex.Match(info[0], @"\((.*?)\)");
                        if (match.Success)
                            this.txtCANBaudcustomize.Text = match.Groups[1].Value;
                    }
                    else
                    {
                        // A standard baud is shown in the combo box with a "K" suffix, so a field
                        // of "500" becomes "500K".
                        this.rbCANBaud.Checked = true;
                        this.cmbCANBaud.Text = info[0] + "K";
                    }
                    this.txtCANID.Text = info[1];
                    // Only the exact text "NDTF" selects index 0; any other frame type value,
                    // empty included, selects index 1.
                    if (info[2] == "NDTF")
                    {
                        this.cmbFrameType.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cmbFrameType.SelectedIndex = 1;
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询CAN BT
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.BRP), TimeSpan.FromSeconds(6), 3);
                // The timing answer is recorded under Cmd.CANCFG and must hold at least three
                // comma fields.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.BRP);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.CANCFG
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string[] info = netrcv.paramData.Split(',');
                    // The fields are taken positionally: BS1 first, then BS2, then BRP.
                    this.txtBS1.Text = info[0];
                    this.txtBS2.Text = info[1];
                    this.txtBRP.Text = info[2];
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询IP获取方式
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.IP_ADDR_TYPE), TimeSpan.FromSeconds(6), 3);
                // The IP answer is recorded under Cmd.NETPRM and needs four comma fields: address
                // type, static IP, subnet mask and gateway.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.IP_ADDR_TYPE);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.NETPRM
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string[] info = netrcv.paramData.Split(',');
                    // Only the exact text "DHCP" selects index 0; every other type selects index
                    // 1, while the static fields are still filled from the answer either way.
                    if (info[0] == "DHCP")
                    {
                        this.cmbIPAddrType.SelectedIndex = 0;
                    }
                    else
                    {
                        // The casts below route each assignment through the Control.Text property
                        // rather than any member the field's own type declares under that name.
                        this.cmbIPAddrType.SelectedIndex = 1;
                    }
                    ((Control)this.txtStaticIP).Text = info[1];
                    ((Control)this.txtSubnetMask).Text = info[2];
                    ((Control)this.txtGateWayAddr).Text = info[3];
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询DNS服务器IP
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.DNS_SERVER_IP), TimeSpan.FromSeconds(6), 3);
                // The DNS server answer is recorded under the Cmd it was queried with.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.DNS_SERVER_IP);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.DNS_SERVER_IP
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    ((Control)this.txtDNS).Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询CAN/NET传输模式
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.TMODE), TimeSpan.FromSeconds(6), 3);
                // The transfer mode answer is recorded under Cmd.SRVMOD.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.TMODE);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.SRVMOD
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // The substrings are tested in order TRANS, TPRTL, PROTOL; an answer matching
                    // none leaves the combo box on its old index but the raw answer is still
                    // recorded below.
                    if (info.Contains("TRANS"))
                    {
                        this.cmbTMODE.SelectedIndex = 0;
                    }
                    else if (info.Contains("TPRTL"))
                    {
                        this.cmbTMODE.SelectedIndex = 1;
                    }
                    else if (info.Contains("PROTOL"))
                    {
                        this.cmbTMODE.SelectedIndex = 2;
                    }

                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询CAN/NET传输方向
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.TRDIR), TimeSpan.FromSeconds(6), 3);
                // The transfer direction answer is recorded under Cmd.TRNDIR.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.TRDIR);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.TRNDIR
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // The combo index order differs from the test order: BOTHWAY maps to 0,
                    // CAN-NET to 1 and NET-CAN to 2.
                    if (info.Contains("BOTHWAY"))
                    {
                        this.cmbTRDIR.SelectedIndex = 0;
                    }
                    else if (info.Contains("NET-CAN"))
                    {
                        // NET-CAN is tested before CAN-NET, and each is a Contains test on the raw
                        // answer.
                        this.cmbTRDIR.SelectedIndex = 2;
                    }
                    else if (info.Contains("CAN-NET"))
                    {
                        this.cmbTRDIR.SelectedIndex = 1;
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询报文信息
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MSG), TimeSpan.FromSeconds(6), 3);
                // The message answer is recorded under Cmd.TRPARM and needs at least two comma
                // fields.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.MSG);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.TRPARM
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string[] info = netrcv.paramData.Split(',');
                    // Only the exact text "1" checks a box; any other value, including "0" or an
                    // empty field, unchecks it.
                    if (info[0] == "1")
                    {
                        this.cbMSGID.Checked = true;
                    }
                    else
                    {
                        this.cbMSGID.Checked = false;
                    }
                    if (info[1] == "1")
                    {
                        this.cbMSG.Checked = true;
                    }
                    else
                    {
                        this.cbMSG.Checked = false;
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }

                //查询标签
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MARK), TimeSpan.FromSeconds(6), 3);
                // The tag answer is recorded under Cmd.PRTLP.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.MARK);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.PRTLP
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string[] info = netrcv.paramData.Split(',');
                    // Both fields are parsed as integers and used as combo indexes; a non-numeric
                    // field throws FormatException and an index outside the items throws
                    // ArgumentOutOfRangeException, both ending in the catch.
                    this.cmbMARKlocation.SelectedIndex = int.Parse(info[0]);
                    // The length field is one-based, so an answer of "2,4" selects location index
                    // 2 and length index 3.
                    this.cmbMARKLength.SelectedIndex = int.Parse(info[1]) - 1;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询特征过滤   
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CANLT), TimeSpan.FromSeconds(6), 3);
                // The filter answer is recorded under Cmd.CANPF, and for the USER mode an extra
                // query fetches the frame list.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.CANLT);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.CANPF
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // The off marker is tested first, then NDTF, EDTF and USER, each as a
                    // substring of the answer.
                    if (info.Contains(cOFF))
                    {
                        this.cmbCANLT.SelectedIndex = 0;
                    }
                    else if (info.Contains("NDTF"))
                    {
                        this.cmbCANLT.SelectedIndex = 1;
                    }
                    else if (info.Contains("EDTF"))
                    {
                        this.cmbCANLT.SelectedIndex = 2;
                    }
                    else if (info.Contains("USER"))
                    {
                        // Selecting USER starts a nested query; its failure returns from the whole
                        // method before the CANPF entry below is added.
                        this.cmbCANLT.SelectedIndex = 3;
                        //查询链接表
                        byte[] listBuffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CANLISTNET), TimeSpan.FromSeconds(6), 3);
                        // The list answer is parsed with Cmd.CANLISTNET and, when not empty,
                        // recorded under Cmd.CANMLT ahead of the CANPF entry.
                        NetRcv listRcv = oc.ParseQueryRcvData(listBuffer, Cmd.CANLISTNET);
                        QueryParam listParam = new QueryParam()
                        {
                            cmd = Cmd.CANMLT
                        };
                        if (listRcv.orderStatus == orderStatus.ok)
                        {
                            // Old rows are cleared before the answer is read, so an empty list
                            // answer leaves the table empty.
                            this.dtFrameListInfo.Rows.Clear();
                            info = listRcv.paramData;
                            // A list answer containing "NULL" only refreshes the table and adds no
                            // CANMLT entry to lisqueryParams.
                            if (info.Contains("NULL"))
                            {
                                RefreshDataTable();
                            }
                            else
                            {
                                // Line feeds are removed and the text is split on carriage
                                // returns; for example "NDTF,123\r\nEDTF,456\r\n" becomes
                                // "NDTF,123", "EDTF,456" and an empty piece.
                                string[] FrameInfo = info.Replace("\n", "").Split('\r');
                                int num = FrameInfo.Count();
                                for (int i = 0; i < num; i++)
                                {
                                    // Empty pieces, such as the one after a trailing line break,
                                    // are skipped so they add no blank row.
                                    if (string.IsNullOrEmpty(FrameInfo[i])) continue;
                                    string[] singleFrameInfo = FrameInfo[i].Split(',');
                                    string frameType;
                                    // Only "NDTF" gives the localized standard-frame label; any
                                    // other type gives the extended-frame label, and the second
                                    // field is taken as the frame ID.
                                    if (singleFrameInfo[0] == "NDTF")
                                        frameType = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_STANDARD_FRAMES");
                                    else
                                        frameType = LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_EXTENDED_FRAMES");
                                    // A row with no comma makes singleFrameInfo[1] throw
                                    // IndexOutOfRangeException, which ends the method in the catch
                                    // with the table partly filled.
                                    this.dtFrameListInfo.Rows.Add(new object[] { frameType, singleFrameInfo[1] });
                                }
                                // The table is refreshed once after all rows are added, not per
                                // row.
                                RefreshDataTable();
                                listParam.param = listRcv.paramData;
                                publicFun.lisqueryParams.Add(listParam);
                            }
                        }
                        else if (listRcv.orderStatus != orderStatus.timeout)
                        {
                            // A non-timeout failure of the list query ends the method here, so the
                            // filter mode itself is not recorded.
                            queryFlag = false;
                            return;
                        }
                        else
                        {
                            TimeoutHint();
                            return;
                        }
                    }
                    // The filter mode is recorded under Cmd.CANPF for every mode, USER included.
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询socket号
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.UDP), TimeSpan.FromSeconds(6), 3);
                // The socket answer is recorded under Cmd.SOCK0 and needs a mode field plus two
                // more comma fields.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.UDP);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.SOCK0
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    // The UDP combo box is reset to index 0 before the switch, so only the MULT
                    // mode leaves it at index 1.
                    this.cmbUDP.SelectedIndex = 0;
                    string[] info = netrcv.paramData.Split(',');
                    // Client modes put the port in the remote port box and server modes put it in
                    // the local port box; an unknown mode sets no radio button and no text.
                    switch(info[0])
                    {
                        case "TCPC":
                            this.rdbtnTcpclient.Checked = true;
                            this.txtServerIp.Text = info[1];
                            this.txtRemotPort.Text = info[2];
                            break;
                        case "TCPS":
                            this.rdbtnTcpServer.Checked = true;
                            this.txtServerIp.Text = info[1];
                            this.txtSockALocalPort.Text = info[2];
                            break;
                        case "UDPC":
                            this.rdbtnUdpClient.Checked = true;
                            this.txtServerIp.Text = info[1];
                            this.txtRemotPort.Text = info[2];
                            break;
                        case "UDPS":
                            this.rdbtnUdpServer.Checked = true;
                            this.txtServerIp.Text = info[1];
                            this.txtSockALocalPort.Text = info[2];
                            break;
                        // MULT reuses the UDP client radio button and marks the difference through
                        // the UDP combo box.
                        case "MULT":
                            this.rdbtnUdpClient.Checked = true;
                            this.cmbUDP.SelectedIndex = 1;
                            this.txtServerIp.Text = info[1];
                            this.txtRemotPort.Text = info[2];
                            break;
                    }                        
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                // This step runs after the socket step on purpose: it overwrites both port boxes,
                // so its values replace whichever port the switch above wrote.
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKA_LOCALPORT), TimeSpan.FromSeconds(6), 3);
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.SOCKA_LOCALPORT);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.SOCK1
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    // The first field is the remote port and the second the local port; the answer
                    // is recorded under Cmd.SOCK1.
                    string[] info = netrcv.paramData.Split(',');
                    this.txtRemotPort.Text = info[0];
                    this.txtSockALocalPort.Text = info[1];
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.UDP_SHORT_LINK), TimeSpan.FromSeconds(6), 3);
                // The short-link answer is recorded under Cmd.SOCK0EN.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.UDP_SHORT_LINK);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.SOCK0EN
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {                                      
                    // This test compares the whole answer with cOFF, unlike the filter step which
                    // looks for cOFF as a substring; anything else selects index 1.
                    if (netrcv.paramData == cOFF)
                    {
                        this.cmbShortLink.SelectedIndex = 0;
                    }                        
                    else
                    {
                        this.cmbShortLink.SelectedIndex = 1;
                    }                                                
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }

                //查询TCP连接重试时间
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.TCPCSH_TIME), TimeSpan.FromSeconds(6), 3);
                // The TCP retry time answer is recorded under Cmd.TCPC0 and shown as received.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.TCPCSH_TIME);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.TCPC0
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    this.txtTCshtime.Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.UDPDATAOUT), TimeSpan.FromSeconds(6), 3);
                // The UDP data answer is recorded under Cmd.SOCK0UDPDM; an exact cOFF selects
                // index 0 and anything else index 1.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.UDPDATAOUT);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.SOCK0UDPDM
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    if (netrcv.paramData == cOFF)
                    {
                        this.cmbUdpdatafrom.SelectedIndex = 0;
                    }  
                    else
                    {
                        this.cmbUdpdatafrom.SelectedIndex = 1;
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询TCP服务器最大连接数
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.TCPSVR_BKLOG_NUM), TimeSpan.FromSeconds(6), 3);
                // The maximum connection count is recorded under Cmd.TCPS0 and shown without
                // parsing.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.TCPSVR_BKLOG_NUM);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.TCPS0
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    this.txtTCnumber.Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //踢出或者保持
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.TCPSVR_BKLOG_EN), TimeSpan.FromSeconds(6), 3);
                // The kick-or-keep answer is recorded under Cmd.TCPS0T.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.TCPSVR_BKLOG_EN);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.TCPS0T
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // Exact KEEP and KICK select indexes 0 and 1; any other answer leaves the
                    // combo box unchanged while still being recorded.
                    if (info == "KEEP")
                    {                            
                        this.cmbKickKeep.SelectedIndex = 0;                           
                    }
                    else if (info == "KICK")
                    {                            
                        this.cmbKickKeep.SelectedIndex = 1;                          
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询TCP服务器timeout时间
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.TCPSVR_INACT_TIME), TimeSpan.FromSeconds(6), 3);
                // The server timeout answer is recorded under Cmd.TCPC0RT.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.TCPSVR_INACT_TIME);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.TCPC0RT
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    this.txtRCTIM.Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }

                //keepalive
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.KEEPALIVE_EN), TimeSpan.FromSeconds(6), 3);
                // The keepalive answer is recorded under Cmd.HEARTMOD.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.KEEPALIVE_EN);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.HEARTMOD
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // The answer is compared as a whole with cOFF, "NET" and "CAN" for indexes 0,
                    // 1 and 2; other text leaves the index unchanged.
                    if (info == cOFF)
                    {
                        this.cmbHeartbeatEn.SelectedIndex = 0;
                    }
                    else if (info == "NET")
                    {
                        this.cmbHeartbeatEn.SelectedIndex = 1;
                    }
                    else if (info == "CAN")
                    {
                        this.cmbHeartbeatEn.SelectedIndex = 2;
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询心跳时间
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.KEEPALIVE_TM), TimeSpan.FromSeconds(6), 3);
                // The heartbeat interval answer is recorded under Cmd.HEARTIV.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.KEEPALIVE_TM);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.HEARTIV,
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    // The same interval fills both the network and the CAN heartbeat boxes.
                    this.txtHeartbeatTime.Text = netrcv.paramData;
                    this.txtHeartbeatCAN.Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询心跳包数据
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.KEEPALIVE_DAT), TimeSpan.FromSeconds(6), 3);
                // The network heartbeat data is recorded under Cmd.HEARTDT.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.KEEPALIVE_DAT);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.HEARTDT
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // Key 0 of DicHeartDt holds this data; the check updates an existing key so a
                    // repeated query does not throw on a duplicate Add.
                    if (this.DicHeartDt.ContainsKey(0))
                        this.DicHeartDt[0] = info;
                    else
                        this.DicHeartDt.Add(0, info);
                    // Only this key-0 value is shown in the heartbeat text box here; the key-1
                    // value from the next step is stored but not displayed.
                    this.txtHeartbeatData.Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CAN_KEEPALIVE_DAT), TimeSpan.FromSeconds(6), 3);
                // The CAN heartbeat data is recorded under Cmd.HEARTHEX and kept under key 1 of
                // DicHeartDt.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.CAN_KEEPALIVE_DAT);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.HEARTHEX
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    if (this.DicHeartDt.ContainsKey(1))
                        this.DicHeartDt[1] = info;
                    else
                        this.DicHeartDt.Add(1, info);
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询查询心跳包发送方式
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.KEEPALIVE_TYPE), TimeSpan.FromSeconds(6), 3);
                // The heartbeat frame answer is recorded under Cmd.CANFR and is read as a packed
                // hex string.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.KEEPALIVE_TYPE);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.CANFR
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // The first two characters are parsed as one hexadecimal byte, so "C0" gives
                    // 192; non-hex characters throw FormatException and end in the catch.
                    byte value = Convert.ToByte(info.Substring(0, 2), 16);

                    // Bit 7 of that byte, as read by publicFun.GetBitValue, chooses the heartbeat
                    // frame index, and bit 6 below chooses the frame type index.
                    if (publicFun.GetBitValue(value, 7) == 1)
                    {
                        this.cmbHeartFrame.SelectedIndex = 1;
                    }
                    else
                    {
                        this.cmbHeartFrame.SelectedIndex = 0;
                    }


                    if (publicFun.GetBitValue(value, 6) == 1)
                    {
                        this.cmbHeartFrameType.SelectedIndex = 1;
                    }
                    else
                    {
                        this.cmbHeartFrameType.SelectedIndex = 0;
                    }


                    // The ID is the eight characters after the flag byte and the data the next
                    // sixteen, so the answer must be at least 26 characters long or Substring
                    // throws.
                    this.txtHeartFrameID.Text = info.Substring(2, 8);
                    this.txtHeartFrameData.Text = info.Substring(10, 16);

                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询register传输模式
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.REGISTER_TYPE), TimeSpan.FromSeconds(6), 3);
                // The register enable answer is recorded under Cmd.REGEN.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.REGISTER_TYPE);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.REGEN
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // Exact cOFF, "MAC" and "USR" select indexes 0, 1 and 2; any other text leaves
                    // the index unchanged.
                    if (info == cOFF)
                    {
                        this.cmbRegisterEn.SelectedIndex = 0;
                    }
                    else if (info == "MAC")
                    {
                        this.cmbRegisterEn.SelectedIndex = 1;
                    }
                    else if (info == "USR")
                    {
                        this.cmbRegisterEn.SelectedIndex = 2;
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询register发送方式
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.REGISTER_MODE), TimeSpan.FromSeconds(6), 3);
                // The register send mode answer is recorded under Cmd.REGTYP.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.REGISTER_MODE);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.REGTYP
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // Exact FIRST, EVERY and ALL select indexes 0, 1 and 2.
                    if (info == "FIRST")
                    {
                        this.cmbRegisterSend.SelectedIndex = 0;
                    }
                    else if (info == "EVERY")
                    {
                        this.cmbRegisterSend.SelectedIndex = 1;
                    }
                    else if (info == "ALL")
                    {
                        this.cmbRegisterSend.SelectedIndex = 2;
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询register数据
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.REGISTER_DT), TimeSpan.FromSeconds(6), 3);
                // The register data answer is recorded under Cmd.REGDT and kept under key 0 of
                // DicRegistDt.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.REGISTER_DT);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.REGDT,
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // The key check updates an existing entry instead of adding, so running the
                    // query twice does not throw on a duplicate key.
                    if (this.DicRegistDt.ContainsKey(0))
                        this.DicRegistDt[0] = info;
                    else
                        this.DicRegistDt.Add(0, info);
                    this.txtRegisterDt.Text = netrcv.paramData;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CAN_REGISTER_DT), TimeSpan.FromSeconds(6), 3);
                // The CAN register data is recorded under Cmd.REGDTHEX and kept under key 1 of
                // DicRegistDt without being shown in a text box.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.CAN_REGISTER_DT);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.REGDTHEX
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    if (this.DicRegistDt.ContainsKey(1))
                        this.DicRegistDt[1] = info;
                    else
                        this.DicRegistDt.Add(1, info);
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询工作模式
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CANMODE), TimeSpan.FromSeconds(6), 3);
                // The working mode answer is recorded under Cmd.DOMMOD.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.CANMODE);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.DOMMOD
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;
                    // NORMAL, SILENT and LOOPBACK are tested as substrings in that order and check
                    // the matching radio button; other text changes none of them.
                    if (info.Contains("NORMAL"))
                    {
                        this.rbNormal.Checked = true;
                    }
                    else if (info.Contains("SILENT"))
                    {
                        this.rbListen.Checked = true;
                    }
                    else if (info.Contains("LOOPBACK"))
                    {
                        this.rbLoop.Checked = true;
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询分包参数
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.PACK_LEN_INTER), TimeSpan.FromSeconds(6), 3);
                // The packing answer is recorded under Cmd.PACKTM and needs two comma fields:
                // length first, then time.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.PACK_LEN_INTER);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.PACKTM
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string[] info = netrcv.paramData.Split(',');
                    this.txtPackLenth.Text = info[0];
                    this.txtPackTime.Text = info[1];
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询set
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SETIO), TimeSpan.FromSeconds(6), 3);
                // The SETIO answer is recorded under Cmd.DHCPEN.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.SETIO);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.DHCPEN
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    // Any answer containing cOFF checks rbN; every other answer checks rbY.
                    if (netrcv.paramData.Contains(cOFF))
                    {
                        this.rbN.Checked = true;
                    }
                    else
                    {
                        this.rbY.Checked = true;
                    }
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询重启时间
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.RSTIM), TimeSpan.FromSeconds(6), 3);
                // The restart time answer is recorded under the Cmd it was queried with and shown
                // as received.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.RSTIM);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.RSTIM
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string info = netrcv.paramData;                  
                    this.txtRSTIM.Text = info;
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                //查询UDP端口和关键字
                buffer = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SEARCH), TimeSpan.FromSeconds(6), 3);
                // The search answer is recorded under Cmd.FDSWORD and needs two comma fields.
                netrcv = oc.ParseQueryRcvData(buffer, Cmd.SEARCH);
                queryparm = new QueryParam()
                {
                    cmd = Cmd.FDSWORD
                };
                if (netrcv.orderStatus == orderStatus.ok)
                {
                    string[] info = netrcv.paramData.Split(',');
                    // The fields are taken out of order: the second is the keyword and the first
                    // is the search port.
                    this.txtKeyWord.Text = info[1];
                    this.txtsearhport.Text = info[0];                
                    queryparm.param = netrcv.paramData;
                    publicFun.lisqueryParams.Add(queryparm);
                }
                else if (netrcv.orderStatus != orderStatus.timeout)
                {
                    queryFlag = false;
                    return;
                }
                else
                {
                    TimeoutHint();
                    return;
                }
                // Reaching this line means every query answered ok, and queryFlag is cleared to
                // mark the run as finished.
                queryFlag = false;
            }
            catch
            {
                // Any exception from parsing, indexing or setting a control ends the run here;
                // controls already filled keep their new values and entries already added stay in
                // lisqueryParams.
                queryFlag = false;
            }
        } 
    }
}

/*
 * Keeps the panel's settings form consistent: selection handlers show, hide or enable groups of
 * controls and refill lists or text from DicHeartDt and DicRegistDt. Validating handlers parse
 * numeric text boxes, rewrite them in normalized form, and put back a fixed default with a
 * localized warning through logger when the value is out of range or unparsable. WinForms raises
 * Validating before Validated, so txtBS1_Validated computes the custom CAN baud from BS1, BS2 and
 * BRP after the BS1 value has been normalized. A grid handler checks typed CAN IDs against the
 * frame type held in dtFrameListInfo. Discovered devices flow through AddSearchedDevice into
 * lisDevices and dtDevice under LocalDevicesLocker, and selecting a row in dgv_devices records it
 * in DevIp and CurrentDev and warns when no local IPv4 address shares its segment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;

namespace CAN115
{
    public partial class CAN115Panel : BaseContent
    {
        /// <summary>
        /// Sets both group boxes on every call, each from its own radio button's current state, so
        /// the network and serial settings are shown according to the check states at that moment.
        /// </summary>
        private void rbNet_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNet.Checked)
            {
                gbNet.Visible = true;
            }
            else
            {
                gbNet.Visible = false;
            }
            if (rbSerial.Checked)
            {
                gbSerial.Visible = true;
            }
            else
            {
                gbSerial.Visible = false;
            }
        }

        /// <summary>
        /// Accepts 1 to 16. The text is first rewritten from the parsed number, so input such as "
        /// 07" becomes "7". An out-of-range value, such as 20, logs a localized warning and becomes
        /// 6. Parse failures (empty text, letters, a number past int range) take the second catch
        /// and get the same warning and reset, while an SEHException is swallowed and leaves the
        /// text untouched. The later numeric Validating handlers follow this same pattern with
        /// their own range and default.
        /// </summary>
        private void txtBS1_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtBS1.Text);
                txtBS1.Text = num.ToString();
                if (num < 1 || num > 16)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~16", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "6"), TraceType.Warn);
                    txtBS1.Text = 6.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~16", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "6"), TraceType.Warn);
                txtBS1.Text = 6.ToString();
            }
        }

        /// <summary>
        /// Same pattern with range 1 to 8 and default 1; for example 0 is reset to 1.
        /// </summary>
        private void txtBS2_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtBS2.Text);
                txtBS2.Text = num.ToString();
                if (num < 1 || num > 8)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~8", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "1"), TraceType.Warn);

                    txtBS2.Text = 1.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~8", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "1"), TraceType.Warn);

                txtBS2.Text = 1.ToString();
            }
        }

        /// <summary>
        /// Range 1 to 1024, default 75.
        /// </summary>
        private void txtBRP_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtBRP.Text);
                txtBRP.Text = num.ToString();
                if (num < 1 || num > 1024)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~1024", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "75"), TraceType.Warn);
                    txtBRP.Text = 75.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~1024", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "75"), TraceType.Warn);
                txtBRP.Text = 75.ToString();
            }
        }

        private void dgvADDLIST_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only column 1 is checked, and only for rows that exist in dtFrameListInfo. The
            // grid's new-row placeholder has no table row, and indexing it would throw. The value
            // checked is the typed one, e.FormattedValue; a reset follows the grid's commit of it.
            if (e.ColumnIndex == 1 && e.RowIndex > -1 && e.RowIndex < dtFrameListInfo.Rows.Count)
            {
                // The frame type is read from the backing table row, not the grid cell, so the
                // allowed ID range depends on the row's stored Type text.
                string type = dtFrameListInfo.Rows[e.RowIndex]["Type"].ToString();
                string id = Convert.ToString(e.FormattedValue);
                // An empty cell is accepted unchanged.
                if (!string.IsNullOrEmpty(id))
                {
                    int num;
                    try
                    {
                        // Parses the typed text as hexadecimal. Eight hex digits with the top bit
                        // set wrap to a negative int, for example "FFFFFFFF" gives -1, which the
                        // extended-frame test below catches with num < 0. Text that is not hex
                        // throws.
                        num = Convert.ToInt32(id, 16);
                    }
                    catch (Exception)
                    {
                        // A non-hex ID is reset to "1" without a log entry; BeginInvoke defers the
                        // write until the current validation event has returned, and the return
                        // skips the range checks.
                        BeginInvoke(new Action(() => dtFrameListInfo.Rows[e.RowIndex]["ID"] = "1"));
                        return;
                    }
                    // The type label is matched in both its Chinese and English form, so the check
                    // works whichever language filled the Type column.
                    if (type.Contains("标准") || type.Contains("Standard"))
                    {
                        // 2047 is 0x7FF, the largest 11-bit standard ID; for example "800" parses
                        // to 2048 and is reset to "1".
                        if (num > 2047)
                        {
                            logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-7FF", LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_RECEIVE_ID"), 1), TraceType.Warn);
                            BeginInvoke(new Action(() => dtFrameListInfo.Rows[e.RowIndex]["ID"] = "1"));
                        }
                    }
                    else if ((type.Contains("扩展") || type.Contains("Extend")) && (num > 536870911 || num < 0))
                    {
                        // 536870911 is 0x1FFFFFFF, the largest 29-bit extended ID. Rows whose Type
                        // matches neither label get no range check at all.
                        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-1FFFFFFF", LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_RECEIVE_ID"), 1), TraceType.Warn);
                        BeginInvoke(new Action(() => dtFrameListInfo.Rows[e.RowIndex]["ID"] = "1"));
                    }
                }
            }
        }

        private void txtBS1_Validated(object sender, EventArgs e)
        {
            // The baud is recomputed only when all three timing boxes hold text.
            if (!string.IsNullOrEmpty(txtBS1.Text) && !string.IsNullOrEmpty(txtBS2.Text) && !string.IsNullOrEmpty(txtBRP.Text))
            {
                int bs1 = int.Parse(txtBS1.Text);
                int bs2 = int.Parse(txtBS2.Text);
                int brp = int.Parse(txtBRP.Text);
                // Both operands are ints, so the quotient is truncated before it becomes a double.
                // Example: BS1 6, BS2 1, BRP 75 give (1 + 6 + 1) × 75 = 600, and 60000 / 600 =
                // 100.
                double baud = 60000 / ((1 + bs1 + bs2) * brp);
                txtCANBaudcustomize.Text = Math.Floor(baud).ToString();
            }
        }

        private void cmbHeartbeatEn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 hides both heartbeat panels, 1 shows only the network panel, 2 only the CAN
            // panel; any other index leaves visibility unchanged.
            if (cmbHeartbeatEn.SelectedIndex == 0)
            {
                pnlNet.Visible = false;
                pnlCAN.Visible = false;
            }
            else if (cmbHeartbeatEn.SelectedIndex == 1)
            {
                pnlNet.Visible = true;
                pnlCAN.Visible = false;
            }
            else if (cmbHeartbeatEn.SelectedIndex == 2)
            {
                pnlNet.Visible = false;
                pnlCAN.Visible = true;
            }
        }

        private void cmbRegisterEn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables all three controls, index 1 enables only cmbRegisterSend, and index
            // 2 enables all three.
            cmbRegisterSend.Enabled = (cmbRegisterEn.SelectedIndex != 0);
            txtRegisterDt.Enabled = (cmbRegisterEn.SelectedIndex == 2);
            cmbRegisterType.Enabled = (cmbRegisterEn.SelectedIndex == 2);
        }

        private void cmbData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items also drops the current selection, so after a change no check
            // option is selected until one is picked again.
            cmbCheck.Items.Clear();
            // Index 0 offers four parity options without NONE; any other index offers NONE, EVEN
            // and ODD.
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

        /// <summary>
        /// Range 1 to 254, default 10.
        /// </summary>
        private void txtPackTime_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtPackTime.Text);
                txtPackTime.Text = num.ToString();
                if (num > 254 || num < 1)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~254", LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData"), "10"), TraceType.Warn);
                    txtPackTime.Text = 10.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~254", LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData"), "10"), TraceType.Warn);
                txtPackTime.Text = 10.ToString();
            }
        }

        /// <summary>
        /// Range 1 to 100, default 100, so an out-of-range length is set to the maximum.
        /// </summary>
        private void txtPackLenth_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtPackLenth.Text);
                txtPackLenth.Text = num.ToString();
                if (num > 100 || num < 1)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~100", LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData"), "100"), TraceType.Warn);
                    txtPackLenth.Text = 100.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~100", LanguageManager.Instance.getLocaltionStr("SERVER_SET_PackageData"), "100"), TraceType.Warn);
                txtPackLenth.Text = 100.ToString();
            }
        }

        /// <summary>
        /// Range 2 to 255, default 10; a value of 1 is rejected here.
        /// </summary>
        private void txtTCshtime_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtTCshtime.Text);
                txtTCshtime.Text = num.ToString();
                if (num > 255 || num < 2)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "2~255", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCshtime"), "10"), TraceType.Warn);
                    txtTCshtime.Text = 10.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "2~255", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCshtime"), "10"), TraceType.Warn);
                txtTCshtime.Text = 10.ToString();
            }
        }

        /// <summary>
        /// Range 1 to 4, default 2.
        /// </summary>
        private void txtTCnumber_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtTCnumber.Text);
                txtTCnumber.Text = num.ToString();
                if (num > 4 || num < 1)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~4", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCnumber"), "2"), TraceType.Warn);

                    txtTCnumber.Text = 2.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~4", LanguageManager.Instance.getLocaltionStr("SERVER_SET_TCnumber"), "2"), TraceType.Warn);
                txtTCnumber.Text = 2.ToString();
            }
        }

        /// <summary>
        /// Range 1 to 65535, default 30.
        /// </summary>
        private void txtHeartbeatTime_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtHeartbeatTime.Text);
                txtHeartbeatTime.Text = num.ToString();
                if (num > 65535 || num < 1)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "30"), TraceType.Warn);
                    txtHeartbeatTime.Text = 30.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "30"), TraceType.Warn);
                txtHeartbeatTime.Text = 30.ToString();
            }
        }

        /// <summary>
        /// Unlike the decimal handlers, the hex text is checked but not rewritten, so a valid ID
        /// keeps the casing and leading zeros the user typed.
        /// </summary>
        private void txtHeartFrameID_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = Convert.ToInt32(txtHeartFrameID.Text, 16);
                // cmbHeartFrame index 0 selects the 11-bit range 0 to 7FF and index 1 the 29-bit
                // range 0 to 1FFFFFFF; any other index skips the range check. The num < 0 tests
                // catch eight-digit hex values that wrap negative.
                if (cmbHeartFrame.SelectedIndex == 0)
                {
                    if (num > 2047 || num < 0)
                    {
                        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-7FF", LanguageManager.Instance.getLocaltionStr("SERVER_SET_CANHeartbeatdata"), "0"), TraceType.Warn);
                        txtHeartFrameID.Text = 0.ToString();
                    }
                }
                else if (cmbHeartFrame.SelectedIndex == 1 && (num > 536870911 || num < 0))
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-1FFFFFFF", LanguageManager.Instance.getLocaltionStr("SERVER_SET_CANHeartbeatdata"), "0"), TraceType.Warn);
                    txtHeartFrameID.Text = 0.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                // Text that is no hex number (also an empty box) is reset like an out-of-range ID.
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0-1FFFFFFF", LanguageManager.Instance.getLocaltionStr("SERVER_SET_CANHeartbeatdata"), "0"), TraceType.Warn);
                txtHeartFrameID.Text = 0.ToString();
            }
        }

        /// <summary>
        /// Runs on a thread-pool task and holds LocalDevicesLocker for the whole update, so
        /// concurrent discovery replies change lisDevices one at a time. A device counts as already
        /// known only when both MAC and IP match.
        /// </summary>
        private Task AddSearchedDevice(DiscoveredDevice device)
        {
            return Task.Run(delegate
            {
                lock (LocalDevicesLocker)
                {
                    DiscoveredDevice searchDev = lisDevices.Find((DiscoveredDevice tx) => tx.MAC == device.MAC && tx.IP == device.IP);
                    if (searchDev == null)
                    {
                        // A new device is added to lisDevices and gets one row in dtDevice with
                        // IP, name, MAC and version in that column order.
                        lisDevices.Add(device);
                        dtDevice.Rows.Add(device.IP, device.DevName, device.MAC, device.Ver);
                    }
                    else
                    {
                        // For a known device the list entry is replaced by the newer object, so
                        // fields beyond MAC and IP stay current, while its dtDevice row stays as
                        // first added.
                        lisDevices.Remove(searchDev);
                        lisDevices.Add(device);
                    }
                    Trace.WriteLine(DateTime.Now.ToString());
                    // The grid refresh is posted to the UI thread with BeginInvoke, so the task
                    // does not wait for it.
                    BeginInvoke((Action)delegate
                    {
                        if (dtDevice.Rows.Count > 0)
                        {
                            dgv_devices.Refresh();
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Searches every network interface for a unicast address equal to localIP and returns that
        /// address's IPv4 mask; the first matching interface wins.
        /// </summary>
        private static IPAddress GetSubnetMask(IPAddress localIP)
        {
            NetworkInterface networkInterface = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault((NetworkInterface nic) => nic.GetIPProperties().UnicastAddresses.Any((UnicastIPAddressInformation address) => address.Address.Equals(localIP)));
            if (networkInterface != null)
            {
                IPAddress iPv4Mask = networkInterface.GetIPProperties().UnicastAddresses.FirstOrDefault((UnicastIPAddressInformation x) => x.Address.Equals(localIP))?.IPv4Mask;
                if (iPv4Mask != null)
                {
                    return iPv4Mask;
                }
            }
            // When no interface owns the address or the mask is null, the method throws instead of
            // returning null; the caller catches this for each address separately.
            throw new Exception("Subnet Mask Not Found!");
        }

        private void dgv_devices_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Nothing is selected, for example when the grid is empty.
                if (dgv_devices.CurrentRow == null)
                {
                    return;
                }
                int index = dgv_devices.CurrentRow.Index;
                // DevIp is set from the selected row before any network checks, so it changes even
                // if a later step fails.
                string devIp = dgv_devices.Rows[index].Cells["deviceIP"].Value.ToString();
                DevIp = devIp;
                string devMask = "255.255.255.0";
                List<IPAddress> localAddresses = new List<IPAddress>();
                // Only the IPv4 addresses of this host, resolved through its host name, are
                // compared.
                IPAddress[] hostAddresses = Dns.GetHostAddresses(Dns.GetHostName());
                foreach (IPAddress iPAddress in hostAddresses)
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        localAddresses.Add(iPAddress);
                    }
                }
                // One flag per local address: 1 when publicFun.judgeNetSegment returns true for
                // that address and the device, otherwise 0.
                byte[] sameSegment = new byte[localAddresses.Count];
                int i;
                for (i = 0; i < localAddresses.Count; i++)
                {
                    try
                    {
                        IPAddress subnetMask = GetSubnetMask(localAddresses[i]);
                        string localIp = localAddresses[i].ToString();
                        string localMask = subnetMask.ToString();
                        string devName = dgv_devices.Rows[index].Cells["DeviceName"].Value.ToString();
                        string devMac = dgv_devices.Rows[index].Cells["MacAddr"].Value.ToString();
                        // CurrentDev is looked up by the selected row's IP, name and MAC inside
                        // the loop, after GetSubnetMask. With no local IPv4 address, or when
                        // GetSubnetMask throws for every address, it keeps its previous value.
                        CurrentDev = lisDevices.Find((DiscoveredDevice tx) => tx.IP == devIp && tx.DevName == devName && tx.MAC == devMac);
                        if (publicFun.judgeNetSegment(localIp, localMask, devIp, devMask))
                        {
                            sameSegment[i] = 1;
                        }
                        else
                        {
                            sameSegment[i] = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure for one address shows its message, leaves that flag at 0, and
                        // the loop goes on to the next address.
                        MessageBox.Show(ex.Message);
                    }
                }
                // TrueForAll is true for an empty array, so a host with no IPv4 address also gets
                // the segment notice.
                if (Array.TrueForAll(sameSegment, (byte b) => b == 0))
                {
                    MessageBox.Show(LanguageManager.Instance.getLocaltionStr("NetSegment_INFO"));
                }
            }
            catch (Exception ex2)
            {
                // Any other failure, such as a selected cell whose Value is null, is logged as a
                // warning instead of shown in a box.
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_SelectDevErr"), ex2.Message), TraceType.Warn);
            }
        }

        private void cmbHeartbeatDtType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 reads key 0 of DicHeartDt and any other index reads key 1; a missing key
            // clears the box instead of throwing.
            if (cmbHeartbeatDtType.SelectedIndex == 0)
            {
                if (DicHeartDt.ContainsKey(0))
                {
                    txtHeartbeatData.Text = DicHeartDt[0];
                }
                else
                {
                    txtHeartbeatData.Text = "";
                }
            }
            else if (DicHeartDt.ContainsKey(1))
            {
                txtHeartbeatData.Text = DicHeartDt[1];
            }
            else
            {
                txtHeartbeatData.Text = "";
            }
        }

        private void cmbRegisterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same lookup as the heartbeat handler, against DicRegistDt.
            if (cmbRegisterType.SelectedIndex == 0)
            {
                if (DicRegistDt.ContainsKey(0))
                {
                    txtRegisterDt.Text = DicRegistDt[0];
                }
                else
                {
                    txtRegisterDt.Text = "";
                }
            }
            else if (DicRegistDt.ContainsKey(1))
            {
                txtRegisterDt.Text = DicRegistDt[1];
            }
            else
            {
                txtRegisterDt.Text = "";
            }
        }

        /// <summary>
        /// Accepts 0 or 60 to 65535, with 0 let through as its own case. Example: 30 is reset to
        /// 3600, while 0 and 60 are kept.
        /// </summary>
        private void txtRSTIM_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtRSTIM.Text);
                txtRSTIM.Text = num.ToString();
                if (num != 0 && (num > 65535 || num < 60))
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_RSTIM"), "3600"), TraceType.Warn);
                    txtRSTIM.Text = 3600.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_RSTIM"), "3600"), TraceType.Warn);
                txtRSTIM.Text = 3600.ToString();
            }
        }

        private void rdbtnTcpclient_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Port range 1 to 65535, default 48899.
        /// </summary>
        private void txtsearhport_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int num = int.Parse(txtsearhport.Text);
                txtsearhport.Text = num.ToString();
                if (num < 1 || num > 65535)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Searchport"), "48899"), TraceType.Warn);
                    txtsearhport.Text = 48899.ToString();
                }
            }
            catch (SEHException)
            {
            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_Searchport"), "48899"), TraceType.Warn);
                txtsearhport.Text = 48899.ToString();
            }
        }
    }
}

/*
 * Handles the panel's UI events for the receive filter ID list, the bit-timing baud fields and the
 * send/receive report tables, turning user actions into queued device commands or derived display
 * values. Filter list actions work on dtFrameListInfo: Clear, Set and Delete read its Type/ID rows
 * and queue ClearRcvFrame or CANLTADD saves through oc with an NDTF or EDTF prefix, and on RS232
 * links they call tmrSendTimer_Tick at once to start draining the shared OrderCmd.lisSendOrders
 * queue. Query empties that queue first and queues an AFRAMES read under queryFlag. Validating
 * handlers force typed values into fixed ranges and reset bad ones to defaults with a trace
 * message, and Validated handlers then compute a baud figure and sample point from BS1, BS2 and
 * BRP. Report and variable buttons add rows with the smallest free id from 1 to 255.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CAN316
{
    public partial class CAN316Panel : BaseContent
    {
        /// <summary>
        /// Checks the hex CAN ID typed for the frame type picked in cmbFrameType: index 0 allows 0
        /// to 0x7FF, index 1 allows 0 to 0x1FFFFFFF, and any other index gets no range check.
        /// e.Cancel is never set, so focus always leaves the box; a bad value is replaced rather
        /// than blocked.
        /// </summary>
        private void txtCANID_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Base-16 parsing reads eight-digit values above 0x7FFFFFFF as negative, e.g.
                // "FFFFFFFF" gives -1, which is why the checks below also test ID < 0.
                int ID = Convert.ToInt32(txtCANID.Text, 16);
                if (cmbFrameType.SelectedIndex == 0)
                {
                    if (ID > 2047 | ID < 0)
                    {
                        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                            "0-7FF", LanguageManager.Instance.getLocaltionStr("BASIC_SET_REPORTCYCLE"), "0"), TraceType.DisLevel1);


                        // An out-of-range ID is logged and reset to "0". Text that fails to parse
                        // as hex reaches the final catch and is also reset to "0", but with no
                        // message.
                        txtCANID.Text = 0.ToString();
                    }
                }
                else if (cmbFrameType.SelectedIndex == 1)
                {
                    if (ID > 536870911 | ID < 0)
                    {
                        logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                            "0-1FFFFFFF", LanguageManager.Instance.getLocaltionStr("BASIC_SET_REPORTCYCLE"), "0"), TraceType.DisLevel1);
                        txtCANID.Text = 0.ToString();
                    }
                }
            }
            catch (SEHException) { }
            catch { txtCANID.Text = 0.ToString(); }
        }




        /// <summary>
        /// Enables controls by transfer mode index: index 0 enables cbMSGID and cbMSG, index 1
        /// enables cmbMARKLength and cmbMARKlocation, and index 4 enables txtUDMHT1 and txtUDMHT2.
        /// Every other index, for example 2 or 3, leaves all six controls disabled.
        /// </summary>
        private void cmbTMODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTMODE.SelectedIndex == 1)
            {
                cmbMARKLength.Enabled = true;
                cmbMARKlocation.Enabled = true;
            }
            else
            {
                cmbMARKLength.Enabled = false;
                cmbMARKlocation.Enabled = false;
            }
            if (cmbTMODE.SelectedIndex == 0)
            {
                cbMSGID.Enabled = true;
                cbMSG.Enabled = true;
            }
            else
            {
                cbMSGID.Enabled = false;
                cbMSG.Enabled = false;
            }
            if (cmbTMODE.SelectedIndex == 4)
            {
                txtUDMHT1.Enabled = true;
                txtUDMHT2.Enabled = true;
            }
            else
            {
                txtUDMHT1.Enabled = false;
                txtUDMHT2.Enabled = false;
            }

        }

        /// <summary>
        /// pnlADDLIST, which holds the filter ID list, can be edited only when cmbCANLT is at index
        /// 3.
        /// </summary>
        private void cmbCANLT_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCANLT.SelectedIndex == 3)
            {
                pnlADDLIST.Enabled = true;
            }
            else
            {
                pnlADDLIST.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the choices on every click, so any earlier item list and selection are dropped.
        /// A standard frame (index 0) offers the strings "1" and "2". An extended frame (index 1)
        /// offers the integers 1 to 4. Any other frame type leaves the list empty.
        /// </summary>
        private void cmbMARKLength_Click(object sender, EventArgs e)
        {
            cmbMARKLength.Items.Clear();
            if (cmbFrameType.SelectedIndex == 0)
            {
                cmbMARKLength.Items.Add("1");
                cmbMARKLength.Items.Add("2");
            }
            if (cmbFrameType.SelectedIndex == 1)
            {
                for (int i = 0; i < 4; i++)
                {
                    cmbMARKLength.Items.Add(i + 1);
                }
            }
        }

        /// <summary>
        /// Sends a clear command for every filled row and then empties the list. The steps must run
        /// in this order: remove duplicates, drop blank rows, queue the commands, then trigger
        /// sending.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            //dgvADDLIST移除无效行
            DataView dt = new DataView(dtFrameListInfo);
            // ToTable(true, ...) builds a new table with only the Type and ID columns and only
            // distinct rows, and dtFrameListInfo now refers to that new table.
            dtFrameListInfo = dt.ToTable(true, new string[] { "Type", "ID" });//去除重复行,但是不移除空行

            if (dtFrameListInfo.Rows.Count > 0)
            {
                // Walks backwards so that RemoveAt(i) does not shift the rows still to be visited.
                for (int i = dtFrameListInfo.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow dr = dtFrameListInfo.Rows[i];
                    bool result = true;
                    foreach (DataColumn dc in dtFrameListInfo.Columns)
                    {
                        if (!string.IsNullOrEmpty(dr[dc].ToString()))
                        {
                            if (!string.IsNullOrEmpty(dr[dc].ToString()))
                            {
                                result = false; //判断列不为空
                                break;
                            }
                        }
                    }
                    if (result) //移除所有列都为空的行
                    {
                        dtFrameListInfo.Rows.RemoveAt(i);
                    }
                }
            }


            // Each row with both Type and ID queues one ClearRcvFrame save. Every row is removed
            // whether or not it queued a command, so the table is empty when the loop ends. A row
            // whose Type matches neither label queues nothing.
            if (dtFrameListInfo.Rows.Count > 0)
            {
                for (int i = dtFrameListInfo.Rows.Count - 1; i >= 0; i--)
                {
                    string idType = dtFrameListInfo.Rows[i]["Type"].ToString();
                    string id = dtFrameListInfo.Rows[i]["ID"].ToString();
                    if (!string.IsNullOrEmpty(idType)
                        && !string.IsNullOrEmpty(id))
                    {
                        // The frame type is matched by substring against either the localized or
                        // the English label, so the stored Type text must contain one of them.
                        if (idType.Contains("标准") | idType.Contains("Standard"))
                        {
                            oc.AddSave(Cmd.ClearRcvFrame, "NDTF," + id);
                        }
                        else if (idType.Contains("扩展") | idType.Contains("Extend"))
                        {
                            oc.AddSave(Cmd.ClearRcvFrame, "EDTF," + id);
                        }
                    }

                    this.dtFrameListInfo.Rows.RemoveAt(i);
                }
            }
            RefreshDataTable();

            // Passing null for sender and args means tmrSendTimer_Tick must not use either.
            // Connection types other than RS232 get no immediate send call here.
            if (OrderCmd.lisSendOrders.Count > 0 && ConnectConfig.Instance.Type == ConnectType.RS232)
            {
                tmrSendTimer_Tick(null, null);
            }
        }

        /// <summary>
        /// A query or set that is still running makes this a no-op. Otherwise, pending queued
        /// commands are discarded and only the AFRAMES query is left in the queue. queryFlag is not
        /// cleared in this method, so later clicks return at once until it is reset.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (queryFlag || setFlag)
                return;


            this.SetErrParamNum = 0;

            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();//清队列
            }
            queryFlag = true;
            oc.AddQuery(Cmd.AFRAMES);
            if (OrderCmd.lisSendOrders.Count > 0 && ConnectConfig.Instance.Type == ConnectType.RS232)
            {
                tmrSendTimer_Tick(null, null);
            }
        }

        /// <summary>
        /// Adds one blank row for the user to fill in, up to a limit of 32 rows. Rows.Add("") puts
        /// an empty string in the first column, Type, and leaves the ID empty.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.dtFrameListInfo != null && this.dtFrameListInfo.Rows.Count == 32)
            {
                return;
            }
            this.dtFrameListInfo.Rows.Add("");
            RefreshDataTable();
        }

        /// <summary>
        /// Removes duplicate rows the same way as Clear, then queues one CANLTADD save for each row
        /// that has both Type and ID. Unlike Clear, the rows stay in the table, and blank rows are
        /// kept but skipped.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {

            //dgvADDLIST移除无效行
            DataView dt = new DataView(dtFrameListInfo);
            dtFrameListInfo = dt.ToTable(true, new string[] { "Type", "ID" });//去除重复行,但是不移除空行
            RefreshDataTable();

            for (int i = 0; i < dtFrameListInfo.Rows.Count; i++)
            {
                var type = dtFrameListInfo.Rows[i]["Type"].ToString();
                var id = dtFrameListInfo.Rows[i]["ID"].ToString();
                if (!string.IsNullOrEmpty(type) && !string.IsNullOrEmpty(id))
                {
                    if (type.Contains("标准") | type.Contains("Standard"))
                    {
                        oc.AddSave(Cmd.CANLTADD, "NDTF," + id);
                    }
                    else if (type.Contains("扩展") | type.Contains("Extend"))
                    {
                        oc.AddSave(Cmd.CANLTADD, "EDTF," + id);
                    }
                }

            }
            if (OrderCmd.lisSendOrders.Count > 0 && ConnectConfig.Instance.Type == ConnectType.RS232)
            {
                tmrSendTimer_Tick(null, null);
            }
        }

        /// <summary>
        /// Queues a ClearRcvFrame for each selected grid row and removes that row from
        /// dtFrameListInfo at the same index. This assumes grid row i shows table row i. Selected
        /// rows with an empty Type or ID are neither sent nor removed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvADDLIST.SelectedRows.Count == 0)
            {
                return;
            }

            // The indexes are copied first, so the loop below does not enumerate SelectedRows
            // while removing table rows.
            List<int> selectedRows = new List<int>();
            foreach (DataGridViewRow row in dgvADDLIST.SelectedRows)
            {
                selectedRows.Add(row.Index);
            }
            foreach (int i in selectedRows)
            {
                var type = dgvADDLIST.Rows[i].Cells[0].Value.ToString();
                var id = dgvADDLIST.Rows[i].Cells[1].Value.ToString();
                if (!string.IsNullOrEmpty(type) && !string.IsNullOrEmpty(id))
                {
                    if (type.Contains("标准") | type.Contains("Standard"))
                    {
                        oc.AddSave(Cmd.ClearRcvFrame, "NDTF," + id);
                    }
                    else if (type.Contains("扩展") | type.Contains("Extend"))
                    {
                        oc.AddSave(Cmd.ClearRcvFrame, "EDTF," + id);
                    }
                    this.dtFrameListInfo.Rows.RemoveAt(i);
                }

            }
            RefreshDataTable();
            if (OrderCmd.lisSendOrders.Count > 0 && ConnectConfig.Instance.Type == ConnectType.RS232)
            {
                tmrSendTimer_Tick(null, null);
            }
        }

        /// <summary>
        /// Each group box follows its own radio button, so showing gbNet and gbSerial never depends
        /// on which radio raised the event.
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
        /// Accepts an integer from 1 to 16. Writing the parsed value back normalizes the text, e.g.
        /// "07" becomes "7". Out-of-range or unparsable input is logged and set to 6. An
        /// SEHException is ignored and leaves the text unchanged. e.Cancel is never set, so the box
        /// always keeps a usable number for txtBS1_Validated.
        /// </summary>
        private void txtBS1_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int bs1 = int.Parse(txtBS1.Text);
                txtBS1.Text = bs1.ToString();
                if (bs1 < 1 || bs1 > 16)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                        "1~16", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "6"), TraceType.DisLevel1);
                    txtBS1.Text = 6.ToString();
                }
            }
            catch (SEHException) { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                    "1~16", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "6"), TraceType.DisLevel1);
                txtBS1.Text = 6.ToString();

            }
        }

        /// <summary>
        /// Same pattern as txtBS1_Validating, with a range of 1 to 8 and a fallback of 1.
        /// </summary>
        private void txtBS2_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int bs2 = int.Parse(txtBS2.Text);
                txtBS2.Text = bs2.ToString();
                if (bs2 < 1 || bs2 > 8)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                        "1~8", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "1"), TraceType.DisLevel1);
                    txtBS2.Text = 1.ToString();
                }
            }
            catch (SEHException) { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                    "1~8", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "1"), TraceType.DisLevel1);
                txtBS2.Text = 1.ToString();

            }
        }

        /// <summary>
        /// Same pattern, with a range of 1 to 1024 and a fallback of 75.
        /// </summary>
        private void txtBRP_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int brp = int.Parse(txtBRP.Text);
                txtBRP.Text = brp.ToString();
                if (brp < 1 || brp > 1024)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                        "1~1024", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "75"), TraceType.DisLevel1);
                    txtBRP.Text = 75.ToString();
                }
            }
            catch (SEHException) { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                    "1~1024", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "75"), TraceType.DisLevel1);
                txtBRP.Text = 75.ToString();

            }
        }

        /// <summary>
        /// Checks only the ID column (index 1). The row bound test skips the grid's new-row
        /// placeholder, which has no matching table row yet. e.FormattedValue is the text being
        /// committed, not the value already stored in the row.
        /// </summary>
        private void dgvADDLIST_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                if (e.RowIndex > -1 && e.RowIndex < dtFrameListInfo.Rows.Count)
                {
                    var type = dtFrameListInfo.Rows[e.RowIndex]["Type"].ToString();
                    var id = Convert.ToString(e.FormattedValue);
                    // This checks the typed ID. An out-of-range value is logged and replaced with
                    // "1" once the grid has committed it.
                    if (!string.IsNullOrEmpty(id))
                    {
                        int ID;
                        try
                        {
                            ID = Convert.ToInt32(id, 16);
                        }
                        catch (Exception)
                        {
                            // BeginInvoke defers the write until validation has finished. An
                            // immediate write would be overwritten when the grid commits the typed
                            // text. This parse-failure path resets the ID to "1" without logging.
                            BeginInvoke(new Action(() => dtFrameListInfo.Rows[e.RowIndex]["ID"] = "1"));
                            return;
                        }
                        if (type.Contains("标准") | type.Contains("Standard"))
                        {
                            // For a Type with the standard label the only check is an upper bound
                            // of 0x7FF (2047). A Type matching neither label is not range-checked.
                            if (ID > 2047)
                            {
                                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                                    "0-7FF", LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_RECEIVE_ID"), 1), TraceType.DisLevel1);
                                BeginInvoke(new Action(() => dtFrameListInfo.Rows[e.RowIndex]["ID"] = "1"));
                            }
                        }
                        else if (type.Contains("扩展") | type.Contains("Extend"))
                        {
                            if (ID > 536870911 | ID < 0)
                            {
                                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                                    "0-1FFFFFFF", LanguageManager.Instance.getLocaltionStr("CONVERSION_SET_RECEIVE_ID"), 1), TraceType.DisLevel1);
                                BeginInvoke(new Action(() => dtFrameListInfo.Rows[e.RowIndex]["ID"] = "1"));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With integer operands the division truncates. For example, BS1 6, BS2 1 and BRP 75 give
        /// 60000 / ((6+2+1+1) * 76) = 60000 / 760 = 78, written to txtCANBaudcustomize. int.Parse
        /// relies on the Validating handlers having left numeric text in all three boxes.
        /// </summary>
        private void txtBS1_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtBS1.Text) && !string.IsNullOrEmpty(txtBS2.Text) && !string.IsNullOrEmpty(txtBRP.Text))
            {
                int bs1 = int.Parse(txtBS1.Text);
                int bs2 = int.Parse(txtBS2.Text);
                int brp = int.Parse(txtBRP.Text);
                double q = 60000 / ((bs1 + 2 + bs2 + 1) * (brp + 1));
                Math.Floor(q);
                txtCANBaudcustomize.Text = Math.Floor(q).ToString();
            }
        }

        private void txtPACKLEN_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int packlen = int.Parse(txtPACKLEN.Text);
                txtPACKLEN.Text = packlen.ToString();
                if (packlen < 256 || packlen > 1024)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                        "256~1024", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "1024"), TraceType.DisLevel1);
                    txtPACKLEN.Text = 1024.ToString();
                }
            }
            catch (SEHException) { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                    "256~1024", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "1024"), TraceType.DisLevel1);
                txtPACKLEN.Text = 1024.ToString();

            }
        }

        /// <summary>
        /// The values are doubles, so the division is real and Math.Floor does the truncating: 6, 1
        /// and 75 give 78.947, shown as 78. The sample point is (BS1+2) / ((BS1+2) + (BS2+1)) *
        /// 100, e.g. 8 / 10 * 100 = 80, shown as "80%" in txtSMPD.
        /// </summary>
        private void txtBS1D_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtBS1D.Text) && !string.IsNullOrEmpty(txtBS2D.Text) && !string.IsNullOrEmpty(txtBRPD.Text))
            {
                double bs1 = double.Parse(txtBS1D.Text);
                double bs2 = double.Parse(txtBS2D.Text);
                double brp = double.Parse(txtBRPD.Text);
                double q = 60000 / ((bs1 + 2 + bs2 + 1) * (brp + 1));
                Math.Floor(q);
                txtRandomData.Text = Math.Floor(q).ToString();

                double f = (bs1 + 2) / ((bs1 + 2) + (bs2 + 1)) * 100;
                Math.Round(f, 2);
                txtSMPD.Text = Math.Round(f, 2).ToString() + "%";
            }
        }

        /// <summary>
        /// When checked, the nominal-rate checkbox is turned on, the random options are turned off
        /// and the random baud panel is hidden. When unchecked, both random options are turned on,
        /// ckbDataBaud and ckbZHBaud are turned off and the panel is shown. ckbDataBaud is left as
        /// it is in the checked branch.
        /// </summary>
        private void rbCANFDBaud_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCANFDBaud.Checked)
            {
                ckbZHBaud.Checked = true;
                ckbRandomZH.Checked = false;
                ckbRandomData.Checked = false;
                pnlCANFDRandomBaud.Visible = false;
            }
            else
            {
                ckbRandomData.Checked = true;
                ckbRandomZH.Checked = true;
                ckbDataBaud.Checked = false;
                ckbZHBaud.Checked = false;
                pnlCANFDRandomBaud.Visible = true;
            }
        }

        /// <summary>
        /// Uses the same formulas as txtBS1D_Validated on the Z fields, writing to txtRadomBaud and
        /// txtSMPZ.
        /// </summary>
        private void txtBS1Z_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtBS1Z.Text) && !string.IsNullOrEmpty(txtBS2Z.Text) && !string.IsNullOrEmpty(txtBRPZ.Text))
            {
                double bs1 = double.Parse(txtBS1Z.Text);
                double bs2 = double.Parse(txtBS2Z.Text);
                double brp = double.Parse(txtBRPZ.Text);
                double q = 60000 / ((bs1 + 2 + bs2 + 1) * (brp + 1));
                Math.Floor(q);
                txtRadomBaud.Text = Math.Floor(q).ToString();

                double f = (bs1 + 2) / ((bs1 + 2) + (bs2 + 1)) * 100;
                Math.Round(f, 2);
                txtSMPZ.Text = Math.Round(f, 2).ToString() + "%";
            }
        }

        /// <summary>
        /// When checked, shows the panel and recomputes the derived values for each set whose
        /// checkbox is ticked, because those fields may be stale. The calculations repeat
        /// txtBS1Z_Validated and txtBS1D_Validated. When unchecked, only the panel is hidden.
        /// </summary>
        private void rbCANFDRandomBaud_CheckedChanged(object sender, EventArgs e)
        {

            if (rbCANFDRandomBaud.Checked)
            {
                pnlCANFDRandomBaud.Visible = true;
                if (ckbRandomZH.Checked)
                {
                    if (!string.IsNullOrEmpty(txtBS1Z.Text) && !string.IsNullOrEmpty(txtBS2Z.Text) && !string.IsNullOrEmpty(txtBRPZ.Text))
                    {
                        double bs1 = double.Parse(txtBS1Z.Text);
                        double bs2 = double.Parse(txtBS2Z.Text);
                        double brp = double.Parse(txtBRPZ.Text);
                        double q = 60000 / ((bs1 + 2 + bs2 + 1) * (brp + 1));
                        Math.Floor(q);
                        txtRadomBaud.Text = Math.Floor(q).ToString();

                        double f = (bs1 + 2) / ((bs1 + 2) + (bs2 + 1)) * 100;
                        Math.Round(f, 2);
                        txtSMPZ.Text = Math.Round(f, 2).ToString() + "%";
                    }
                }
                if (ckbRandomData.Checked)
                {
                    if (!string.IsNullOrEmpty(txtBS1D.Text) && !string.IsNullOrEmpty(txtBS2D.Text) && !string.IsNullOrEmpty(txtBRPD.Text))
                    {

                        double bs1 = double.Parse(txtBS1D.Text);
                        double bs2 = double.Parse(txtBS2D.Text);
                        double brp = double.Parse(txtBRPD.Text);
                        double q = 60000 / ((bs1 + 2 + bs2 + 1) * (brp + 1));
                        Math.Floor(q);
                        txtRandomData.Text = Math.Floor(q).ToString();

                        double f = (bs1 + 2) / ((bs1 + 2) + (bs2 + 1)) * 100;
                        Math.Round(f, 2);
                        txtSMPD.Text = Math.Round(f, 2).ToString() + "%";
                    }
                }
            }
            else
            {
                pnlCANFDRandomBaud.Visible = false;
            }
        }

        /// <summary>
        /// Opens the calculator modally and, on OK, copies its results from the static
        /// FrmCanCalculator.canBaud. Data-phase (D) values are copied only in CAN FD mode. The
        /// nominal (Z) values go to both the classic fields and the Z fields. Setting Text does not
        /// raise Validating or Validated, so the derived baud and sample point boxes are not
        /// recomputed here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (new FrmCanCalculator(rdbtnCANFD.Checked, logger).ShowDialog() == DialogResult.OK)
            {
                if (rdbtnCANFD.Checked)
                {
                    txtBS1D.Text = FrmCanCalculator.canBaud.BS1D;
                    txtBS2D.Text = FrmCanCalculator.canBaud.BS2D;
                    txtBRPD.Text = FrmCanCalculator.canBaud.BRPD;
                    txtSJWD.Text = FrmCanCalculator.canBaud.SJWD;
                }
                txtBS1.Text = FrmCanCalculator.canBaud.BS1Z;
                txtBS2.Text = FrmCanCalculator.canBaud.BS2Z;
                txtBRP.Text = FrmCanCalculator.canBaud.BRPZ;
                txtSJW.Text = FrmCanCalculator.canBaud.SJWZ;
                txtBS1Z.Text = FrmCanCalculator.canBaud.BS1Z;
                txtBS2Z.Text = FrmCanCalculator.canBaud.BS2Z;
                txtBRPZ.Text = FrmCanCalculator.canBaud.BRPZ;
                txtSJWZ.Text = FrmCanCalculator.canBaud.SJWZ;

            }
        }

        /// <summary>
        /// Both controls follow rbMDBSENON rather than the radio that raised the event, so the
        /// result is the same whichever radio of the pair fires.
        /// </summary>
        private void rbMDBSENOFF_CheckedChanged(object sender, EventArgs e)
        {
            cmbMDBSMOD.Enabled = rbMDBSENON.Checked ? true : false;
            groupBox11.Enabled = rbMDBSENON.Checked ? true : false;
        }

        /// <summary>
        /// Adds a report with default values to the table of the selected tab, capped at ReportNum
        /// rows. Field&lt;int&gt;("ReportId") requires that every existing row holds a non-null
        /// ReportId. The default name "R01" is not made unique.
        /// </summary>
        private void btnAddReport_Click(object sender, EventArgs e)
        {
            if (tabReport.SelectedTab == tabSend)
            {
                if (SendmasterTable.Rows.Count == ReportNum)
                {
                    return;
                }

                DataRow newRow = SendmasterTable.NewRow();

                //生成唯一ID
                int id = 1;
                var used = SendmasterTable.AsEnumerable().Select(r => r.Field<int>("ReportId")).ToList();
                // Picks the smallest free id from 1 upward, e.g. used {1, 2, 4} gives 3. Only when
                // all 255 ids are taken does id reach 256 and trigger the error box.
                while (id <= 0xff && used.Contains(id))
                    id++;

                if (id > 0xff)
                {
                    MessageBox.Show("报文编号已达到最大值255", "错误",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                newRow["ReportId"] = id;
                newRow["SlaveAddr"] = "1";
                newRow["ReportName"] = "R01";
                newRow["FrameType"] = LanguageManager.Instance.getLocaltionStr("StandardFrame");
                newRow["FrameId"] = "1";
                newRow["IsRemoteFrame"] = LanguageManager.Instance.getLocaltionStr("NO");
                newRow["DataLenth"] = 8;
                newRow["SendRule"] = LanguageManager.Instance.getLocaltionStr("CYCLE_SEND");
                newRow["Time"] = 1000;
                newRow["TriggerFrameId"] = "1";
                newRow["TriggerFrameType"] = LanguageManager.Instance.getLocaltionStr("StandardFrame");
                SendmasterTable.Rows.Add(newRow);
                // Committed, so that a rename of the new report finds its variables by the
                // Original ReportId.
                newRow.AcceptChanges();
            }
            else if (tabReport.SelectedTab == tabRcv)
            {
                // The receive branch uses the same cap and id search with fewer default columns.
                // AcceptChanges is called for the same reason as in the send branch.
                if (RcvmasterTable.Rows.Count == ReportNum)
                {
                    return;
                }
                DataRow newRow = RcvmasterTable.NewRow();
                //生成唯一ID
                int id = 1;
                var used = RcvmasterTable.AsEnumerable().Select(r => r.Field<int>("ReportId")).ToList();
                while (id <= 0xff && used.Contains(id))
                    id++;
                if (id > 0xff)
                {
                    MessageBox.Show("报文编号已达到最大值255", "错误",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                newRow["ReportId"] = id;
                newRow["ReportName"] = "R01";
                newRow["FrameId"] = "1";
                newRow["FrameType"] = LanguageManager.Instance.getLocaltionStr("StandardFrame");
                newRow["SlaveAddr"] = "1";
                RcvmasterTable.Rows.Add(newRow);
                newRow.AcceptChanges();
            }
        }

        /// <summary>
        /// Adds a variable to the report selected in the master grid of the current tab, and does
        /// nothing if no row is current. VarIds are unique only within one report, and the VarNum
        /// cap counts that report's variables only.
        /// </summary>
        private void btnAddVar_Click(object sender, EventArgs e)
        {
            if (tabReport.SelectedTab == tabSend)
            {
                if (SendmasterDataGridView.CurrentRow != null)
                {
                    int selectedReportId = Convert.ToInt32(SendmasterDataGridView.CurrentRow.Cells["ReportId"].Value);
                    string selectedReportName = SendmasterDataGridView.CurrentRow.Cells["ReportName"].Value?.ToString();
                    int id = 1;
                    var used = SenddetailTable.AsEnumerable().Where(r => r.Field<int>("ReportId") == selectedReportId).Select(r => r.Field<int>("VarId")).ToList();
                    if (used.Count == VarNum)
                    {
                        return;
                    }
                    // Smallest free VarId from 1 to 255 within this report, found the same way as
                    // report ids. Unlike new reports, new variables are not committed with
                    // AcceptChanges.
                    while (id <= 0xff && used.Contains(id))
                        id++;
                    if (id > 0xff)
                    {
                        MessageBox.Show("变量编号已达到最大值255", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    DataRow newRow = SenddetailTable.NewRow();
                    newRow["ReportId"] = selectedReportId;
                    newRow["VarId"] = id;
                    newRow["VarName"] = "var01";
                    newRow["DataSize"] = "BYTE";
                    newRow["Offset"] = "0";
                    newRow["RegisterType"] = LanguageManager.Instance.getLocaltionStr("HOLDING_REGISTER");
                    newRow["RegisterAddr"] = "0";
                    newRow["ByteOrder"] = LanguageManager.Instance.getLocaltionStr("BIG_END");
                    SenddetailTable.Rows.Add(newRow);
                }

            }
            else if (tabReport.SelectedTab == tabRcv)
            {
                if (RcvmasterDataGridView.CurrentRow != null)
                {
                    int selectedReportId = Convert.ToInt32(RcvmasterDataGridView.CurrentRow.Cells["ReportId"].Value);
                    string selectedReportName = RcvmasterDataGridView.CurrentRow.Cells["ReportName"].Value?.ToString();
                    int id = 1;
                    var used = RcvdetailTable.AsEnumerable().Where(r => r.Field<int>("ReportId") == selectedReportId).Select(r => r.Field<int>("VarId")).ToList();
                    if (used.Count == VarNum)
                    {
                        return;
                    }
                    while (id <= 0xff && used.Contains(id))
                        id++;
                    if (id > 0xff)
                    {
                        MessageBox.Show("变量编号已达到最大值255", "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Receive variables get the same defaults as send variables, except for
                    // ByteOrder, which is not set here.
                    DataRow newRow = RcvdetailTable.NewRow();
                    newRow["ReportId"] = selectedReportId;
                    newRow["VarId"] = id;
                    newRow["VarName"] = "var01";
                    newRow["DataSize"] = "BYTE";
                    newRow["Offset"] = "0";
                    newRow["RegisterType"] = LanguageManager.Instance.getLocaltionStr("HOLDING_REGISTER");
                    newRow["RegisterAddr"] = "0";
                    RcvdetailTable.Rows.Add(newRow);
                }

            }

        }
    }
}

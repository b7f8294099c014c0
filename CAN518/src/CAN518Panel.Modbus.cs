/*
 * Edits and exchanges the Modbus map of the send and receive tabs, each held as a master table of
 * reports and a detail table of variables linked by ReportId. The add handlers append a row with
 * default values and the lowest free id, then commit the table. Export walks the visible tab's
 * master rows, joins each to its variables, and turns combo-box texts into codes through the grid
 * columns' item lists. Import clears the same tables, turns those codes back into item texts, and
 * selects the first report. Exporter and importer must agree on field order and count, and both go
 * through FormatCsvField and ParseCsvLine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ContentCore;
using Localization;

namespace CAN518
{
    /// <summary>
    /// Modbus map tables: add a report or a variable on the visible tab (send or receive) and
    /// export/import the visible tab as CSV (one line per variable, report fields repeated).
    /// </summary>
    public partial class CAN518Panel : BaseContent
    {
        /// <summary>Adds a report with the lowest free ReportId (1..255), at most ReportNum.</summary>
        private void btnAddReport_Click(object sender, EventArgs e)
        {
            // The table is picked before the tab check; when neither tab is visible, the method
            // returns on the next line and this choice is never used.
            DataTable table = tabReport.SelectedTab == tabSend ? SendmasterTable : RcvmasterTable;
            if (tabReport.SelectedTab != tabSend && tabReport.SelectedTab != tabRcv)
                return;
            // At ReportNum reports the click does nothing and shows no message.
            if (table.Rows.Count >= ReportNum)
            {
                return;
            }
            // Ids freed by deleted reports are reused: with ReportIds 1, 2 and 4 in the table, the
            // new report gets 3.
            int id = LowestFreeId(table.Rows.Cast<DataRow>(), "ReportId");
            // LowestFreeId returns 256 only when every id from 1 to 255 is taken.
            if (id > 0xff)
            {
                MessageBox.Show("报文编号已达到最大值255", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataRow newRow = table.NewRow();
            newRow["ReportId"] = id;
            newRow["SlaveAddr"] = "1";
            newRow["ReportName"] = "R01";
            // Combo values are stored as localized item texts so they match the grid's combo
            // items; export later recognizes a standard frame by looking for that text.
            newRow["FrameType"] = LanguageManager.Instance.getLocaltionStr("StandardFrame");
            newRow["FrameId"] = "1";
            if (table == SendmasterTable)
            {
                // Send reports start cyclic, not remote, 8 data bytes, every 1000 ms.
                newRow["IsRemoteFrame"] = LanguageManager.Instance.getLocaltionStr("NO");
                newRow["DataLenth"] = "8";
                newRow["SendRule"] = LanguageManager.Instance.getLocaltionStr("CYCLE_SEND");
                newRow["Time"] = "1000";
                newRow["TriggerFrameId"] = "1";
                newRow["TriggerFrameType"] = LanguageManager.Instance.getLocaltionStr("StandardFrame");
            }
            table.Rows.Add(newRow);
            // Committed so the RowChanged checks (they read the Original version) apply to edits.
            table.AcceptChanges();
        }

        /// <summary>
        /// Adds a variable to the current report with the lowest free VarId (1..255) of that
        /// report, at most VarNum per report.
        /// </summary>
        private void btnAddVar_Click(object sender, EventArgs e)
        {
            bool isSend = tabReport.SelectedTab == tabSend;
            if (!isSend && tabReport.SelectedTab != tabRcv)
                return;
            DataGridView masterGrid = isSend ? SendmasterDataGridView : RcvmasterDataGridView;
            DataTable detailTable = isSend ? SenddetailTable : RcvdetailTable;
            if (masterGrid.CurrentRow == null)
                return;
            // The new variable belongs to whichever report row is current in the master grid.
            int selectedReportId = Convert.ToInt32(masterGrid.CurrentRow.Cells["ReportId"].Value);
            // Only this report's variables are counted and checked, so VarNum is a limit per
            // report.
            List<DataRow> used = detailTable.Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["ReportId"]) == selectedReportId).ToList();
            if (used.Count >= VarNum)
            {
                return;
            }
            // VarIds are unique only within one report: reports 1 and 2 can each have a VarId 1.
            int id = LowestFreeId(used, "VarId");
            if (id > 0xff)
            {
                MessageBox.Show("变量编号已达到最大值255", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataRow newRow = detailTable.NewRow();
            newRow["ReportId"] = selectedReportId;
            newRow["VarId"] = id;
            newRow["VarName"] = "var01";
            newRow["DataSize"] = "BYTE";
            newRow["Offset"] = "0";
            newRow["RegisterType"] = LanguageManager.Instance.getLocaltionStr("HOLDING_REGISTER");
            newRow["RegisterAddr"] = "0";
            if (isSend)
                newRow["ByteOrder"] = LanguageManager.Instance.getLocaltionStr("BIG_END");
            detailTable.Rows.Add(newRow);
            detailTable.AcceptChanges();
        }

        /// <summary>The lowest id from 1 up that no row uses in column; 256 when 1..255 are taken.</summary>
        private static int LowestFreeId(IEnumerable<DataRow> rows, string column)
        {
            // Rows with a null id are skipped, so they do not block any id.
            HashSet<int> used = new HashSet<int>();
            foreach (DataRow row in rows)
            {
                if (row[column] != DBNull.Value)
                    used.Add(Convert.ToInt32(row[column]));
            }
            int id = 1;
            // Stops at the first gap or at 256: used = {1, 2, 3} gives 4, used = {2} gives 1.
            while (id <= 0xff && used.Contains(id))
                id++;
            return id;
        }

        private void btnModbusImport_Click(object sender, EventArgs e)
        {
            // The import replaces the tables of whichever tab is visible when the button is
            // clicked.
            ImportDataFromCsv();
        }

        private void btnModbusExport_Click(object sender, EventArgs e)
        {
            // The export writes whichever tab is visible when the button is clicked.
            ExportDataToCsv();
        }

        /// <summary>
        /// Writes the visible tab to a CSV file. Send: 18 fields (11 report, 7 variable); receive:
        /// 11 fields (5 report, 6 variable). Codes as on the wire: NDTF/EDTF, remote 1/0, send
        /// rule index, register type index + 3; byte order S/B. A report without variables
        /// gives one line with empty variable fields.
        /// </summary>
        private void ExportDataToCsv()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "CSV文件 (*.csv)|*.csv";
            saveDialog.Title = "导出数据";
            saveDialog.FileName = "导出数据.csv";
            if (saveDialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // The second argument (false) overwrites an existing file instead of appending to
                // it.
                using (StreamWriter writer = new StreamWriter(saveDialog.FileName, false, Encoding.UTF8))
                {
                    if (tabReport.SelectedTab == tabSend)
                    {
                        // The header labels are localized and go through FormatCsvField, so a
                        // label containing a comma is quoted. The importer skips this line without
                        // reading it.
                        writer.WriteLine(string.Join(",", new[] { "REPORT_NO", "SLAVE_ADDRESS", "REPORT_NAME", "FRAME_TYPE", "FRAME_ID", "REMOTE_FRAME", "LENGTH",
                            "SEND_RULES", "TRIGGER_FRAME_ID", "TRIGGER_FRAME_TYPE", "CYCLE_TIME", "VARIABLE_ID", "VARIABLE_NAME", "DATA_SIZE", "OFFSET",
                            "REGISTER_TYPE", "REGISTER_ADDRESS", "ENDIAN" }.Select(k => FormatCsvField(LanguageManager.Instance.getLocaltionStr(k)))));
                        // These combo columns turn displayed texts into codes through IndexOf on
                        // their item lists; a value that is not among the items gives -1.
                        DataGridViewComboBoxColumn sendRuleCol = (DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["SendRule"];
                        DataGridViewComboBoxColumn registerTypeCol = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"];
                        DataGridViewComboBoxColumn byteOrderCol = (DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["ByteOrder"];
                        foreach (DataRow masterRow in SendmasterTable.Rows)
                        {
                            // Deleted rows stay in Rows until changes are accepted, and reading
                            // their fields would throw.
                            if (masterRow.RowState == DataRowState.Deleted)
                                continue;
                            string[] report =
                            {
                                masterRow["ReportId"].ToString(),
                                masterRow["SlaveAddr"].ToString(),
                                masterRow["ReportName"].ToString(),
                                IsStandardFrame(masterRow["FrameType"]) ? "NDTF" : "EDTF",
                                masterRow["FrameId"].ToString(),
                                (masterRow["IsRemoteFrame"].ToString().Contains("是") || masterRow["IsRemoteFrame"].ToString().Contains("Yes")) ? "1" : "0",
                                masterRow["DataLenth"].ToString(),
                                sendRuleCol.Items.IndexOf(masterRow["SendRule"]).ToString(),
                                masterRow["TriggerFrameId"].ToString(),
                                IsStandardFrame(masterRow["TriggerFrameType"]) ? "NDTF" : "EDTF",
                                masterRow["Time"].ToString()
                            };
                            // Variables are matched to this report by comparing ReportId as text.
                            List<DataRow> detailRows = DetailRowsOf(SenddetailTable, masterRow["ReportId"]);
                            if (detailRows.Count == 0)
                            {
                                // Seven null fields become empty fields, so the line still has 18
                                // fields and passes the importer's count check. The importer then
                                // sees an empty VarId and adds only the report.
                                WriteCsvLine(writer, report.Concat(new string[7]));
                                continue;
                            }
                            foreach (DataRow detailRow in detailRows)
                            {
                                // The report fields are repeated on every variable line; on import
                                // only the first line of each ReportId supplies them.
                                WriteCsvLine(writer, report.Concat(new[]
                                {
                                    detailRow["VarId"].ToString(),
                                    detailRow["VarName"].ToString(),
                                    detailRow["DataSize"].ToString(),
                                    detailRow["Offset"].ToString(),
                                    (registerTypeCol.Items.IndexOf(detailRow["RegisterType"]) + 3).ToString(),
                                    detailRow["RegisterAddr"].ToString(),
                                    byteOrderCol.Items.IndexOf(detailRow["ByteOrder"]) == 1 ? "B" : "S"
                                }));
                            }
                        }
                    }
                    else if (tabReport.SelectedTab == tabRcv)
                    {
                        // The receive layout orders fields differently from send: name before
                        // frame id, with slave address last among the report fields.
                        writer.WriteLine(string.Join(",", new[] { "REPORT_NO", "REPORT_NAME", "FRAME_ID", "FRAME_TYPE", "SLAVE_ADDRESS", "VARIABLE_ID",
                            "VARIABLE_NAME", "DATA_SIZE", "OFFSET", "REGISTER_TYPE", "REGISTER_ADDRESS" }.Select(k => FormatCsvField(LanguageManager.Instance.getLocaltionStr(k)))));
                        // Register types are coded as item index + 3, so the first item is written
                        // as 3 and an unlisted value as 2.
                        DataGridViewComboBoxColumn registerTypeCol = (DataGridViewComboBoxColumn)RcvdetailDataGridView.Columns["RegisterType"];
                        foreach (DataRow masterRow in RcvmasterTable.Rows)
                        {
                            if (masterRow.RowState == DataRowState.Deleted)
                                continue;
                            string[] report =
                            {
                                masterRow["ReportId"].ToString(),
                                masterRow["ReportName"].ToString(),
                                masterRow["FrameId"].ToString(),
                                IsStandardFrame(masterRow["FrameType"]) ? "NDTF" : "EDTF",
                                masterRow["SlaveAddr"].ToString()
                            };
                            List<DataRow> detailRows = DetailRowsOf(RcvdetailTable, masterRow["ReportId"]);
                            if (detailRows.Count == 0)
                            {
                                WriteCsvLine(writer, report.Concat(new string[6]));
                                continue;
                            }
                            foreach (DataRow detailRow in detailRows)
                            {
                                WriteCsvLine(writer, report.Concat(new[]
                                {
                                    detailRow["VarId"].ToString(),
                                    detailRow["VarName"].ToString(),
                                    detailRow["DataSize"].ToString(),
                                    detailRow["Offset"].ToString(),
                                    (registerTypeCol.Items.IndexOf(detailRow["RegisterType"]) + 3).ToString(),
                                    detailRow["RegisterAddr"].ToString()
                                }));
                            }
                        }
                    }
                }
                // Shown after the using block has closed the writer, so the file is complete by
                // then.
                MessageBox.Show("数据导出成功！", "导出成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure, from opening the file to a cast of a grid column, ends up here; the
                // file may then be partly written.
                MessageBox.Show("导出数据时发生错误：" + ex.Message, "导出错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the visible tab's tables with a CSV file written by ExportDataToCsv. The header
        /// line is skipped; lines with too few fields or a ReportId outside 0..255 are skipped; a
        /// line adds its report once and its variable when VarId is 0..255.
        /// </summary>
        private void ImportDataFromCsv()
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "CSV文件 (*.csv)|*.csv";
            openDialog.Title = "导入数据";
            if (openDialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                using (StreamReader reader = new StreamReader(openDialog.FileName, Encoding.UTF8))
                {
                    bool isSend = tabReport.SelectedTab == tabSend;
                    // Returning inside the using block closes the file and shows no message.
                    if (!isSend && tabReport.SelectedTab != tabRcv)
                        return;
                    DataTable masterTable = isSend ? SendmasterTable : RcvmasterTable;
                    DataTable detailTable = isSend ? SenddetailTable : RcvdetailTable;
                    DataGridView masterGrid = isSend ? SendmasterDataGridView : RcvmasterDataGridView;
                    DataGridView detailGrid = isSend ? SenddetailDataGridView : RcvdetailDataGridView;
                    // The counts match the exporter's layouts: 11 report plus 7 variable fields
                    // for send, 5 plus 6 for receive. varStart is the index of VarId.
                    int fieldCount = isSend ? 18 : 11;
                    int varStart = isSend ? 11 : 5;

                    // The header line is only checked for presence; an empty file throws before
                    // the tables are cleared, so they keep their contents.
                    if (reader.ReadLine() == null)
                    {
                        throw new Exception("CSV文件格式错误：文件为空");
                    }
                    // From here on, an exception reaches the catch and leaves the tables holding
                    // only the rows added before it.
                    masterTable.Rows.Clear();
                    detailTable.Rows.Clear();
                    // ReportIds already added: a later line with the same id adds only its
                    // variable, and its report fields are ignored.
                    HashSet<int> reports = new HashSet<int>();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (string.IsNullOrWhiteSpace(line))
                            continue;
                        List<string> values = ParseCsvLine(line);
                        // Short lines are dropped silently; fields beyond fieldCount are ignored.
                        if (values.Count < fieldCount)
                            continue;
                        int reportId;
                        // Import accepts ReportId 0, which the add button never assigns.
                        if (!int.TryParse(values[0], out reportId) || reportId < 0 || reportId > 255)
                            continue;

                        if (reports.Add(reportId))
                        {
                            DataRow masterRow = masterTable.NewRow();
                            masterRow["ReportId"] = reportId;
                            if (isSend)
                            {
                                masterRow["SlaveAddr"] = values[1];
                                masterRow["ReportName"] = values[2];
                                // Any text other than "NDTF" selects item 1, so this relies on
                                // standard frame being the first item of the combo column.
                                masterRow["FrameType"] = ComboItem(masterGrid, "FrameType", values[3] == "NDTF" ? 0 : 1);
                                masterRow["FrameId"] = values[4];
                                // "1" selects item 1 and anything else item 0, the reverse of the
                                // exporter's check of the item text.
                                masterRow["IsRemoteFrame"] = ComboItem(masterGrid, "IsRemoteFrame", values[5] == "1" ? 1 : 0);
                                masterRow["DataLenth"] = values[6];
                                // A non-numeric send-rule code makes int.Parse throw a
                                // FormatException, which aborts the whole import through the
                                // catch.
                                masterRow["SendRule"] = ComboItem(masterGrid, "SendRule", int.Parse(values[7]));
                                masterRow["TriggerFrameId"] = values[8];
                                masterRow["TriggerFrameType"] = ComboItem(masterGrid, "TriggerFrameType", values[9] == "NDTF" ? 0 : 1);
                                masterRow["Time"] = values[10];
                            }
                            else
                            {
                                masterRow["ReportName"] = values[1];
                                masterRow["FrameId"] = values[2];
                                masterRow["FrameType"] = ComboItem(masterGrid, "FrameType", values[3] == "NDTF" ? 0 : 1);
                                masterRow["SlaveAddr"] = values[4];
                            }
                            masterTable.Rows.Add(masterRow);
                        }

                        int varId;
                        // An empty VarId, as written for a report without variables, adds the
                        // report alone.
                        if (!string.IsNullOrEmpty(values[varStart]) && int.TryParse(values[varStart], out varId) && varId >= 0 && varId <= 255)
                        {
                            DataRow detailRow = detailTable.NewRow();
                            detailRow["ReportId"] = reportId;
                            detailRow["VarId"] = varId;
                            detailRow["VarName"] = values[varStart + 1];
                            detailRow["DataSize"] = values[varStart + 2];
                            detailRow["Offset"] = values[varStart + 3];
                            // Register type code 3 is the first item; codes below 3 fall back to it.
                            int registerType = int.Parse(values[varStart + 4]);
                            // Worked example: code 5 gives item 2 and code 3 gives item 0. A
                            // non-numeric code makes the int.Parse above throw.
                            detailRow["RegisterType"] = ComboItem(detailGrid, "RegisterType", registerType < 3 ? 0 : registerType - 3);
                            detailRow["RegisterAddr"] = values[varStart + 5];
                            if (isSend)
                                detailRow["ByteOrder"] = ComboItem(detailGrid, "ByteOrder", values[varStart + 6] == "S" ? 0 : 1);
                            detailTable.Rows.Add(detailRow);
                        }
                    }
                    // Committing leaves every imported row Unchanged, the same state the add
                    // buttons leave their rows in.
                    masterTable.AcceptChanges();
                    detailTable.AcceptChanges();

                    if (masterTable.Rows.Count > 0)
                    {
                        // Selects the first report so the variable grid is filtered to it.
                        masterGrid.CurrentCell = masterGrid.Rows[0].Cells[1];
                        // The selection handler is called directly, so the variable filter runs
                        // even if setting CurrentCell raised no selection change.
                        if (isSend)
                            SendmasterDataGridView_SelectionChanged(SendmasterDataGridView, EventArgs.Empty);
                        else
                            RcvmasterDataGridView_SelectionChanged(RcvmasterDataGridView, EventArgs.Empty);
                    }
                }
                // Shown even when every line was skipped and the tables are left empty.
                MessageBox.Show("数据导入成功！", "导入成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导入数据时发生错误：" + ex.Message, "导入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The item text at index of a combo column (throws when out of range, which aborts the import).</summary>
        private static string ComboItem(DataGridView grid, string column, int index)
        {
            // Returns the item's text, which is the form the tables store combo values in.
            return ((DataGridViewComboBoxColumn)grid.Columns[column]).Items[index].ToString();
        }

        private static bool IsStandardFrame(object frameType)
        {
            // A null value makes ToString throw here. DBNull and any text that does not contain
            // the localized word for standard count as extended frames.
            string text = frameType.ToString();
            return text.Contains("标准") || text.Contains("Standard");
        }

        private static List<DataRow> DetailRowsOf(DataTable detailTable, object reportId)
        {
            // ReportId is compared as text, so an int in the master row matches whatever type the
            // detail column holds.
            return detailTable.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted && r["ReportId"].ToString() == reportId.ToString())
                .ToList();
        }

        private void WriteCsvLine(StreamWriter writer, IEnumerable<string> fields)
        {
            // Null fields, such as the padding written for a report without variables, become
            // empty through FormatCsvField.
            writer.WriteLine(string.Join(",", fields.Select(FormatCsvField)));
        }

        /// <summary>Quotes a field holding a comma, quote or line break; quotes are doubled.</summary>
        private string FormatCsvField(string field)
        {
            if (string.IsNullOrEmpty(field))
                return "";
            if (field.Contains(",") || field.Contains("\"") || field.Contains("\r") || field.Contains("\n"))
            {
                // Worked example: a"b,c is written as "a""b,c".
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            }
            return field;
        }

        /// <summary>Splits one CSV line; quoted fields may hold commas and doubled quotes.</summary>
        private List<string> ParseCsvLine(string line)
        {
            List<string> result = new List<string>();
            bool inQuotes = false;
            StringBuilder currentField = new StringBuilder();
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"')
                {
                    // Inside quotes, a doubled quote adds one literal quote and skips its second
                    // character. Any other quote opens or closes quoting and is not added to the
                    // field.
                    if (inQuotes && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        currentField.Append('"');
                        i++;
                    }
                    else
                    {
                        inQuotes = !inQuotes;
                    }
                }
                else if (c == COMMA && !inQuotes)
                {
                    // COMMA ends a field only outside quotes; inside quotes it is kept as text.
                    result.Add(currentField.ToString());
                    currentField.Clear();
                }
                else
                {
                    currentField.Append(c);
                }
            }
            // The last field is always added, even when it is empty: 1,"x,y", gives three fields:
            // 1, x,y and an empty one.
            result.Add(currentField.ToString());
            return result;
        }
    }
}

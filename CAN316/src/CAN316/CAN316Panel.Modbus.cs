/*
 * Moves CAN send and receive report definitions between the panel's grid-bound DataTables, CSV
 * files and the device. Each report is a master row, and its variables are detail rows linked to
 * it by ReportId. Export writes one CSV line per detail row, repeating the master fields on each,
 * and turns combo-box display text into short codes (NDTF/EDTF, 0/1, list positions, position plus
 * 3, B/S). Import reverses those codes and rebuilds each master only once per ReportId. The Set
 * button formats the same rows into comma strings for oc.AddSave, and the Query button clears all
 * four tables and calls oc.AddQuery. Both buttons then call tmrSendTimer_Tick directly, and the
 * tab selected in tabReport decides which table pair every action uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Models;
using System.IO;
using Localization;
using System.Text;

namespace CAN316
{
    public partial class CAN316Panel : BaseContent
    {
        // 导出数据到CSV文件
        private void ExportDataToCsv()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "CSV文件 (*.csv)|*.csv";
            saveDialog.Title = "导出数据";
            saveDialog.FileName = "导出数据.csv";

            // Cancelling the dialog returns without creating or touching any file.
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Passing false for append overwrites any existing file, and the text is
                    // written as UTF-8. An exception from the file or from a conversion below goes
                    // to the catch and shows an error box. Lines written before the failure stay
                    // in the file when the writer is disposed.
                    using (StreamWriter writer = new StreamWriter(saveDialog.FileName, false, Encoding.UTF8))
                    {
                        // The header is built from localized column names, so its text depends on
                        // the current language. Import discards the first line without reading it,
                        // so a file exported in one language still imports in another.
                        string headLine;

                        // Only the selected tab's tables are written. If neither tabSend nor
                        // tabRcv is selected, an empty file is still created and the success
                        // message still appears.
                        if (tabReport.SelectedTab == tabSend)
                        {
                            // 写入表头
                            headLine = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17}",
                            Localization.LanguageManager.Instance.getLocaltionStr("REPORT_NO"),
                            Localization.LanguageManager.Instance.getLocaltionStr("SLAVE_ADDRESS"),
                            Localization.LanguageManager.Instance.getLocaltionStr("REPORT_NAME"),
                            Localization.LanguageManager.Instance.getLocaltionStr("FRAME_TYPE"),
                            Localization.LanguageManager.Instance.getLocaltionStr("FRAME_ID"),
                            Localization.LanguageManager.Instance.getLocaltionStr("REMOTE_FRAME"),
                            Localization.LanguageManager.Instance.getLocaltionStr("LENGTH"),
                            Localization.LanguageManager.Instance.getLocaltionStr("SEND_RULES"),
                            Localization.LanguageManager.Instance.getLocaltionStr("TRIGGER_FRAME_ID"),
                            Localization.LanguageManager.Instance.getLocaltionStr("TRIGGER_FRAME_TYPE"),
                            Localization.LanguageManager.Instance.getLocaltionStr("CYCLE_TIME"),
                            Localization.LanguageManager.Instance.getLocaltionStr("VARIABLE_ID"),
                            Localization.LanguageManager.Instance.getLocaltionStr("VARIABLE_NAME"),
                            Localization.LanguageManager.Instance.getLocaltionStr("DATA_SIZE"),
                            Localization.LanguageManager.Instance.getLocaltionStr("OFFSET"),
                            Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE"),
                            Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_ADDRESS"),
                            Localization.LanguageManager.Instance.getLocaltionStr("ENDIAN"));
                            // The send header has 18 columns, which match the 18 values in each
                            // data line below. Import skips any send line that has fewer than 18
                            // fields.
                            writer.WriteLine(headLine);

                            // 写入主表数据
                            foreach (DataRow masterRow in SendmasterTable.Rows)
                            {
                                // 获取该主记录对应的所有详细行
                                List<DataRow> detailRows = SenddetailTable.AsEnumerable()
                                    .Where(r => r.Field<int>("ReportId") == masterRow.Field<int>("ReportId"))
                                    .ToList();

                                // Display text is reduced to codes by substring tests. A FrameType
                                // containing 标准 or Standard becomes NDTF, and any other text,
                                // including an empty cell, becomes EDTF.
                                string frameType, remoteFrame, triggerFrameType, sendRule;
                                if (masterRow["FrameType"].ToString().Contains("标准") || masterRow["FrameType"].ToString().Contains("Standard"))
                                    frameType = "NDTF";
                                else
                                    frameType = "EDTF";

                                // An IsRemoteFrame text containing 是 or Yes becomes 1, and
                                // anything else, empty included, becomes 0.
                                if (masterRow["IsRemoteFrame"].ToString().Contains("是") || masterRow["IsRemoteFrame"].ToString().Contains("Yes"))
                                    remoteFrame = "1";
                                else
                                    remoteFrame = "0";

                                if (masterRow["TriggerFrameType"].ToString().Contains("标准") || masterRow["TriggerFrameType"].ToString().Contains("Standard"))
                                    triggerFrameType = "NDTF";
                                else
                                    triggerFrameType = "EDTF";

                                // The send rule is exported as its position in the grid column's
                                // item list. A value that is not in the list, such as an empty
                                // cell, gives IndexOf -1, so the file gets "-1".
                                int selectedIndex = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["SendRule"]).Items.IndexOf(masterRow["SendRule"]);
                                sendRule = selectedIndex.ToString();

                                // When a report has variables, every one of its lines repeats all
                                // the master fields. Import relies on this to regroup lines by the
                                // ReportId in the first column.
                                if (detailRows.Any())
                                {
                                    // 如果有详细行，为每条详细行写入一行数据
                                    foreach (DataRow detailRow in detailRows)
                                    {
                                        // The register type is written as its list position plus
                                        // 3, so the first item gives "3" and the second gives "4".
                                        // A type not in the list gives -1 + 3 = "2", and import
                                        // maps any code below 3 back to the first item.
                                        selectedIndex = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"]).Items.IndexOf(detailRow["RegisterType"]) + 3;
                                        string s1 = selectedIndex.ToString();

                                        string byteOrder;
                                        // Byte order text containing 大端 or BIG_END becomes B, and
                                        // everything else becomes S. On import, S selects
                                        // ByteOrder item 0 and any other letter selects item 1.
                                        if (detailRow["ByteOrder"].ToString().Contains("大端") || detailRow["ByteOrder"].ToString().Contains("BIG_END"))
                                            byteOrder = "B";
                                        else
                                            byteOrder = "S";


                                        // The positions in this array must stay in step with the
                                        // header above and with the indexes 0 to 17 that import
                                        // reads.
                                        var line = new[]
                                        {
                                            masterRow["ReportId"].ToString(),
                                            masterRow["SlaveAddr"].ToString(),
                                            masterRow["ReportName"].ToString(),
                                            frameType,
                                            masterRow["FrameId"].ToString(),
                                            remoteFrame,
                                            masterRow["DataLenth"].ToString(),
                                            sendRule,
                                            masterRow["TriggerFrameId"].ToString(),
                                            triggerFrameType,
                                            masterRow["Time"].ToString(),
                                            detailRow["VarId"].ToString(),
                                            detailRow["VarName"].ToString(),
                                            detailRow["DataSize"].ToString(),
                                            detailRow["Offset"].ToString(),
                                            s1,
                                            detailRow["RegisterAddr"].ToString(),
                                            byteOrder
                                        };
                                        // Each value is escaped with FormatCsvField before the
                                        // values are joined with commas, so a comma inside a
                                        // report or variable name does not shift the columns.
                                        writer.WriteLine(string.Join(",", line.Select(v => FormatCsvField(v))));
                                    }
                                }
                                else
                                {
                                    // 如果没有详细行，仍写一行主表数据
                                    var line = new[]
                                    {
                                        masterRow["ReportId"].ToString(),
                                        masterRow["SlaveAddr"].ToString(),
                                        masterRow["ReportName"].ToString(),
                                        frameType,
                                        masterRow["FrameId"].ToString(),
                                        remoteFrame,
                                        masterRow["DataLenth"].ToString(),
                                        sendRule,
                                        masterRow["TriggerFrameId"].ToString(),
                                        triggerFrameType,
                                        masterRow["Time"].ToString(),
                                        "","","","","","",""
                                    };
                                    // Seven empty strings pad the line to 18 columns. On import,
                                    // the empty VarId at index 11 fails the detail check, so only
                                    // the master row is rebuilt.
                                    writer.WriteLine(string.Join(",", line.Select(v => FormatCsvField(v))));
                                }
                            }
                        }
                        else if (tabReport.SelectedTab == tabRcv)
                        {
                            // 写入表头
                            headLine = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
                            Localization.LanguageManager.Instance.getLocaltionStr("REPORT_NO"),
                            Localization.LanguageManager.Instance.getLocaltionStr("REPORT_NAME"),
                            Localization.LanguageManager.Instance.getLocaltionStr("FRAME_ID"),
                            Localization.LanguageManager.Instance.getLocaltionStr("FRAME_TYPE"),
                            Localization.LanguageManager.Instance.getLocaltionStr("SLAVE_ADDRESS"),
                            Localization.LanguageManager.Instance.getLocaltionStr("VARIABLE_ID"),
                            Localization.LanguageManager.Instance.getLocaltionStr("VARIABLE_NAME"),
                            Localization.LanguageManager.Instance.getLocaltionStr("DATA_SIZE"),
                            Localization.LanguageManager.Instance.getLocaltionStr("OFFSET"),
                            Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_TYPE"),
                            Localization.LanguageManager.Instance.getLocaltionStr("REGISTER_ADDRESS"));

                            // The receive header has 11 columns, and their order differs from the
                            // send layout: the report name comes before the frame ID, and the
                            // slave address is fifth.
                            writer.WriteLine(headLine);
                            // 写入主表数据
                            foreach (DataRow masterRow in RcvmasterTable.Rows)
                            {
                                // 获取该主记录对应的所有详细行
                                List<DataRow> detailRows = RcvdetailTable.AsEnumerable()
                                    .Where(r => r.Field<int>("ReportId") == masterRow.Field<int>("ReportId"))
                                    .ToList();

                                // Receive masters carry only the frame type code, with the same
                                // 标准/Standard test as the send export. They have no remote flag,
                                // send rule or trigger fields.
                                string frameType;
                                if (masterRow["FrameType"].ToString().Contains("标准") || masterRow["FrameType"].ToString().Contains("Standard"))
                                    frameType = "NDTF";
                                else
                                    frameType = "EDTF";

                                if (detailRows.Any())
                                {
                                    // 如果有详细行，为每条详细行写入一行数据
                                    foreach (DataRow detailRow in detailRows)
                                    {
                                        // The register type code is the item position plus 3,
                                        // looked up in SenddetailDataGridView's RegisterType
                                        // column. Import of receive rows maps the code back
                                        // through that same column.
                                        int selectedIndex = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"]).Items.IndexOf(detailRow["RegisterType"]) + 3;
                                        string s1 = selectedIndex.ToString();

                                        var line = new[]
                                        {
                                            masterRow["ReportId"].ToString(),
                                            masterRow["ReportName"].ToString(),
                                            masterRow["FrameId"].ToString(),
                                            frameType,
                                            masterRow["SlaveAddr"].ToString(),
                                            detailRow["VarId"].ToString(),
                                            detailRow["VarName"].ToString(),
                                            detailRow["DataSize"].ToString(),
                                            detailRow["Offset"].ToString(),
                                            s1,
                                            detailRow["RegisterAddr"].ToString()
                                        };
                                        // One line is written per receive variable, with the five
                                        // master fields repeated at the front of each.
                                        writer.WriteLine(string.Join(",", line.Select(v => FormatCsvField(v))));
                                    }
                                }
                                else
                                {
                                    // 如果没有详细行，仍写一行主表数据
                                    var line = new[]
                                    {
                                        masterRow["ReportId"].ToString(),
                                        masterRow["ReportName"].ToString(),
                                        masterRow["FrameId"].ToString(),
                                        frameType,
                                        masterRow["SlaveAddr"].ToString(),
                                        "","","","","",""
                                    };
                                    // Six empty strings pad the line to 11 columns, so import sees
                                    // an empty VarId at index 5 and adds only the master.
                                    writer.WriteLine(string.Join(",", line.Select(v => FormatCsvField(v))));
                                }
                            }
                        }
                    }
                    // The message is shown after the using block has closed the writer, so by then
                    // the file is flushed and complete.
                    MessageBox.Show("数据导出成功！", "导出成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // The exception text is appended to the message, and nothing is rethrown. A
                    // half-written file can remain on disk.
                    MessageBox.Show("导出数据时发生错误：" + ex.Message, "导出错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 处理CSV字段中的特殊字符
        private string FormatCsvField(string field)
        {
            // Null or empty gives an empty field. An empty cell turns into "" through DBNull's
            // ToString and is written as nothing between two commas.
            if (string.IsNullOrEmpty(field))
                return "";

            // 如果字段包含逗号、引号或换行符，需要进行转义
            if (field.Contains(",") || field.Contains("\"") || field.Contains("\r") || field.Contains("\n"))
            {
                // For example, the value He said "hi", ok is written as "He said ""hi"", ok": each
                // inner quote is doubled and the whole value is wrapped in quotes. ParseCsvLine
                // undoes exactly this.
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            }

            // Values with no comma, quote or line break, such as 0x18FF50E5, are written
            // unchanged.
            return field;
        }

        // 从CSV文件导入数据
        private void ImportDataFromCsv()
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "CSV文件 (*.csv)|*.csv";
            openDialog.Title = "导入数据";

            // Cancelling the dialog leaves all tables as they were, because clearing happens only
            // after a file is chosen.
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The reader uses UTF-8 and, with this constructor, detects a byte order mark.
                    // The mark written by the export is therefore consumed and does not reach the
                    // header line.
                    using (StreamReader reader = new StreamReader(openDialog.FileName, Encoding.UTF8))
                    {
                        // Column positions are chosen by the selected tab, not by the file's
                        // content. A receive file opened on the send tab is skipped line by line,
                        // because its lines have fewer than 18 fields.
                        if(tabReport.SelectedTab == tabSend)
                        {
                            // Both send tables are cleared before the first line is read. If a
                            // later line throws, the tables keep only the rows added up to that
                            // point.
                            SendmasterTable.Clear();
                            SenddetailTable.Clear();

                            // The first line is taken as the header and ignored. Only a completely
                            // empty file, where ReadLine returns null, is rejected.
                            string headerLine = reader.ReadLine();
                            if (headerLine == null)
                            {
                                throw new Exception("CSV文件格式错误：文件为空");
                            }

                            string line;
                            // This dictionary maps each ReportId to the master row already built
                            // for it. It makes the first line with a given ReportId decide the
                            // master fields; the master columns of later lines with that ID are
                            // ignored and only their variables are added.
                            Dictionary<int, DataRow> masterRows = new Dictionary<int, DataRow>();

                            while ((line = reader.ReadLine()) != null)
                            {
                                // Blank or whitespace-only lines, such as a trailing newline at
                                // the end of the file, are skipped.
                                if (string.IsNullOrWhiteSpace(line))
                                    continue;

                                var values = ParseCsvLine(line);

                                // Lines with fewer than 18 fields are skipped silently, and fields
                                // beyond the 18th are ignored.
                                if (values.Count >= 18)
                                {
                                    // 解析ReportId
                                    if (!int.TryParse(values[0], out int indexNumber) || indexNumber < 0 || indexNumber > 255)
                                    {
                                        // A ReportId that is not an integer from 0 to 255 drops
                                        // the whole line, including any variable it carries.
                                        continue; // 跳过无效行
                                    }

                                    // 检查是否已经添加了这个主键对应的主表行
                                    if (!masterRows.ContainsKey(indexNumber))
                                    {
                                        // Values are assigned to the DataRow as strings, and the
                                        // DataTable converts them to each column's type. A value
                                        // it cannot convert throws, which ends the import through
                                        // the outer catch.
                                        DataRow masterRow = SendmasterTable.NewRow();
                                        masterRow["ReportId"] = indexNumber;
                                        masterRow["SlaveAddr"] = values[1];
                                        masterRow["ReportName"] = values[2];
                                        // NDTF selects FrameType item 0, and any other text,
                                        // including an empty field, selects item 1. The ternary
                                        // always yields "0" or "1", so this int.Parse cannot fail.
                                        int itemIndex = int.Parse(values[3] == "NDTF" ? "0" : "1");
                                        string itemValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["FrameType"]).Items[itemIndex].ToString();
                                        masterRow["FrameType"] = itemValue;
                                        masterRow["FrameId"] = values[4];
                                        // Remote flag "1" selects list item 1 ("yes"; the list is
                                        // NO, YES), as the flag is written on export.
                                        itemIndex = int.Parse(values[5] == "1" ? "1" : "0");
                                        itemValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["IsRemoteFrame"]).Items[itemIndex].ToString();
                                        masterRow["IsRemoteFrame"] = itemValue;
                                        masterRow["DataLenth"] = values[6];

                                        // The send rule code is used directly as a list position;
                                        // -1 leaves the send rule empty, and any other non-numeric
                                        // or out-of-range value throws and stops the whole import
                                        // after the tables were already cleared.
                                        itemIndex = int.Parse(values[7]);
                                        if (itemIndex != -1)
                                        {
                                            itemValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["SendRule"]).Items[itemIndex].ToString();
                                            masterRow["SendRule"] = itemValue;
                                        }

                                        masterRow["TriggerFrameId"] = values[8];
                                        // The trigger frame type uses the same rule as the frame
                                        // type: NDTF gives item 0 and anything else gives item 1.
                                        itemIndex= int.Parse(values[9]== "NDTF" ? "0" : "1");
                                        itemValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["TriggerFrameType"]).Items[itemIndex].ToString();
                                        masterRow["TriggerFrameType"] = itemValue;
                                        masterRow["Time"] = values[10];
                                       
                                        // The row is added to the table first and then recorded in
                                        // the dictionary. Later lines with the same ReportId find
                                        // it there and do not create a second master.
                                        SendmasterTable.Rows.Add(masterRow);
                                        masterRows.Add(indexNumber, masterRow);
                                    }
                                    
                                    // 检查变量ID是否有效
                                    if (!string.IsNullOrEmpty(values[11]) && int.TryParse(values[11], out int varIndex) && varIndex >= 0 && varIndex <= 255)
                                    {
                                        // A detail row is created only when VarId is a non-empty
                                        // integer from 0 to 255. Lines padded with blanks by the
                                        // export therefore produce a master with no variables.
                                        DataRow detailRow = SenddetailTable.NewRow();
                                        detailRow["ReportId"] = indexNumber;
                                        detailRow["VarId"] = varIndex;
                                        detailRow["VarName"] = values[12];
                                        detailRow["DataSize"] = values[13];
                                        detailRow["Offset"] = values[14];
                                        
                                        // A code below 3, including the 2 written for an unmatched
                                        // type, selects item 0; 3 also selects item 0, and 4
                                        // selects item 1. A non-numeric code makes int.Parse throw
                                        // and stops the import.
                                        int itemIndex = int.Parse(values[15]);
                                        string itemValue;
                                        DataGridViewComboBoxColumn col = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"]);
                                        if (itemIndex < 3)
                                        {
                                            itemValue = col.Items[0].ToString();
                                        }
                                        else
                                        {
                                            itemValue = col.Items[itemIndex - 3].ToString();
                                        }
                                        
                                        detailRow["RegisterType"] = itemValue;
                                        detailRow["RegisterAddr"] = values[16];

                                        // S selects ByteOrder item 0, and any other value,
                                        // including B or an empty field, selects item 1.
                                        itemIndex = int.Parse(values[17] == "S" ? "0" : "1");
                                        itemValue = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["ByteOrder"]).Items[itemIndex].ToString();
                                        detailRow["ByteOrder"] = itemValue;
                                        
                                        SenddetailTable.Rows.Add(detailRow);
                                    }
                                }
                            }
                            // AcceptChanges marks every imported row as Unchanged, so the loaded
                            // data is not treated as pending additions.
                            SendmasterTable.AcceptChanges();
                            SenddetailTable.AcceptChanges();

                            // With at least one report loaded, the first grid row becomes current,
                            // and the selection handler is called directly. This applies the
                            // detail filter for that row whether or not the grid raised its own
                            // SelectionChanged event.
                            if (SendmasterTable.Rows.Count > 0)
                            {
                                // 设置第一个单元格为当前单元格
                                SendmasterDataGridView.CurrentCell = SendmasterDataGridView.Rows[0].Cells[1];

                                // 手动触发SelectionChanged事件
                                SendmasterDataGridView_SelectionChanged(SendmasterDataGridView, EventArgs.Empty);
                            }
                        }
                        else if (tabReport.SelectedTab == tabRcv)
                        {
                            // Receive import mirrors the send path with the 11-column layout. It
                            // clears both receive tables first and keeps the first master seen for
                            // each ReportId.
                            RcvmasterTable.Clear();
                            RcvdetailTable.Clear();

                            string headerLine = reader.ReadLine();
                            if (headerLine == null)
                            {
                                throw new Exception("CSV文件格式错误：文件为空");
                            }

                            string line;
                            Dictionary<int, DataRow> masterRows = new Dictionary<int, DataRow>();

                            while ((line = reader.ReadLine()) != null)
                            {
                                if (string.IsNullOrWhiteSpace(line))
                                    continue;

                                var values = ParseCsvLine(line);

                                // Lines with fewer than 11 fields are skipped, so a send file
                                // opened on this tab is not skipped for its length; its fields are
                                // read at receive positions.
                                if (values.Count >= 11)
                                {
                                    // 解析ReportId
                                    if (!int.TryParse(values[0], out int indexNumber) || indexNumber < 0 || indexNumber > 255)
                                    {
                                        continue; // 跳过无效行
                                    }

                                    // 检查是否已经添加了这个主键对应的主表行
                                    if (!masterRows.ContainsKey(indexNumber))
                                    {
                                        DataRow masterRow = RcvmasterTable.NewRow();
                                        masterRow["ReportId"] = indexNumber;
                                        masterRow["ReportName"] = values[1];
                                        masterRow["FrameId"] = values[2];
                                        // NDTF selects item 0 of the FrameType list, and anything
                                        // else selects item 1. The list read here is
                                        // SendmasterDataGridView's FrameType column.
                                        int itemIndex = int.Parse(values[3] == "NDTF" ? "0" : "1");
                                        string itemValue = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["FrameType"]).Items[itemIndex].ToString();
                                        masterRow["FrameType"] = itemValue;
                                        masterRow["SlaveAddr"] = values[4];
                                        
                                        RcvmasterTable.Rows.Add(masterRow);
                                        masterRows.Add(indexNumber, masterRow);
                                    }

                                    // 检查变量ID是否有效
                                    if (!string.IsNullOrEmpty(values[5]) && int.TryParse(values[5], out int varIndex) && varIndex >= 0 && varIndex <= 255)
                                    {
                                        // A receive variable is added only when the VarId at index
                                        // 5 is an integer from 0 to 255. Receive variables have no
                                        // byte order field.
                                        DataRow detailRow = RcvdetailTable.NewRow();
                                        detailRow["ReportId"] = indexNumber;
                                        detailRow["VarId"] = varIndex;
                                        detailRow["VarName"] = values[6];
                                        detailRow["DataSize"] = values[7];
                                        detailRow["Offset"] = values[8];

                                        // The same offset-3 rule as the send import applies: codes
                                        // below 3 give the first item, and a non-numeric code
                                        // throws.
                                        int itemIndex = int.Parse(values[9]);
                                        string itemValue;
                                        DataGridViewComboBoxColumn col = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"]);
                                        if (itemIndex < 3)
                                        {
                                            itemValue = col.Items[0].ToString();
                                        }
                                        else
                                        {
                                            itemValue = col.Items[itemIndex - 3].ToString();
                                        }

                                        detailRow["RegisterType"] = itemValue;
                                        detailRow["RegisterAddr"] = values[10];

                                        RcvdetailTable.Rows.Add(detailRow);
                                    }
                                }
                            }

                            // The imported receive rows are marked Unchanged, as on the send side.
                            RcvmasterTable.AcceptChanges();
                            RcvdetailTable.AcceptChanges();

                            // The first receive report is selected and its variables shown by
                            // calling the selection handler directly.
                            if (RcvmasterTable.Rows.Count > 0)
                            {
                                // 设置第一个单元格为当前单元格
                                RcvmasterDataGridView.CurrentCell = RcvmasterDataGridView.Rows[0].Cells[1];

                                // 手动触发SelectionChanged事件
                                RcvmasterDataGridView_SelectionChanged(RcvmasterDataGridView, EventArgs.Empty);
                            }
                        }
                    }
                    MessageBox.Show("数据导入成功！", "导入成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导入数据时发生错误：" + ex.Message, "导入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // 解析CSV行，处理引号包围的字段和转义
        private List<string> ParseCsvLine(string line)
        {
            // A single pass with an inQuotes flag splits the line on commas that are outside
            // quotes. For example, a,"b,""c""",d gives three fields: a, then b,"c" (the inner
            // comma kept and each doubled quote turned into one), then d. Bare quote characters
            // are never kept, and the number of fields is always the count of unquoted commas plus
            // one.
            List<string> result = new List<string>();
            bool inQuotes = false;
            System.Text.StringBuilder currentField = new System.Text.StringBuilder();

            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];

                if (c == '"')
                {
                    if (inQuotes)
                    {
                        // 检查是否是双引号转义
                        if (i + 1 < line.Length && line[i + 1] == '"')
                        {
                            currentField.Append('"');
                            i++; // 跳过下一个引号
                        }
                        else
                        {
                            inQuotes = false;
                        }
                    }
                    else
                    {
                        // A quote outside quotes opens a quoted part even in the middle of a
                        // field, so abc"d,e" is read as one field, abcd,e.
                        inQuotes = true;
                    }
                }
                else if (c == ',' && !inQuotes)
                {
                    // A comma outside quotes ends the current field. An empty line or a trailing
                    // comma therefore yields an empty field.
                    result.Add(currentField.ToString());
                    currentField.Clear();
                }
                else
                {
                    currentField.Append(c);
                }
            }

            // 添加最后一个字段
            result.Add(currentField.ToString());

            return result;
        }

        private void SendmasterDataGridView_SelectionChanged(System.Object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, and the detail filter is then left as
            // it was.
            if (SendmasterDataGridView.CurrentRow != null)
            {
                string x1Value =  SendmasterDataGridView.CurrentRow.Cells["ReportId"].Value?.ToString();
                // The ReportId is put into the filter as a quoted literal; ReportId 5 gives
                // ReportId= '5'. Only the variables of the selected report stay visible in the
                // detail grid.
                SenddetailBindingSource.Filter = "ReportId= '" + x1Value+"'";
            }
        }

        private void RcvmasterDataGridView_SelectionChanged(System.Object sender, EventArgs e)
        {
            if (RcvmasterDataGridView.CurrentRow != null)
            {
                string x1Value = RcvmasterDataGridView.CurrentRow.Cells["ReportId"].Value?.ToString();
                // The receive detail grid is filtered the same way, by the ReportId of the current
                // receive master row.
                RcvdetailBindingSource.Filter = "ReportId= '" + x1Value + "'";
            }
        }

        private void btnModbusQuery_Click(object sender, EventArgs e)
        {
            // All four tables are emptied, whichever tab is selected, before the queries are
            // added.
            SendmasterTable.Rows.Clear();
            SenddetailTable.Rows.Clear();
            RcvmasterTable.Rows.Clear();
            RcvdetailTable.Rows.Clear();

            // Four queries are added in this fixed order. tmrSendTimer_Tick is then called
            // directly with null sender and null arguments.
            oc.AddQuery(Cmd.RSENDCNT);
            oc.AddQuery(Cmd.SVARCNT);
            oc.AddQuery(Cmd.RRCVCNT);
            oc.AddQuery(Cmd.RVARCNT);
            tmrSendTimer_Tick(null, null);
        }

        private void btnModbusSet_Click(object sender, EventArgs e)
        {
            // 发送表数据到设备
            if (tabReport.SelectedTab == tabSend)
            {
                // For the chosen table pair, every master row is handed to oc.AddSave before any
                // detail row.
                SendMasterTableToDevice();
                SendDetailTableToDevice();
            }
            else
            {
                RcvMasterTableToDevice();
                RcvDetailTableToDevice();
            }
            tmrSendTimer_Tick(null, null);
        }

        // 发送主表到设备的转换
        private void SendMasterTableToDevice()
        {
            // Each send master becomes one comma-joined string with the same 11 fields and codes
            // as the first 11 CSV columns. These values are formatted directly, without
            // FormatCsvField.
            foreach (DataRow row in SendmasterTable.Rows)
            {
                string _frameType_ID, _val4, _sendRule,_TriggerFrameType;
                if (row["FrameType"].ToString().Contains("标准") || row["FrameType"].ToString().Contains("Standard"))
                    _frameType_ID = "NDTF";
                else
                    _frameType_ID = "EDTF";

                if (row["IsRemoteFrame"].ToString().Contains("是") || row["IsRemoteFrame"].ToString().Contains("Yes"))
                    _val4 = "1";
                else
                    _val4 = "0";

                if (row["TriggerFrameType"].ToString().Contains("标准") || row["TriggerFrameType"].ToString().Contains("Standard"))
                    _TriggerFrameType = "NDTF";
                else
                    _TriggerFrameType = "EDTF";

                // A send rule not in the combo list gives -1, which is sent as "-1".
                int selectedIndex = ((DataGridViewComboBoxColumn)SendmasterDataGridView.Columns["SendRule"]).Items.IndexOf(row["SendRule"]);
                _sendRule = selectedIndex.ToString();

                string value = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
                    row["ReportId"], 
                    row["SlaveAddr"], 
                    row["ReportName"],
                    _frameType_ID,
                    row["FrameId"], 
                    _val4, 
                    row["DataLenth"],
                    _sendRule,
                    row["TriggerFrameId"], 
                    _TriggerFrameType, 
                    row["Time"]);
                oc.AddSave(Cmd.CmdCan0TxLstInfSet, value);
            }
        }

        // 发送明细表到设备的转换
        private void SendDetailTableToDevice()
        {
            foreach (DataRow row in SenddetailTable.Rows)
            {
                // DataSize is sent as a code taken from its list position: positions 0, 1 and 2
                // give 0, 1 and 2, position 3 gives 4, and any later position gives 8. A value not
                // in the list gives -1, which is below 3 and is sent as "-1". The CSV export, by
                // contrast, writes the raw DataSize text.
                int selectedIndex = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["DataSize"]).Items.IndexOf(row["DataSize"]);
                string size = (selectedIndex).ToString();
                if(selectedIndex < 3)
                    size = (selectedIndex).ToString();
                else if (selectedIndex == 3)
                    size = "4";
                else
                    size = "8";

                // The register type uses the same position-plus-3 code as the CSV. Byte order is
                // sent as its list position (0 or 1), not as the S/B letters used in the file.
                string type = (((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["RegisterType"]).Items.IndexOf(row["RegisterType"])+3).ToString();
                string _endianType = ((DataGridViewComboBoxColumn)SenddetailDataGridView.Columns["ByteOrder"]).Items.IndexOf(row["ByteOrder"]).ToString();
                // Eight fields are sent in this order: ReportId, VarId, name, size code, offset,
                // type code, register address and byte order.
                string value = String.Format("{0},{1},{2},{3},{4},{5},{6},{7}", 
                    row["ReportId"], 
                    row["VarId"],
                    row["VarName"], 
                    size,
                    row["Offset"],
                    type,
                    row["RegisterAddr"], 
                    _endianType);
                oc.AddSave(Cmd.CmdCan0TxLstVarInfSet, value);
            }
        }

        // 接收主表到设备的转换
        private void RcvMasterTableToDevice()
        {
            // Each receive master becomes five fields in the same order as the first five receive
            // CSV columns.
            foreach (DataRow row in RcvmasterTable.Rows)
            {
                string _frameType;
                if (row["FrameType"].ToString().Contains("标准") || row["FrameType"].ToString().Contains("Standard"))
                    _frameType = "NDTF";
                else
                    _frameType = "EDTF";

                 
                string value = String.Format("{0},{1},{2},{3},{4}",
                    row["ReportId"],
                    row["ReportName"],
                    row["FrameId"],
                    _frameType,
                    row["SlaveAddr"]);

                oc.AddSave(Cmd.CmdCan0RxLstInfSet, value);
            }
        }

        // 接收明细表到设备的转换
        private void RcvDetailTableToDevice()
        {
            foreach (DataRow row in RcvdetailTable.Rows)
            {
                // The size code follows the same position mapping as the send details, using the
                // receive grid's DataSize list.
                int selectedIndex = ((DataGridViewComboBoxColumn)RcvdetailDataGridView.Columns["DataSize"]).Items.IndexOf(row["DataSize"]);
                string size = (selectedIndex).ToString();
                if (selectedIndex < 3)
                    size = (selectedIndex).ToString();
                else if (selectedIndex == 3)
                    size = "4";
                else
                    size = "8";

                // The register type is the position plus 3 in RcvdetailDataGridView's RegisterType
                // list.
                string type = (((DataGridViewComboBoxColumn)RcvdetailDataGridView.Columns["RegisterType"]).Items.IndexOf(row["RegisterType"])+3).ToString();

                // Seven fields are sent, the same as the send detail layout but without byte
                // order.
                string value = String.Format("{0},{1},{2},{3},{4},{5},{6}",
                    row["ReportId"], 
                    row["VarId"], 
                    row["VarName"], 
                    size, 
                    row["Offset"], 
                    type,
                    row["RegisterAddr"]);
                oc.AddSave(Cmd.CmdCan0RxLstVarInfSet, value);
            }
        }
        
        private void SendmasterDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The click counts only in the MasterDeleteButton column and on a data row; header
            // clicks have RowIndex -1. The grid row index is passed on unchanged.
            if (e.ColumnIndex == this.SendmasterDataGridView.Columns["MasterDeleteButton"].Index && e.RowIndex >= 0)
            {
                // 添加这里的确认逻辑
                if (MessageBox.Show(Localization.LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), Localization.LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DeleteSendMasterRow(e.RowIndex);
                }
            }
        }

        private void SenddetailDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == this.SenddetailDataGridView.Columns["DetailDeleteButton"].Index && e.RowIndex >= 0)
            {
                // 添加这里的确认逻辑
                if (MessageBox.Show("确定要删除这条记录吗？", "确认删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DeleteSendDetailRow(e.RowIndex);
                }
            }
        }

        private void RcvmasterDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A receive master is deleted only on a data-row click in its delete column, after the
            // user confirms.
            if (e.ColumnIndex == this.RcvmasterDataGridView.Columns["MasterDeleteButton"].Index && e.RowIndex >= 0)
            {
                // 添加这里的确认逻辑
                if (MessageBox.Show(Localization.LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), Localization.LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DeleteRcvMasterRow(e.RowIndex);
                }
            }
        }

        private void RcvdetailDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A receive detail row is deleted under the same checks: its delete column, a data row
            // and a Yes answer.
            if (e.ColumnIndex == this.RcvdetailDataGridView.Columns["DetailDeleteButton"].Index && e.RowIndex >= 0)
            {
                // 添加这里的确认逻辑
                if (MessageBox.Show(Localization.LanguageManager.Instance.getLocaltionStr("DELETE_RECORD"), Localization.LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DeleteRcvDetailRow(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// The text is parsed and written back in normal form, so " 007" becomes "7". A value
        /// outside 0 to 63 is logged and reset to 0. A parse failure (empty, letters or overflow)
        /// is logged and reset the same way. e.Cancel is never set, so focus can always leave the
        /// box.
        /// </summary>
        private void txtBS1_Validating_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                 //点击成功就说明格式正确
                int i = int.Parse(txtBS1.Text);
                txtBS1.Text = i.ToString();
                if ((i < 0) || (i > 63))
                {
                    logger.Trace(string.Format(Localization.LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~63", Localization.LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "0"), TraceType.Info);
                    txtBS1.Text = 0.ToString();
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                //目前针对很多次点击后就会出现这种异常，但是功能正常
                return;
            }
            catch
            {
                logger.Trace(string.Format(Localization.LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~63", Localization.LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "0"), TraceType.Info);
                txtBS1.Text = 0.ToString();
            }
         }

        /// <summary>
        /// Same pattern as txtBS1, with the allowed range 0 to 7; for example, 8 is logged and
        /// becomes 0.
        /// </summary>
        private void txtBS2_Validating_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //点击成功就说明格式正确
                int i = int.Parse(txtBS2.Text);
                txtBS2.Text = i.ToString();
                if ((i < 0) || (i > 7))
                {
                    logger.Trace(string.Format(Localization.LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~7", Localization.LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "0"), TraceType.Info);
                    txtBS2.Text = 0.ToString();
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                //目前针对很多次点击后就会出现这种异常，但是功能正常
                return;
            }
            catch
            {
                logger.Trace(string.Format(Localization.LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~7", Localization.LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "0"), TraceType.Info);
                txtBS2.Text = 0.ToString();
            }
        }

        /// <summary>
        /// Same pattern, with the allowed range 0 to 255; for example, 300 or "abc" is logged and
        /// becomes 0.
        /// </summary>
        private void txtBRP_Validating_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //点击成功就说明格式正确
                int i = int.Parse(txtBRP.Text);
                txtBRP.Text = i.ToString();
                if ((i < 0) || (i > 255))
                {
                    logger.Trace(string.Format(Localization.LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~255", Localization.LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "0"), TraceType.Info);
                    txtBRP.Text = 0.ToString();
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                //目前针对很多次点击后就会出现这种异常，但是功能正常
                return;
            }
            catch
            {
                logger.Trace(string.Format(Localization.LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~255", Localization.LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_BS"), "0"), TraceType.Info);
                txtBRP.Text = 0.ToString();
            }
        }
    }
}

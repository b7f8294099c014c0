using System;
using System.Linq;
using System.Windows.Forms;
using ConfigTool;
using GatewaySim;
using Xunit;

namespace Tests
{
    /// <summary>What the three panels do alike, a case a panel, through the main window.</summary>
    public class AllPanelsTests
    {
        [Theory]
        [InlineData("CAN115")]
        [InlineData("CAN518")]
        [InlineData("CAN316")]
        public void HideTwoTabsAndRestoreBoth_FromTheTabMenu(string model)
        {
            Ui.Run(() =>
            {
                MainForm form = new MainForm();
                // The model is chosen before the window is shown, and the tab control is then
                // looked up by field name on form.Panel.
                form.cmbModel.SelectedItem = model;
                form.Show();
                TabControl tabs = Ui.Control<TabControl>(form, "tabConn");
                string[] pages = tabs.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
                // Skip(Length - 2) keeps the last two page names. Each one is selected, focus goes
                // to its first control, and the menu's first item removes the page.
                foreach (string name in pages.Skip(pages.Length - 2))
                {
                    tabs.SelectedTab = tabs.TabPages[name];
                    tabs.SelectedTab.SelectNextControl(null, true, true, true, true);
                    tabs.ContextMenuStrip.Items[0].PerformClick();
                    Assert.False(tabs.TabPages.ContainsKey(name));
                }
                // The second item is clicked twice, once per hidden page, and the full set must
                // come back. Both sides are sorted, so the order the pages return in does not
                // matter.
                tabs.ContextMenuStrip.Items[1].PerformClick();
                tabs.ContextMenuStrip.Items[1].PerformClick();
                Assert.Equal(pages.OrderBy(p => p), tabs.TabPages.Cast<TabPage>().Select(p => p.Name).OrderBy(p => p));
            });
        }

        /// <summary>An ID typed into the filter list's grid, out of range for a standard frame or not hex, is reset to 1 before the write; a valid one is kept.</summary>
        [Theory]
        [InlineData("CAN115", "AT+CANPF=USER", "CANLISTNET")]
        [InlineData("CAN518", "AT+VALUE22=USER", "CUSTOMFILT")]
        [InlineData("CAN316", "AT+CANLT=USER", "AFRAMES")]
        public void FilterList_ATypedOutOfRangeIdIsResetBeforeTheWrite(string model, string userMode, string list)
        {
            // Declared outside Run so that the finally below disposes the fixture once Run has
            // returned or rethrown a failure from the body.
            IDisposable fixture = null;
            try
            {
                Ui.Run(() =>
                {
                    Gateway gateway;
                    MainForm form;
                    switch (model)
                    {
                        case "CAN115":
                            var can115 = new Can115Tests();
                            fixture = can115;
                            form = Can115Tests.Connected();
                            gateway = can115.gateway;
                            break;
                        case "CAN518":
                            var can518 = new Can518Tests();
                            fixture = can518;
                            form = can518.Connected();
                            gateway = can518.gateway;
                            break;
                        default:
                            var can316 = new Can316Tests();
                            fixture = can316;
                            form = can316.Open(true);
                            gateway = can316.gateway;
                            break;
                    }
                    gateway.Handle(userMode);
                    Ui.ReadAll(form);
                    DataGridView grid = Ui.Control<DataGridView>(form, "dgvADDLIST");
                    foreach (string id in new[] { "9AB", "XYZ", "7FF" })
                    {
                        Ui.Click(form, "btnAdd");
                        DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
                        // The first cell picks the standard frame type, whose ID range of 0-7FF
                        // the panel checks.
                        row.Cells[0].Value = "标准帧";
                        // Typed as the user does: edit the cell, then move on to another one.
                        grid.CurrentCell = row.Cells[1];
                        grid.BeginEdit(true);
                        grid.EditingControl.Text = id;
                        grid.NotifyCurrentCellDirty(true);
                        // Moving the current cell away commits the edit, and that commit is when
                        // the typed ID gets checked.
                        grid.CurrentCell = row.Cells[0];
                    }
                    // Pump lets the handlers queued by the commits run. Trace: 9AB is above 7FF
                    // and XYZ is not hex, so both become 1, while 7FF is the top of the range and
                    // is kept.
                    Ui.Pump(100);
                    Assert.Equal(new[] { "1", "1", "7FF" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
                    Ui.Click(form, "btnSet");
                    Assert.Contains("接收ID输入范围为0-7FF，已恢复为1", form.txtLog.Text);
                    Assert.Equal(new[] { "NDTF,1", "NDTF,7FF" }, gateway.Rows(list));
                });
            }
            finally
            {
                if (fixture != null)
                    fixture.Dispose();
            }
        }
    }
}

/*
 * Each search clears the grid and runs the broadcast manager for 2 s. Every device it reports is
 * posted to the UI thread as a grid row, with the device object kept in the row's Tag. Picking a
 * row copies that Tag into the static currentDev and closes the dialog with OK. A search starts on
 * its own when the form is first shown.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ContentCore.Abstracts;
using ContentCore.Models;
using ContentCore.Net;
using ContentCore.Util;

namespace ContentCore
{
    /// <summary>
    /// Device search for a panel without its own device list: searches with the broadcast manager
    /// (keyword and port from config.ini), lists the gateways that answer, and on a pick sets currentDev.
    /// </summary>
    public class NetConnectForm : Form
    {
        /// <summary>The gateway picked last; null before any pick.</summary>
        public static DiscoveredDevice currentDev;

        private readonly IBroadcastManager broadcastManager;
        /// <summary>
        /// Each row's Tag holds its DiscoveredDevice, which is what Pick and the duplicate check
        /// read.
        /// </summary>
        public readonly DataGridView dgvDevices = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        public readonly Button btnSearch = new Button { Text = "搜索" };
        public readonly Button btnOk = new Button { Text = "确定" };

        public NetConnectForm(IBroadcastManager broadcastManager)
        {
            this.broadcastManager = broadcastManager;
            Text = "搜索设备";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 300);
            dgvDevices.Columns.Add("IP", "IP");
            dgvDevices.Columns.Add("DevName", "设备名称");
            dgvDevices.Columns.Add("MAC", "MAC");
            dgvDevices.Columns.Add("Ver", "版本");
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { btnOk, btnSearch });
            Controls.Add(dgvDevices);
            Controls.Add(buttons);
            btnSearch.Click += async (s, e) => await Search();
            btnOk.Click += (s, e) => Pick();
            dgvDevices.CellDoubleClick += (s, e) => Pick();
            // Shown fires once, so only the first display starts a search without a click.
            Shown += async (s, e) => await Search();
        }

        /// <summary>Lists the gateways that answer within 2 s.</summary>
        public async Task Search()
        {
            // The button stays disabled until the search ends, so two searches never fill the grid
            // at once.
            btnSearch.Enabled = false;
            dgvDevices.Rows.Clear();
            try
            {
                string keyword = OperateIniFile.ReadInIPara("Search", "Keyword");
                int port = int.Parse(OperateIniFile.ReadInIPara("Search", "port"));
                // The source cancels itself after 2000 ms, which ends StartSearch normally rather
                // than with an exception.
                using (CancellationTokenSource cts = new CancellationTokenSource(2000))
                {
                    // The keyword and port are joined with a colon because StartSearch splits its
                    // message at the last colon.
                    await broadcastManager.StartSearch(cts.Token, AddDevice, keyword + ":" + port, IPAndPortHelper.GetFirstAvailablePort(5000));
                }
            }
            catch (Exception ex)
            {
                // Failures such as a bad port entry in config.ini, or a socket error, are reported
                // in a message box instead of escaping the async handler.
                MessageBox.Show(this, string.Format(Localization.LanguageManager.Instance.getLocaltionStr("lang_msg_SearchDevErr"), ex.Message));
            }
            finally
            {
                btnSearch.Enabled = true;
            }
        }

        private Task AddDevice(DiscoveredDevice device)
        {
            // BeginInvoke queues the row update to the UI thread and returns at once, so the row
            // appears after the returned task has already completed.
            BeginInvoke(new Action(() =>
            {
                // The check runs inside the queued delegate, so it also sees rows added by earlier
                // replies. A device that answers twice with the same MAC and IP gets one row.
                foreach (DataGridViewRow row in dgvDevices.Rows)
                    if (((DiscoveredDevice)row.Tag).MAC == device.MAC && ((DiscoveredDevice)row.Tag).IP == device.IP)
                        return;
                int index = dgvDevices.Rows.Add(device.IP, device.DevName, device.MAC, device.Ver);
                dgvDevices.Rows[index].Tag = device;
            }));
            return Task.CompletedTask;
        }

        private void Pick()
        {
            // With no row selected, OK and double-click do nothing and the dialog stays open.
            if (dgvDevices.CurrentRow == null)
                return;
            currentDev = (DiscoveredDevice)dgvDevices.CurrentRow.Tag;
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}

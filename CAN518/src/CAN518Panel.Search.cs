using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;

namespace CAN518
{
    /// <summary>
    /// Device search on the LAN (dgv_devices) and the pick of a found device (CurrentDev).
    /// </summary>
    public partial class CAN518Panel : BaseContent
    {
        /// <summary>
        /// Broadcasts config.ini's [Search] Keyword to [Search] port for 2 s from a free local
        /// port (kept in LocalPort for every later UDP exchange); each reply becomes a grid row.
        /// Refused while a read, write or search runs.
        /// </summary>
        public override async void SearchDevice()
        {
            if (queryFlag || setFlag || isSearch)
                return;
            isSearch = true;
            CurrentDev = null;
            lock (LocalDevicesLocker)
            {
                lisDevices.Clear();
            }
            dtDevice.Rows.Clear();
            dgv_devices.Refresh();

            try
            {
                var cts = new CancellationTokenSource(TimeSpan.FromMilliseconds(2000));
                LocalPort = IPAndPortHelper.GetFirstAvailablePort(5000);
                string keyword = OperateIniFile.ReadInIPara("Search", "Keyword");
                // A missing or non-numeric port throws; the catch logs it and ends the search.
                int port = int.Parse(OperateIniFile.ReadInIPara("Search", "port"));
                await broadcastManager.StartSearch(cts.Token, AddSearchedDevice, $"{keyword}:{port}", LocalPort);
                isSearch = false;
            }
            catch (Exception er)
            {
                isSearch = false;
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_SearchDevErr"), er.Message), TraceType.Error);
            }
        }

        /// <summary>
        /// Keeps one entry per MAC and IP in lisDevices (a repeat replaces it) and adds a grid row
        /// for a new device. Called on a pool thread; the grid's table is changed on the UI thread.
        /// </summary>
        private Task AddSearchedDevice(DiscoveredDevice device)
        {
            return Task.Run(delegate
            {
                bool isNew;
                lock (LocalDevicesLocker)
                {
                    DiscoveredDevice searchDev = lisDevices.Find(tx => tx.MAC == device.MAC && tx.IP == device.IP);
                    isNew = searchDev == null;
                    if (!isNew)
                        lisDevices.Remove(searchDev);
                    lisDevices.Add(device);
                }
                BeginInvoke((Action)delegate
                {
                    lock (LocalDevicesLocker)
                    {
                        // A new search may have emptied the list meanwhile.
                        if (!lisDevices.Contains(device))
                            return;
                    }
                    if (isNew)
                        dtDevice.Rows.Add(device.IP, device.DevName, device.MAC, device.Ver);
                    if (dtDevice.Rows.Count > 0)
                        dgv_devices.Refresh();
                });
            });
        }

        /// <summary>The IPv4 mask of the local interface that owns localIP; throws when there is none.</summary>
        private static IPAddress GetSubnetMask(IPAddress localIP)
        {
            NetworkInterface networkInterface = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(nic => nic.GetIPProperties().UnicastAddresses.Any(address => address.Address.Equals(localIP)));
            if (networkInterface != null)
            {
                IPAddress iPv4Mask = networkInterface.GetIPProperties().UnicastAddresses.FirstOrDefault(x => x.Address.Equals(localIP))?.IPv4Mask;
                if (iPv4Mask != null)
                {
                    return iPv4Mask;
                }
            }
            throw new Exception("Subnet Mask Not Found!");
        }

        /// <summary>
        /// Picks the clicked device: DevIp and CurrentDev (matched by IP, name and MAC). Warns
        /// (NetSegment_INFO) when no local IPv4 address, including the one the search bound, is
        /// in the device's segment.
        /// </summary>
        private void dgv_devices_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (dgv_devices.CurrentRow == null)
                {
                    return;
                }
                int index = dgv_devices.CurrentRow.Index;
                string devIp = Convert.ToString(dgv_devices.Rows[index].Cells["deviceIP"].Value);
                string devName = Convert.ToString(dgv_devices.Rows[index].Cells["DeviceName"].Value);
                string devMac = Convert.ToString(dgv_devices.Rows[index].Cells["MacAddr"].Value);
                DevIp = devIp;
                lock (LocalDevicesLocker)
                {
                    CurrentDev = lisDevices.Find(tx => tx.IP == devIp && tx.DevName == devName && tx.MAC == devMac);
                }
                if (CurrentDev == null)
                {
                    return;
                }

                // The device side of the segment check uses 255.255.255.0.
                string devMask = "255.255.255.0";
                List<IPAddress> list = new List<IPAddress>();
                foreach (IPAddress iPAddress in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (iPAddress.AddressFamily == AddressFamily.InterNetwork)
                    {
                        list.Add(iPAddress);
                    }
                }
                IPAddress boundIp;
                if (IPAddress.TryParse(CurrentDev.LocalIP, out boundIp) && !list.Contains(boundIp))
                {
                    list.Add(boundIp);
                }
                bool sameSegment = false;
                foreach (IPAddress localIp in list)
                {
                    try
                    {
                        IPAddress subnetMask = GetSubnetMask(localIp);
                        if (publicFun.judgeNetSegment(localIp.ToString(), subnetMask.ToString(), devIp, devMask))
                        {
                            sameSegment = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                if (!sameSegment)
                {
                    MessageBox.Show(LanguageManager.Instance.getLocaltionStr("NetSegment_INFO"));
                }
            }
            catch (Exception ex2)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("lang_msg_SelectDevErr"), ex2.Message), TraceType.Warn);
            }
        }
    }
}

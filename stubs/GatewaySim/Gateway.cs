// The gateway stand-in's state and its three front ends (UDP commands, search broadcast, serial line).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace GatewaySim
{
    public class Options
    {
        public string Model = "CAN115";
        public int UdpPort = 20108;
        /// <summary>0: the search port of the model's table.</summary>
        public int SearchPort;
        /// <summary>null: the search keyword of the model's table.</summary>
        public string Keyword;
        public string SerialPath;
        /// <summary>null: tables/&lt;model&gt;.txt beside the program.</summary>
        public string TablePath;
    }

    /// <summary>
    /// One gateway: the parameters of tables/&lt;model&gt;.txt, each known under all the names the
    /// panels use for it, plus its lists (CAN filter list) and tables (Modbus maps).
    /// </summary>
    public class Gateway : IDisposable
    {
        private const string Marker = "FENRINIX1566";
        private readonly object sync = new object();
        private readonly Options options;
        private readonly Dictionary<string, string[]> values = new Dictionary<string, string[]>();
        private readonly Dictionary<string, ListParam> lists = new Dictionary<string, ListParam>();
        private readonly HashSet<string> commands = new HashSet<string>();
        private readonly HashSet<string[]> padded = new HashSet<string[]>();
        /// <summary>A socket's "MODE,ip,port" parameter and its "remotePort,localPort" parameter.</summary>
        private readonly Dictionary<string[], string[]> socketPorts = new Dictionary<string[], string[]>();
        private string[] identity;
        private string[] search;
        private UdpClient udp;
        private UdpClient searcher;
        private FileStream serial;
        private volatile bool running;

        public Gateway(Options options)
        {
            this.options = options;
            Load(options.TablePath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tables", options.Model + ".txt"));
            if (search == null)
                search = new[] { "48899,CANGW" };
            if (options.SearchPort != 0 || options.Keyword != null)
                search[0] = (options.SearchPort != 0 ? options.SearchPort : SearchPort) + "," + (options.Keyword ?? Keyword);
        }

        public int UdpPort { get { return options.UdpPort; } }
        public int SearchPort { get { return int.Parse(search[0].Split(',')[0]); } }
        public string Keyword { get { return search[0].Substring(search[0].IndexOf(',') + 1); } }

        /// <summary>The stored value of a parameter, by any of its names.</summary>
        public string this[string name]
        {
            get { lock (sync) return values[name][0]; }
        }

        /// <summary>The entries of the list or table that name reads.</summary>
        public List<string> Rows(string name)
        {
            lock (sync) return new List<string>(lists[name].Items);
        }

        public void Start()
        {
            running = true;
            udp = new UdpClient(new IPEndPoint(IPAddress.Any, options.UdpPort));
            new Thread(ServeUdp) { IsBackground = true }.Start();
            StartSearch();
            if (options.SerialPath != null)
            {
                // Unbuffered: Mono's FileStream would write read-ahead bytes back with the next reply.
                serial = new FileStream(options.SerialPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                new Thread(ServeSerial) { IsBackground = true }.Start();
            }
        }

        public void Dispose()
        {
            running = false;
            if (udp != null) udp.Close();
            if (searcher != null) searcher.Close();
            if (serial != null) serial.Dispose();
        }

        /// <summary>The reply to one command line ("AT+NAME?", "AT+NAME=value", "AT+NAME", or a wrapped JSON request).</summary>
        public string Handle(string request)
        {
            request = request.Trim();
            if (request.StartsWith(Marker))
                request = (string)JObject.Parse(request.Replace(Marker, ""))["Cmd"];
            request = request.Trim();
            if (!request.StartsWith("AT+"))
                return Error;
            string body = request.Substring(3);
            lock (sync)
            {
                if (body.EndsWith("?"))
                    return Query(body.Substring(0, body.Length - 1));
                int eq = body.IndexOf('=');
                if (eq > 0)
                    return Set(body.Substring(0, eq), body.Substring(eq + 1));
                return commands.Contains(body) ? Ok : Error;
            }
        }

        private const string Ok = "\r\nOK\r\n";
        private const string Error = "\r\n+ERR:1\r\n";

        private static string Value(string name, string value)
        {
            return "\r\n+" + name + ":" + value + "\r\n\r\nOK\r\n";
        }

        private string Query(string name)
        {
            string[] cell;
            if (values.TryGetValue(name, out cell))
                return Value(name, cell[0]);
            ListParam list;
            if (lists.TryGetValue(name, out list) && list.Read.Contains(name))
                return Value(name, list.IsTable ? list.Items.Count.ToString() : list.Items.Count == 0 ? "NULL" : string.Join("\r\n", list.Items));
            return Error;
        }

        private string Set(string name, string value)
        {
            string[] cell;
            if (values.TryGetValue(name, out cell))
            {
                if (padded.Contains(cell) && value.Split(',').Length < cell[0].Split(',').Length)
                    value = string.Join(",", value.Split(',').Concat(cell[0].Split(',').Skip(value.Split(',').Length)));
                bool searchChanged = cell == search && value != cell[0];
                cell[0] = value;
                string[] ports;
                if (socketPorts.TryGetValue(cell, out ports))
                    SetPort(ports, value.Split(','));
                if (searchChanged)
                    StartSearch();
                return Ok;
            }
            ListParam list;
            if (!lists.TryGetValue(name, out list))
                return Error;
            if (list.IsTable && list.Read.Contains(name))
            {
                // "page,size": the rows of that page, 1-based.
                string[] page = value.Split(',');
                int size = int.Parse(page[1]);
                return Value(name, string.Join("\r\n", list.Items.Skip((int.Parse(page[0]) - 1) * size).Take(size)));
            }
            if (list.Add.Contains(name))
            {
                if (list.IsTable)
                    list.Items.RemoveAll(row => list.SameKey(row, value));
                if (!list.Items.Contains(value))
                    list.Items.Add(value);
                return Ok;
            }
            if (list.Delete.Contains(name))
            {
                list.Remove(value);
                return Ok;
            }
            return Error;
        }

        /// <summary>A socket's port is its local port in a server mode, its remote port in a client mode.</summary>
        private static void SetPort(string[] ports, string[] socket)
        {
            string[] pair = ports[0].Split(',');
            if (socket.Length < 3 || pair.Length < 2)
                return;
            pair[socket[0] == "TCPS" || socket[0] == "UDPS" ? 1 : 0] = socket[2];
            ports[0] = string.Join(",", pair);
        }

        private void ServeUdp()
        {
            while (running)
            {
                try
                {
                    IPEndPoint from = null;
                    byte[] data = udp.Receive(ref from);
                    byte[] reply = Encoding.UTF8.GetBytes(Handle(Encoding.UTF8.GetString(data)));
                    udp.Send(reply, reply.Length, from);
                }
                catch (Exception)
                {
                    if (!running) return;
                }
            }
        }

        /// <summary>(Re)binds the search port; the stand-in answers its keyword with its identity.</summary>
        private void StartSearch()
        {
            if (searcher != null)
                searcher.Close();
            var client = new UdpClient();
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            client.Client.Bind(new IPEndPoint(IPAddress.Any, SearchPort));
            searcher = client;
            new Thread(() =>
            {
                while (running && searcher == client)
                {
                    try
                    {
                        IPEndPoint from = null;
                        string keyword = Encoding.UTF8.GetString(client.Receive(ref from));
                        if (keyword != Keyword)
                            continue;
                        byte[] reply = Encoding.UTF8.GetBytes(string.Join(",", identity[0], identity[1], identity[2], options.UdpPort));
                        client.Send(reply, reply.Length, from);
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Reads the pty as a plain file: a command ends with LF, or with 150 ms of quiet after text without one.</summary>
        private void ServeSerial()
        {
            var pending = new StringBuilder();
            Action<bool> handle = all =>
            {
                lock (pending)
                {
                    string text = pending.ToString();
                    int end = all ? text.Length : text.LastIndexOf('\n') + 1;
                    pending.Remove(0, end);
                    foreach (string line in text.Substring(0, end).Split('\n').Where(l => l.Trim().Length > 0))
                    {
                        byte[] reply = Encoding.UTF8.GetBytes(Handle(line));
                        serial.Write(reply, 0, reply.Length);
                        serial.Flush();
                    }
                }
            };
            Timer quiet = new Timer(_ => handle(true));
            byte[] buffer = new byte[4096];
            while (running)
            {
                int n;
                try
                {
                    n = serial.Read(buffer, 0, buffer.Length);
                }
                catch (Exception)
                {
                    return;
                }
                if (n <= 0)
                    return;
                lock (pending)
                    pending.Append(Encoding.UTF8.GetString(buffer, 0, n));
                handle(false);
                quiet.Change(150, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Reads the model's table. Lines: "param NAMES = value", "padded NAMES = value" (a set with
        /// fewer comma fields keeps the stored value's trailing fields), "search NAMES = port,keyword",
        /// "identity = MAC,DevName,Ver", "command NAMES", "socket NAME PORTSNAME" (a set of the socket
        /// NAME "MODE,ip,port" also sets that port in PORTSNAME "remotePort,localPort"),
        /// "list read=NAMES add=NAMES delete=NAMES" (a list of entries, "NULL" when empty) and
        /// "table ID keys=N [parent=ID] read=NAMES write=NAMES delete=NAMES" (rows keyed by their first N fields).
        /// NAMES are the names of one item separated by '|'.
        /// </summary>
        private void Load(string path)
        {
            var tables = new Dictionary<string, ListParam>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string kind = line.Split(' ')[0];
                string rest = line.Substring(kind.Length).Trim();
                int eq = rest.IndexOf(" = ");
                string names = eq < 0 ? rest : rest.Substring(0, eq).Trim();
                string value = eq < 0 ? "" : rest.Substring(eq + 3).Trim();
                switch (kind)
                {
                    case "identity":
                        identity = rest.TrimStart('=').Trim().Split(',');
                        break;
                    case "param":
                    case "padded":
                    case "search":
                        string[] cell = { value };
                        foreach (string name in names.Split('|'))
                            values[name] = cell;
                        if (kind == "padded")
                            padded.Add(cell);
                        if (kind == "search")
                            search = cell;
                        break;
                    case "command":
                        commands.UnionWith(names.Split('|'));
                        break;
                    case "socket":
                        socketPorts[values[rest.Split(' ')[0]]] = values[rest.Split(' ')[1]];
                        break;
                    case "list":
                    case "table":
                        var list = new ListParam { IsTable = kind == "table" };
                        foreach (string field in rest.Split(' '))
                        {
                            string[] pair = field.Split('=');
                            if (pair.Length != 2) continue;
                            string[] set = pair[1].Split('|');
                            switch (pair[0])
                            {
                                case "keys": list.Keys = int.Parse(pair[1]); break;
                                case "parent": tables[pair[1]].Children.Add(list); break;
                                case "read": list.Read.UnionWith(set); break;
                                case "add":
                                case "write": list.Add.UnionWith(set); break;
                                case "delete": list.Delete.UnionWith(set); break;
                            }
                        }
                        if (list.IsTable)
                            tables[rest.Split(' ')[0]] = list;
                        foreach (string name in list.Read.Concat(list.Add).Concat(list.Delete))
                            lists[name] = list;
                        break;
                }
            }
        }

        private class ListParam
        {
            public bool IsTable;
            public int Keys = 1;
            public readonly List<string> Items = new List<string>();
            public readonly HashSet<string> Read = new HashSet<string>();
            public readonly HashSet<string> Add = new HashSet<string>();
            public readonly HashSet<string> Delete = new HashSet<string>();
            public readonly List<ListParam> Children = new List<ListParam>();

            public bool SameKey(string row, string key)
            {
                string[] a = row.Split(','), b = key.Split(',');
                return a.Length >= Keys && b.Length >= Keys && a.Take(Keys).SequenceEqual(b.Take(Keys));
            }

            /// <summary>Removes an entry; in a table the rows with that key ("0": all rows), with their child rows.</summary>
            public void Remove(string value)
            {
                if (!IsTable)
                {
                    Items.Remove(value);
                    return;
                }
                if (value == "0")
                    Items.Clear();
                else
                    Items.RemoveAll(row => SameKey(row, value));
                foreach (ListParam child in Children)
                {
                    if (value == "0")
                        child.Items.Clear();
                    else if (Keys == 1)
                        child.Items.RemoveAll(row => row.Split(',')[0] == value);
                }
            }
        }
    }
}

using System;
using System.Windows.Forms;
using ContentCore.Abstracts;
using ContentCore.Events;
using Localization;

namespace ConfigTool
{
    /// <summary>Writes the panels' log lines into the main window's log view.</summary>
    public class WindowLogger : ISimpleLogger
    {
        private readonly TextBox view;

        public WindowLogger(TextBox view)
        {
            this.view = view;
        }

        /// <summary>
        /// An empty or null message is dropped, except for the COMNotOpen kind, which gets the
        /// localized text instead.
        /// </summary>
        public void Trace(string message, TraceType type = TraceType.Log)
        {
            if (string.IsNullOrEmpty(message))
            {
                // An empty line of this kind is the panels' notice that the port is closed.
                if (type != TraceType.COMNotOpen)
                    return;
                message = LanguageManager.Instance.getLocaltionStr("COM_NOT_OPEN");
            }
            // Trailing CR/LF is trimmed so device replies ending in "\r\n" don't leave blank lines
            // before the added newline.
            string line = DateTime.Now.ToString("HH:mm:ss ") + Label(type) + message.Trim('\r', '\n') + Environment.NewLine;
            // Trace can be called off the UI thread; BeginInvoke posts the append without blocking
            // the caller.
            if (view.InvokeRequired)
                view.BeginInvoke(new Action(() => view.AppendText(line)));
            else
                view.AppendText(line);
        }

        /// <summary>
        /// Only these four kinds get a prefix; every other kind is written bare.
        /// </summary>
        private static string Label(TraceType type)
        {
            switch (type)
            {
                case TraceType.Error: return "[错误] ";
                case TraceType.Warn: return "[警告] ";
                case TraceType.NetRcv: return "[接收] ";
                case TraceType.SEND: return "[数据] ";
                default: return "";
            }
        }
    }
}

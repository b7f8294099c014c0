using System.Collections.Generic;
using System.Windows.Forms;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Net;

namespace ContentCore
{
    /// <summary>
    /// Base of the device panels. The host calls these virtuals from its buttons; a body here does
    /// the host's generic part where a panel does not override it.
    /// </summary>
    public class BaseContent : UserControl
    {
        /// <summary>A read of all parameters is running.</summary>
        protected bool queryFlag;
        /// <summary>A write of all parameters is running.</summary>
        protected bool setFlag;
        /// <summary>The local UDP port chosen by the last search.</summary>
        protected int LocalPort;

        /// <summary>While set, replies are not logged.</summary>
        public bool IsConfigStatus { get; set; }
        /// <summary>Set when the user sent "a" by hand, so the device's "a" is not answered.</summary>
        public bool SendManua { get; set; }

        /// <summary>Heartbeat data by data type (0 text, 1 hex).</summary>
        public Dictionary<int, string> DicHeartDt = new Dictionary<int, string>();
        /// <summary>Registration data by data type (0 text, 1 hex).</summary>
        public Dictionary<int, string> DicRegistDt = new Dictionary<int, string>();

        /// <summary>Picks a gateway in ContentCore's search dialog (NetConnectForm.currentDev).</summary>
        public virtual void SearchDevice()
        {
            using (NetConnectForm form = new NetConnectForm(new BroadcastManager()))
                form.ShowDialog(this);
        }

        public virtual void ConnectNet()
        {
            ConnectConfig.Instance.Type = ConnectType.Net;
        }

        public virtual void CloseNet()
        {
            ConnectConfig.Instance.Type = ConnectType.NULL;
        }

        public virtual void OpenPort()
        {
            CommandSender.Instance.Open();
            ConnectConfig.Instance.Type = ConnectType.COM;
        }

        public virtual void ClosePort()
        {
            CommandSender.Instance.Close();
            ConnectConfig.Instance.Type = ConnectType.NULL;
        }

        public virtual void QueryParam()
        {
        }

        public virtual void SetParam()
        {
        }

        public virtual void SendFromUI(string msg, bool hex = false)
        {
            if (ConnectConfig.Instance.Type == ConnectType.COM && CommandSender.Instance.IsOpen)
                CommandSender.Instance.Write(msg, hex);
        }
    }
}

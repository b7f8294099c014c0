using ContentCore;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Localization;
using UserControls;

namespace CAN316
{
    public partial class CAN316Panel : BaseContent
    {
    }
}

using System.Windows.Forms;

namespace UserControls
{
    /// <summary>The text box the panels use for IP addresses.</summary>
    public class TextBoxUi : TextBox
    {
    }
}

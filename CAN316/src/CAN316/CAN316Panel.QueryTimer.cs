/*
 * Timer handler that resets queryFlag to false, whether or not the guarded block throws.
 */
using ContentCore;
using System;

namespace CAN316
{
    public partial class CAN316Panel : BaseContent
    {
        private async void QueryTimer_ElapsedAsync(object sender, EventArgs e)
        {
            try
            {
                queryFlag = false;
            }
            catch
            {
                queryFlag = false;
            }
        }
    }
}

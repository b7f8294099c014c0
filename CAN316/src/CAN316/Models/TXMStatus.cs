/*
 * States held in TXModemData.Status: unexecuted, waiting for a result, repeat, and success.
 */
namespace CAN316.Models
{
    internal enum TXMStatus
    {
        xmsUnExecuted,
        xmsWaitResult,
        xmsRepeat,
        xmsSuccess
    }
}

/*
 * Abstract contract for a channel that connects and reads asynchronously.
 */
using System.Threading.Tasks;

namespace LG210.Channel
{
    public abstract class BaseChannel
    {
        public abstract Task ConnectAsync();
        public abstract Task ReadAsync();
      
    }
}

/*
 * Serial-port implementation of BaseChannel: the constructor builds and configures the SerialPort,
 * and ConnectAsync opens it.
 */
using CAN316.Models;
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Extensions;
using System.IO.Ports;
using System.Threading.Tasks;

namespace LG210.Channel
{
    public class UARTChannel : BaseChannel
    {

        private readonly ISimpleLogger logger;
        private SerialPort comm;

        public UARTChannel(string name, int baudRate, Parity parity, int byteBits, StopBits StopBits, ISimpleLogger logger)
        {
            // The port is only configured here; it stays closed until ConnectAsync calls Open.
            comm = new SerialPort(name, baudRate, parity, byteBits, StopBits);
            comm.DataReceived += Comm_DataReceived; ;
            this.logger = logger;
        }

        public override Task ConnectAsync()
        {

            logger.Trace("Openning serial port...");
            // ConnectAsync is not an async method, so an Open failure throws directly to the
            // caller instead of faulting the returned task.
            comm.Open();
            logger.Trace("Opened serial port...");
            return Task.FromResult(0);
        }

        public override Task ReadAsync()
        {
            return Task.FromResult(0);
        }
        private void Comm_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

      

    }
}

namespace ContentCore.Models
{
    /// <summary>
    /// Outcome of a reply and state of a queued order. The panels name one outcome differently;
    /// those names are aliases of one value, and names that label one switch stay distinct.
    /// </summary>
    public enum orderStatus
    {
        // ParseQueryRcvData / ParseSetRcvData: the device answered the command.
        ok = 0, OK = ok, Order_Success = ok, Success = ok, CommonRcv = ok, SENDSUCCESS = ok, Complete = ok, Ok = ok,
        // No reply within the timeout (also an order whose retries are used up).
        timeout = 1, Timeout = timeout, TimeOut = timeout, RCVTIMEOUT = timeout, Error = timeout,
        Order_Error = timeout, SENDFAIL = timeout,
        // The device answered ERR.
        ERROR = 2, Parse2Error = ERROR, NoSupport = ERROR,
        // GetQueryOrder / GetSaveOrder: the reply answers the head order.
        SUCCESSRSC = 3, Right = SUCCESSRSC, Norm = SUCCESSRSC,
        // The link failed: the whole queue is dropped.
        FAIL = 4, ConError = FAIL,
        // The order got no usable reply: it is skipped.
        TIMEOUT = 5, NoResponse = TIMEOUT,
        Busy = 6,
        // Queue states of an order.
        Order_waitSend = 7, NOSEND = Order_waitSend,
        Order_sending = 8, SENDING = Order_sending,
        Order_Received = 9, SENDSUCC = Order_Received
    }

    public enum orderType
    {
        QUERYORDER, Query = QUERYORDER,
        SAVEORDER, Save = SAVEORDER, SetParam = SAVEORDER
    }

    /// <summary>
    /// The host's connection. Every file's name for one connection is an alias of one value.
    /// </summary>
    public enum ConnectType
    {
        NULL, NoConnect = NULL, None = NULL, ConnectNone = NULL,
        Net, UDP = Net, MODBUS_UDP = Net, NetWork = Net, ConnectNet = Net,
        COM, SERIAL = COM, Serial = COM, ConnectSerial = COM, RS232 = COM, PYSerial = COM,
        WIFI
    }
}

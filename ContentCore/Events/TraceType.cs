namespace ContentCore.Events
{
    /// <summary>Kind of a log line.</summary>
    public enum TraceType
    {
        NORMAL, Info = NORMAL, Information = NORMAL, Log = NORMAL, Oth = NORMAL, DisLevel1 = NORMAL,
        Error, ERROR = Error,
        Warn, Warning = Warn, WARning = Warn,
        SEND, SendData = SEND, SentDataTracking = SEND,
        NetRcv, RecvHex = NetRcv, Input = NetRcv,
        NetMsg,
        // Logged with an empty text when the serial port is not open.
        COMNotOpen, SendHex = COMNotOpen, Trace = COMNotOpen,
        // Logged with an empty text on a click into a parameter group.
        SerialPortMsg, StatusUpdate = SerialPortMsg
    }
}

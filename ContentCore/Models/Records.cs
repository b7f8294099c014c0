namespace ContentCore.Models
{
    /// <summary>A reply to one UDP command: its outcome and the value without the CR/LF around it.</summary>
    public class NetRcv
    {
        public orderStatus orderStatus { get; set; }
        public string paramData { get; set; }
    }

    /// <summary>A parameter value as last read from (or written to) the device.</summary>
    public class QueryParam
    {
        public Cmd cmd { get; set; }
        public string param { get; set; }
    }

    /// <summary>A command queued for the serial port.</summary>
    public class orderObject
    {
        public orderType ordertype { get; set; }
        public orderStatus orderstatus { get; set; }
        public Cmd ordercmd { get; set; }
        /// <summary>The text written to the port, e.g. "AT+VER?\r\n".</summary>
        public string SentText { get; set; }
        /// <summary>How often the order is written again before it counts as failed.</summary>
        public int SentNum { get; set; }
    }

    /// <summary>The JSON body of a command sent over the network to CAN316.</summary>
    public class CommonCmd
    {
        public string Ver { get; set; }
        public string Msg { get; set; }
        public string ParamType { get; set; }
        public string Cmd { get; set; }
        public string User { get; set; }
        public string Pwd { get; set; }
        public string Mac { get; set; }
    }

    /// <summary>CAN bit timing: arbitration phase (…Z) and data phase (…D).</summary>
    public class CanBaud
    {
        public string BS1Z { get; set; }
        public string BS2Z { get; set; }
        public string BRPZ { get; set; }
        public string SJWZ { get; set; }
        public string BS1D { get; set; }
        public string BS2D { get; set; }
        public string BRPD { get; set; }
        public string SJWD { get; set; }
    }
}

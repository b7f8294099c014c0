namespace ContentCore.Models
{
    /// <summary>The connection the host has chosen; the panels read it before every exchange.</summary>
    public class ConnectConfig
    {
        public static ConnectConfig Instance { get; } = new ConnectConfig();

        public ConnectType Type { get; set; }
    }
}

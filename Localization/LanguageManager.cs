/*
 * Holds one fixed table of Chinese interface texts and looks them up by key through a shared
 * instance. The table is filled once, when the instance is built, and no code adds to it
 * afterwards, so every lookup sees the same entries. A key that has no entry comes back unchanged,
 * so a control shows its key instead of failing. Some entries are composite format strings with
 * numbered slots that the caller must fill. Several groups (products, messages, field names, the
 * CAN filter list and the Modbus map tables) share this one flat key space.
 */
using System.Collections.Generic;

namespace Localization
{
    /// <summary>The texts the panels show, by key (Chinese).</summary>
    public class LanguageManager
    {
        /// <summary>
        /// The instance is created when the class is first used. The implicit constructor stays
        /// public, so other instances can be made, and each one builds its own copy of the same
        /// table.
        /// </summary>
        public static LanguageManager Instance { get; } = new LanguageManager();

        /// <summary>
        /// Keys match case-sensitively with the default comparer, so "DELETE" and "Delete" would be
        /// different keys. The collection initializer calls Add for each pair, so a repeated key
        /// would throw while Instance is being created and make the class unusable.
        /// "lang_msg_SearchDevErr" and "lang_msg_SelectDevErr" each have one slot, {0}.
        /// "MSG_InputRange" uses {1}, {0} and {2} in that order, so its caller must pass three
        /// arguments. "SendTimeout" starts with a blank so it can follow other text.
        /// "CONVERSION_SET_STANDARD_FRAMES" and "StandardFrame" hold the same text under separate
        /// keys.
        /// </summary>
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            // Products
            { "txtProductTypeCan112", "CAN转RS232" },
            { "txtProductTypeCan114", "CAN转RS485" },
            { "txtProductTypeCan115", "CAN转以太网" },
            { "txtProductTypeCan316", "CANFD转RS232/RS485" },
            { "txtProductTypeCan518", "CANFD转RS232/RS485/以太网" },
            // Messages
            { "Select_Dev_INFO", "请先选择设备" },
            { "Timeout_INFO", "设备响应超时" },
            { "NetSegment_INFO", "本机与设备不在同一网段" },
            { "ParamsNoRead", "请先读取参数" },
            { "ConnectNet", "网络已连接" },
            { "CloseNet", "网络已断开" },
            { "COM_NOT_OPEN", "串口未打开" },
            { "lang_msg_SearchDevErr", "搜索设备失败：{0}" },
            { "lang_msg_SelectDevErr", "选择设备失败：{0}" },
            { "MSG_InputRange", "{1}输入范围为{0}，已恢复为{2}" },
            { "MSG_NUM_lET", "只能输入数字和字母" },
            { "MSG_EVEN", "须为偶数个十六进制字符，且不能含中文" },
            { "ControlNull", "不能为空" },
            { "SetSuc", "参数设置成功" },
            { "SetFail", "参数设置失败" },
            { "SendTimeout", " 发送超时" },
            { "DELETE_RECORD", "确定要删除这条记录吗？" },
            { "CONFIRM_DELETE", "确认删除" },
            // Field names
            { "INTERFACE_SET_CANID", "CAN ID" },
            { "INTERFACE_SET_BS", "位时间参数(BS1/BS2/BRP/SJW)" },
            { "INTERFACE_SET_STATICIP", "静态IP" },
            { "INTERFACE_SET_SUBNET_MASK", "子网掩码" },
            { "INTERFACE_SET_GATEWAY_ADDRESS", "网关" },
            { "INTERFACE_SET_DNS_ADDRESS", "DNS" },
            { "INTERFACE_SET_WANN", "网络参数" },
            { "SERVER_SET_Localport", "本地端口" },
            { "SERVER_SET_Remoteport", "远程端口" },
            { "SERVER_SET_SERVER_IP", "服务器地址" },
            { "SERVER_SET_TCshtime", "短连接时间" },
            { "SERVER_SET_RCTIM", "重连间隔" },
            { "SERVER_SET_TCnumber", "最大连接数" },
            { "SERVER_SET_Heartbeatdata", "心跳数据" },
            { "SERVER_SET_CANHeartbeatdata", "CAN心跳帧" },
            { "SERVER_SET_RegisterData", "注册包数据" },
            { "SERVER_SET_PackageData", "打包参数" },
            { "SERVER_SET_RSTIM", "重启时间" },
            { "SERVER_SET_KeyWord", "搜索关键字" },
            { "SERVER_SET_Searchport", "搜索端口" },
            { "SERVER_SET_SOCKA_SERVER_PORT", "SOCKA服务器端口" },
            { "SERVER_SET_SOCKB_SERVER_PORT", "SOCKB服务器端口" },
            { "SERVER_SET_SOCKA_SERVER_IP", "SOCKA服务器地址" },
            { "SERVER_SET_SOCKB_SERVER_IP", "SOCKB服务器地址" },
            { "SERVER_SET_SOCKA_LOCAL_PORT", "SOCKA本地端口" },
            { "SERVER_SET_SOCKB_LOCAL_PORT", "SOCKB本地端口" },
            { "SERVER_SET_SOCKA_HEART_PACK_CONTENT", "SOCKA心跳包内容" },
            { "SERVER_SET_SOCKB_HEART_PACK_CONTENT", "SOCKB心跳包内容" },
            { "SERVER_SET_SOCKA_REG_PACK_CONTENT", "SOCKA注册包内容" },
            { "SERVER_SET_SOCKB_REG_PACK_CONTENT", "SOCKB注册包内容" },
            { "SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT", "SOCKA无数据重连时间" },
            { "SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT", "SOCKB无数据重连时间" },
            { "SERVER_SET_SOCK_NO_DATA_RESTART_TIMEOUT", "无数据重启时间" },
            { "BASIC_SET_REPORTCYCLE", "上报周期" },
            // CAN filter list
            { "CONVERSION_SET_STANDARD_FRAMES", "标准帧" },
            { "CONVERSION_SET_EXTENDED_FRAMES", "扩展帧" },
            { "CONVERSION_SET_Type", "类型" },
            { "CONVERSION_SET_RECEIVE_ID", "接收ID" },
            // Modbus map tables
            { "MODBUS_RTU_MASTER", "Modbus RTU主站" },
            { "MODBUS_RTU_SLAVE", "Modbus RTU从站" },
            { "MODBUS_TCP_MASTER", "Modbus TCP主站" },
            { "MODBUS_TCP_SLAVE", "Modbus TCP从站" },
            { "REPORT_NO", "报文编号" },
            { "SLAVE_ADDRESS", "从机地址" },
            { "REPORT_NAME", "报文名" },
            { "FRAME_TYPE", "帧类型" },
            { "FRAME_ID", "帧ID" },
            { "REMOTE_FRAME", "远程帧" },
            { "LENGTH", "长度" },
            { "SEND_RULES", "发送规则" },
            { "TRIGGER_FRAME_ID", "触发帧ID" },
            { "TRIGGER_FRAME_TYPE", "触发帧类型" },
            { "CYCLE_TIME", "周期时间" },
            { "OPERATION", "操作" },
            { "VARIABLE_ID", "变量编号" },
            { "VARIABLE_NAME", "变量名" },
            { "DATA_SIZE", "数据大小" },
            { "OFFSET", "偏移" },
            { "REGISTER_TYPE", "寄存器类型" },
            { "REGISTER_ADDRESS", "寄存器地址" },
            { "ENDIAN", "字节序" },
            { "DELETE", "删除" },
            { "StandardFrame", "标准帧" },
            { "ExtendedFrame", "扩展帧" },
            { "NO", "否" },
            { "YES", "是" },
            { "CYCLE_SEND", "周期发送" },
            { "CHANGE_SEND", "变化发送" },
            { "SINGLE_SEND", "单次发送" },
            { "FRAME_ID_TRIGGER", "帧ID触发" },
            { "HOLDING_REGISTER", "保持寄存器" },
            { "INPUT_REGISTER", "输入寄存器" },
            { "SMALL_END", "小端" },
            { "BIG_END", "大端" },
        };

        /// <summary>The text for key; the key itself when the table has none.</summary>
        public string getLocaltionStr(string key)
        {
            string text;
            // Dictionary.TryGetValue throws ArgumentNullException for a null key. Any other
            // unknown key is returned as it is, so getLocaltionStr("Foo") gives "Foo".
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }
}

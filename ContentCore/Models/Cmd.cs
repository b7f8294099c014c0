/*
 * The order of members sets their numbers, but OrderCmd builds each wire text and matches each
 * reply from the member's name. Renaming a member changes what is sent and what reply prefix is
 * accepted. Inserting one renumbers every later member.
 */
namespace ContentCore.Models
{
    /// <summary>
    /// Device commands. A member's name is its wire keyword (AT+<name>), so no two members share a value.
    /// </summary>
    public enum Cmd
    {
        // CAN115
        PRODUCT_VER, FW_VER, MAC, SN, CAN_CON, BRP, IP_ADDR_TYPE, DNS_SERVER_IP, TMODE, TRDIR, MSG, MARK,
        /// <summary>
        /// A member reaches the wire through string concatenation, which uses the enum's name. For
        /// example, a query of UDP is written as "AT+UDP?\r\n".
        /// </summary>
        CANLT, CANLISTNET, UDP, SOCKA_LOCALPORT, UDP_SHORT_LINK, TCPCSH_TIME, UDPDATAOUT, TCPSVR_BKLOG_NUM,
        TCPSVR_BKLOG_EN, TCPSVR_INACT_TIME, KEEPALIVE_EN, KEEPALIVE_TM, KEEPALIVE_DAT, CAN_KEEPALIVE_DAT,
        KEEPALIVE_TYPE, REGISTER_TYPE, REGISTER_MODE, REGISTER_DT, CAN_REGISTER_DT, CANMODE, PACK_LEN_INTER,
        SETIO, RSTIM, SEARCH, SAVE, DEVVER, FIRMWAREVER, CANBAUD, BITSEGMENT, BAUDRATE, IPPARAMTER,
        /// <summary>
        /// These names are keywords like any other: queued, rdbtnWMOD11_CheckedChanged is written
        /// as "AT+rdbtnWMOD11_CheckedChanged?\r\n".
        /// </summary>
        MSGSHOWID, DATAMARK, UDMH, IDFILTERING, FILTLIST, rdbtnWMOD11_CheckedChanged,
        rdbtnWMOD10_CheckedChanged, CANPRM, PRTLP, CANCFG, NETPRM, SRVMOD, TRPARM, TRNDIR, CANPF, CANMLT,
        SOCK0, SOCK1, SOCK0EN, TCPC0, TCPC0RT, TCPS0, TCPS0T, SOCK0UDPDM, HEARTON0, HEARTMOD, HEARTIV,
        HEARTDT, HEARTHEX, CANFR, REGEN, REGTYP, REGDT, REGDTHEX, DOMMOD, PACKTM, DHCPEN, FDSWORD,
        // CAN518
        AnyBand, QueryCAN, Factory, IP, IPAuto, TransparentMode, TransparentParity, TransparentStop,
        /// <summary>
        /// Mixed-case names are sent as written. ParseQueryRcvData's search for "+TransparentData:"
        /// is case-sensitive, so the reply must echo the same case.
        /// </summary>
        TransparentData, SerialMode, MarkLength, MarkLocation, MarkHead1, MarkHead2, TcpEnable, UdpEnable,
        TransparentEnabled, UdpTransefer, KickOutEnable, ShortConnectEnable, AutoRespSynEnable,
        SetPlatformTimeEnable, HeartbeatEnable, HeartBeatTime, HeartbeatContent, HeartbeatDataType,
        RegisterEnable, RegisterSentTime, RegisterType, RegisterContent, CanEnable, CanTX, CanMode,
        CANFilter, ConversionFilterACII, ConversionFilter, CanFrameType1, CanFrameType2, CanFrameType3,
        CanFrameType4, CanFrameType5, CanFrameType6, CanFrameType7, CanFrameType8, CanFrameType9,
        CanFrameType10, CanFrameType11, CanFrameType12, CanFrameType13, Model, HardwareVersion,
        /// <summary>
        /// The four list queries are separate members, each with its own keyword ending in its
        /// digit.
        /// </summary>
        QueryModbusTcpClientSendList1, QueryModbusTcpClientSendList2, QueryModbusTcpClientSendList3,
        QueryModbusTcpClientSendList4, QueryVersion, Query_Firmware, GetMac, Query_SN, Query_WorkMode,
        Query_C2ortU2n, Query_CAN_TT, Query_CANFD_TT, Query_CAN_BAUD, Query_CANFD_BAUD, GetET_IP, GetDNSIP,
        GetTRAN_MODE, GetTRAN_DIR, Query_RELAY_FRAME_CONFIG, Query_CAN_FRAME_PACK, GetCANCLOSETIME,
        GetCANCLOSEPACK, GetSOCKA_EN, GetSOCKB_EN, GetSK_TYPE, GetSK_TYPEB, GetSK_PARA, GetSK_PARAB,
        GetSK_SCON, GetSK_SCONB, GetSK_CONTIM, GetSK_CONTIMB, GetUDPDataFromType, GetUDPDataFromTypeB,
        Set_MAXConnectNum, GetTCP_KEEP, SET_TCP_MODETIME, GetHeartConfig, GetHeartType, GetHeartTime,
        GetHeartData, GetHeartDataB, GetHeartCanFrame, GetASSID, GetASENDTYPE, GetASID, GetASIDB, GetRUNMODE,
        GetPACKLIMIT, GetUDPSERACHNUM, GetUDPSERACHTIME, GetUDPSERACHKEY, GETMODBUSEN, GETMODBUSMOD,
        /// <summary>
        /// The colon after the name in the reply head keeps similar names apart. "+CANFD:" does not
        /// occur in "+CANFDBAUD:…", and "+VER:" does not occur in "+DEVVER:…".
        /// </summary>
        GetSENDREP_CNT, GetSENDVAR_CNT, GetRCVREP_CNT, GetRCVVAR_CNT, SETDEF, GMR, VER, CANBAU, CANFD,
        BAUDADVCFG, DBAUDADVCFG, UART, IPADDR, DNS, MIDFTEN, MDHASH, PLIDLT, PLIDCFG, PSLEN, SOCKA, SOCKB,
        NETPA, NETPB, SOCKAPT, SOCKBPT, SOCKAOTEN, SOCKBOTEN, SOCKAOTTM, SOCKBOTTM, UDPIPEN, UDPIPENB,
        SOCKASL, SOCKASLTP, TCRCTIM, DETEN, DETMOD, DETIM, DETDT, DETDT1, DETCAN, REGM, REGDT1, CANWKMOD,
        CANPACLEN, CANPACPLEN, TDTIM, NOTEN, ETHPRTMD, ETHUT, MBSEN, MBSMOD, MBSRPTCNT, MBSVAR, MBMRPTCNT,
        MBMVAR, ReportDelete, ReportRcvDelete, DataDelete, ReportDataQry, ReportRcvDataDelete,
        ReportRcvDatQry, SendReportCount, SendVarCount, RcvReportCount, RcvVarCount, SendReportCfg,
        SendVarCfg, RcvReportCfg, RcvVarCfg, VALUE, VALUE1, VALUE2, VALUE3, VALUE20, VALUE12, VALUE13,
        /// <summary>
        /// Numbers follow position, not the digits in the name, so VALUE20 has a smaller underlying
        /// value than VALUE12.
        /// </summary>
        VALUE15, VALUE16, VALUE18, VALUE19, VALUE21, VALUE17, VALUE22, CUSTOMFILT, SOCKETA, SOCKETATYPE,
        SOCKETAPORT, SOCKETASTL, SOCKETASHTIM, SOCKETATCNUM, SOCKETATTKTG, NDATAFROM, SOCKETB, SOCKETBTYPE,
        SOCKETBPORT, SOCKETBSTL, SOCKETBSHTIM, BDATAFROM, HEARTEN, HEART, HEARTTIME, HEARTDATA, HEARTCAN,
        REGTYPE, REGSETY, REGHEX, FRMTYP, PACKINGSET, SUPPLEMENTARY, RETRANSMISITIM, RESPONSETMIE, SEARCHKEY,
        MDBSENABLED, MDBSMOD, VALUE14, PACKLEN,
        // CAN316
        CTR, DEVINFO, ACCODE, MUTMOD, CANFDBAUD, CANFDDATABAUD, UARTPARAM, MSGFROMCAN, UDMHT, MDBSENON,
        MBSMAPLO, MBSMAPSOL, MBMMAPLO, MBMMAPSOL, CANLTADD, E, AT, G, I, A, CANBT, CANFDBT, D, MSGTYPE,
        PACKSPILT, UDELY, AFRAMES, NETTYPE, MWORKEN, MDBSMODE, RSENDCNT, SVARCNT, RRCVCNT, RVARCNT,
        /// <summary>
        /// Each …Set member is its own keyword, distinct from the member without the suffix.
        /// </summary>
        ClearRcvFrame, CanFrameQuery, CmdCan0TxLstInf, CmdCan0TxLstVarInf, CmdCan0RxLstInf,
        CmdCan0RxLstVarInf, CmdCan0TxLstInfSet, CmdCan0TxLstVarInfSet, CmdCan0RxLstInfSet,
        /// <summary>
        /// Appending new members after this line leaves every existing number unchanged.
        /// </summary>
        CmdCan0RxLstVarInfSet, D_SEND_MASTER_ROW, D_RCV_MASTER_ROW, D_SEND_L, D_SEND_S, D_RCV_L, D_RCV_S
    }
}

using System;

namespace ELLEVIK
{
    /// <summary>
    /// Return codes from the native calls. 0 means success, and the blocks 1000, 1100, 1200 and
    /// 1300 group general, trade-link, market-data-link and backtest errors.
    /// </summary>
    public enum ERROR
    {
        SUCCESS = 0,
        ERR_INVALID_TOKEN = 1000,
        ERR_CONNECT_TERM_SERV = 1001,
        ERR_CONNECT_HISTORY_SERV = 1002,
        ERR_QUERY_SERVER_ADDR_ERROR = 1010,
        ERR_PARSE_MASSAGE = 1011,
        ERR_PARSE_NETWORK_MASSAGE = 1012,
        ERR_CALL_TRADE_SERVICE = 1013,
        ERR_CALL_HISTORY_SERVICE = 1014,
        ERR_CALL_STRATEGY_SERIVCE = 1015,
        ERR_CALL_RTCONFIG_SERIVCE = 1016,
        ERR_CALL_FUNDMENTAL_SERVICE = 1017,
        ERR_CALL_BACKTEST_SERVICE = 1018,
        ERR_CALL_TRADEGW_SERIVCE = 1019,
        ERR_INVALID_ACCOUNT_ID = 1020,
        ERR_INVALID_DATE = 1021,
        ERR_TD_LIVE_CONNECT = 1100,
        ERR_TD_LIVE_CONNECT_LOST = 1101,
        ERR_MD_LIVE_CONNECT = 1200,
        ERR_MD_LIVE_CONNECT_LOST = 1201,
        ERR_BT_BEGIN = 1300,
        ERR_BT_INVALID_TIMESPAN = 1301,
        ERR_BT_READ_CACHE_ERROR = 1302,
        ERR_BT_WRITE_CACHE_ERROR = 1303,
    }

    /// <summary>
    /// The numeric values must match the engine's ExecType. Util converts through int, so
    /// renumbering breaks the mapping. Values 2 and 3 are not defined.
    /// </summary>
    public enum ExecType
    {
        ExecType_Unknown = 0,	// 未知    
        ExecType_New = 1,	// 已报
        ExecType_DoneForDay = 4,	// 当日交易已完成
        ExecType_Canceled = 5,	// 已撤销
        ExecType_PendingCancel = 6,	// 待撤销
        ExecType_Stopped = 7,	// 撤销并取消
        ExecType_Rejected = 8,	// 已拒绝
        ExecType_Suspended = 9,	// 已暂停
        ExecType_PendingNew = 10,	// 待报
        ExecType_Calculated = 11,	// 已计算
        ExecType_Expired = 12,	// 已过期
        ExecType_Restated = 13,	// 数据重置
        ExecType_PendingReplace = 14,	// 待修改
        ExecType_Trade = 15,	// 成交
        ExecType_TradeCorrect = 16,	// 成交更正
        ExecType_TradeCancel = 17,	// 成交撤销
        ExecType_OrderStatus = 18,	// 订单状态
        ExecType_CancelRejected = 19,	// 拒绝撤销
    }

	/// <summary>
	/// The adjust argument of gmi_set_backtest_config, where 0 is the default.
	/// </summary>
	public enum Adjust
    {
        ADJUST_NONE = 0,
	    ADJUST_PREV = 1,
	    ADJUST_POST = 2,
    }

//事件回调
[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void EventCallback(string msg_type, System.IntPtr data, int data_len);

    /// <summary>
    /// The numeric values must match the engine's enum, because Util converts by integer value.
    /// </summary>
    public enum CashPositionChangeReason
    {
        CashPositionChangeReason_Unknown = 0,  //未知
        CashPositionChangeReason_Trade = 1,    //交易成交
        CashPositionChangeReason_Inout = 2,    //出入金
        CashPositionChangeReason_Dividend = 3, //分红送股
    }

    public enum OrderQualifier
    {
        OrderQualifier_Unknown = 0, //没有特殊报价类型
        OrderQualifier_BOC = 1, //对方最优价格委托
        OrderQualifier_BOP = 2, //本方最优价格委托
        OrderQualifier_B5TC = 3, //最优五档剩余撤销委托
        OrderQualifier_B5TL = 4, //最优五档剩余转限价委托
    }

    /// <summary>
    /// As with the other enums, the local values must stay equal to the engine's values.
    /// </summary>
    public enum OrderDuration
    {
        OrderDuration_Unknown = 0, //未知
        OrderDuration_FAK = 1, //Fill and Kill，即刻成交剩余转撤单
        OrderDuration_FOK = 2, //Fill or Kill，立即全部成交否则自动撤销
        OrderDuration_GFD = 3, //Good for Day，当日有效
        OrderDuration_GFS = 4, //Good for Section
        OrderDuration_GTD = 5, //Good for Date，180自然日
        OrderDuration_GTC = 6, //Good till Cancel，取消前有效
        OrderDuration_GFA = 7, //Good for Auction，X日内有效
    }

    public enum TickTradeType
    {
        TickTradeType_Unknown = 0, //未知
        TickTradeType_DoubleOpen = 1, //双开
        TickTradeType_DoubleClose = 2, //双平
        TickTradeType_LongOpen = 3, //多开
        TickTradeType_ShortOpen = 4, //空开
        TickTradeType_LongClose = 5, //多平
        TickTradeType_ShortClose = 6, //空平
        TickTradeType_LongSwitch = 7, //多换
        TickTradeType_ShortSwitch = 8, //空换
    }
}

/*
 * Declares the plain data types a strategy works with: integer-valued enums for security kinds,
 * order sides, types, styles, statuses, position effects, reject reasons and run mode, and
 * public-field structs (plus the Quote class) for parameters, positions, cash, execution reports,
 * orders, bars, ticks, accounts, account status and indicators. Every enum except SecType has an
 * Unknown or undefined member at 0, so a zero-initialized field of that type reads as that member.
 * The order enums use the same numbers as the same-named enums in core.api, so an integer cast
 * between them keeps the meaning. The types hold data only; no code here reads, fills or checks
 * them.
 */
namespace ELLEVIK
{
#region DataDefine

#region enum
    // 以下定义应该与 ENUM中定义完全一致
    /// <summary>
    /// SecType values are the integer codes shared with the wire enums; numbers 1 to 5 match
    /// data.api.SecurityType, so casting between the two keeps the meaning for those values.
    /// </summary>
    public enum SecType
    {
        /// <summary>
        /// SecType has no member at 0, so default(SecType) is an unnamed value and its ToString()
        /// gives "0".
        /// </summary>
        SEC_TYPE_STOCK = 1,
        SEC_TYPE_FUND = 2,
        SEC_TYPE_INDEX = 3,
        SEC_TYPE_FUTURE = 4,
        SEC_TYPE_OPTION = 5,
        /// <summary>
        /// The jump to 10 leaves 6 through 9 unnamed, so Enum.IsDefined(typeof(SecType), 6) returns
        /// false.
        /// </summary>
        SEC_TYPE_CONFUTURE = 10
    };
#endregion  // enum

#region DataStructures
    /// <summary>
    /// Unknown at 0 is the value side holds in a default Order or ExecRpt until it is set.
    /// </summary>
    public enum OrderSide
    {
        OrderSide_Unknown = 0,
        OrderSide_Buy = 1,
        OrderSide_Sell = 2
    };
    /// <summary>
    /// Matches core.api.OrderType member for member, 0 through 3.
    /// </summary>
    public enum OrderType
    {
        OrderType_Unknown = 0,
        OrderType_Limit = 1,
        OrderType_Market = 2,
        OrderType_Stop = 3
    };
    public enum OrderStyle
    {
        OrderStyle_Unknown = 0,
        OrderStyle_Volume = 1,
        OrderStyle_Value = 2,
        OrderStyle_Percent = 3,
        OrderStyle_TargetVolume = 4,
        OrderStyle_TargetValue = 5,
        OrderStyle_TargetPercent = 6
    };
    public enum PositionSide
    {
        PositionSide_Unknown = 0,
        PositionSide_Long = 1,
        PositionSide_Short = 2
    };
    /// <summary>
    /// Numbers run 0 through 14 with no gaps, and each equals the same-named core.api.OrderStatus
    /// member, so a status can go across with (core.api.OrderStatus)(int)status.
    /// </summary>
    public enum OrderStatus
    {
        OrderStatus_Unknown = 0,
        OrderStatus_New = 1,
        OrderStatus_PartiallyFilled = 2,
        OrderStatus_Filled = 3,
        OrderStatus_DoneForDay = 4,
        OrderStatus_Canceled = 5,
        OrderStatus_PendingCancel = 6,
        OrderStatus_Stopped = 7,
        OrderStatus_Rejected = 8,
        OrderStatus_Suspended = 9,
        OrderStatus_PendingNew = 10,
        OrderStatus_Calculated = 11,
        OrderStatus_Expired = 12,
        OrderStatus_AcceptedForBidding = 13,
        OrderStatus_PendingReplace = 14
    };
    /// <summary>
    /// CloseToday 3 and CloseYesterday 4 are codes separate from plain Close 2; nothing here
    /// converts one into another.
    /// </summary>
    public enum PositionEffect
    {
        PositionEffect_Unknown = 0,
        PositionEffect_Open = 1,
        PositionEffect_Close = 2,
        PositionEffect_CloseToday = 3,
        PositionEffect_CloseYesterday = 4
    };
    /// <summary>
    /// Value 9 is skipped, and the cancel codes 101 to 104 are declared after Internal 999, so
    /// Enum.GetValues, which sorts by value, lists 101 to 104 before 999.
    /// </summary>
    public enum OrderRejectReason
    {
        OrderRejectReason_Unknown=0,
        OrderRejectReason_RiskRuleCheckFailed=1,
        OrderRejectReason_NoEnoughCash=2,
        OrderRejectReason_NoEnoughPosition=3,
        OrderRejectReason_IllegalAccountId=4,
        OrderRejectReason_IllegalStrategyId=5,
        OrderRejectReason_IllegalSymbol=6,
        OrderRejectReason_IllegalVolume=7,
        OrderRejectReason_IllegalPrice=8,
        OrderRejectReason_AccountDisabled=10,
        OrderRejectReason_AccountDisconnected=11,
        OrderRejectReason_AccountLoggedout=12,
        OrderRejectReason_NotInTradingSession=13,
        OrderRejectReason_OrderTypeNotSupported=14,
        OrderRejectReason_Throttle=15,
        OrderRejectReason_SymbolSusppended=16,
        OrderRejectReason_Internal=999,
        CancelOrderRejectReason_OrderFinalized=101,
        CancelOrderRejectReason_UnknownOrder=102,
        CancelOrderRejectReason_BrokerOption=103,
		CancelOrderRejectReason_AlreadyInPendingCancel=104
    };
    /// <summary>
    /// MODE_UNDEF at 0 is what a field of this type holds until it is set to live or backtest.
    /// </summary>
    public enum StrategyMode
    {
        MODE_UNDEF = 0,
        MODE_LIVE = 1,
        MODE_BACKTEST = 2
    };

    /// <summary>
    /// As a struct, default(Parameter) has value, min and max all 0, readonlyFlag false and the
    /// four strings null; nothing in this type keeps value inside min to max.
    /// </summary>
    public struct Parameter
    {
        public string key;
        public double value;
        public double min;
        public double max;
        public string name;
        public string intro;
        public string group;
        public bool readonlyFlag;
    };

    /// <summary>
    /// Counts are long and money amounts are double; assigning a Position copies every field, so
    /// changing the copy leaves the original as it was.
    /// </summary>
    public struct Position
    {
        public string accountId;
        public string accountName;
        public string symbol;
        public PositionSide side;
        public long volume;
        public long volumeToday;
        public double vwap;
        public double amount;
        public double price;
        public double fpnl;
        public double cost;
        public long orderFrozen;
        public long orderFrozenToday;
        public long available;
        public long availableToday;
        public double lastPrice;
        public long lastVolume;
        public long lastInout;
        public CashPositionChangeReason changeReason;
        public string changeEventId;
        public int hasDividend;
        /// <summary>
        /// A default Position leaves both timestamps at DateTime.MinValue.
        /// </summary>
        public System.DateTime createdAt;
        public System.DateTime updatedAt;
    };

    /// <summary>
    /// accountId and accountName also appear in Position, ExecRpt, Order, Account and
    /// AccountStatus.
    /// </summary>
    public struct Cash
    {
        public string accountId;
        public string accountName;
        public int currency;
        public double nav;
        public double pnl;
        public double fpnl;
        public double frozen;
        public double orderFrozen;
        public double available;
        public double balance;
        public double cumInout;
        public double cumTrade;
        public double cumPnl;
        public double cumCommission;
        public double lastTrade;
        public double lastPnl;
        public double lastCommission;
        public double lastInout;
        public CashPositionChangeReason changeReason;
        public string changeEventId;
        public System.DateTime createdAt;
        public System.DateTime updatedAt;
    };

    public struct ExecRpt
    {
        public string strategyId;
        public string accountId;
        public string accountName;
        public string clOrdId;
        public string orderId;
        public string execId;
        public string symbol;
        public PositionEffect positionEffect;
        public OrderSide side;
        /// <summary>
        /// Typed as int, not OrderRejectReason, so comparing it with a member such as
        /// OrderRejectReason_NoEnoughCash needs an explicit cast.
        /// </summary>
        public int ordRejReason;
        public string ordRejReasonDetail;
        public ExecType execType;
        public double price;
        public long volume;
        public double amount;
        public double commission;
        public double cost;
        public System.DateTime createdAt;
    };

    public struct Order
    {
        public string strategyId;
        public string accountId;
        public string accountName;
        public string clOrdId;
        public string orderId;
        public string exOrdId;
        public string symbol;
        public OrderSide side;
        public PositionEffect positionEffect;
        public PositionSide positionSide;
        public OrderType orderType;
        public OrderDuration orderDuration;
        public OrderQualifier orderQualifier;
        public int orderSrc;
        public OrderStatus status;
        /// <summary>
        /// Same int typing as ExecRpt.ordRejReason, so it holds any number, named or not.
        /// </summary>
        public int ordRejReason;
        public string ordRejReasonDetail;
        public double price;
        public double stopPrice;
        /// <summary>
        /// Six amount fields follow, one named for each OrderStyle member other than Unknown; in a
        /// default Order all six are 0 and orderStyle is OrderStyle_Unknown.
        /// </summary>
        public OrderStyle orderStyle;
        public long volume;
        public double value;
        public double percent;
        public long targetVolume;
        public double targetValue;
        public double targetPercent;
        public long filledVolume;
        public double filledVwap;
        public double filledAmount;
        public double filledCommission;
        public System.DateTime createdAt;
        public System.DateTime updatedAt;
    };

    public struct Bar
    {
        public string symbol;
        public string frequency;
        public double open;
        public double high;
        public double low;
        public double close;
        public long volume;
        public double amount;
        public long position;
        public double preClose;
        public System.DateTime bob;
        public System.DateTime eob;
    };

    public struct Tick
    {
        public string symbol;
        public double open;
        public double high;
        public double low;
        public double price;
        /// <summary>
        /// Copying a Tick copies only this array reference, so both copies share the same Quote
        /// objects; a default Tick has quotes null, and new Quote[n] starts with every slot null.
        /// </summary>
        public Quote[] quotes;
        public long cumVolume;
        public double cumAmount;
        public long cumPosition;
        public long lastVolume;
        public double lastAmount;
        public TickTradeType tradeType;
        public System.DateTime createdAt;
    };

    /// <summary>
    /// A class, not a struct: Util checks the quote slots of a Tick for null.
    /// </summary>
    public class Quote
    {
        public double bidPrice;
        public long bidVolume;
        public double askPrice;
        public long askVolume;
    };

    public struct Account
    {
        public string accountId;
        public string accountName;
        public string title;
        public string intro;
        public string comment;
    };

    public struct AccountStatus
    {
        public string accountId;
        public string accountName;
        public int state;
        public int errorCode;
        public string errorMsg;
    };

    /// <summary>
    /// winRatio is stored beside winCount and loseCount rather than derived from them, so nothing
    /// here keeps the three consistent.
    /// </summary>
    public struct Indicator
    {
        public string accountId;
        public double pnlRatio;
        public double pnlRatioAnnual;
        public double sharpRatio;
        public double maxDrawdown;
        public double riskRatio;
        public int openCount;
        public int closeCount;
        public int winCount;
        public int loseCount;
        public double winRatio;
        public System.DateTime createdAt;
        public System.DateTime updatedAt;
    };
#endregion  // DataStructures

#endregion  // DataDefine

}

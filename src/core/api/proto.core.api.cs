/*
 * Defines the wire enums for orders, executions and cash or position changes, marked for
 * protobuf-net serialization. Each member carries a ProtoEnum name in underscore form, such as
 * OrderStatus_New, while its C# name drops the underscore. The binary encoding carries only the
 * number, so renumbering a member changes what stored or incoming messages decode to, while
 * renaming it in C# does not. Every enum here starts with an Unknown member at 0. The order enums
 * use the same numbers as the same-named ELLEVIK enums, so an integer cast between them keeps the
 * meaning.
 */
namespace core.api
{
    /// <summary>
    /// ExecType below uses the numbers 1, 4 to 12 and 14 for states of the same name, so for those
    /// values (ExecType)(int)status keeps the meaning; PartiallyFilled 2, Filled 3 and
    /// AcceptedForBidding 13 have no same-named ExecType.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum OrderStatus
    {

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_Unknown")]
        OrderStatusUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_New")]
        OrderStatusNew = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_PartiallyFilled")]
        OrderStatusPartiallyFilled = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_Filled")]
        OrderStatusFilled = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_DoneForDay")]
        OrderStatusDoneForDay = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_Canceled")]
        OrderStatusCanceled = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_PendingCancel")]
        OrderStatusPendingCancel = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_Stopped")]
        OrderStatusStopped = 7,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_Rejected")]
        OrderStatusRejected = 8,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_Suspended")]
        OrderStatusSuspended = 9,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_PendingNew")]
        OrderStatusPendingNew = 10,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_Calculated")]
        OrderStatusCalculated = 11,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_Expired")]
        OrderStatusExpired = 12,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_AcceptedForBidding")]
        OrderStatusAcceptedForBidding = 13,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStatus_PendingReplace")]
        OrderStatusPendingReplace = 14
    }

    /// <summary>
    /// Values match ELLEVIK.OrderSide, which lets callers cast between the two without a lookup
    /// table.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum OrderSide
    {

        [global::ProtoBuf.ProtoEnum(Name = @"OrderSide_Unknown")]
        OrderSideUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderSide_Buy")]
        OrderSideBuy = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderSide_Sell")]
        OrderSideSell = 2
    }

    [global::ProtoBuf.ProtoContract()]
    public enum OrderType
    {

        /// <summary>
        /// Limit 1, Market 2 and Stop 3 follow Unknown with no gaps, the same numbering as
        /// ELLEVIK.OrderType.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"OrderType_Unknown")]
        OrderTypeUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderType_Limit")]
        OrderTypeLimit = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderType_Market")]
        OrderTypeMarket = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderType_Stop")]
        OrderTypeStop = 3
    }

    /// <summary>
    /// Values 0 to 4 equal ELLEVIK.PositionEffect member for member.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum PositionEffect
    {

        [global::ProtoBuf.ProtoEnum(Name = @"PositionEffect_Unknown")]
        PositionEffectUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"PositionEffect_Open")]
        PositionEffectOpen = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"PositionEffect_Close")]
        PositionEffectClose = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"PositionEffect_CloseToday")]
        PositionEffectCloseToday = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"PositionEffect_CloseYesterday")]
        PositionEffectCloseYesterday = 4
    }

    /// <summary>
    /// Values match ELLEVIK.OrderDuration.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum OrderDuration
    {

        /// <summary>
        /// Numbers 0 to 7 run without gaps, so any int in that range names a member and anything
        /// larger is an unnamed value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"OrderDuration_Unknown")]
        OrderDurationUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderDuration_FAK")]
        OrderDurationFAK = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderDuration_FOK")]
        OrderDurationFOK = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderDuration_GFD")]
        OrderDurationGFD = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderDuration_GFS")]
        OrderDurationGFS = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderDuration_GTD")]
        OrderDurationGTD = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderDuration_GTC")]
        OrderDurationGTC = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderDuration_GFA")]
        OrderDurationGFA = 7
    }

    /// <summary>
    /// Values match ELLEVIK.OrderQualifier; Unknown at zero is what an unset field decodes to.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum OrderQualifier
    {

        /// <summary>
        /// Qualifiers take 1 to 4 in declaration order with no gaps.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"OrderQualifier_Unknown")]
        OrderQualifierUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderQualifier_BOC")]
        OrderQualifierBOC = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderQualifier_BOP")]
        OrderQualifierBOP = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderQualifier_B5TC")]
        OrderQualifierB5TC = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderQualifier_B5TL")]
        OrderQualifierB5TL = 4
    }

    /// <summary>
    /// The two ranges never overlap, so the number alone tells an order rejection (1 to 16, or 999)
    /// from a cancel rejection (101 to 104); 9 is unused, as in ELLEVIK.OrderRejectReason.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum OrderRejectReason
    {

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_Unknown")]
        OrderRejectReasonUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_RiskRuleCheckFailed")]
        OrderRejectReasonRiskRuleCheckFailed = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_NoEnoughCash")]
        OrderRejectReasonNoEnoughCash = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_NoEnoughPosition")]
        OrderRejectReasonNoEnoughPosition = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_IllegalAccountId")]
        OrderRejectReasonIllegalAccountId = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_IllegalStrategyId")]
        OrderRejectReasonIllegalStrategyId = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_IllegalSymbol")]
        OrderRejectReasonIllegalSymbol = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_IllegalVolume")]
        OrderRejectReasonIllegalVolume = 7,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_IllegalPrice")]
        OrderRejectReasonIllegalPrice = 8,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_AccountDisabled")]
        OrderRejectReasonAccountDisabled = 10,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_AccountDisconnected")]
        OrderRejectReasonAccountDisconnected = 11,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_AccountLoggedout")]
        OrderRejectReasonAccountLoggedout = 12,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_NotInTradingSession")]
        OrderRejectReasonNotInTradingSession = 13,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_OrderTypeNotSupported")]
        OrderRejectReasonOrderTypeNotSupported = 14,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_Throttle")]
        OrderRejectReasonThrottle = 15,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_SymbolSusppended")]
        OrderRejectReasonSymbolSusppended = 16,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderRejectReason_Internal")]
        OrderRejectReasonInternal = 999,

        [global::ProtoBuf.ProtoEnum(Name = @"CancelOrderRejectReason_OrderFinalized")]
        CancelOrderRejectReasonOrderFinalized = 101,

        [global::ProtoBuf.ProtoEnum(Name = @"CancelOrderRejectReason_UnknownOrder")]
        CancelOrderRejectReasonUnknownOrder = 102,

        [global::ProtoBuf.ProtoEnum(Name = @"CancelOrderRejectReason_BrokerOption")]
        CancelOrderRejectReasonBrokerOption = 103,

        [global::ProtoBuf.ProtoEnum(Name = @"CancelOrderRejectReason_AlreadyInPendingCancel")]
        CancelOrderRejectReasonAlreadyInPendingCancel = 104
    }

    /// <summary>
    /// The Target styles at 4 to 6 mirror the plain styles at 1 to 3; each pair differs only in
    /// whether the amount is a change or a final holding.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum OrderStyle
    {

        /// <summary>
        /// A message that leaves the style unset reads back as Unknown rather than Volume, since
        /// Volume starts at 1.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"OrderStyle_Unknown")]
        OrderStyleUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStyle_Volume")]
        OrderStyleVolume = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStyle_Value")]
        OrderStyleValue = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStyle_Percent")]
        OrderStylePercent = 3,

        /// <summary>
        /// Each Target member is its plain counterpart plus 3; for example, TargetValue 5 is Value
        /// 2 plus 3.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"OrderStyle_TargetVolume")]
        OrderStyleTargetVolume = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStyle_TargetValue")]
        OrderStyleTargetValue = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"OrderStyle_TargetPercent")]
        OrderStyleTargetPercent = 6
    }

    /// <summary>
    /// Long 1 and Short 2 equal ELLEVIK.PositionSide, the type that Position and Order carry.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum PositionSide
    {

        [global::ProtoBuf.ProtoEnum(Name = @"PositionSide_Unknown")]
        PositionSideUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"PositionSide_Long")]
        PositionSideLong = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"PositionSide_Short")]
        PositionSideShort = 2
    }

    /// <summary>
    /// Numbers 2 and 3, which OrderStatus uses for PartiallyFilled and Filled, are absent here, and
    /// 15 to 19, starting with Trade, lie above OrderStatus's top value of 14, so casting them to
    /// OrderStatus gives unnamed values.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum ExecType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_Unknown")]
        ExecTypeUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_New")]
        ExecTypeNew = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_DoneForDay")]
        ExecTypeDoneForDay = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_Canceled")]
        ExecTypeCanceled = 5,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_PendingCancel")]
        ExecTypePendingCancel = 6,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_Stopped")]
        ExecTypeStopped = 7,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_Rejected")]
        ExecTypeRejected = 8,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_Suspended")]
        ExecTypeSuspended = 9,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_PendingNew")]
        ExecTypePendingNew = 10,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_Calculated")]
        ExecTypeCalculated = 11,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_Expired")]
        ExecTypeExpired = 12,

        /// <summary>
        /// Shares 13 with OrderStatus AcceptedForBidding, the only number the two enums both use
        /// with different meanings, so a cast at this value changes the meaning.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_Restated")]
        ExecTypeRestated = 13,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_PendingReplace")]
        ExecTypePendingReplace = 14,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_Trade")]
        ExecTypeTrade = 15,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_TradeCorrect")]
        ExecTypeTradeCorrect = 16,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_TradeCancel")]
        ExecTypeTradeCancel = 17,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_OrderStatus")]
        ExecTypeOrderStatus = 18,

        [global::ProtoBuf.ProtoEnum(Name = @"ExecType_CancelRejected")]
        ExecTypeCancelRejected = 19
    }

    /// <summary>
    /// Members 1 to 3 run without gaps; any other number read into this type is unnamed, and its
    /// ToString() gives the digits.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum CashPositionChangeReason
    {

        [global::ProtoBuf.ProtoEnum(Name = @"CashPositionChangeReason_Unknown")]
        CashPositionChangeReasonUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"CashPositionChangeReason_Trade")]
        CashPositionChangeReasonTrade = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"CashPositionChangeReason_Inout")]
        CashPositionChangeReasonInout = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"CashPositionChangeReason_Dividend")]
        CashPositionChangeReasonDividend = 3
    }
}

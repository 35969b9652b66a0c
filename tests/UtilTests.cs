/*
 * Checks Util's protobuf helpers without the engine. Messages are encoded with convert_to_stream,
 * copied into unmanaged memory the way engine replies arrive, decoded with convert_to_struct and
 * passed to the protobuf_to_local_* converters. The asserts pin down the mapping: integer codes
 * come back as enum members, nested status fields flatten into the local record, and UTC
 * timestamps arrive in local time. Edge cases are fixed too: null or zero-length input gives null,
 * truncated bytes throw, absent timestamps or errors leave local fields untouched, and a tick with
 * fewer quote levels overwrites only those.
 */
using System;
using System.Runtime.InteropServices;
using ELLEVIK;
using Xunit;

public class UtilTests
{
    /// <summary>
    /// UTC kind so every assert can expect When.ToLocalTime(), which is what the converters store;
    /// both sides convert the same instant, so the checks hold in any time zone.
    /// </summary>
    static readonly DateTime When = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Utc);

    // Encodes msg, copies the bytes into unmanaged memory as the engine hands them over, decodes them.
    static T RoundTrip<T>(T msg)
    {
        // Passing bytes.Length decodes the whole message; truncation tests call Decode with a
        // shorter length instead.
        byte[] bytes = Util.convert_to_stream(msg).ToArray();
        return Decode<T>(bytes, bytes.Length);
    }

    // Decodes the first length bytes of a reply held in unmanaged memory.
    static T Decode<T>(byte[] bytes, int length)
    {
        // Sized to the whole array even when length is shorter, so a truncated decode still reads
        // inside allocated memory.
        IntPtr buf = Marshal.AllocHGlobal(bytes.Length);
        try
        {
            Marshal.Copy(bytes, 0, buf, bytes.Length);
            // Freed in finally because convert_to_struct throws on bad bytes and the buffer must
            // go either way.
            return Util.convert_to_struct<T>(buf, length);
        }
        finally
        {
            Marshal.FreeHGlobal(buf);
        }
    }

    [Fact]
    public void RequestEncodesAndReplyDecodesFromNativeMemory()
    {
        // IsCombined, two orders with different fields set and one Properties entry cover the
        // scalar, repeated and map parts of the wrapper.
        var orders = new core.api.Orders { IsCombined = 1 };
        orders.Datas.Add(new core.api.Order { Symbol = "SHSE.600000", Volume = 100 });
        orders.Datas.Add(new core.api.Order { Symbol = "SZSE.000001", Price = 9.5 });
        orders.Properties["k"] = "v";

        var back = RoundTrip(orders);

        Assert.Equal(1, back.IsCombined);
        Assert.Equal(new[] { "SHSE.600000", "SZSE.000001" }, back.Datas.ConvertAll(o => o.Symbol));
        Assert.Equal(100, back.Datas[0].Volume);
        Assert.Equal(9.5, back.Datas[1].Price);
        Assert.Equal("v", back.Properties["k"]);

        // A truncated reply throws to the caller, with the decode error inside.
        byte[] bytes = Util.convert_to_stream(orders).ToArray();
        // Decode still copies the whole array but hands convert_to_struct one byte fewer, and the
        // error surfaces as InvalidOperationException.
        var e = Assert.Throws<InvalidOperationException>(() => Decode<core.api.Orders>(bytes, bytes.Length - 1));
        Assert.NotNull(e.InnerException);
    }

    [Fact]
    public void NullPointerOrZeroLengthGivesNull()
    {
        // A zero pointer gives null whatever length is passed.
        Assert.Null(Util.convert_to_struct<core.api.Order>(IntPtr.Zero, 10));
        IntPtr buf = Marshal.AllocHGlobal(4);
        try
        {
            // A real buffer with length 0 also gives null, not an empty message.
            Assert.Null(Util.convert_to_struct<core.api.Order>(buf, 0));
        }
        finally
        {
            Marshal.FreeHGlobal(buf);
        }
        // Encoding mirrors this: a null message gives a null stream, not an empty one.
        Assert.Null(Util.convert_to_stream<core.api.Order>(null));
    }

    [Fact]
    public void TradingRecordsCopyIntoLocalRecords()
    {
        var order = new ELLEVIK.Order();
        // Enum-backed ints come back as members: Side 2 as OrderSide_Sell, OrderType 1 as
        // OrderType_Limit, OrderStyle 4 as OrderStyle_TargetVolume and Status 8 as
        // OrderStatus_Rejected, while OrdRejReason stays a plain int.
        Util.protobuf_to_local_order(ref order, RoundTrip(new core.api.Order
        {
            AccountId = "acc", ClOrdId = "c1", Symbol = "SHSE.600000", Side = 2, OrderType = 1,
            OrderStyle = 4, Status = 8, OrdRejReason = 2, OrdRejReasonDetail = "cash", Price = 10.5,
            Volume = 300, TargetVolume = 500, FilledVwap = 10.25, OrderSrc = 3, CreatedAt = When, UpdatedAt = When
        }));
        Assert.Equal("acc", order.accountId);
        Assert.Equal("c1", order.clOrdId);
        Assert.Equal(OrderSide.OrderSide_Sell, order.side);
        Assert.Equal(OrderType.OrderType_Limit, order.orderType);
        Assert.Equal(OrderStyle.OrderStyle_TargetVolume, order.orderStyle);
        Assert.Equal(OrderStatus.OrderStatus_Rejected, order.status);
        Assert.Equal(2, order.ordRejReason);
        Assert.Equal("cash", order.ordRejReasonDetail);
        Assert.Equal(10.5, order.price);
        Assert.Equal(300, order.volume);
        Assert.Equal(500, order.targetVolume);
        Assert.Equal(10.25, order.filledVwap);
        Assert.Equal(3, order.orderSrc);
        // When is UTC, so the local record holds When.ToLocalTime(), not When itself.
        Assert.Equal(When.ToLocalTime(), order.createdAt);
        Assert.Equal(When.ToLocalTime(), order.updatedAt);

        var rpt = new ELLEVIK.ExecRpt();
        // ExecType 15 maps to ExecType_Trade, PositionEffect 3 to PositionEffect_CloseToday and
        // Side 1 to OrderSide_Buy.
        Util.protobuf_to_local_execrpt(ref rpt, RoundTrip(new core.api.ExecRpt
        {
            ExecId = "e1", OrderId = "o1", ExecType = 15, PositionEffect = 3, Side = 1, Price = 9.9, Volume = 200, CreatedAt = When
        }));
        Assert.Equal("e1", rpt.execId);
        Assert.Equal("o1", rpt.orderId);
        Assert.Equal(ExecType.ExecType_Trade, rpt.execType);
        Assert.Equal(PositionEffect.PositionEffect_CloseToday, rpt.positionEffect);
        Assert.Equal(OrderSide.OrderSide_Buy, rpt.side);
        Assert.Equal(200, rpt.volume);
        Assert.Equal(When.ToLocalTime(), rpt.createdAt);

        var cash = new ELLEVIK.Cash();
        // ChangeReason 2 comes back as CashPositionChangeReason_Inout, while Currency stays an
        // int.
        Util.protobuf_to_local_cash(ref cash, RoundTrip(new core.api.Cash
        {
            AccountId = "acc", Currency = 1, Nav = 1000, Available = 800, Balance = 900, ChangeReason = 2, UpdatedAt = When
        }));
        Assert.Equal("acc", cash.accountId);
        Assert.Equal(1, cash.currency);
        Assert.Equal(800, cash.available);
        Assert.Equal(900, cash.balance);
        Assert.Equal(CashPositionChangeReason.CashPositionChangeReason_Inout, cash.changeReason);
        Assert.Equal(When.ToLocalTime(), cash.updatedAt);

        var pos = new ELLEVIK.Position();
        // Side 2 means PositionSide_Short here, not OrderSide_Sell as on an order, and Position
        // shares CashPositionChangeReason with Cash, so 3 becomes
        // CashPositionChangeReason_Dividend.
        Util.protobuf_to_local_position(ref pos, RoundTrip(new core.api.Position
        {
            Symbol = "SHFE.rb2605", Side = 2, Volume = 7, VolumeToday = 3, Available = 4, HasDividend = 1, ChangeReason = 3, CreatedAt = When
        }));
        Assert.Equal("SHFE.rb2605", pos.symbol);
        Assert.Equal(PositionSide.PositionSide_Short, pos.side);
        Assert.Equal(7, pos.volume);
        Assert.Equal(3, pos.volumeToday);
        Assert.Equal(4, pos.available);
        Assert.Equal(1, pos.hasDividend);
        Assert.Equal(CashPositionChangeReason.CashPositionChangeReason_Dividend, pos.changeReason);
        Assert.Equal(When.ToLocalTime(), pos.createdAt);
    }

    [Fact]
    public void AccountRecordsCopyIntoLocalRecords()
    {
        var account = new ELLEVIK.Account();
        Util.protobuf_to_local_account(ref account, RoundTrip(new core.api.Account
        {
            AccountId = "acc", AccountName = "main", Title = "t", Intro = "i", Comment = "c"
        }));
        // The five strings are compared as one ordered array, so a swap between any two of them
        // fails.
        Assert.Equal(new[] { "acc", "main", "t", "i", "c" },
            new[] { account.accountId, account.accountName, account.title, account.intro, account.comment });

        var status = new ELLEVIK.AccountStatus();
        // The nested ConnectionStatus and its Error are flattened: state, Error.Code and
        // Error.Info land in state, errorCode and errorMsg on the local record.
        Util.protobuf_to_local_account_status(ref status, RoundTrip(new core.api.AccountStatus
        {
            AccountId = "acc", AccountName = "main",
            Status = new core.api.ConnectionStatus { state = 6, Error = new core.api.Error { Code = 1101, Info = "lost" } }
        }));
        Assert.Equal("acc", status.accountId);
        Assert.Equal("main", status.accountName);
        Assert.Equal(6, status.state);
        Assert.Equal(1101, status.errorCode);
        Assert.Equal("lost", status.errorMsg);
    }

    [Fact]
    public void MarketDataCopiesIntoLocalRecords()
    {
        var bar = new ELLEVIK.Bar();
        // The six doubles are all different, so a swap between any two fails the array check; Eob
        // is a minute after Bob to tell the two apart.
        Util.protobuf_to_local_bar(ref bar, RoundTrip(new data.api.Bar
        {
            Symbol = "SHSE.600000", Frequency = "60s", Open = 1, High = 4, Low = 0.5, Close = 3, PreClose = 2,
            Volume = 1000, Amount = 2500, Position = 12, Bob = When, Eob = When.AddMinutes(1)
        }));
        Assert.Equal("SHSE.600000", bar.symbol);
        Assert.Equal("60s", bar.frequency);
        Assert.Equal(new[] { 1, 4, 0.5, 3, 2, 2500 }, new[] { bar.open, bar.high, bar.low, bar.close, bar.preClose, bar.amount });
        Assert.Equal(1000, bar.volume);
        Assert.Equal(12, bar.position);
        Assert.Equal(When.ToLocalTime(), bar.bob);
        Assert.Equal(When.AddMinutes(1).ToLocalTime(), bar.eob);

        var msg = new data.api.Tick { Symbol = "SHFE.rb2605", Price = 3500, CumVolume = 42, LastAmount = 7000, TradeType = 3, CreatedAt = When };
        // This level becomes tick.quotes[0], with BidP and AskP in bidPrice and askPrice and BidV
        // and AskV in bidVolume and askVolume. TradeType 3 comes back as TickTradeType_LongOpen.
        msg.Quotes.Add(new data.api.Quote { BidP = 3499, BidV = 5, AskP = 3501, AskV = 6 });
        var tick = new ELLEVIK.Tick();
        Util.protobuf_to_local_tick(ref tick, RoundTrip(msg));
        Assert.Equal("SHFE.rb2605", tick.symbol);
        Assert.Equal(3500, tick.price);
        Assert.Equal(42, tick.cumVolume);
        Assert.Equal(7000, tick.lastAmount);
        Assert.Equal(TickTradeType.TickTradeType_LongOpen, tick.tradeType);
        Assert.Equal(When.ToLocalTime(), tick.createdAt);
        Assert.Equal(new[] { 3499, 3501.0 }, new[] { tick.quotes[0].bidPrice, tick.quotes[0].askPrice });
        Assert.Equal(new[] { 5, 6L }, new[] { tick.quotes[0].bidVolume, tick.quotes[0].askVolume });
    }

    [Fact]
    public void ParametersAndIndicatorsCopyIntoLocalRecords()
    {
        var parameter = new ELLEVIK.Parameter();
        // Readonly becomes readonlyFlag locally; the other fields keep their names in lower case.
        Util.protobuf_to_local_parameter(ref parameter, RoundTrip(new rtconf.api.Parameter
        {
            Key = "fast", Value = 5, Min = 1, Max = 20, Name = "Fast MA", Intro = "window", Group = "ma", Readonly = true
        }));
        Assert.Equal(new[] { "fast", "Fast MA", "window", "ma" }, new[] { parameter.key, parameter.name, parameter.intro, parameter.group });
        Assert.Equal(new[] { 5.0, 1, 20 }, new[] { parameter.value, parameter.min, parameter.max });
        Assert.True(parameter.readonlyFlag);

        var indicator = new ELLEVIK.Indicator();
        // Every Indicator field is set and checked, the six ratios and the four counts each as one
        // ordered array.
        Util.protobuf_to_local_indicator(ref indicator, RoundTrip(new performance.api.Indicator
        {
            AccountId = "acc", PnlRatio = 0.1, PnlRatioAnnual = 0.4, SharpRatio = 1.5, MaxDrawdown = 0.2, RiskRatio = 0.3,
            OpenCount = 10, CloseCount = 9, WinCount = 6, LoseCount = 3, WinRatio = 0.66, CreatedAt = When, UpdatedAt = When
        }));
        Assert.Equal("acc", indicator.accountId);
        Assert.Equal(new[] { 0.1, 0.4, 1.5, 0.2, 0.3, 0.66 },
            new[] { indicator.pnlRatio, indicator.pnlRatioAnnual, indicator.sharpRatio, indicator.maxDrawdown, indicator.riskRatio, indicator.winRatio });
        Assert.Equal(new[] { 10, 9, 6, 3 }, new[] { indicator.openCount, indicator.closeCount, indicator.winCount, indicator.loseCount });
        Assert.Equal(When.ToLocalTime(), indicator.createdAt);
        Assert.Equal(When.ToLocalTime(), indicator.updatedAt);
    }

    [Fact]
    public void MissingTimestampLeavesLocalFieldAsItWas()
    {
        // earlier is never converted, so it compares equal only if the converter left the field
        // alone.
        var earlier = new DateTime(2020, 1, 1);
        var order = new ELLEVIK.Order { createdAt = earlier, updatedAt = earlier };
        // Only UpdatedAt is sent: createdAt keeps its old value and updatedAt takes the new one,
        // so an absent timestamp does not reset a field.
        Util.protobuf_to_local_order(ref order, RoundTrip(new core.api.Order { Symbol = "SHSE.600000", UpdatedAt = When }));
        Assert.Equal(earlier, order.createdAt);
        Assert.Equal(When.ToLocalTime(), order.updatedAt);

        var bar = new ELLEVIK.Bar { bob = earlier, eob = earlier };
        // With neither Bob nor Eob sent, both bar times stay as they were.
        Util.protobuf_to_local_bar(ref bar, RoundTrip(new data.api.Bar { Symbol = "SHSE.600000" }));
        Assert.Equal(earlier, bar.bob);
        Assert.Equal(earlier, bar.eob);
    }

    [Fact]
    public void LaterTickWithFewerLevelsOverwritesOnlyItsOwn()
    {
        var first = new data.api.Tick { Symbol = "SHFE.rb2605" };
        // Levels 1 to 3 give bids 99, 98, 97 and asks 101, 102, 103.
        for (int level = 1; level <= 3; level++)
        {
            first.Quotes.Add(new data.api.Quote { BidP = 100 - level, AskP = 100 + level });
        }
        var second = new data.api.Tick { Symbol = "SHFE.rb2605" };
        second.Quotes.Add(new data.api.Quote { BidP = 90, AskP = 110 });

        var tick = new ELLEVIK.Tick();
        Util.protobuf_to_local_tick(ref tick, RoundTrip(first));
        // Ten slots; slots the tick didn't fill stay null, as quotes[3] shows.
        Assert.Equal(10, tick.quotes.Length);
        Assert.Equal(new[] { 99, 98, 97.0 }, new[] { tick.quotes[0].bidPrice, tick.quotes[1].bidPrice, tick.quotes[2].bidPrice });
        Assert.Null(tick.quotes[3]);

        // The second conversion writes into the Quote object already at slot 0 instead of
        // replacing it, so a held reference sees the new prices.
        Quote kept = tick.quotes[0];
        Util.protobuf_to_local_tick(ref tick, RoundTrip(second));
        Assert.Same(kept, tick.quotes[0]);
        Assert.Equal(new[] { 90, 110.0 }, new[] { tick.quotes[0].bidPrice, tick.quotes[0].askPrice });
        // Slots 1 and 2 still hold the first tick's 98/102 and 97/103, because a one-level tick
        // leaves the deeper levels untouched.
        Assert.Equal(new[] { 98, 102.0 }, new[] { tick.quotes[1].bidPrice, tick.quotes[1].askPrice });
        Assert.Equal(new[] { 97, 103.0 }, new[] { tick.quotes[2].bidPrice, tick.quotes[2].askPrice });
    }

    [Fact]
    public void AccountStatusWithoutErrorKeepsErrorFields()
    {
        // errorCode and errorMsg start filled so the test can see whether a status without Error
        // resets them; only state should change.
        var status = new ELLEVIK.AccountStatus { errorCode = 1101, errorMsg = "lost" };
        Util.protobuf_to_local_account_status(ref status, RoundTrip(new core.api.AccountStatus
        {
            AccountId = "acc", Status = new core.api.ConnectionStatus { state = 3 }
        }));
        Assert.Equal(3, status.state);
        Assert.Equal(1101, status.errorCode);
        Assert.Equal("lost", status.errorMsg);
    }
}

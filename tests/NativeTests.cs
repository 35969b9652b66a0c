/*
 * Drives NativeMethods end to end: settings and a run with the event callback, order placement
 * with listing and cancel-all, parameter add and get, and an empty history query. Order events
 * reach the static Received list through OnEvent, while Place and Decode carry requests and
 * replies as protobuf bytes through Util. Each test first clears what it checks: cancel-all for
 * orders, gmi_del_parameters_pb for parameters, gmi_poll with Received.Clear for events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using ELLEVIK;
using Xunit;

// Runs on the engine's stand-in in stubs/ellevik; its state is global, so these tests share one class.
public class NativeTests
{
    /// <summary>
    /// Shared by every test because OnEvent is static; the settings test clears it just before
    /// placing.
    /// </summary>
    static readonly List<ELLEVIK.Order> Received = new List<ELLEVIK.Order>();
    static readonly EventCallback Callback = OnEvent;

    static void OnEvent(string msg_type, IntPtr data, int data_len)
    {
        if (msg_type != "order_status") return;
        // One event can carry several orders; each is converted and appended in payload order.
        Received.AddRange(Util.convert_to_struct<core.api.Orders>(data, data_len).Datas.Select(ToLocal));
    }

    static ELLEVIK.Order ToLocal(core.api.Order p)
    {
        var order = new ELLEVIK.Order();
        Util.protobuf_to_local_order(ref order, p);
        return order;
    }

    static int Place(string symbol, long volume)
    {
        var req = new core.api.Orders();
        // Side 1 and OrderType 1 come back as OrderSide_Buy, which the settings test asserts. The
        // reply buffer is dropped and only the return code is returned.
        req.Datas.Add(new core.api.Order { Symbol = symbol, Volume = volume, Side = 1, OrderType = 1 });
        byte[] bytes = Util.convert_to_stream(req).ToArray();
        IntPtr res;
        int res_len;
        return NativeMethods.gmi_place_order_pb(bytes, bytes.Length, out res, out res_len);
    }

    static List<core.api.Order> Decode(IntPtr res, int res_len)
    {
        var orders = Util.convert_to_struct<core.api.Orders>(res, res_len);
        // Null rather than an empty list when the reply has no pointer or no length, which the
        // cancel-all check relies on.
        return orders == null ? null : orders.Datas;
    }

    [Fact]
    public void SettingsRunAndEventCallback()
    {
        NativeMethods.gmi_set_strategy_id("strategy-1");
        NativeMethods.gmi_set_version("1.0", "csharp");
        NativeMethods.gmi_set_serv_addr("localhost:7001");
        Assert.Equal(0, NativeMethods.gmi_set_token("token"));
        Assert.Equal(0, NativeMethods.gmi_set_mode((int)StrategyMode.MODE_BACKTEST));
        Assert.Equal(0, NativeMethods.gmi_schedule("1d", "09:31:00"));
        Assert.Equal(0, NativeMethods.gmi_set_backtest_config("2026-01-05 09:30:00", "2026-01-09 15:00:00"));
        Assert.Equal(0, NativeMethods.gmi_subscribe("SHSE.600000", "tick"));
        NativeMethods.gmi_set_event_callback_pb(Callback);
        Assert.Equal(0, NativeMethods.gmi_init());
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // gmi_now answers in Unix seconds; the five-second window covers the time between the two
        // clock reads.
        Assert.InRange(NativeMethods.gmi_now(), now - 5, now + 5);

        // Polling before clearing drops whatever events the poll delivers, so Assert.Single below
        // sees only this order.
        NativeMethods.gmi_poll();
        Received.Clear();
        Assert.Equal(0, Place("SHSE.600000", 300));
        // Placing alone raises no event; the order_status for it arrives during gmi_run.
        Assert.Empty(Received);
        Assert.Equal(0, NativeMethods.gmi_run());

        ELLEVIK.Order order = Assert.Single(Received);
        Assert.Equal("SHSE.600000", order.symbol);
        Assert.Equal(300, order.volume);
        Assert.Equal(OrderSide.OrderSide_Buy, order.side);
        Assert.Equal(0, NativeMethods.gmi_stop());
    }

    [Fact]
    public void PlacedOrdersComeBackAndCancelAllClearsThem()
    {
        // Cancel-all up front removes orders from the other test, since the listing below must
        // hold exactly these two in placement order.
        NativeMethods.gmi_cancel_all_orders_pb(IntPtr.Zero, 0);
        Assert.Equal(0, Place("SHSE.600000", 100));
        Assert.Equal(0, Place("SZSE.000001", 200));

        IntPtr res;
        int res_len;
        Assert.Equal(0, NativeMethods.gmi_get_orders_pb(null, 0, out res, out res_len));
        var locals = Decode(res, res_len).Select(ToLocal).ToList();
        Assert.Equal(new[] { "SHSE.600000", "SZSE.000001" }, locals.Select(o => o.symbol));
        Assert.Equal(new[] { 100L, 200L }, locals.Select(o => o.volume));

        // gmi_get_context_orders_pb writes the reply length into caller-owned unmanaged memory
        // instead of an out parameter, so four bytes are allocated, read with ReadInt32 and freed
        // in finally even if an assert fails.
        IntPtr len = Marshal.AllocHGlobal(sizeof(int));
        try
        {
            IntPtr context = IntPtr.Zero;
            Assert.Equal(0, NativeMethods.gmi_get_context_orders_pb(IntPtr.Zero, 0, ref context, len));
            Assert.Equal(2, Decode(context, Marshal.ReadInt32(len)).Count);
        }
        finally
        {
            Marshal.FreeHGlobal(len);
        }

        Assert.Equal(0, NativeMethods.gmi_cancel_all_orders_pb(IntPtr.Zero, 0));
        Assert.Equal(0, NativeMethods.gmi_get_unfinished_orders_pb(null, 0, out res, out res_len));
        // After cancel-all the unfinished-orders reply is empty, which Decode turns into null.
        Assert.Null(Decode(res, res_len));
    }

    [Fact]
    public void AddedParameterComesBack()
    {
        // Clears earlier parameters so the get below returns only this one; the reply decodes as a
        // single Parameter.
        NativeMethods.gmi_del_parameters_pb(null, 0);
        byte[] bytes = Util.convert_to_stream(new rtconf.api.Parameter { Key = "fast", Value = 5, Max = 20 }).ToArray();
        Assert.Equal(0, NativeMethods.gmi_add_parameters_pb(bytes, bytes.Length));

        IntPtr res;
        int res_len;
        Assert.Equal(0, NativeMethods.gmi_get_parameters_pb(null, 0, out res, out res_len));
        var parameter = new ELLEVIK.Parameter();
        Util.protobuf_to_local_parameter(ref parameter, Util.convert_to_struct<rtconf.api.Parameter>(res, res_len));
        Assert.Equal("fast", parameter.key);
        Assert.Equal(5, parameter.value);
        Assert.Equal(20, parameter.max);
    }

    [Fact]
    public void HistoryQueryAnswersEmpty()
    {
        IntPtr res;
        int res_len;
        // An empty request still succeeds, with a zero reply pointer that convert_to_struct turns
        // into null.
        Assert.Equal((int)ERROR.SUCCESS, NativeMethods.gmi_history_bars_pb(new byte[0], 0, out res, out res_len));
        Assert.Equal(IntPtr.Zero, res);
        Assert.Null(Util.convert_to_struct<data.api.Bar>(res, res_len));
    }
}

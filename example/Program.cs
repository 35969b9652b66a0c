/*
 * Runs one backtest session against the engine through NativeMethods and prints each return code
 * as an ERROR name. Settings and the event callback go in before gmi_init, and both orders are
 * placed before gmi_run. The unfinished orders are then listed twice, after the run and after
 * gmi_cancel_all_orders_pb, ahead of gmi_stop. Order replies and order_status payloads arrive as
 * protobuf bytes that Util.convert_to_struct decodes into core.api.Orders, and Print turns each
 * entry into a local ELLEVIK.Order.
 */
using System;
using ELLEVIK;

// Drives the engine through NativeMethods as a backtest strategy would: settings, two orders, their
// order_status events, the unfinished orders before and after cancel-all.
class Program
{
    // Kept referenced for as long as the engine may call it.
    static readonly EventCallback Callback = OnEvent;

    static void Main()
    {
        NativeMethods.gmi_set_token("example-token");
        NativeMethods.gmi_set_strategy_id("example-strategy");
        Console.WriteLine("set mode: " + (ERROR)NativeMethods.gmi_set_mode((int)StrategyMode.MODE_BACKTEST));
        Console.WriteLine("set backtest config: " + (ERROR)NativeMethods.gmi_set_backtest_config("2026-01-05 09:30:00", "2026-01-09 15:00:00"));
        Console.WriteLine("subscribe: " + (ERROR)NativeMethods.gmi_subscribe("SHSE.600000,SZSE.000001", "tick"));
        NativeMethods.gmi_set_event_callback_pb(Callback);
        Console.WriteLine("init: " + (ERROR)NativeMethods.gmi_init());

        // Orders go in before gmi_run; NativeTests finds no order_status event after a place call
        // and finds it during the run.
        Place("SHSE.600000", OrderSide.OrderSide_Buy, 10.5, 300);
        Place("SZSE.000001", OrderSide.OrderSide_Sell, 12.25, 200);

        Console.WriteLine("run: " + (ERROR)NativeMethods.gmi_run());
        ListUnfinished();
        // IntPtr.Zero with length 0 sends no request body; the listing after it shows what the
        // cancel left unfinished.
        Console.WriteLine("cancel all: " + (ERROR)NativeMethods.gmi_cancel_all_orders_pb(IntPtr.Zero, 0));
        ListUnfinished();
        Console.WriteLine("stop: " + (ERROR)NativeMethods.gmi_stop());
    }

    /// <summary>
    /// Wraps one limit open order in a core.api.Orders request and prints the orders decoded from
    /// the reply buffer res/res_len.
    /// </summary>
    static void Place(string symbol, OrderSide side, double price, long volume)
    {
        var req = new core.api.Orders();
        req.Datas.Add(new core.api.Order
        {
            Symbol = symbol, Side = (int)side, OrderType = (int)OrderType.OrderType_Limit,
            PositionEffect = (int)PositionEffect.PositionEffect_Open, Price = price, Volume = volume
        });
        byte[] bytes = Util.convert_to_stream(req).ToArray();
        IntPtr res;
        int res_len;
        var rc = (ERROR)NativeMethods.gmi_place_order_pb(bytes, bytes.Length, out res, out res_len);
        Console.WriteLine("place order " + symbol + ": " + rc);
        Print("  placed", Util.convert_to_struct<core.api.Orders>(res, res_len));
    }

    /// <summary>
    /// Only order_status payloads are decoded as core.api.Orders; any other event type prints its
    /// name alone.
    /// </summary>
    static void OnEvent(string msg_type, IntPtr data, int data_len)
    {
        Console.WriteLine("event " + msg_type);
        if (msg_type == "order_status")
        {
            Print("  order", Util.convert_to_struct<core.api.Orders>(data, data_len));
        }
    }

    static void ListUnfinished()
    {
        IntPtr res;
        int res_len;
        var rc = (ERROR)NativeMethods.gmi_get_unfinished_orders_pb(null, 0, out res, out res_len);
        Console.WriteLine("unfinished orders: " + rc);
        Print("  unfinished", Util.convert_to_struct<core.api.Orders>(res, res_len));
    }

    /// <summary>
    /// Null covers an empty reply, since convert_to_struct returns null for a zero pointer or a
    /// zero length.
    /// </summary>
    static void Print(string label, core.api.Orders orders)
    {
        if (orders == null || orders.Datas.Count == 0)
        {
            Console.WriteLine(label + ": no orders");
            return;
        }
        foreach (core.api.Order p in orders.Datas)
        {
            var order = new ELLEVIK.Order();
            Util.protobuf_to_local_order(ref order, p);
            Console.WriteLine(label + ": " + order.symbol + " " + order.side + " " + order.orderType + " "
                + order.positionEffect + " " + order.volume + " @ " + order.price);
        }
    }
}

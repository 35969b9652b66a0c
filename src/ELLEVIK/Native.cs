/*
 * Declares the entry points into the native ellevik library and the helpers that turn its replies
 * into local objects. Most queries take a request as a byte array plus its length and hand back a
 * native pointer plus a byte count. Util.convert_to_struct copies those bytes and decodes them as
 * a protobuf message, and the protobuf_to_local_* methods copy each message's fields into the
 * matching ELLEVIK type, converting timestamps to local time and wire ints to local enums.
 * Util.convert_to_stream goes the other way, serializing an object into a MemoryStream. Every
 * import uses Cdecl, the same convention declared on EventCallback.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using ProtoBuf;

namespace ELLEVIK {
    /// <summary>
    /// Holds only static extern declarations and no state, so each call goes straight into the
    /// native library.
    /// </summary>
    public class NativeMethods
    {
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_init();

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_run();

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_poll();

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_stop();

        /// <summary>
        /// With LPStr, the marshaller hands native code a temporary null-terminated ANSI copy of
        /// the string and frees it when the call returns, so the native side must copy the text if
        /// it needs it later.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void gmi_set_strategy_id(
            [In][MarshalAs(UnmanagedType.LPStr)]string strategy_id);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_set_token(
            [In][MarshalAs(UnmanagedType.LPStr)]string token);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_set_mode(int mode);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_schedule(
            [In][MarshalAs(UnmanagedType.LPStr)]string date_rule,
            [In][MarshalAs(UnmanagedType.LPStr)]string time_rule);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern long gmi_now();

        /// <summary>
        /// A bool parameter with no MarshalAs is passed as a 4-byte Win32 BOOL. The false default
        /// is filled in by the C# compiler at each call site, not by the native side.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_subscribe(
            [In][MarshalAs(UnmanagedType.LPStr)]string symbols,
            [In][MarshalAs(UnmanagedType.LPStr)]string frequency,
            bool unsubscribe_previous = false);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_unsubscribe(
            [In][MarshalAs(UnmanagedType.LPStr)]string symbols,
            [In][MarshalAs(UnmanagedType.LPStr)]string frequency);

        // account related
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_account_info_pb(out IntPtr res, out int res_len);

        /// <summary>
        /// Unlike the other queries, the reply length is taken as a raw IntPtr, so the caller must
        /// pass the address of an int-sized buffer it owns, not an out int.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_context_orders_pb(IntPtr req, int req_len, ref IntPtr res, IntPtr res_len);

        /// <summary>
        /// A Byte[] of a blittable element type is pinned for the duration of the call, and native
        /// code reads it in place. The out pointer and length are the pair that convert_to_struct
        /// expects.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_place_order_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        /// <summary>
        /// Takes no reply pointer, so the int return value is the only result of this call.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_cancel_orders_pb(Byte[] req, int count);

        /// <summary>
        /// The request is a raw pointer rather than a Byte[], so the caller must keep whatever
        /// memory it points to valid until the call returns.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_cancel_all_orders_pb(IntPtr req, int count);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_orders_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_unfinished_orders_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_execution_reports_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_cash_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_add_parameters_pb(Byte[] param, int count);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_del_parameters_pb(Byte[] req, int req_len);

        /// <summary>
        /// The marshaller builds a native thunk for the delegate that lives only as long as the
        /// delegate itself. The caller must keep a reference to cb for as long as native code may
        /// call it, or a later callback lands on freed code.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void gmi_set_event_callback_pb(EventCallback cb);

        /// <summary>
        /// All parameter defaults are compiled into the caller, so changing them here affects only
        /// code that is rebuilt. The adjust argument takes an Adjust value cast to int, and 0 is
        /// ADJUST_NONE.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_set_backtest_config(
            [In][MarshalAs(UnmanagedType.LPStr)]string start_time,
            [In][MarshalAs(UnmanagedType.LPStr)]string end_time,
            double initial_cash = 1000000,
            double transaction_ratio = 1.0,
            double commission_ratio = 0.0,
            double slippage_ratio = 0.0,
            int adjust = 0,
            int check_cache = 1);

        /// <summary>
        /// Symbols and fields go in as ANSI strings, and the reply comes back as the same
        /// pointer-and-length pair the other queries use.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_current_pb(
            [In][MarshalAs(UnmanagedType.LPStr)]string symbols,
            [In][MarshalAs(UnmanagedType.LPStr)]string fields,
            out IntPtr res, out int res_len);

        // market data
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_history_ticks_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_history_bars_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_history_ticks_n_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_history_bars_n_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        // fundamental data
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_fundamentals(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_fundamentals_n(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_instruments(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_history_instruments(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_instrumentInfos(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_constituents(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_industry(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_concept(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_trading_dates(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_previous_trading_date(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_next_trading_date(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_dividends(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_continuous_contracts(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_parameters_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_set_symbols_pb(Byte[] req, int req_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_symbols_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_get_positions_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int gmi_close_all_positions_pb(Byte[] req, int req_len, out IntPtr res, out int res_len);

        /// <summary>
        /// These strings have no MarshalAs, but C# DllImport defaults to CharSet.Ansi, so they are
        /// marshalled like the LPStr ones. A null sdk_arch or sdk_os is passed as a null pointer.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void gmi_set_version(string sdk_version, string sdk_lang, string sdk_arch = null, string sdk_os = null);

        /// <summary>
        /// Marshalled the same way as gmi_set_version: a temporary ANSI copy of the string, or a
        /// null pointer for null.
        /// </summary>
        [DllImport("ellevik.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void gmi_set_serv_addr(string addr);

    }

	//公共方法
    internal class Util
    {
        /// <summary>
        /// Copies a native reply of obj_len bytes and decodes it as protobuf message T. A null
        /// pointer or a non-positive length returns default(T), which is null for message classes,
        /// so callers must check for null. A reply that does not decode throws InvalidOperationException.
        /// </summary>
        public static T convert_to_struct<T>(IntPtr obj, int obj_len)
        {
            try
            {
                // A zero pointer or a length of 0 or less skips decoding entirely and falls
                // through to return default(T).
                if (obj != IntPtr.Zero && obj_len > 0)
                {
                    // The reply is copied into managed memory first, so decoding never reads the
                    // native buffer directly.
                    Byte[] buf = new byte[obj_len];
                    Marshal.Copy(obj, buf, 0, buf.Length);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ms.Write(buf, 0, obj_len);
                        // Write leaves the stream positioned at its end. Without rewinding,
                        // Deserialize would see no bytes and return an empty message instead of
                        // the reply.
                        ms.Position = 0;
                        return Serializer.Deserialize<T>(ms);
                    }
                }
            }
            catch (Exception e)
            {
                // A decode failure is thrown to the caller. Concurrent calls into the same native
                // entry point are a likely cause, so the hint is the message; the decode error is
                // the inner exception.
                throw new InvalidOperationException("接口调用错误，多线程(进程)调用同一个接口需进行外部加锁！", e);
            }
            // This is reached only when the pointer or length check fails. The catch block never
            // falls through, because it throws.
            return default(T);
        }

        /// <summary>
        /// A null obj returns null rather than an empty stream. Otherwise the returned stream is
        /// positioned at its end after serializing, so a reader must use ToArray or set Position to
        /// 0 first. The caller owns the stream and should dispose it.
        /// </summary>
        public static MemoryStream convert_to_stream<T>(T obj)
        {
            if (obj != null)
            {
                MemoryStream ms = new MemoryStream();
                Serializer.Serialize<T>(ms, obj);
                return ms;
            }
            return null;
        }

        // protobuf to local struct

        // parameter
        public static void protobuf_to_local_parameter(ref ELLEVIK.Parameter l_parameter, rtconf.api.Parameter p_parameter)
        {
            // The target is filled field by field through ref, and nothing is allocated for it
            // here. Readonly on the message maps to readonlyFlag.
            l_parameter.group = p_parameter.Group;
            l_parameter.intro = p_parameter.Intro;
            l_parameter.key = p_parameter.Key;
            l_parameter.max = p_parameter.Max;
            l_parameter.min = p_parameter.Min;
            l_parameter.name = p_parameter.Name;
            l_parameter.readonlyFlag = p_parameter.Readonly;
            l_parameter.value = p_parameter.Value;
        }
        // position
        public static void protobuf_to_local_position(ref ELLEVIK.Position l_position, core.api.Position p_position)
        {
            // Every scalar field is overwritten, but createdAt and updatedAt are set only when the
            // message carries them. A reused Position can therefore keep the timestamps from an
            // earlier message.
            l_position.accountId = p_position.AccountId;
            l_position.accountName = p_position.AccountName;
            l_position.amount = p_position.Amount;
            l_position.available = p_position.Available;
            l_position.availableToday = p_position.AvailableToday;
            l_position.changeEventId = p_position.ChangeEventId;
            // The wire carries enums as ints, so values are kept as numbers. A value unknown to
            // the local enum is kept as an undefined member instead of throwing.
            l_position.changeReason = (ELLEVIK.CashPositionChangeReason)p_position.ChangeReason;
            l_position.cost = p_position.Cost;
            // ToLocalTime treats a value of Kind Utc or Unspecified as UTC and shifts it to this
            // machine's zone. For example, 01:30 UTC on a UTC+8 machine becomes 09:30.
            if (p_position.CreatedAt != null)
            {
                l_position.createdAt = p_position.CreatedAt.Value.ToLocalTime();
            }
            l_position.fpnl = p_position.Fpnl;
            l_position.hasDividend = p_position.HasDividend;
            l_position.lastInout = p_position.LastInout;
            l_position.lastPrice = p_position.LastPrice;
            l_position.lastVolume = p_position.LastVolume;
            l_position.orderFrozen = p_position.OrderFrozen;
            l_position.orderFrozenToday = p_position.OrderFrozenToday;
            l_position.price = p_position.Price;
            // Side and the other enum fields below are cast straight from the wire int, so an
            // unknown number becomes an unnamed enum value instead of an error.
            l_position.side = (PositionSide)p_position.Side;
            l_position.symbol = p_position.Symbol;
            if (p_position.UpdatedAt != null)
            {
                l_position.updatedAt = p_position.UpdatedAt.Value.ToLocalTime();
            }
            l_position.volume = p_position.Volume;
            l_position.volumeToday = p_position.VolumeToday;
            l_position.vwap = p_position.Vwap;
        }

        // cash
        public static void protobuf_to_local_cash(ref ELLEVIK.Cash l_cash, core.api.Cash p_cash)
        {
            // Follows the same rules as the position copy: scalars are always overwritten, and
            // timestamps are set only when present and are converted to local time.
            l_cash.accountId = p_cash.AccountId;
            l_cash.accountName = p_cash.AccountName;
            l_cash.available = p_cash.Available;
            l_cash.balance = p_cash.Balance;
            l_cash.changeEventId = p_cash.ChangeEventId;
            l_cash.changeReason = (ELLEVIK.CashPositionChangeReason)p_cash.ChangeReason;
            if (p_cash.CreatedAt != null)
            {
                l_cash.createdAt = p_cash.CreatedAt.Value.ToLocalTime();
            }
            l_cash.cumCommission = p_cash.CumCommission;
            l_cash.cumInout = p_cash.CumInout;
            l_cash.cumPnl = p_cash.CumPnl;
            l_cash.cumTrade = p_cash.CumTrade;
            l_cash.currency = p_cash.Currency;
            l_cash.fpnl = p_cash.Fpnl;
            l_cash.frozen = p_cash.Frozen;
            l_cash.lastCommission = p_cash.LastCommission;
            l_cash.lastInout = p_cash.LastInout;
            l_cash.lastPnl = p_cash.LastPnl;
            l_cash.lastTrade = p_cash.LastTrade;
            l_cash.nav = p_cash.Nav;
            l_cash.orderFrozen = p_cash.OrderFrozen;
            l_cash.pnl = p_cash.Pnl;
            if (p_cash.UpdatedAt != null)
            {
                l_cash.updatedAt = p_cash.UpdatedAt.Value.ToLocalTime();
            }
        }

        // execrpt
        public static void protobuf_to_local_execrpt(ref ELLEVIK.ExecRpt l_execrpt, core.api.ExecRpt p_execrpt)
        {
            l_execrpt.accountId = p_execrpt.AccountId;
            l_execrpt.accountName = p_execrpt.AccountName;
            l_execrpt.amount = p_execrpt.Amount;
            l_execrpt.clOrdId = p_execrpt.ClOrdId;
            l_execrpt.commission = p_execrpt.Commission;
            l_execrpt.cost = p_execrpt.Cost;
            if (p_execrpt.CreatedAt != null)
            {
                l_execrpt.createdAt = p_execrpt.CreatedAt.Value.ToLocalTime();
            }
            l_execrpt.execId = p_execrpt.ExecId;
            // ExecType defines no members for 2 or 3, so a wire value of 2 becomes an unnamed
            // ExecType whose ToString is "2". Code that switches on execType needs a default
            // branch.
            l_execrpt.execType = (ELLEVIK.ExecType)p_execrpt.ExecType;
            l_execrpt.orderId = p_execrpt.OrderId;
            l_execrpt.ordRejReason = p_execrpt.OrdRejReason;
            l_execrpt.ordRejReasonDetail = p_execrpt.OrdRejReasonDetail;
            l_execrpt.positionEffect = (PositionEffect)p_execrpt.PositionEffect;
            l_execrpt.price = p_execrpt.Price;
            l_execrpt.side = (OrderSide)p_execrpt.Side;
            l_execrpt.strategyId = p_execrpt.StrategyId;
            l_execrpt.symbol = p_execrpt.Symbol;
            l_execrpt.volume = p_execrpt.Volume;
        }

        // order
        public static void protobuf_to_local_order(ref ELLEVIK.Order l_order, core.api.Order p_order)
        {
            l_order.accountId = p_order.AccountId;
            l_order.accountName = p_order.AccountName;
            l_order.clOrdId = p_order.ClOrdId;
            if (p_order.CreatedAt != null)
            {
                l_order.createdAt = p_order.CreatedAt.Value.ToLocalTime();
            }
            l_order.exOrdId = p_order.ExOrdId;
            l_order.filledAmount = p_order.FilledAmount;
            l_order.filledCommission = p_order.FilledCommission;
            l_order.filledVolume = p_order.FilledVolume;
            l_order.filledVwap = p_order.FilledVwap;
            // A wire value of 0, which is also what an unset protobuf int field decodes to, lands
            // on OrderDuration_Unknown.
            l_order.orderDuration = (OrderDuration)p_order.OrderDuration;
            l_order.orderId = p_order.OrderId;
            l_order.orderQualifier = (OrderQualifier)p_order.OrderQualifier;
            l_order.orderSrc = p_order.OrderSrc;
            l_order.orderStyle = (OrderStyle)p_order.OrderStyle;
            l_order.orderType = (OrderType)p_order.OrderType;
            l_order.ordRejReason = p_order.OrdRejReason;
            l_order.ordRejReasonDetail = p_order.OrdRejReasonDetail;
            l_order.percent = p_order.Percent;
            l_order.positionEffect = (PositionEffect)p_order.PositionEffect;
            l_order.positionSide = (PositionSide)p_order.PositionSide;
            l_order.price = p_order.Price;
            l_order.side = (OrderSide)p_order.Side;
            l_order.status = (OrderStatus)p_order.Status;
            l_order.stopPrice = p_order.StopPrice;
            l_order.strategyId = p_order.StrategyId;
            l_order.symbol = p_order.Symbol;
            l_order.targetPercent = p_order.TargetPercent;
            l_order.targetValue = p_order.TargetValue;
            l_order.targetVolume = p_order.TargetVolume;
            if (p_order.UpdatedAt != null)
            {
                l_order.updatedAt = p_order.UpdatedAt.Value.ToLocalTime();
            }
            l_order.value = p_order.Value;
            l_order.volume = p_order.Volume;
        }

        // Bar
        public static void protobuf_to_local_bar(ref ELLEVIK.Bar l_bar, data.api.Bar p_bar)
        {
            // Bar has two optional timestamps, bob and eob. Each is converted to local time only
            // when present and is otherwise left as it was on l_bar.
            l_bar.amount = p_bar.Amount;
            if (p_bar.Bob != null)
            {
                l_bar.bob = p_bar.Bob.Value.ToLocalTime();
            }
            l_bar.close = p_bar.Close;
            if (p_bar.Eob != null)
            {
                l_bar.eob = p_bar.Eob.Value.ToLocalTime();
            }
            l_bar.frequency = p_bar.Frequency;
            l_bar.high = p_bar.High;
            l_bar.low = p_bar.Low;
            l_bar.open = p_bar.Open;
            l_bar.position = p_bar.Position;
            l_bar.preClose = p_bar.PreClose;
            l_bar.symbol = p_bar.Symbol;
            l_bar.volume = p_bar.Volume;
        }

        // Tick
        public static void protobuf_to_local_tick(ref ELLEVIK.Tick l_tick, data.api.Tick p_tick)
        {
            // i is the next quote slot to fill, and it follows the order of quotes in the reply.
            int i = 0;
            if (p_tick.CreatedAt != null)
            {
                l_tick.createdAt = p_tick.CreatedAt.Value.ToLocalTime();
            }
            l_tick.cumAmount = p_tick.CumAmount;
            l_tick.cumPosition = p_tick.CumPosition;
            l_tick.cumVolume = p_tick.CumVolume;
            l_tick.high = p_tick.High;
            l_tick.lastAmount = p_tick.LastAmount;
            l_tick.lastVolume = p_tick.LastVolume;
            l_tick.low = p_tick.Low;
            l_tick.open = p_tick.Open;
            l_tick.price = p_tick.Price;
            // A 10-slot array is created only when the tick has none. An existing array is reused
            // at whatever length it already has, and that length caps how many quotes fit.
            if (l_tick.quotes == null)
            {
                l_tick.quotes = new ELLEVIK.Quote[10];
            }
            // Quotes fill slots from index 0 upward. For example, a reply with 5 quotes fills
            // slots 0 to 4, while slots 5 to 9 stay null on a fresh array or keep their old values
            // on a reused one.
            foreach (data.api.Quote p_quote in p_tick.Quotes)
            {
                // Existing Quote objects are updated in place, so references to them held
                // elsewhere see the new prices.
                if (l_tick.quotes[i] == null)
                {
                    l_tick.quotes[i] = new ELLEVIK.Quote();
                }
                l_tick.quotes[i].askPrice = p_quote.AskP;
                l_tick.quotes[i].askVolume = p_quote.AskV;
                l_tick.quotes[i].bidPrice = p_quote.BidP;
                l_tick.quotes[i].bidVolume = p_quote.BidV;
                i += 1;
            }
            l_tick.symbol = p_tick.Symbol;
            // Any wire number outside 0 to 8 becomes an unnamed TickTradeType.
            l_tick.tradeType = (TickTradeType)p_tick.TradeType;
        }


        // Account
        public static void protobuf_to_local_account(ref ELLEVIK.Account l_account, core.api.Account p_account)
        {
            // This is a plain string copy with no timestamps or enums involved.
            l_account.accountId = p_account.AccountId;
            l_account.accountName = p_account.AccountName;
            l_account.comment = p_account.Comment;
            l_account.intro = p_account.Intro;
            l_account.title = p_account.Title;
        }

        // AccountStatus
        public static void protobuf_to_local_account_status(ref ELLEVIK.AccountStatus l_account_status, core.api.AccountStatus p_account_status)
        {
            l_account_status.accountId = p_account_status.AccountId;
            l_account_status.accountName = p_account_status.AccountName;
            // When Status is absent, errorCode, errorMsg and state all keep their previous values.
            if (p_account_status.Status != null)
            {
                // When Status has no Error, only state is updated, so errorCode and errorMsg are
                // left as they were.
                if (p_account_status.Status.Error != null)
                {
                    l_account_status.errorCode = p_account_status.Status.Error.Code;
                    l_account_status.errorMsg = p_account_status.Status.Error.Info;
                }
                l_account_status.state = p_account_status.Status.state;
            }
        }

        public static void protobuf_to_local_indicator(ref ELLEVIK.Indicator l_indicator, performance.api.Indicator p_indicator)
        {
            // All scalar fields are overwritten. createdAt and updatedAt are set only when the
            // message carries them and are converted to local time as in the other converters.
            l_indicator.accountId = p_indicator.AccountId;
            l_indicator.closeCount = p_indicator.CloseCount;
            if (p_indicator.CreatedAt!=null)
            {
                l_indicator.createdAt = p_indicator.CreatedAt.Value.ToLocalTime();
            }
            l_indicator.loseCount = p_indicator.LoseCount;
            l_indicator.maxDrawdown = p_indicator.MaxDrawdown;
            l_indicator.openCount = p_indicator.OpenCount;
            l_indicator.pnlRatio = p_indicator.PnlRatio;
            l_indicator.pnlRatioAnnual = p_indicator.PnlRatioAnnual;
            l_indicator.riskRatio = p_indicator.RiskRatio;
            l_indicator.sharpRatio = p_indicator.SharpRatio;
            if (p_indicator.UpdatedAt!=null)
            {
                l_indicator.updatedAt = p_indicator.UpdatedAt.Value.ToLocalTime();
            }
            l_indicator.winCount = p_indicator.WinCount;
            l_indicator.winRatio = p_indicator.WinRatio;
        }
    }
}

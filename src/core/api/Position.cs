/*
 * Defines the protobuf-net message for one holding of a symbol in an account and the Positions
 * wrapper that lists them. Position carries an int side, total and today's volumes, vwap, amount,
 * price, floating pnl and cost. It also carries frozen and available counts for all and for today,
 * last price, volume and in/out, a change reason and event id, an int dividend flag and Timestamp
 * creation and update times. Positions holds many Position entries in repeated field 1.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace core.api
{
  [ProtoContract()]
  public class Position : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"account_id")]
    [DefaultValue("")]
    public string AccountId { get; set; } = "";

    [ProtoMember(2, Name = @"account_name")]
    [DefaultValue("")]
    public string AccountName { get; set; } = "";

    [ProtoMember(3, Name = @"symbol")]
    [DefaultValue("")]
    public string Symbol { get; set; } = "";

    /// <summary>
    /// Field numbers jump from 3 to 6; values sent under 4 or 5 are not mapped and land in the
    /// extension object.
    /// </summary>
    [ProtoMember(6, Name = @"side")]
    public int Side { get; set; }

    [ProtoMember(7, Name = @"volume")]
    public long Volume { get; set; }

    [ProtoMember(8, Name = @"volume_today")]
    public long VolumeToday { get; set; }

    /// <summary>
    /// Vwap, Amount, Price, Fpnl and Cost are doubles defaulting to 0, and a zero value is not
    /// written.
    /// </summary>
    [ProtoMember(9, Name = @"vwap")]
    public double Vwap { get; set; }

    [ProtoMember(10, Name = @"amount")]
    public double Amount { get; set; }

    [ProtoMember(11, Name = @"price")]
    public double Price { get; set; }

    [ProtoMember(12, Name = @"fpnl")]
    public double Fpnl { get; set; }

    [ProtoMember(13, Name = @"cost")]
    public double Cost { get; set; }

    /// <summary>
    /// OrderFrozen through AvailableToday, LastVolume and LastInout are longs, unlike the doubles
    /// with similar names in Cash, so these values are whole numbers only.
    /// </summary>
    [ProtoMember(14, Name = @"order_frozen")]
    public long OrderFrozen { get; set; }

    [ProtoMember(15, Name = @"order_frozen_today")]
    public long OrderFrozenToday { get; set; }

    [ProtoMember(16, Name = @"available")]
    public long Available { get; set; }

    [ProtoMember(17, Name = @"available_today")]
    public long AvailableToday { get; set; }

    [ProtoMember(18, Name = @"last_price")]
    public double LastPrice { get; set; }

    [ProtoMember(19, Name = @"last_volume")]
    public long LastVolume { get; set; }

    [ProtoMember(20, Name = @"last_inout")]
    public long LastInout { get; set; }

    [ProtoMember(21, Name = @"change_reason")]
    public int ChangeReason { get; set; }

    [ProtoMember(22, Name = @"change_event_id")]
    [DefaultValue("")]
    public string ChangeEventId { get; set; } = "";

    /// <summary>
    /// HasDividend is an int, not a bool; 0 is the unset value and is omitted on write.
    /// </summary>
    [ProtoMember(23, Name = @"has_dividend")]
    public int HasDividend { get; set; }

    [ProtoMember(24, Name = @"created_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? CreatedAt { get; set; }

    [ProtoMember(25, Name = @"updated_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? UpdatedAt { get; set; }
  }

  [ProtoContract()]
  public class Positions : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Get-only list created with the message; each repeated element on the wire becomes one added
    /// Position.
    /// </summary>
    [ProtoMember(1, Name = @"data")]
    public List<Position> Datas { get; } = new List<Position>();
  }
}

/*
 * Defines the protobuf-net message for one order and the Orders wrapper. Order holds strategy,
 * account and three order ids, a symbol and int-coded side, position, type, duration, qualifier,
 * source, status, rejection and style fields. It also holds prices, requested volume, value and
 * percent, target amounts, filled totals and Timestamp creation and update times. Orders carries
 * its list of orders in field 1 plus an int flag and a string map, so it is more than a plain list
 * wrapper like the other plural classes.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace core.api
{
  [ProtoContract()]
  public class Order : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"strategy_id")]
    [DefaultValue("")]
    public string StrategyId { get; set; } = "";

    [ProtoMember(2, Name = @"account_id")]
    [DefaultValue("")]
    public string AccountId { get; set; } = "";

    [ProtoMember(3, Name = @"account_name")]
    [DefaultValue("")]
    public string AccountName { get; set; } = "";

    [ProtoMember(4, Name = @"cl_ord_id")]
    [DefaultValue("")]
    public string ClOrdId { get; set; } = "";

    [ProtoMember(5, Name = @"order_id")]
    [DefaultValue("")]
    public string OrderId { get; set; } = "";

    [ProtoMember(6, Name = @"ex_ord_id")]
    [DefaultValue("")]
    public string ExOrdId { get; set; } = "";

    [ProtoMember(7, Name = @"symbol")]
    [DefaultValue("")]
    public string Symbol { get; set; } = "";

    /// <summary>
    /// Side through Status, and OrderStyle below, are plain ints; zero is both a possible value and
    /// the unset state and is not written.
    /// </summary>
    [ProtoMember(8, Name = @"side")]
    public int Side { get; set; }

    [ProtoMember(9, Name = @"position_effect")]
    public int PositionEffect { get; set; }

    [ProtoMember(10, Name = @"position_side")]
    public int PositionSide { get; set; }

    [ProtoMember(11, Name = @"order_type")]
    public int OrderType { get; set; }

    [ProtoMember(12, Name = @"order_duration")]
    public int OrderDuration { get; set; }

    [ProtoMember(13, Name = @"order_qualifier")]
    public int OrderQualifier { get; set; }

    [ProtoMember(14, Name = @"order_src")]
    public int OrderSrc { get; set; }

    [ProtoMember(15, Name = @"status")]
    public int Status { get; set; }

    [ProtoMember(16, Name = @"ord_rej_reason")]
    public int OrdRejReason { get; set; }

    [ProtoMember(17, Name = @"ord_rej_reason_detail")]
    [DefaultValue("")]
    public string OrdRejReasonDetail { get; set; } = "";

    /// <summary>
    /// Price and StopPrice are doubles that default to 0, so an order sent without a price reads
    /// back with 0.
    /// </summary>
    [ProtoMember(18, Name = @"price")]
    public double Price { get; set; }

    [ProtoMember(19, Name = @"stop_price")]
    public double StopPrice { get; set; }

    [ProtoMember(20, Name = @"order_style")]
    public int OrderStyle { get; set; }

    /// <summary>
    /// Volume, TargetVolume and FilledVolume are longs, while the value, percent, amount and
    /// commission figures are doubles; all default to zero and are omitted when zero.
    /// </summary>
    [ProtoMember(21, Name = @"volume")]
    public long Volume { get; set; }

    [ProtoMember(22, Name = @"value")]
    public double Value { get; set; }

    [ProtoMember(23, Name = @"percent")]
    public double Percent { get; set; }

    [ProtoMember(24, Name = @"target_volume")]
    public long TargetVolume { get; set; }

    [ProtoMember(25, Name = @"target_value")]
    public double TargetValue { get; set; }

    [ProtoMember(26, Name = @"target_percent")]
    public double TargetPercent { get; set; }

    [ProtoMember(27, Name = @"filled_volume")]
    public long FilledVolume { get; set; }

    [ProtoMember(28, Name = @"filled_vwap")]
    public double FilledVwap { get; set; }

    [ProtoMember(29, Name = @"filled_amount")]
    public double FilledAmount { get; set; }

    [ProtoMember(30, Name = @"filled_commission")]
    public double FilledCommission { get; set; }

    [ProtoMember(31, Name = @"created_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? CreatedAt { get; set; }

    [ProtoMember(32, Name = @"updated_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? UpdatedAt { get; set; }
  }

  [ProtoContract()]
  public class Orders : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Get-only list: deserialization adds each order in wire order, and callers add to it rather
    /// than assigning a new one.
    /// </summary>
    [ProtoMember(1, Name = @"data")]
    public List<Order> Datas { get; } = new List<Order>();

    /// <summary>
    /// IsCombined is an int rather than a bool, so any integer is accepted on read; 0 is omitted on
    /// write.
    /// </summary>
    [ProtoMember(2, Name = @"is_combined")]
    public int IsCombined { get; set; }

    /// <summary>
    /// Get-only ProtoMap dictionary sent as repeated key/value entries; on read each entry is added
    /// to the existing dictionary.
    /// </summary>
    [ProtoMember(3, Name = @"properties")]
    [ProtoMap]
    public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
  }
}

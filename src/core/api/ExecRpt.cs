/*
 * Defines the protobuf-net message for one execution report and the ExecRpts wrapper that lists
 * them. An ExecRpt ties strategy and account ids, client and server order ids and an execution id
 * to a symbol. It records int-coded side, position effect, rejection reason and execution type, a
 * rejection detail string, price, volume, amount, commission, cost and a creation Timestamp.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace core.api
{
  [ProtoContract()]
  public class ExecRpt : IExtensible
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

    [ProtoMember(6, Name = @"exec_id")]
    [DefaultValue("")]
    public string ExecId { get; set; } = "";

    [ProtoMember(7, Name = @"symbol")]
    [DefaultValue("")]
    public string Symbol { get; set; } = "";

    /// <summary>
    /// Field numbers jump from 7 to 10; data arriving under 8 or 9 is not mapped to any property
    /// and is kept in the extension object instead.
    /// </summary>
    [ProtoMember(10, Name = @"position_effect")]
    public int PositionEffect { get; set; }

    [ProtoMember(11, Name = @"side")]
    public int Side { get; set; }

    [ProtoMember(12, Name = @"ord_rej_reason")]
    public int OrdRejReason { get; set; }

    [ProtoMember(13, Name = @"ord_rej_reason_detail")]
    [DefaultValue("")]
    public string OrdRejReasonDetail { get; set; } = "";

    [ProtoMember(14, Name = @"exec_type")]
    public int ExecType { get; set; }

    [ProtoMember(15, Name = @"price")]
    public double Price { get; set; }

    /// <summary>
    /// Volume is a long, so counts above the int range round-trip without overflow, while Price,
    /// Amount, Commission and Cost are doubles.
    /// </summary>
    [ProtoMember(16, Name = @"volume")]
    public long Volume { get; set; }

    [ProtoMember(17, Name = @"amount")]
    public double Amount { get; set; }

    /// <summary>
    /// Only a creation time exists on this message; it stays null when the report carries none.
    /// </summary>
    [ProtoMember(18, Name = @"created_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? CreatedAt { get; set; }

    [ProtoMember(19, Name = @"commission")]
    public double Commission { get; set; }

    [ProtoMember(20, Name = @"cost")]
    public double Cost { get; set; }
  }

  [ProtoContract()]
  public class ExecRpts : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Get-only list filled by deserialization, one ExecRpt per repeated element.
    /// </summary>
    [ProtoMember(1, Name = @"data")]
    public List<ExecRpt> Datas { get; } = new List<ExecRpt>();
  }
}

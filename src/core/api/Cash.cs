/*
 * Defines the protobuf-net message for one account's funds snapshot and the Cashes wrapper that
 * lists such snapshots. Cash names the account by id and name and carries its money figures as
 * doubles. These are current amounts, running totals and last-change amounts, along with an int
 * change reason, a change event id and Timestamp creation and update times. Cashes holds many Cash
 * entries in its repeated field 1.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace core.api
{
  /// <summary>
  /// Every double defaults to 0 and protobuf-net omits zero values, so a received 0.0 and an absent
  /// field read the same; Currency and ChangeReason are plain ints under the same rule.
  /// </summary>
  [ProtoContract()]
  public class Cash : IExtensible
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

    [ProtoMember(3, Name = @"currency")]
    public int Currency { get; set; }

    [ProtoMember(4, Name = @"nav")]
    public double Nav { get; set; }

    [ProtoMember(5, Name = @"pnl")]
    public double Pnl { get; set; }

    [ProtoMember(6, Name = @"fpnl")]
    public double Fpnl { get; set; }

    [ProtoMember(7, Name = @"frozen")]
    public double Frozen { get; set; }

    [ProtoMember(8, Name = @"order_frozen")]
    public double OrderFrozen { get; set; }

    [ProtoMember(9, Name = @"available")]
    public double Available { get; set; }

    [ProtoMember(10, Name = @"cum_inout")]
    public double CumInout { get; set; }

    [ProtoMember(11, Name = @"cum_trade")]
    public double CumTrade { get; set; }

    [ProtoMember(12, Name = @"cum_pnl")]
    public double CumPnl { get; set; }

    [ProtoMember(13, Name = @"cum_commission")]
    public double CumCommission { get; set; }

    [ProtoMember(14, Name = @"last_trade")]
    public double LastTrade { get; set; }

    [ProtoMember(15, Name = @"last_pnl")]
    public double LastPnl { get; set; }

    [ProtoMember(16, Name = @"last_commission")]
    public double LastCommission { get; set; }

    [ProtoMember(17, Name = @"last_inout")]
    public double LastInout { get; set; }

    [ProtoMember(18, Name = @"change_reason")]
    public int ChangeReason { get; set; }

    [ProtoMember(19, Name = @"change_event_id")]
    [DefaultValue("")]
    public string ChangeEventId { get; set; } = "";

    [ProtoMember(20, Name = @"created_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? CreatedAt { get; set; }

    [ProtoMember(21, Name = @"updated_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? UpdatedAt { get; set; }

    /// <summary>
    /// Balance sits at field 22 after the timestamps; the field number, not the property's place in
    /// the class, fixes the wire layout, so it must stay 22 for senders to match.
    /// </summary>
    [ProtoMember(22, Name = @"balance")]
    public double Balance { get; set; }
  }

  [ProtoContract()]
  public class Cashes : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Get-only list created with the message; a received Cashes gets one entry per repeated
    /// element, added in wire order.
    /// </summary>
    [ProtoMember(1, Name = @"data")]
    public List<Cash> Datas { get; } = new List<Cash>();
  }
}

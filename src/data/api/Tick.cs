/*
 * Declares the protobuf-net contracts for a tick. Tick carries the latest price, open, high and
 * low, cumulative and last-trade volume and amount, a trade type and a timestamp. Quote holds one
 * order-book level as bid and ask price and volume, and a Tick's Quotes list is the repeated level
 * field. Util.protobuf_to_local_tick copies both into ELLEVIK.Tick.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace data.api
{
  [ProtoContract()]
  public class Tick : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"symbol")]
    [DefaultValue("")]
    public string Symbol { get; set; } = "";

    [ProtoMember(2, Name = @"open")]
    public double Open { get; set; }

    [ProtoMember(3, Name = @"high")]
    public double High { get; set; }

    [ProtoMember(4, Name = @"low")]
    public double Low { get; set; }

    [ProtoMember(5, Name = @"price")]
    public double Price { get; set; }

    /// <summary>
    /// Get-only because protobuf-net adds decoded levels to the list created here. The local record
    /// has ten quote slots, and a tick with fewer levels overwrites only that many, leaving deeper
    /// levels from older ticks, as UtilTests shows.
    /// </summary>
    [ProtoMember(6, Name = @"quotes")]
    public List<Quote> Quotes { get; } = new List<Quote>();

    [ProtoMember(7, Name = @"cum_volume")]
    public long CumVolume { get; set; }

    [ProtoMember(8, Name = @"cum_amount")]
    public double CumAmount { get; set; }

    [ProtoMember(9, Name = @"cum_position")]
    public long CumPosition { get; set; }

    [ProtoMember(10, Name = @"last_volume")]
    public long LastVolume { get; set; }

    [ProtoMember(11, Name = @"last_amount")]
    public double LastAmount { get; set; }

    [ProtoMember(12, Name = @"trade_type")]
    public int TradeType { get; set; }

    [ProtoMember(13, Name = @"created_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? CreatedAt { get; set; }
  }

  [ProtoContract()]
  public class Quote : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// One level per Quote, index 0 being the first entry in Quotes; BidP/BidV and AskP/AskV become
    /// bidPrice/bidVolume and askPrice/askVolume locally.
    /// </summary>
    [ProtoMember(1, Name = @"bid_p")]
    public double BidP { get; set; }

    [ProtoMember(2, Name = @"bid_v")]
    public long BidV { get; set; }

    [ProtoMember(3, Name = @"ask_p")]
    public double AskP { get; set; }

    [ProtoMember(4, Name = @"ask_v")]
    public long AskV { get; set; }
  }
}

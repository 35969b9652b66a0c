/*
 * Declares the protobuf-net contract for one bar of market data: symbol and frequency, open, high,
 * low, close and pre-close prices, volume, amount, position and two timestamps.
 * Util.convert_to_struct decodes it from engine bytes and Util.protobuf_to_local_bar copies it
 * into ELLEVIK.Bar.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace data.api
{
  [ProtoContract()]
  public class Bar : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// The ProtoMember numbers are the wire identity shared with the engine; a property can be
    /// renamed but its number must stay.
    /// </summary>
    [ProtoMember(1, Name = @"symbol")]
    [DefaultValue("")]
    public string Symbol { get; set; } = "";

    [ProtoMember(2, Name = @"frequency")]
    [DefaultValue("")]
    public string Frequency { get; set; } = "";

    [ProtoMember(3, Name = @"open")]
    public double Open { get; set; }

    [ProtoMember(4, Name = @"high")]
    public double High { get; set; }

    [ProtoMember(5, Name = @"low")]
    public double Low { get; set; }

    [ProtoMember(6, Name = @"close")]
    public double Close { get; set; }

    [ProtoMember(7, Name = @"volume")]
    public long Volume { get; set; }

    [ProtoMember(8, Name = @"amount")]
    public double Amount { get; set; }

    [ProtoMember(9, Name = @"position")]
    public long Position { get; set; }

    [ProtoMember(10, Name = @"pre_close")]
    public double PreClose { get; set; }

    /// <summary>
    /// Encoded as a protobuf Timestamp; a null Bob or Eob is not written, and protobuf_to_local_bar
    /// then keeps the local value, as UtilTests checks.
    /// </summary>
    [ProtoMember(11, Name = @"bob", DataFormat = DataFormat.WellKnown)]
    public DateTime? Bob { get; set; }

    [ProtoMember(12, Name = @"eob", DataFormat = DataFormat.WellKnown)]
    public DateTime? Eob { get; set; }
  }
}

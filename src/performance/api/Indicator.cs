/*
 * Declares the protobuf-net contract for one account's performance figures: profit-and-loss ratio
 * and its annual form, Sharpe ratio, maximum drawdown, risk ratio, open, close, win and lose
 * counts, win ratio, and creation and update times. Util.protobuf_to_local_indicator copies it
 * into ELLEVIK.Indicator.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace performance.api
{
  [ProtoContract()]
  public class Indicator : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"account_id")]
    [DefaultValue("")]
    public string AccountId { get; set; } = "";

    /// <summary>
    /// Nothing here ties the ratios to the counts: UtilTests sends 6 wins, 3 losses and a WinRatio
    /// of 0.66, and each value arrives as sent.
    /// </summary>
    [ProtoMember(2, Name = @"pnl_ratio")]
    public double PnlRatio { get; set; }

    [ProtoMember(3, Name = @"pnl_ratio_annual")]
    public double PnlRatioAnnual { get; set; }

    [ProtoMember(4, Name = @"sharp_ratio")]
    public double SharpRatio { get; set; }

    [ProtoMember(5, Name = @"max_drawdown")]
    public double MaxDrawdown { get; set; }

    [ProtoMember(6, Name = @"risk_ratio")]
    public double RiskRatio { get; set; }

    [ProtoMember(7, Name = @"open_count")]
    public int OpenCount { get; set; }

    [ProtoMember(8, Name = @"close_count")]
    public int CloseCount { get; set; }

    [ProtoMember(9, Name = @"win_count")]
    public int WinCount { get; set; }

    [ProtoMember(10, Name = @"lose_count")]
    public int LoseCount { get; set; }

    [ProtoMember(11, Name = @"win_ratio")]
    public double WinRatio { get; set; }

    /// <summary>
    /// Both timestamps use the protobuf Timestamp encoding and reach the local record converted to
    /// local time.
    /// </summary>
    [ProtoMember(12, Name = @"created_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? CreatedAt { get; set; }

    [ProtoMember(13, Name = @"updated_at", DataFormat = DataFormat.WellKnown)]
    public DateTime? UpdatedAt { get; set; }
  }
}

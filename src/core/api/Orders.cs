using ProtoBuf;
using System.Collections.Generic;
namespace core.api
{
  [ProtoContract()]
  public class Orders : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"data")]
    public List<Order> Datas { get; } = new List<Order>();

    /// <summary>
    /// An int rather than bool on the wire; zero is the default and is omitted.
    /// </summary>
    [ProtoMember(2, Name = @"is_combined")]
    public int IsCombined { get; set; }

    /// <summary>
    /// Map entries; a repeated key keeps the last value.
    /// </summary>
    [ProtoMember(3, Name = @"properties")]
    [ProtoMap]
    public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
  }
}

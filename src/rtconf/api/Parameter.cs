/*
 * Declares the protobuf-net contract for one strategy parameter: a key, a numeric value with min
 * and max, display name, intro text, group and a read-only flag. NativeTests sends and reads it
 * encoded on its own, not inside a list, and Util.protobuf_to_local_parameter copies it into
 * ELLEVIK.Parameter.
 */
using ProtoBuf;
using System.ComponentModel;

namespace rtconf.api
{
  [ProtoContract()]
  public class Parameter : IExtensible
  {
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1, Name = @"key")]
    [DefaultValue("")]
    public string Key { get; set; } = "";

    /// <summary>
    /// Value is not checked against Min and Max here, and an unsent Min decodes as 0.
    /// </summary>
    [ProtoMember(2, Name = @"value")]
    public double Value { get; set; }

    [ProtoMember(3, Name = @"min")]
    public double Min { get; set; }

    [ProtoMember(4, Name = @"max")]
    public double Max { get; set; }

    [ProtoMember(5, Name = @"name")]
    [DefaultValue("")]
    public string Name { get; set; } = "";

    [ProtoMember(6, Name = @"intro")]
    [DefaultValue("")]
    public string Intro { get; set; } = "";

    [ProtoMember(7, Name = @"group")]
    [DefaultValue("")]
    public string Group { get; set; } = "";

    [ProtoMember(8, Name = @"readonly")]
    public bool Readonly { get; set; }
  }
}

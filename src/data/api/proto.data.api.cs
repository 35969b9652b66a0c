namespace data.api
{
    /// <summary>
    /// The values 1 to 5 equal ELLEVIK.SecType for the same kinds; SecType value 10 has no member
    /// here, so converting it yields an unnamed number.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum SecurityType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"SecurityType_Unknown")]
        SecurityTypeUnknown = 0,

        [global::ProtoBuf.ProtoEnum(Name = @"SecurityType_Stock")]
        SecurityTypeStock = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"SecurityType_Fund")]
        SecurityTypeFund = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"SecurityType_Index")]
        SecurityTypeIndex = 3,

        [global::ProtoBuf.ProtoEnum(Name = @"SecurityType_Future")]
        SecurityTypeFuture = 4,

        [global::ProtoBuf.ProtoEnum(Name = @"SecurityType_Option")]
        SecurityTypeOption = 5
    }
}

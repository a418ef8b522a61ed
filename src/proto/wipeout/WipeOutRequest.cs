/*
 * protobuf-net contract for a wipe-out message: a required code and id, an optional name, time and
 * begin_id/end_id range, and a repeated list of RankData entries, each with a required id and an
 * optional name and time. Unknown fields met while reading are kept in a lazily created extension
 * object on each type. The nested Codes enum lists values 1 and 2; the code field itself is a
 * plain uint.
 */
#pragma warning disable 1591, 0612
namespace proto.wipeout
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WipeOutRequest")]
  public partial class WipeOutRequest : global::ProtoBuf.IExtensible
  {
    public WipeOutRequest() {}
    
    private uint _code;
    /// <summary>
    /// Required fields are always written, even when zero, unlike the optional fields below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// _id has no initializer, so it stays null until set.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Starting at string.Empty, matching DefaultValue, means an absent name reads back as empty
    /// rather than null, and an empty name is left off the wire.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private long _time = default(long);
    /// <summary>
    /// TwosComplement is plain varint encoding, so a negative value costs ten bytes; zero, the
    /// declared default, is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
    private int _begin_id = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"begin_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int begin_id
    {
      get { return _begin_id; }
      set { _begin_id = value; }
    }
    private int _end_id = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"end_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int end_id
    {
      get { return _end_id; }
      set { _end_id = value; }
    }
    /// <summary>
    /// The list is created once and exposed without a setter; callers and the deserializer add
    /// entries to it rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WipeOutRequest.RankData> _users = new global::System.Collections.Generic.List<WipeOutRequest.RankData>();
    /// <summary>
    /// Repeated field: each RankData is written as its own embedded message under tag 7, and an
    /// empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WipeOutRequest.RankData> users
    {
      get { return _users; }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankData")]
    public partial class RankData : global::ProtoBuf.IExtensible
    {
      public RankData() {}
      
      private string _id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string id
      {
        get { return _id; }
        set { _id = value; }
      }
      private string _name = string.Empty;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private long _time = default(long);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
      public long time
      {
        get { return _time; }
        set { _time = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Extensible.GetExtensionObject allocates the store only when createIfMissing is true, so
      /// messages without unknown fields carry none.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"Codes")]
    public enum Codes
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"POST", Value=1)]
      POST = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET", Value=2)]
      GET = 2
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
#pragma warning restore 1591, 0612

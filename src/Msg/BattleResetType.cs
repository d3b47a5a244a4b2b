/*
 * Protobuf enum of five battle reset types, valued zero to four, each with a ProtoEnum attribute
 * that repeats its name and value so the wire format matches the C# members.
 */
using ProtoBuf;

namespace Msg
{
  [global::ProtoBuf.ProtoContract(Name=@"BattleResetType")]
  public enum BattleResetType
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"NoResetType", Value=0)]
    NoResetType = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UseCountDown", Value=1)]
    UseCountDown = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UseFreeNum", Value=2)]
    UseFreeNum = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UseShare", Value=3)]
    UseShare = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UseItem", Value=4)]
    UseItem = 4
  }
  
}

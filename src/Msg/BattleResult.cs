/*
 * Protobuf enum of battle outcomes numbered from one, so no member has the value zero; each
 * ProtoEnum attribute repeats its member's name and value.
 */
using ProtoBuf;

namespace Msg
{
  [global::ProtoBuf.ProtoContract(Name=@"BattleResult")]
  public enum BattleResult
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"Win", Value=1)]
    Win = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"Lose", Value=2)]
    Lose = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"Draw", Value=3)]
    Draw = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"Bye", Value=4)]
    Bye = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"Ing", Value=5)]
    Ing = 5
  }
  
}

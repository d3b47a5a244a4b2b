/*
 * Protobuf enum of three audit states whose attribute names and wire values equal the C# members.
 */
using ProtoBuf;

namespace Msg
{
  [global::ProtoBuf.ProtoContract(Name=@"AuditStatus")]
  public enum AuditStatus
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"AS_UnSumbit", Value=0)]
    AS_UnSumbit = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AS_Auditing", Value=1)]
    AS_Auditing = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AS_Audited", Value=2)]
    AS_Audited = 2
  }
  
}

/*
 * Contract for one serializer that writes and reads values of ExpectedType, stating whether Read
 * needs the old value and whether it returns one.
 */
using ProtoBuf.Meta;
using System;

namespace ProtoBuf.Serializers
{
    interface IProtoSerializer
    {
        System.Type ExpectedType{get;}
        void Write(object value, ProtoWriter dest);
        object Read(object value, ProtoReader source);
        bool RequiresOldValue {get;}
        bool ReturnsValue {get;}
        }
}

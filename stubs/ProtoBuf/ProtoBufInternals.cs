// Stand-in for protobuf-net's insides: the types src/ProtoBuf/ProtoBufDefine.cs names, which that library keeps
// to itself, and the event-argument types its delegates name. Only enough for the file to compile; nothing in the game serializes through them.
using System;

namespace ProtoBuf
{
    internal interface IProtoSerializer { }

    public sealed class ProtoReader { }

    public sealed class SerializationContext { }
}

namespace ProtoBuf.Meta
{
    public abstract class TypeModel
    {
        public enum CallbackType { }
    }

    public sealed class LockContentedEventArgs : EventArgs { }

    public sealed class TypeFormatEventArgs : EventArgs { }
}

/*
 * Declares ProtoBuf enums for field data formats, implicit field modes, length prefix styles and
 * time scales, plus extension interfaces, metadata event delegates and internal serializer
 * interfaces.
 */
using System.IO;

namespace ProtoBuf
{
    public enum DataFormat
    {
        Default = 0,
        ZigZag = 1,
        TwosComplement = 2,
        FixedSize = 3,
        Group = 4,
    }

    /// <summary>
    /// createIfMissing tells the implementer whether an absent extension object should be created.
    /// </summary>
    public interface IExtensible
    {
        IExtension GetExtensionObject(bool createIfMissing);
    }

    /// <summary>
    /// Stream access is bracketed by Begin and End pairs; EndAppend also takes a commit flag
    /// alongside the stream.
    /// </summary>
    public interface IExtension
    {
        Stream BeginAppend();
        void EndAppend(Stream stream, bool commit);
        Stream BeginQuery();
        void EndQuery(Stream stream);
        int GetLength();
    }

    public enum ImplicitFields
    {
        None = 0,
        AllPublic = 1,
        AllFields = 2,
    }

    public enum PrefixStyle
    {
        None = 0,
        Base128 = 1,
        Fixed32 = 2,
        Fixed32BigEndian = 3,
    }

    internal enum TimeSpanScale
    {
        Days = 0,
        Hours = 1,
        Minutes = 2,
        Seconds = 3,
        Milliseconds = 4,
        Ticks = 5,
        /// <summary>
        /// MinMax is 15, apart from the 0 to 5 run of time units.
        /// </summary>
        MinMax = 15,
    }
}

namespace ProtoBuf.Meta
{
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);

    public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}

namespace ProtoBuf.Serializers
{
    /// <summary>
    /// Adds callback checks, instance creation and a creation-capability query on top of the base
    /// serializer contract.
    /// </summary>
    internal interface IProtoTypeSerializer : IProtoSerializer
    {
        bool HasCallbacks(ProtoBuf.Meta.TypeModel.CallbackType callbackType);
        bool CanCreateInstance();
        object CreateInstance(ProtoReader source);
        void Callback(object value, ProtoBuf.Meta.TypeModel.CallbackType callbackType, SerializationContext context);
    }

    internal interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }
    }
}

/*
 * Enumerates Unity lifecycle callbacks and protobuf field modifiers, plus a factory that creates
 * field values for each modifier.
 */
namespace sluaAux
{
    public enum ELuaMonoFunc
    {
        Awake = 0,
        Start = 1,
        Update = 2,
        OnEnable = 3,
        OnDisable = 4,
        OnDestroy = 5,
    }
}

namespace sluaAux.proto
{
    public enum EFieldModifier
    {
        /// <summary>
        /// none is 0, the default.
        /// </summary>
        none = 0,
        @required = 1,
        optional = 2,
        repeated = 3,
    }

    internal interface IValueFactory
    {
        IFieldValue createValue(EFieldModifier modifier);
    }
}

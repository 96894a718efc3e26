namespace sluaAux.proto
{
    /// <summary>A field value that IValueFactory makes; nothing in the project reads its members.</summary>
    internal interface IFieldValue
    {
    }
}

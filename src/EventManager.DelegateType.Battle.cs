namespace EventManager
{
    // [Battle rules]' part of DelegateType: the battle event bus's handler type.
    public partial class DelegateType
    {
        public delegate void BattleEventCallback(BattleEventArgs args);
    }
}

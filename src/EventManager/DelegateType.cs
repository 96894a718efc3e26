namespace EventManager
{
    /// <summary>The delegate types that events are registered with (battle events, game events, UI events).</summary>
    public partial class DelegateType
    {
        public delegate void BattleEventCallback(BattleEventArgs args);
        public delegate void EventCallback(EventMultiArgs args);
        public delegate void UIEventCallback(EventMultiArgs args);
    }
}

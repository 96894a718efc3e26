/// <summary>
/// The name the map editor and the Lua bindings give this drag component.
/// </summary>
public class DragEvent : MapDragEvent
{
}

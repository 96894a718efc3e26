/*
 * Carries an event's arguments by name; a later AddArg with the same name overwrites the earlier
 * value, and GetArg gives null for a missing name.
 */
using System.Collections.Generic;

namespace EventManager
{
    /// <summary>The arguments an event carries, by name.</summary>
    public class EventMultiArgs
    {
        private readonly Dictionary<string, object> _args = new Dictionary<string, object>();

        public void AddArg(string name, object value)
        {
            _args[name] = value;
        }

        public object GetArg(string name)
        {
            object value;
            return _args.TryGetValue(name, out value) ? value : null;
        }
    }
}

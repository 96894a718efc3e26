/*
 * Routes battle magic-effect events to per-occurrence behaviour objects. initialize subscribes to
 * the add and delete events. A type must be registered through
 * registerMagicEffectBehaviourInterface before its add event arrives, or that event is ignored.
 * Live behaviours are keyed by the effect's UUID, so an add and its delete must carry the same
 * UUID. A second add with a UUID already present overwrites the table entry without calling the
 * earlier behaviour's onDelMagicEffect. updateData ticks every live behaviour each time it is
 * called.
 */
using System;
using System.Collections.Generic;
using battleBaseDefine;
using battleServer.skill;

namespace battleClient.magicEffect
{
    /// <summary>
    /// Shows status effects: each magic effect type registered with its behaviour class gets, for
    /// every ADD_MAGIC_EFFECT of that type, a new behaviour object that lives until the matching
    /// DEL_MAGIC_EFFECT.
    /// </summary>
    public class MagicEffectBehaviourMgr
    {
        private Dictionary<int, IMagicEffectFactory> _dictFactories = new Dictionary<int, IMagicEffectFactory>();
        private Dictionary<int, MagicEffectBaseBehaviour> _dictBehaviours = new Dictionary<int, MagicEffectBaseBehaviour>();

        public void initialize()
        {
            BattleEventsManager.RegisterEvent(BattleEventID.ADD_MAGIC_EFFECT, onAddMagicEffectEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.DEL_MAGIC_EFFECT, onDelMagicEffectEventHandle);
        }

        /// <summary>Registers the behaviour class (a MagicEffectBaseBehaviour) shown for a magic effect type.</summary>
        public void registerMagicEffectBehaviourInterface(int idMagicEffectType, Type type)
        {
            // Closes the generic factory over the given behaviour type by reflection, once, so
            // each later add event gets a fresh behaviour from the factory. Registering the same
            // type id again replaces the earlier factory.
            Type factoryType = typeof(MagicEffectBehaviourFactory<>).MakeGenericType(type);
            _dictFactories[idMagicEffectType] = (IMagicEffectFactory)Activator.CreateInstance(factoryType);
        }

        public void updateData()
        {
            // Loops over a copy of the values, so a behaviour whose update raises an add or delete
            // event can change the table without breaking this loop.
            foreach (MagicEffectBaseBehaviour beh in new List<MagicEffectBaseBehaviour>(_dictBehaviours.Values))
                beh.onUpdateMagicEffect();
        }

        public void clear()
        {
            // Live behaviours are dropped without their onDelMagicEffect running. The handlers
            // from initialize stay subscribed, and with no factories left, add events are ignored
            // until types are registered again.
            _dictBehaviours.Clear();
            _dictFactories.Clear();
        }

        private void onAddMagicEffectEventHandle(BattleEventArgs args)
        {
            SkillDynamicMagicEffectObject data = args.magicDyn;
            IMagicEffectFactory factory;
            // An event with no effect data, or for a type with no registered factory, is ignored.
            if (data == null || !_dictFactories.TryGetValue(data.idMagicEffectType, out factory))
                return;
            MagicEffectBaseBehaviour beh = factory.createMagicEffectBehObject();
            _dictBehaviours[data.UUID] = beh;
            beh.onAddMagicEffect(data);
        }

        private void onDelMagicEffectEventHandle(BattleEventArgs args)
        {
            SkillDynamicMagicEffectObject data = args.magicDyn;
            MagicEffectBaseBehaviour beh;
            // A delete for a UUID that was never added, or whose type was unregistered, is
            // ignored.
            if (data == null || !_dictBehaviours.TryGetValue(data.UUID, out beh))
                return;
            // The entry is removed before onDelMagicEffect runs, so a delete event raised from
            // inside it finds nothing and does nothing.
            _dictBehaviours.Remove(data.UUID);
            beh.onDelMagicEffect(data);
        }
    }
}

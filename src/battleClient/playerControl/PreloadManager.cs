using System.Collections.Generic;
using UnityEngine;
using battleBaseDefine;

namespace battleClient.playerControl
{
    /// <summary>
    /// Loads what a battle needs before its fighters are made: one model for each unit and the
    /// effect prefabs its skills name. startPreload loads them all and raises PRELOAD_COMPLETE.
    /// </summary>
    public class PreloadManager
    {
        private Dictionary<int, player.Model> _dictModels = new Dictionary<int, player.Model>();
        private List<string> _listEffectTasks = new List<string>();
        private Dictionary<string, GameObject> _dictEffects = new Dictionary<string, GameObject>();

        public void addPreloadModelTask(int idEntity, int idModel)
        {
            _dictModels[idEntity] = new player.Model(idModel.ToString());
        }

        public void addPreloadEffectTask(string strEffect)
        {
            if (!string.IsNullOrEmpty(strEffect) && !_listEffectTasks.Contains(strEffect))
                _listEffectTasks.Add(strEffect);
        }

        public void startPreload()
        {
            foreach (string strEffect in _listEffectTasks)
                _dictEffects[strEffect] = Utils.Singleton<asset.AssetManager>.getInstance().loadPrefab(strEffect, true);
            _listEffectTasks.Clear();
            BattleEventsManager.CallEvent(BattleEventID.PRELOAD_COMPLETE, BattleEventArgs.GetOne());
        }

        public player.Model getPreloadModel(int idEntity)
        {
            player.Model model;
            return _dictModels.TryGetValue(idEntity, out model) ? model : null;
        }

        /// <summary>The effect prefab, loaded now if the preload did not list it.</summary>
        public GameObject getPreloadedEffect(string strEffect)
        {
            GameObject prefab;
            if (!_dictEffects.TryGetValue(strEffect, out prefab))
                _dictEffects[strEffect] = prefab = Utils.Singleton<asset.AssetManager>.getInstance().loadPrefab(strEffect, true);
            return prefab;
        }

        public void Clear()
        {
            _dictModels.Clear();
            _listEffectTasks.Clear();
            _dictEffects.Clear();
        }
    }
}

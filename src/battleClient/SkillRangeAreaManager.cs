using UnityEngine;

namespace battleClient.skillRange
{
    /// <summary>Keeps the objects that mark skill ranges on the ground under one root for the battle.</summary>
    public class SkillRangeAreaManager
    {
        private GameObject _objRoot;

        public void initialize()
        {
            if (_objRoot == null)
                _objRoot = new GameObject("SkillRangeAreas");
        }

        public void clear()
        {
            if (_objRoot == null)
                return;
            for (int i = _objRoot.transform.childCount - 1; i >= 0; i--)
                Object.Destroy(_objRoot.transform.GetChild(i).gameObject);
        }
    }
}

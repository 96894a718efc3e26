/*
 * Holds the data for one monster trigger: an object id, its position, rotation and scale, and a
 * list of monster generation entries that are added one at a time. Each MonsterGenerateInfo
 * carries a monster id and its own position, rotation and scale. The trigger keeps the entries in
 * the order they were added and exposes its live list.
 */
using UnityEngine;
using System.Collections.Generic;

namespace battleServer.Monster
{
    public class MonsterGenerateInfo
    {
        private int _idMonster;
        private Vector3 _v3Pos      = new Vector3(0, 0, 0);
        private Vector3 _v3Rotation = new Vector3(0, 0, 0);
        private Vector3 _v3Scale    = new Vector3(0, 0, 0);
    }

	public class MonsterTrigger
    {
        private int _idObj;
        private Vector3 _v3Pos              = new Vector3(0, 0, 0);
        private Vector3 _v3Rotation         = new Vector3(0, 0, 0);
        private Vector3 _v3Scale            = new Vector3(0, 0, 0);
        private List<MonsterGenerateInfo> _listMonsterGenInfo   = new List<MonsterGenerateInfo>();

        public MonsterTrigger(int idObj, Vector3 v3Pos, Vector3 v3Rotation, Vector3 v3Scale)
        {
            _idObj = idObj;
            _v3Pos = v3Pos;
            _v3Rotation = v3Rotation;
            _v3Scale = v3Scale;
        }

        public void addMonsterGenInfo(MonsterGenerateInfo info)
        {
            // Contains compares references here, since MonsterGenerateInfo does not override
            // Equals. So the same instance is added only once, while two separate entries with
            // equal values are both kept.
            if(!_listMonsterGenInfo.Contains(info))
            {
                _listMonsterGenInfo.Add(info);
            }
        }

        public List<MonsterGenerateInfo> MonsterGenInfo
        {
            get
            {
                // Returns the list itself, not a copy. Callers that add through it change the
                // trigger's state and skip the duplicate check.
                return _listMonsterGenInfo;
            }
        }
    }
}

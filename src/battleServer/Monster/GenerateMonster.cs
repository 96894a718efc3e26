/*
 * Serves as a singleton lookup from a level id to the list of MonsterTrigger entries stored for
 * that level.
 */
using System.Collections.Generic;
using UnityEngine;
using battleBaseDefine;
using battleServer.player;
using battleServer.database;
using battleServer.skill;
using battleServer.config;

namespace battleServer.Monster
{
    public class GenerateMonster:Utils.Singleton<GenerateMonster>
    {
        Dictionary<int, List<MonsterTrigger>> _dictLevelMonsterInfo = new Dictionary<int, List<MonsterTrigger>>();


        public GenerateMonster() {}

        public void initialize()
        {

        }

        /// <summary>
        /// 获得关卡怪物的信息
        /// </summary>
        /// <returns>The level monster info.</returns>
        /// <param name="idLevel">Id level.</param>
        public List<MonsterTrigger> getLevelMonsterInfo(int idLevel)
        {
            // A level with no entry yields null rather than an empty list, so callers must check
            // for null before iterating.
            if (_dictLevelMonsterInfo.ContainsKey(idLevel))
            {
                return _dictLevelMonsterInfo[idLevel];
            }

            return null;
        }

    }

   
}

/*
 * Marks a battle combatant as a hero by passing eHero to PlayerDataBase; it adds no state of its
 * own.
 */
using UnityEngine;
using battleServer;
using battleServer.player;
using battleServer.database;
using battleServer.skill;

namespace battleServer.player
{
    public class BattleHeroData : PlayerDataBase
    {
        public BattleHeroData(int idPlayer) : base(idPlayer, battleBaseDefine.EBattlePlayerType.eHero)
        { }
    }
}

/*
 * Holds one hostile player's id and its threat value, starting at THREAT_DEFAULT_VALUE.
 */
namespace battleServer.threat
{
    //仇恨数据对象
    internal class ThreatData
    {        
       public int idPlayer; //敌对玩家编号
       public float ThreatValue = battleServer.threat.ThreatDefine.THREAT_DEFAULT_VALUE; //仇恨数值
    }
}

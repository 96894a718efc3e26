using System.Collections;
using UnityEngine;
using Utils;
using EventManager;
using Scene;
using UI.Controller;

/// <summary>Events and tips for the Lua UI, through UIManager.</summary>
public partial class UtilTools
{
    /// <summary>Hands a UI event (its id, the message it answers, its arguments) to the Lua UI's UIManager:OnUIEvent.</summary>
    public static void CallUIEvent(string eventID, short msgID, EventMultiArgs eventMultiArgs)
    {
        UIManager.CallLuaFunc("UIManager:OnUIEvent", eventID, msgID, eventMultiArgs);
    }

    /// <summary>Shows a tip on the server list after delay seconds (ServerListWin:SetServerListTip); cancelsel drops the selection.</summary>
    public static void SetServerListTip(string tip, bool cancelsel, float delay)
    {
        Singleton<GameSceneManager>.getInstance().StartCoroutine(ServerListTip(tip, cancelsel, delay));
    }

    private static IEnumerator ServerListTip(string tip, bool cancelsel, float delay)
    {
        yield return new WaitForSeconds(delay);
        UIManager.CallLuaFunc("ServerListWin:SetServerListTip", tip, cancelsel);
    }
}

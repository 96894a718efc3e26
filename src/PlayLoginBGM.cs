/*
 * Switches the background music to the login track each time this object is enabled, but only if
 * an object named Singleton exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Experimental.Rendering;


public class PlayLoginBGM :MonoBehaviour{

    void Start () {
    }

    void OnEnable()
    {
        GameObject singleton = GameObject.Find("Singleton");//公共Bgm
        if (singleton != null)
        {
            UtilTools.SetBgm("Sounds/BGM/login");
        }
    }
	
	void Update () {
	
	}
}

using UnityEngine;
using sound;

/// <summary>
/// The game's static helpers, called from C# and from Lua (Lua_UtilTools). The members are grouped by purpose in the
/// UtilTools.&lt;Purpose&gt;.cs files: time and date, text and MD5, UI and objects, sound, network, device and sharing.
/// </summary>
public partial class UtilTools
{
    /// <summary>Called when a movie started by PlayMovie has played to its end.</summary>
    public delegate void onPlayVideoComplete();

    /// <summary>Whether buttons answer touches; scripts clear it while a touch must not reach them.</summary>
    public static bool CanTouchButton = true;

    /// <summary>The player of music and sound effects; made on the first sound when no script set one.</summary>
    public static QuanoRia_SoundEffect curSoundEffect;

    /// <summary>The bridge to the phone's native side.</summary>
    public static JARUtilTools jarTools = new JARUtilTools();

    /// <summary>The material that SetGray puts on UI graphics.</summary>
    public static Material grayMat;
}

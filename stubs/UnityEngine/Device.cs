// Stand-in for the Unity engine: the phone's full-screen movie player and screen capture. There is no screen: a movie is over
// as soon as it starts, and a screenshot is an empty placeholder file.
using System.IO;

namespace UnityEngine
{
    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }
    public enum FullScreenMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }

    public static class Handheld
    {
        /// <summary>Plays a movie from StreamingAssets until its end; false when there is no such movie.</summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            bool found = File.Exists(Path.Combine(Application.streamingAssetsPath, path));
            Debug.Log("PlayFullScreenMovie " + path + (found ? "" : ": no such movie"));
            return found;
        }
    }

    public static class ScreenCapture
    {
        /// <summary>Saves the screen as a png under persistentDataPath (a relative name) or at the full path given.</summary>
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.IsPathRooted(filename) ? filename : Path.Combine(Application.persistentDataPath, filename);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[0]);
        }
    }
}

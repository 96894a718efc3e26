/*
 * Plain data holders for map paths: points with coordinates and an index, set points, paths with
 * icon, arrow and loop positions, and MapJsonInfo, whose string fields all start empty rather than
 * null.
 */
using System.Collections.Generic;

class PathPoint
{
    public int X;
    public int Y;
    public int Idx;
}

class SetPoint
{
    public int X;
    public int Y;
}
class MapPath
{
    public int iconX;
    public int iconY;
    public int arrowX;
    public int arrowY;
    /// <summary>
    /// Starts as an empty list, so points can be added without a null check.
    /// </summary>
    public List<PathPoint> lstPathPoints = new List<PathPoint>();
    public string dir;
    public int loopX;
    public int loopY;
}
class MapJsonInfo
{
    public string SetPoints = string.Empty;
    public string Path = string.Empty;
    public string PathNum = string.Empty;
    public string LevelName = string.Empty;
    public string BgName = string.Empty;
    public string MapX = string.Empty;
    public string MapY = string.Empty;
    public string HpX = string.Empty;
    public string HpY = string.Empty;
    public string endPosX = string.Empty;
    public string endPosY = string.Empty;

}

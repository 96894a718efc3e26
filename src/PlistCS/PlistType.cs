/*
 * Plist format choice: Auto, Binary or Xml, with Auto as the 0 default.
 */
namespace PlistCS
{
    public enum plistType
    {
        Auto = 0,
        Binary = 1,
        Xml = 2,
    }
}

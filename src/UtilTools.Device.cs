/// <summary>The phone: clipboard and message boxes, through jarTools.</summary>
public partial class UtilTools
{
    public static void CopyString2Clipboard(string strv)
    {
        jarTools.CopyTextToClipboard(strv);
    }

    public static string GetStringFromClipboard()
    {
        return jarTools.GetTextFromClipboard();
    }

    public static void MessageDialog(string titile, string message)
    {
        jarTools.ShowMessageDialog(titile, message);
    }
}

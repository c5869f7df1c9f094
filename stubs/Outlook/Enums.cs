// Stand-in for Outlook's OlItemType, OlDefaultFolders and OlInspectorClose enums (IxsaRex.OUTLOOK9.Interop).
namespace IxsaRex.OUTLOOK9.Interop
{
    public enum OlItemType
    {
        olMailItem = 0,
        olContactItem = 2
    }

    public enum OlDefaultFolders
    {
        olFolderInbox = 6
    }

    public enum OlInspectorClose
    {
        olSave = 0
    }
}

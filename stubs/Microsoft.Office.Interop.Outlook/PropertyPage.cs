// Stand-in for Outlook's interop assembly (Outlook is the host of the options page and can't be
// had here): only the two interfaces that the plug-in's options page implements and calls.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>A page of Outlook's options dialog.</summary>
    public interface PropertyPage
    {
        bool Dirty { get; }

        void Apply();

        void GetPageInfo(ref string HelpFile, ref int HelpContext);
    }

    /// <summary>The host's side of a page: told when the page's state changes.</summary>
    public interface PropertyPageSite
    {
        void OnStatusChange();
    }
}

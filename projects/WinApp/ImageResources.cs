// The program's shared toolbar and button images, each found by its accessor's name. The
// two-letter accessors are images whose uses show no single meaning; the images themselves are
// blank placeholders of the size each one is shown at (ImageResources.resx, Resources/Blank*.png).
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public static class ImageResources
{
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    ///   The resource store of the images; it is also searched by name, e.g. for menu group images.
    /// </summary>
    public static global::System.Resources.ResourceManager ck()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            resourceMan = new global::System.Resources.ResourceManager("ImageResources", typeof(ImageResources).Assembly);
        }
        return resourceMan;
    }

    private static global::System.Drawing.Bitmap Get(string name)
    {
        return (global::System.Drawing.Bitmap)ck().GetObject(name);
    }

    public static global::System.Drawing.Bitmap Accept() { return Get("Accept"); }
    public static global::System.Drawing.Bitmap Accession() { return Get("Accession"); }
    public static global::System.Drawing.Bitmap Bg00() { return Get("Bg00"); }
    public static global::System.Drawing.Bitmap ButtonIcon01() { return Get("ButtonIcon01"); }
    public static global::System.Drawing.Bitmap ButtonIcon02() { return Get("ButtonIcon02"); }
    public static global::System.Drawing.Bitmap ButtonIcon03() { return Get("ButtonIcon03"); }
    public static global::System.Drawing.Bitmap ButtonIcon04() { return Get("ButtonIcon04"); }
    public static global::System.Drawing.Bitmap Cancel() { return Get("Cancel"); }
    public static global::System.Drawing.Bitmap Clear() { return Get("Clear"); }
    public static global::System.Drawing.Bitmap ClearKeep() { return Get("ClearKeep"); }
    public static global::System.Drawing.Bitmap Close() { return Get("Close"); }
    public static global::System.Drawing.Bitmap Collapse() { return Get("Collapse"); }
    public static global::System.Drawing.Bitmap DeleteItem() { return Get("DeleteItem"); }
    public static global::System.Drawing.Bitmap DeleteRow() { return Get("DeleteRow"); }
    public static global::System.Drawing.Bitmap EditImage() { return Get("EditImage"); }
    public static global::System.Drawing.Bitmap Email() { return Get("Email"); }
    public static global::System.Drawing.Bitmap Ers() { return Get("Ers"); }
    public static global::System.Drawing.Bitmap Expand() { return Get("Expand"); }
    public static global::System.Drawing.Bitmap Generate() { return Get("Generate"); }
    public static global::System.Drawing.Bitmap GetButtonImage() { return Get("GetButtonImage"); }
    public static global::System.Drawing.Bitmap GetDeleteImage() { return Get("GetDeleteImage"); }
    public static global::System.Drawing.Bitmap GetImportImage() { return Get("GetImportImage"); }
    public static global::System.Drawing.Bitmap GetMapImage() { return Get("GetMapImage"); }
    public static global::System.Drawing.Bitmap GetRefreshImage() { return Get("GetRefreshImage"); }
    public static global::System.Drawing.Bitmap GetRunImage() { return Get("GetRunImage"); }
    public static global::System.Drawing.Bitmap GreenDropDown() { return Get("GreenDropDown"); }
    public static global::System.Drawing.Bitmap Help() { return Get("Help"); }
    public static global::System.Drawing.Bitmap InfoButton() { return Get("InfoButton"); }
    public static global::System.Drawing.Bitmap InsertItem() { return Get("InsertItem"); }
    public static global::System.Drawing.Bitmap InsertSubitem() { return Get("InsertSubitem"); }
    public static global::System.Drawing.Bitmap Iris0205() { return Get("Iris0205"); }
    public static global::System.Drawing.Bitmap Link() { return Get("Link"); }
    public static global::System.Drawing.Bitmap List() { return Get("List"); }
    public static global::System.Drawing.Bitmap Lock() { return Get("Lock"); }
    public static global::System.Drawing.Bitmap Lookup() { return Get("Lookup"); }
    public static global::System.Drawing.Bitmap Mail() { return Get("Mail"); }
    public static global::System.Drawing.Bitmap MailButtonImage() { return Get("MailButtonImage"); }
    public static global::System.Drawing.Bitmap Map64() { return Get("Map64"); }
    public static global::System.Drawing.Bitmap MapImage() { return Get("MapImage"); }
    public static global::System.Drawing.Bitmap Minus() { return Get("Minus"); }
    public static global::System.Drawing.Bitmap MoveDownIcon() { return Get("MoveDownIcon"); }
    public static global::System.Drawing.Bitmap MoveDownImage() { return Get("MoveDownImage"); }
    public static global::System.Drawing.Bitmap MoveFirst() { return Get("MoveFirst"); }
    public static global::System.Drawing.Bitmap MoveNext() { return Get("MoveNext"); }
    public static global::System.Drawing.Bitmap MovePrev() { return Get("MovePrev"); }
    public static global::System.Drawing.Bitmap MoveUpIcon() { return Get("MoveUpIcon"); }
    public static global::System.Drawing.Bitmap MoveUpImage() { return Get("MoveUpImage"); }
    public static global::System.Drawing.Bitmap NewRow() { return Get("NewRow"); }
    public static global::System.Drawing.Bitmap Next() { return Get("Next"); }
    public static global::System.Drawing.Bitmap Ok() { return Get("Ok"); }
    public static global::System.Drawing.Bitmap Okay() { return Get("Okay"); }
    public static global::System.Drawing.Bitmap Pellavo_Grey_32() { return Get("Pellavo_Grey_32"); }
    public static global::System.Drawing.Bitmap Plus() { return Get("Plus"); }
    public static global::System.Drawing.Bitmap Previous() { return Get("Previous"); }
    public static global::System.Drawing.Bitmap Print() { return Get("Print"); }
    public static global::System.Drawing.Bitmap PrintList() { return Get("PrintList"); }
    public static global::System.Drawing.Bitmap Refresh() { return Get("Refresh"); }
    public static global::System.Drawing.Bitmap RefreshImage() { return Get("RefreshImage"); }
    public static global::System.Drawing.Bitmap Repeat() { return Get("Repeat"); }
    public static global::System.Drawing.Bitmap Replace() { return Get("Replace"); }
    public static global::System.Drawing.Bitmap ReplaceImage() { return Get("ReplaceImage"); }
    public static global::System.Drawing.Bitmap Seek() { return Get("Seek"); }
    public static global::System.Drawing.Bitmap SeekActive() { return Get("SeekActive"); }
    public static global::System.Drawing.Bitmap Select() { return Get("Select"); }
    public static global::System.Drawing.Bitmap SelectRows() { return Get("SelectRows"); }
    public static global::System.Drawing.Bitmap SysTaskImage() { return Get("SysTaskImage"); }
    public static global::System.Drawing.Bitmap Undo() { return Get("Undo"); }
    public static global::System.Drawing.Bitmap Unlock() { return Get("Unlock"); }
    public static global::System.Drawing.Bitmap Url() { return Get("Url"); }
    public static global::System.Drawing.Bitmap UserForm16() { return Get("UserForm16"); }
    public static global::System.Drawing.Bitmap ag() { return Get("ag"); }
    public static global::System.Drawing.Bitmap SetValue() { return Get("SetValue"); }
    public static global::System.Drawing.Bitmap an() { return Get("an"); }
    public static global::System.Drawing.Bitmap CollapseAll() { return Get("CollapseAll"); }
    public static global::System.Drawing.Bitmap OpenEmail() { return Get("OpenEmail"); }
    public static global::System.Drawing.Bitmap ExpandAll() { return Get("ExpandAll"); }
    public static global::System.Drawing.Bitmap ar() { return Get("ar"); }
    public static global::System.Drawing.Bitmap HelpContents() { return Get("HelpContents"); }
    public static global::System.Drawing.Bitmap AcceptData() { return Get("AcceptData"); }
    public static global::System.Drawing.Bitmap aw() { return Get("aw"); }
    public static global::System.Drawing.Bitmap AddDetailRow() { return Get("AddDetailRow"); }
    public static global::System.Drawing.Bitmap ay() { return Get("ay"); }
    public static global::System.Drawing.Bitmap CloseForm() { return Get("CloseForm"); }
    public static global::System.Drawing.Bitmap ba() { return Get("ba"); }
    public static global::System.Drawing.Bitmap Delete() { return Get("Delete"); }
    public static global::System.Drawing.Bitmap bc() { return Get("bc"); }
    public static global::System.Drawing.Bitmap bd() { return Get("bd"); }
    public static global::System.Drawing.Bitmap be() { return Get("be"); }
    public static global::System.Drawing.Bitmap bg() { return Get("bg"); }
    public static global::System.Drawing.Bitmap bh() { return Get("bh"); }
    public static global::System.Drawing.Bitmap bj() { return Get("bj"); }
    public static global::System.Drawing.Bitmap DeleteAttachment() { return Get("DeleteAttachment"); }
    public static global::System.Drawing.Bitmap bl() { return Get("bl"); }
    public static global::System.Drawing.Bitmap bm() { return Get("bm"); }
    public static global::System.Drawing.Bitmap bn() { return Get("bn"); }
    public static global::System.Drawing.Bitmap bp() { return Get("bp"); }
    public static global::System.Drawing.Bitmap AttachDocument() { return Get("AttachDocument"); }
    public static global::System.Drawing.Bitmap PrintData() { return Get("PrintData"); }
    public static global::System.Drawing.Bitmap bt() { return Get("bt"); }
    public static global::System.Drawing.Bitmap bu() { return Get("bu"); }
    public static global::System.Drawing.Bitmap bv() { return Get("bv"); }
    public static global::System.Drawing.Bitmap RepeatData() { return Get("RepeatData"); }
    public static global::System.Drawing.Bitmap bx() { return Get("bx"); }
    public static global::System.Drawing.Bitmap DeleteField() { return Get("DeleteField"); }
    public static global::System.Drawing.Bitmap MoveRight() { return Get("MoveRight"); }
    public static global::System.Drawing.Bitmap cb() { return Get("cb"); }
    public static global::System.Drawing.Bitmap cc() { return Get("cc"); }
    public static global::System.Drawing.Bitmap OpenUrl() { return Get("OpenUrl"); }
    public static global::System.Drawing.Bitmap cf() { return Get("cf"); }
    public static global::System.Drawing.Bitmap cg() { return Get("cg"); }
    public static global::System.Drawing.Bitmap ch() { return Get("ch"); }
    public static global::System.Drawing.Bitmap ci() { return Get("ci"); }
    public static global::System.Drawing.Bitmap cj() { return Get("cj"); }
    public static global::System.Drawing.Bitmap MoreOptions() { return Get("MoreOptions"); }
    public static global::System.Drawing.Bitmap OpenWebLink() { return Get("OpenWebLink"); }
    public static global::System.Drawing.Bitmap MainBackground() { return Get("MainBackground"); }
    public static global::System.Drawing.Bitmap DefaultHelp() { return Get("DefaultHelp"); }
    public static global::System.Drawing.Bitmap RecentlyUsed() { return Get("RecentlyUsed"); }
    public static global::System.Drawing.Bitmap NextForm() { return Get("NextForm"); }
    public static global::System.Drawing.Bitmap PreviousForm() { return Get("PreviousForm"); }
    public static global::System.Drawing.Bitmap CollectionLabel() { return Get("CollectionLabel"); }
    public static global::System.Drawing.Bitmap info_sm() { return Get("info_sm"); }
}

// Stand-in for DHTMLEDLib (not the original library): the editing commands of the DHTML editing
// control, their states and the parameters of a table to insert.
using System;

namespace DHTMLEDLib
{
    public enum DHTMLEDITCMDID
    {
        DECMD_BOLD,
        DECMD_ITALIC,
        DECMD_UNDERLINE,
        DECMD_JUSTIFYLEFT,
        DECMD_JUSTIFYCENTER,
        DECMD_JUSTIFYRIGHT,
        DECMD_CUT,
        DECMD_COPY,
        DECMD_PASTE,
        DECMD_DELETE,
        DECMD_UNDO,
        DECMD_REDO,
        DECMD_FONT,
        DECMD_ORDERLIST,
        DECMD_UNORDERLIST,
        DECMD_INDENT,
        DECMD_OUTDENT,
        DECMD_FINDTEXT,
        DECMD_SELECTALL,
        DECMD_IMAGE,
        DECMD_HYPERLINK,
        DECMD_REMOVEFORMAT,
        DECMD_INSERTTABLE,
        DECMD_INSERTCELL,
        DECMD_INSERTROW,
        DECMD_INSERTCOL,
        DECMD_DELETEROWS,
        DECMD_DELETECOLS,
        DECMD_DELETECELLS,
        DECMD_MERGECELLS,
        DECMD_SPLITCELL,
        DECMD_MAKE_ABSOLUTE,
        DECMD_LOCK_ELEMENT,
        DECMD_SEND_TO_BACK,
        DECMD_BRING_TO_FRONT,
        DECMD_SEND_BACKWARD,
        DECMD_BRING_FORWARD,
        DECMD_GETFONTNAME,
        DECMD_SETFONTNAME,
        DECMD_GETFONTSIZE
    }

    /// <summary>
    /// A command's state. The states nest, as the callers read them: an enabled command also
    /// carries the disabled bit, a latched (checked) one the enabled bits, and a ninched (mixed)
    /// one the enabled bits without the latched bit.
    /// </summary>
    [Flags]
    public enum DHTMLEDITCMDF
    {
        DECMDF_DISABLED = 1,
        DECMDF_ENABLED = 3,
        DECMDF_LATCHED = 7,
        DECMDF_NINCHED = 11
    }

    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DODEFAULT,
        OLECMDEXECOPT_PROMPTUSER
    }

    /// <summary>The table DECMD_INSERTTABLE inserts: its size, caption and attributes (HTML attribute text).</summary>
    public class DEInsertTableParamClass
    {
        public int NumRows { get; set; }

        public int NumCols { get; set; }

        public string TableAttrs { get; set; }

        public string CellAttrs { get; set; }

        public string Caption { get; set; }
    }
}

// Stand-in for AxDHTMLEDLib (not the original library): the DHTML editing control. A plain
// WinForms control (no ActiveX underneath) holding an mshtml stand-in document: the HTML set is
// parsed into it and read back from it, and the page's script-free edits (text and HTML put into
// a range, tables inserted) change it. The user's selection is always empty (nothing is drawn), so
// the commands that act on a selection are disabled; inserting a table is carried out.
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DHTMLEDLib;
using mshtml;

namespace AxDHTMLEDLib
{
    public delegate void _DHTMLEditEvents_ShowContextMenuEventHandler(object sender, _DHTMLEditEvents_ShowContextMenuEvent e);

    public class _DHTMLEditEvents_ShowContextMenuEvent
    {
    }

    public class AxDHTMLEdit : Control, ISupportInitialize
    {
        private Document _document;
        private string _loadedHtml;

        public AxDHTMLEdit()
        {
            NewDocument();
        }

        /// <summary>Raised when the user asks for the context menu (right mouse button).</summary>
        public event _DHTMLEditEvents_ShowContextMenuEventHandler ShowContextMenu;

        /// <summary>The designer's saved control state; kept as given.</summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>True: the page is viewed; false: it is edited.</summary>
        public bool BrowseMode { get; set; }

        /// <summary>Whether the outlines of tables and hidden elements would be shown while editing.</summary>
        public bool ShowDetails { get; set; }

        public IHTMLDocument2 DOM => _document;

        public string DocumentHTML
        {
            get => OuterHtml();
            set
            {
                _document.Load(value);
                _loadedHtml = OuterHtml();
            }
        }

        /// <summary>True once the document differs from what was last loaded.</summary>
        public bool IsDirty => OuterHtml() != _loadedHtml;

        public void NewDocument()
        {
            _document = new Document("about:blank", null);
            _document.Load(string.Empty);
            _loadedHtml = OuterHtml();
        }

        public object ExecCommand(DHTMLEDITCMDID cmdID)
        {
            object argument = null;
            return ExecCommand(cmdID, OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref argument);
        }

        public object ExecCommand(DHTMLEDITCMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pInVar)
        {
            if ((QueryStatus(cmdID) & DHTMLEDITCMDF.DECMDF_ENABLED) != DHTMLEDITCMDF.DECMDF_ENABLED)
            {
                return null;
            }

            if (cmdID == DHTMLEDITCMDID.DECMD_INSERTTABLE && pInVar is DEInsertTableParamClass table)
            {
                ((IHTMLTxtRange)_document.selection.createRange()).pasteHTML(TableHtml(table));
            }

            return null;
        }

        /// <summary>Inserting a table is enabled while editing; the commands on a selection are disabled.</summary>
        public DHTMLEDITCMDF QueryStatus(DHTMLEDITCMDID cmdID)
        {
            return !BrowseMode && cmdID == DHTMLEDITCMDID.DECMD_INSERTTABLE ? DHTMLEDITCMDF.DECMDF_ENABLED : DHTMLEDITCMDF.DECMDF_DISABLED;
        }

        /// <summary>There is no rendering to print from: nothing is printed.</summary>
        public void PrintDocument(ref object withUI)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu?.Invoke(this, new _DHTMLEditEvents_ShowContextMenuEvent());
            }
        }

        private string OuterHtml()
        {
            var html = new StringBuilder();
            _document.Root?.AppendHtml(html);
            return html.ToString();
        }

        private static string TableHtml(DEInsertTableParamClass table)
        {
            var html = new StringBuilder();
            html.Append("<TABLE ").Append(table.TableAttrs).Append('>');
            if (!string.IsNullOrEmpty(table.Caption))
            {
                html.Append("<CAPTION>").Append(WebUtility.HtmlEncode(table.Caption)).Append("</CAPTION>");
            }

            for (var row = 0; row < table.NumRows; row++)
            {
                html.Append("<TR>");
                for (var column = 0; column < table.NumCols; column++)
                {
                    html.Append("<TD ").Append(table.CellAttrs).Append("></TD>");
                }

                html.Append("</TR>");
            }

            html.Append("</TABLE>");
            return html.ToString();
        }
    }
}

// Stand-in for Microsoft.mshtml (not the original library): the document, element, window and
// range interfaces the product reads and writes. Their one implementation is the document model
// in Document.cs and Element.cs.
using System.Collections;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SHDocVw")]
[assembly: InternalsVisibleTo("AxSHDocVw")]
[assembly: InternalsVisibleTo("AxDHTMLEDLib")]

namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLElementCollection all { get; }

        IHTMLElement body { get; }

        IHTMLElementCollection forms { get; }

        FramesCollection frames { get; }

        IHTMLSelectionObject selection { get; }

        bool execCommand(string cmdID, bool showUI, object value);

        void write(params object[] psarray);

        void close();
    }

    public interface IHTMLDocument3
    {
        IHTMLElement documentElement { get; }

        IHTMLElementCollection getElementsByName(string v);
    }

    public interface IHTMLDocument4
    {
        object CreateEventObject(ref object pvarEventObject);
    }

    public interface HTMLDocument : IHTMLDocument2, IHTMLDocument3, IHTMLDocument4
    {
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }

        object item(object name, object index);

        object tags(object tagName);
    }

    /// <summary>The frames of a document.</summary>
    public class FramesCollection
    {
        private readonly Document _document;

        internal FramesCollection(Document document)
        {
            _document = document;
        }

        public int length => _document.FrameElements().Count;
    }

    public interface IHTMLElement
    {
        string tagName { get; }

        string innerText { get; set; }

        string innerHTML { get; set; }

        string title { get; set; }

        string className { get; set; }

        IHTMLElement parentElement { get; }

        object document { get; }

        IHTMLStyle style { get; }

        object getAttribute(string strAttributeName, int lFlags);

        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);

        bool removeAttribute(string strAttributeName, int lFlags);

        void click();

        void insertAdjacentHTML(string where, string html);
    }

    public interface IHTMLElement3
    {
        bool FireEvent(string bstrEventName, ref object pvarEventObject);
    }

    public interface IHTMLStyle
    {
        string display { get; set; }
    }

    public interface IHTMLInputElement
    {
        string name { get; set; }

        string type { get; set; }

        string value { get; set; }

        bool @checked { get; set; }

        object onchange { get; }

        void select();
    }

    public interface IHTMLSelectElement : IEnumerable
    {
        string name { get; set; }

        string value { get; set; }

        object onchange { get; }
    }

    public interface IHTMLOptionElement
    {
        string text { get; set; }

        string value { get; set; }

        bool selected { get; set; }
    }

    public interface IHTMLFormElement
    {
        string name { get; set; }

        string method { get; set; }

        void submit();
    }

    public interface IHTMLFrameElement
    {
    }

    public interface DispHTMLFrameElement
    {
        string name { get; set; }

        IHTMLWindow2 contentWindow { get; }
    }

    public interface DispHTMLSelectElement
    {
        bool FireEvent(string bstrEventName, ref object pvarEventObject);
    }

    public interface HTMLInputElement : IHTMLElement, IHTMLInputElement, IHTMLElement3
    {
    }

    public interface HTMLSelectElement : IHTMLElement, IHTMLSelectElement, IHTMLElement3
    {
    }

    public interface HTMLAnchorElement : IHTMLElement
    {
    }

    public interface HTMLSpanElement : IHTMLElement
    {
    }

    public interface IHTMLWindow2
    {
        IHTMLDocument2 document { get; }

        IHTMLWindow2 window { get; }

        IHTMLWindow2 self { get; }

        object opener { get; set; }
    }

    public interface IHTMLSelectionObject
    {
        string type { get; }

        object createRange();
    }

    public interface IHTMLTxtRange
    {
        string text { get; set; }

        IHTMLElement parentElement();

        void collapse(bool Start);

        void pasteHTML(string html);

        bool execCommand(string cmdID, bool showUI, object value);
    }

    public interface IHTMLControlRange
    {
        IHTMLElement commonParentElement();
    }
}

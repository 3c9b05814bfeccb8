// Stand-in for Microsoft.mshtml (not the original library): the document the browser loads HTML
// into, its element collections, its window, the (always empty) user selection and the parser.
// Commands (execCommand: printing, formatting) are not carried out: there is no display.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace mshtml
{
    /// <summary>The browser showing a document: it carries out the navigations the page asks for.</summary>
    internal interface IDocumentHost
    {
        void Navigate(string url, string targetFrameName, byte[] postData);
    }

    internal class Document : HTMLDocument
    {
        private StringBuilder _written;

        public Document(string url, IDocumentHost host)
        {
            Url = url;
            Host = host;
            Window = new Window(this);
        }

        public string Url { get; set; }

        public IDocumentHost Host { get; set; }

        public Window Window { get; }

        public Element Root { get; private set; }

        /// <summary>The BODY element, or the FRAMESET of a frameset document.</summary>
        public Element Body => Root?.Children.OfType<Element>().FirstOrDefault(e => e.TagName == "BODY" || e.TagName == "FRAMESET");

        /// <summary>Replaces the content with the given HTML.</summary>
        public void Load(string html)
        {
            Root = HtmlParser.ParseDocument(html ?? string.Empty, this);
        }

        public List<Element> AllElements()
        {
            return Root == null ? new List<Element>() : new[] { Root }.Concat(Root.Descendants()).ToList();
        }

        public List<FrameElement> FrameElements()
        {
            return AllElements().OfType<FrameElement>().ToList();
        }

        /// <summary>A link followed or a form submitted: the address is resolved against the document's.</summary>
        public void RequestNavigation(string href, string targetFrameName, byte[] postData)
        {
            var url = href;
            if (Uri.TryCreate(Url, UriKind.Absolute, out var baseUri) && Uri.TryCreate(baseUri, href, out var resolved))
            {
                url = resolved.ToString();
            }

            Host?.Navigate(url, targetFrameName, postData);
        }

        public IHTMLElementCollection all => new ElementCollection(AllElements);

        public IHTMLElement body => Body;

        public IHTMLElementCollection forms => new ElementCollection(() => AllElements().Where(e => e.TagName == "FORM"));

        public FramesCollection frames => new FramesCollection(this);

        public IHTMLSelectionObject selection => new Selection(this);

        /// <summary>No command is carried out (there is no display, printer or editor): false.</summary>
        public bool execCommand(string cmdID, bool showUI, object value)
        {
            return false;
        }

        /// <summary>Written text replaces the document when the writing is closed.</summary>
        public void write(params object[] psarray)
        {
            if (_written == null)
            {
                _written = new StringBuilder();
            }

            foreach (var part in psarray ?? new object[0])
            {
                _written.Append(Convert.ToString(part));
            }
        }

        public void close()
        {
            if (_written != null)
            {
                Load(_written.ToString());
                _written = null;
            }
        }

        public IHTMLElement documentElement => Root;

        public IHTMLElementCollection getElementsByName(string v)
        {
            return new ElementCollection(() => AllElements().Where(e => e.GetAttribute("name") == v));
        }

        public object CreateEventObject(ref object pvarEventObject)
        {
            return new EventObject();
        }

        private class EventObject
        {
        }
    }

    internal class Window : IHTMLWindow2
    {
        private readonly Document _document;

        public Window(Document document)
        {
            _document = document;
        }

        public IHTMLDocument2 document => _document;

        public IHTMLWindow2 window => this;

        public IHTMLWindow2 self => this;

        public object opener { get; set; }
    }

    /// <summary>A live list of elements: it reads the document each time it is used.</summary>
    internal class ElementCollection : IHTMLElementCollection
    {
        private readonly Func<IEnumerable<Element>> _elements;

        public ElementCollection(Func<IEnumerable<Element>> elements)
        {
            _elements = elements;
        }

        public int length => _elements().Count();

        /// <summary>
        /// By position (a number), or by id or name; with a name and a position, the match at that
        /// position; with a name only, the one match or a collection of the matches. Null when none.
        /// </summary>
        public object item(object name, object index)
        {
            var elements = _elements().ToList();
            if (IsNumber(name))
            {
                var position = Convert.ToInt32(name);
                return position >= 0 && position < elements.Count ? elements[position] : null;
            }

            var key = Convert.ToString(name);
            var matches = elements.Where(e => e.GetAttribute("id") == key || e.GetAttribute("name") == key).ToList();
            if (IsNumber(index))
            {
                var position = Convert.ToInt32(index);
                return position >= 0 && position < matches.Count ? matches[position] : null;
            }

            if (matches.Count == 0)
            {
                return null;
            }

            return matches.Count == 1 ? (object)matches[0] : new ElementCollection(() => matches);
        }

        public object tags(object tagName)
        {
            var tag = Convert.ToString(tagName).ToUpperInvariant();
            return new ElementCollection(() => _elements().Where(e => e.TagName == tag));
        }

        public IEnumerator GetEnumerator()
        {
            return _elements().ToList().GetEnumerator();
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is short || value is long || value is byte;
        }
    }

    /// <summary>The user's selection: there is no display to select in, so it is always empty.</summary>
    internal class Selection : IHTMLSelectionObject
    {
        private readonly Document _document;

        public Selection(Document document)
        {
            _document = document;
        }

        public string type => "None";

        public object createRange()
        {
            return new TextRange(_document.Body ?? _document.Root);
        }
    }

    /// <summary>An empty range at the end of an element: text and HTML put in it are added there.</summary>
    internal class TextRange : IHTMLTxtRange
    {
        private readonly Element _container;

        public TextRange(Element container)
        {
            _container = container;
        }

        public string text
        {
            get => string.Empty;
            set => _container?.AppendChild(new TextNode(value));
        }

        public IHTMLElement parentElement()
        {
            return _container;
        }

        public void collapse(bool Start)
        {
        }

        public void pasteHTML(string html)
        {
            if (_container == null)
            {
                return;
            }

            foreach (var node in HtmlParser.ParseFragment(html, _container.TagName))
            {
                _container.AppendChild(node);
            }
        }

        /// <summary>Formatting an empty range changes nothing: false.</summary>
        public bool execCommand(string cmdID, bool showUI, object value)
        {
            return false;
        }
    }

    internal static class HtmlParser
    {
        private static readonly HashSet<string> VoidTags = new HashSet<string>
        {
            "AREA", "BASE", "BASEFONT", "BR", "COL", "EMBED", "FRAME", "HR", "IMG", "INPUT", "ISINDEX", "LINK", "META", "PARAM", "SOURCE", "TRACK", "WBR"
        };

        private static readonly HashSet<string> RawTextTags = new HashSet<string> { "SCRIPT", "STYLE", "TEXTAREA", "TITLE", "XMP" };

        private static readonly HashSet<string> HeadTags = new HashSet<string> { "TITLE", "META", "LINK", "BASE" };

        private static readonly Regex AttributePattern = new Regex(@"([^\s=/>""']+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?", RegexOptions.Compiled);

        public static bool IsVoid(string tagName) => VoidTags.Contains(tagName);

        public static bool IsRawText(string tagName) => RawTextTags.Contains(tagName);

        public static Element CreateElement(string tagName)
        {
            var tag = tagName.ToUpperInvariant();
            switch (tag)
            {
                case "A":
                    return new AnchorElement(tag);
                case "SPAN":
                    return new SpanElement(tag);
                case "INPUT":
                    return new InputElement(tag);
                case "TEXTAREA":
                    return new TextAreaElement(tag);
                case "BUTTON":
                    return new ButtonElement(tag);
                case "SELECT":
                    return new SelectElement(tag);
                case "OPTION":
                    return new OptionElement(tag);
                case "FORM":
                    return new FormElement(tag);
                case "FRAME":
                case "IFRAME":
                    return new FrameElement(tag);
                default:
                    return new Element(tag);
            }
        }

        public static List<Node> ParseFragment(string html, string contextTag)
        {
            var container = new Element(string.IsNullOrEmpty(contextTag) ? "DIV" : contextTag);
            Parse(html ?? string.Empty, container);
            var nodes = container.Children.ToList();
            container.ReplaceChildren(new Node[0]);
            return nodes;
        }

        /// <summary>Parses a whole page into HTML, HEAD and BODY (or FRAMESET), adding those that are missing.</summary>
        public static Element ParseDocument(string html, Document document)
        {
            var container = new Element("#DOCUMENT");
            Parse(html, container);

            var root = container.Children.OfType<Element>().FirstOrDefault(e => e.TagName == "HTML");
            if (root == null)
            {
                root = new Element("HTML");
                foreach (var node in container.Children.ToList())
                {
                    root.AppendChild(node);
                }
            }

            var head = root.Children.OfType<Element>().FirstOrDefault(e => e.TagName == "HEAD");
            if (head == null)
            {
                head = new Element("HEAD");
                root.InsertChild(0, head);
            }

            var hasBody = root.Children.OfType<Element>().Any(e => e.TagName == "BODY" || e.TagName == "FRAMESET");
            Element body = null;
            if (!hasBody)
            {
                body = new Element("BODY");
            }

            foreach (var node in root.Children.ToList())
            {
                if (node == head || (node is Element element && (element.TagName == "BODY" || element.TagName == "FRAMESET")))
                {
                    continue;
                }

                if (node is Element headElement && HeadTags.Contains(headElement.TagName))
                {
                    head.AppendChild(node);
                }
                else if (body != null)
                {
                    body.AppendChild(node);
                }
            }

            if (body != null)
            {
                root.AppendChild(body);
            }

            root.Parent = null;
            SetOwner(root, document);
            return root;
        }

        private static void SetOwner(Node node, Document document)
        {
            node.OwnerDocument = document;
            if (node is Element element)
            {
                foreach (var child in element.Children)
                {
                    SetOwner(child, document);
                }
            }
        }

        private static void Parse(string html, Element container)
        {
            var open = new List<Element> { container };
            var i = 0;
            while (i < html.Length)
            {
                var lt = html.IndexOf('<', i);
                if (lt < 0)
                {
                    AddText(open, html.Substring(i));
                    break;
                }

                if (lt > i)
                {
                    AddText(open, html.Substring(i, lt - i));
                }

                i = lt;
                if (string.CompareOrdinal(html, i, "<!--", 0, 4) == 0)
                {
                    var end = html.IndexOf("-->", i + 4, StringComparison.Ordinal);
                    i = end < 0 ? html.Length : end + 3;
                }
                else if (i + 1 < html.Length && (html[i + 1] == '!' || html[i + 1] == '?'))
                {
                    var end = html.IndexOf('>', i);
                    i = end < 0 ? html.Length : end + 1;
                }
                else if (i + 1 < html.Length && html[i + 1] == '/')
                {
                    var end = html.IndexOf('>', i);
                    var name = (end < 0 ? html.Substring(i + 2) : html.Substring(i + 2, end - i - 2)).Trim().ToUpperInvariant();
                    i = end < 0 ? html.Length : end + 1;
                    var index = open.FindLastIndex(e => e.TagName == name);
                    if (index > 0)
                    {
                        open.RemoveRange(index, open.Count - index);
                    }
                }
                else if (i + 1 < html.Length && char.IsLetter(html[i + 1]))
                {
                    i = ParseStartTag(html, i, open);
                }
                else
                {
                    AddText(open, "<");
                    i++;
                }
            }
        }

        private static int ParseStartTag(string html, int start, List<Element> open)
        {
            var end = start + 1;
            char quote = '\0';
            while (end < html.Length && (quote != '\0' || html[end] != '>'))
            {
                if (quote == '\0' && (html[end] == '"' || html[end] == '\''))
                {
                    quote = html[end];
                }
                else if (quote != '\0' && html[end] == quote)
                {
                    quote = '\0';
                }

                end++;
            }

            var content = html.Substring(start + 1, Math.Min(end, html.Length) - start - 1);
            var next = Math.Min(end + 1, html.Length);
            var nameLength = 0;
            while (nameLength < content.Length && !char.IsWhiteSpace(content[nameLength]) && content[nameLength] != '/')
            {
                nameLength++;
            }

            var element = CreateElement(content.Substring(0, nameLength));
            var selfClosing = content.EndsWith("/", StringComparison.Ordinal);
            foreach (Match match in AttributePattern.Matches(content.Substring(nameLength)))
            {
                var value = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Success ? match.Groups[3].Value : match.Groups[4].Success ? match.Groups[4].Value : string.Empty;
                if (element.GetAttribute(match.Groups[1].Value) == null)
                {
                    element.SetAttribute(match.Groups[1].Value, WebUtility.HtmlDecode(value));
                }
            }

            CloseImplied(open, element.TagName);
            open[open.Count - 1].AppendChild(element);

            if (IsVoid(element.TagName) || selfClosing)
            {
                return next;
            }

            if (IsRawText(element.TagName))
            {
                var close = html.IndexOf("</" + element.TagName, next, StringComparison.OrdinalIgnoreCase);
                var text = close < 0 ? html.Substring(next) : html.Substring(next, close - next);
                if (text.Length > 0)
                {
                    var decode = element.TagName == "TEXTAREA" || element.TagName == "TITLE";
                    element.AppendChild(new TextNode(decode ? WebUtility.HtmlDecode(text) : text));
                }

                if (close < 0)
                {
                    return html.Length;
                }

                var closeEnd = html.IndexOf('>', close);
                return closeEnd < 0 ? html.Length : closeEnd + 1;
            }

            open.Add(element);
            return next;
        }

        /// <summary>Elements whose end tag may be left out end where a sibling of theirs starts.</summary>
        private static void CloseImplied(List<Element> open, string tagName)
        {
            string[] closes;
            switch (tagName)
            {
                case "OPTION":
                    closes = new[] { "OPTION" };
                    break;
                case "LI":
                    closes = new[] { "LI" };
                    break;
                case "P":
                    closes = new[] { "P" };
                    break;
                case "TD":
                case "TH":
                    closes = new[] { "TD", "TH" };
                    break;
                case "TR":
                    closes = new[] { "TD", "TH", "TR" };
                    break;
                default:
                    return;
            }

            while (open.Count > 1 && closes.Contains(open[open.Count - 1].TagName))
            {
                open.RemoveAt(open.Count - 1);
            }
        }

        private static void AddText(List<Element> open, string text)
        {
            open[open.Count - 1].AppendChild(new TextNode(WebUtility.HtmlDecode(text)));
        }
    }
}

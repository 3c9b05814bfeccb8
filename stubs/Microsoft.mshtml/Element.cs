// Stand-in for Microsoft.mshtml (not the original library): the nodes of the document model.
// Elements keep their attributes and children; form fields keep their current value; clicking a
// link or a submit button, or submitting a form, asks the document's browser to navigate. No
// script runs: event handlers written in the page are kept as attribute text only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace mshtml
{
    internal abstract class Node
    {
        public Element Parent { get; set; }

        public Document OwnerDocument { get; set; }

        public abstract void AppendText(StringBuilder text);

        public abstract void AppendHtml(StringBuilder html);
    }

    internal class TextNode : Node
    {
        public TextNode(string text)
        {
            Text = text ?? string.Empty;
        }

        public string Text { get; set; }

        public override void AppendText(StringBuilder text)
        {
            text.Append(Text);
        }

        public override void AppendHtml(StringBuilder html)
        {
            if (Parent != null && HtmlParser.IsRawText(Parent.TagName))
            {
                html.Append(Text);
            }
            else
            {
                html.Append(WebUtility.HtmlEncode(Text));
            }
        }
    }

    internal class Element : Node, IHTMLElement, IHTMLElement3, IHTMLStyle
    {
        // Attribute names are matched without regard to case, as HTML does; the order is kept.
        private readonly List<KeyValuePair<string, string>> _attributes = new List<KeyValuePair<string, string>>();

        public Element(string tagName)
        {
            TagName = tagName.ToUpperInvariant();
        }

        public string TagName { get; }

        public List<Node> Children { get; } = new List<Node>();

        public string GetAttribute(string name)
        {
            var index = _attributes.FindIndex(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase));
            return index < 0 ? null : _attributes[index].Value;
        }

        public void SetAttribute(string name, string value)
        {
            var index = _attributes.FindIndex(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                _attributes.Add(new KeyValuePair<string, string>(name, value ?? string.Empty));
            }
            else
            {
                _attributes[index] = new KeyValuePair<string, string>(_attributes[index].Key, value ?? string.Empty);
            }
        }

        public bool RemoveAttribute(string name)
        {
            return _attributes.RemoveAll(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase)) > 0;
        }

        public void AppendChild(Node node)
        {
            InsertChild(Children.Count, node);
        }

        public void InsertChild(int index, Node node)
        {
            node.Parent?.Children.Remove(node);
            node.Parent = this;
            Children.Insert(index, node);
            SetOwner(node, OwnerDocument);
        }

        public void ReplaceChildren(IEnumerable<Node> nodes)
        {
            foreach (var child in Children)
            {
                child.Parent = null;
            }

            Children.Clear();
            foreach (var node in nodes.ToList())
            {
                AppendChild(node);
            }
        }

        public IEnumerable<Element> Descendants()
        {
            foreach (var child in Children.OfType<Element>())
            {
                yield return child;
                foreach (var descendant in child.Descendants())
                {
                    yield return descendant;
                }
            }
        }

        public Element Ancestor(string tagName)
        {
            var parent = Parent;
            while (parent != null && parent.TagName != tagName)
            {
                parent = parent.Parent;
            }

            return parent;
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

        public override void AppendText(StringBuilder text)
        {
            if (TagName == "SCRIPT" || TagName == "STYLE")
            {
                return;
            }

            if (TagName == "BR")
            {
                text.Append("\r\n");
                return;
            }

            foreach (var child in Children)
            {
                child.AppendText(text);
            }
        }

        public override void AppendHtml(StringBuilder html)
        {
            html.Append('<').Append(TagName);
            foreach (var attribute in _attributes)
            {
                html.Append(' ').Append(attribute.Key).Append("=\"").Append(WebUtility.HtmlEncode(attribute.Value)).Append('"');
            }

            html.Append('>');
            if (HtmlParser.IsVoid(TagName))
            {
                return;
            }

            AppendInnerHtml(html);
            html.Append("</").Append(TagName).Append('>');
        }

        private void AppendInnerHtml(StringBuilder html)
        {
            foreach (var child in Children)
            {
                child.AppendHtml(html);
            }
        }

        public string tagName => TagName;

        public virtual string innerText
        {
            get
            {
                var text = new StringBuilder();
                AppendText(text);
                return text.ToString();
            }
            set
            {
                ReplaceChildren(new Node[] { new TextNode(value) });
            }
        }

        public string innerHTML
        {
            get
            {
                var html = new StringBuilder();
                AppendInnerHtml(html);
                return html.ToString();
            }
            set
            {
                ReplaceChildren(HtmlParser.ParseFragment(value, TagName));
            }
        }

        public string title
        {
            get => GetAttribute("title") ?? string.Empty;
            set => SetAttribute("title", value);
        }

        public string className
        {
            get => GetAttribute("class") ?? string.Empty;
            set => SetAttribute("class", value);
        }

        public IHTMLElement parentElement => Parent;

        public object document => OwnerDocument;

        public IHTMLStyle style => this;

        /// <summary>The display property of the inline style attribute.</summary>
        string IHTMLStyle.display
        {
            get => StyleDeclarations().TryGetValue("display", out var value) ? value : string.Empty;
            set
            {
                var declarations = StyleDeclarations();
                declarations["display"] = value;
                SetAttribute("style", string.Join("; ", declarations.Where(d => !string.IsNullOrEmpty(d.Value)).Select(d => d.Key + ": " + d.Value)));
            }
        }

        private Dictionary<string, string> StyleDeclarations()
        {
            var declarations = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in (GetAttribute("style") ?? string.Empty).Split(';'))
            {
                var colon = part.IndexOf(':');
                if (colon > 0)
                {
                    declarations[part.Substring(0, colon).Trim()] = part.Substring(colon + 1).Trim();
                }
            }

            return declarations;
        }

        public object getAttribute(string strAttributeName, int lFlags)
        {
            return GetAttribute(strAttributeName);
        }

        public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
        {
            SetAttribute(strAttributeName, Convert.ToString(AttributeValue));
        }

        public bool removeAttribute(string strAttributeName, int lFlags)
        {
            return RemoveAttribute(strAttributeName);
        }

        /// <summary>No script runs, so only links (go to their address) and submit buttons (submit their form) act.</summary>
        public virtual void click()
        {
        }

        public void insertAdjacentHTML(string where, string html)
        {
            var nodes = HtmlParser.ParseFragment(html, Parent?.TagName ?? TagName);
            switch ((where ?? string.Empty).ToLowerInvariant())
            {
                case "beforebegin":
                    InsertSiblings(nodes, 0);
                    break;
                case "afterbegin":
                    for (var i = nodes.Count - 1; i >= 0; i--)
                    {
                        InsertChild(0, nodes[i]);
                    }

                    break;
                case "beforeend":
                    foreach (var node in nodes)
                    {
                        AppendChild(node);
                    }

                    break;
                case "afterend":
                    InsertSiblings(nodes, 1);
                    break;
                default:
                    throw new ArgumentException("Unknown position " + where, nameof(where));
            }
        }

        private void InsertSiblings(List<Node> nodes, int offset)
        {
            if (Parent == null)
            {
                throw new InvalidOperationException("The element has no parent.");
            }

            var index = Parent.Children.IndexOf(this) + offset;
            foreach (var node in nodes)
            {
                Parent.InsertChild(index++, node);
            }
        }

        /// <summary>No script runs, so the event is not cancelled by any handler.</summary>
        public bool FireEvent(string bstrEventName, ref object pvarEventObject)
        {
            return true;
        }

        public object onchange => GetAttribute("onchange");

        public string name
        {
            get => GetAttribute("name");
            set => SetAttribute("name", value);
        }

        /// <summary>The form around this field.</summary>
        protected FormElement Form()
        {
            return Ancestor("FORM") as FormElement;
        }
    }

    internal class AnchorElement : Element, HTMLAnchorElement
    {
        public AnchorElement(string tagName)
            : base(tagName)
        {
        }

        public override void click()
        {
            var href = GetAttribute("href");
            if (!string.IsNullOrEmpty(href) && !href.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
            {
                OwnerDocument?.RequestNavigation(href, GetAttribute("target"), null);
            }
        }
    }

    internal class SpanElement : Element, HTMLSpanElement
    {
        public SpanElement(string tagName)
            : base(tagName)
        {
        }
    }

    internal class InputElement : Element, HTMLInputElement
    {
        private string _value;

        public InputElement(string tagName)
            : base(tagName)
        {
        }

        public string type
        {
            get => (GetAttribute("type") ?? "text").ToLowerInvariant();
            set => SetAttribute("type", value);
        }

        /// <summary>The current value: the value attribute until the field is changed.</summary>
        public string value
        {
            get => _value ?? GetAttribute("value") ?? string.Empty;
            set => _value = value ?? string.Empty;
        }

        /// <summary>A field has no text children; its text is its value.</summary>
        public override string innerText
        {
            get => value;
            set => this.value = value;
        }

        public bool IsChecked => GetAttribute("checked") != null;

        public bool @checked
        {
            get => IsChecked;
            set
            {
                if (value)
                {
                    SetAttribute("checked", "checked");
                }
                else
                {
                    removeAttribute("checked", 0);
                }
            }
        }

        /// <summary>Selecting the text has no visible effect without a display.</summary>
        public void select()
        {
        }

        public override void click()
        {
            if (type == "submit" || type == "image")
            {
                Form()?.Submit(this);
            }
        }
    }

    internal class TextAreaElement : Element
    {
        private string _value;

        public TextAreaElement(string tagName)
            : base(tagName)
        {
        }

        public string Value => _value ?? base.innerText;

        public override string innerText
        {
            get => Value;
            set => _value = value ?? string.Empty;
        }
    }

    internal class ButtonElement : Element
    {
        public ButtonElement(string tagName)
            : base(tagName)
        {
        }

        public override void click()
        {
            var type = (GetAttribute("type") ?? "submit").ToLowerInvariant();
            if (type == "submit")
            {
                Form()?.Submit(this);
            }
        }
    }

    internal class SelectElement : Element, HTMLSelectElement, DispHTMLSelectElement
    {
        public SelectElement(string tagName)
            : base(tagName)
        {
        }

        public List<OptionElement> Options => Descendants().OfType<OptionElement>().ToList();

        /// <summary>The value of the selected option; without a selection, of the first option.</summary>
        public string value
        {
            get
            {
                var options = Options;
                var selected = options.FirstOrDefault(o => o.selected) ?? options.FirstOrDefault();
                return selected?.value ?? string.Empty;
            }
            set
            {
                var options = Options;
                var match = options.FirstOrDefault(o => o.value == value);
                foreach (var option in options)
                {
                    option.selected = option == match;
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Options.GetEnumerator();
        }

        /// <summary>One option at a time is selected in a list without the multiple attribute.</summary>
        public void OnOptionSelected(OptionElement option)
        {
            if (GetAttribute("multiple") != null)
            {
                return;
            }

            foreach (var other in Options.Where(o => o != option))
            {
                other.Deselect();
            }
        }
    }

    internal class OptionElement : Element, IHTMLOptionElement
    {
        private bool? _selected;

        public OptionElement(string tagName)
            : base(tagName)
        {
        }

        public string text
        {
            get => base.innerText.Trim();
            set => base.innerText = value;
        }

        public string value
        {
            get => GetAttribute("value") ?? text;
            set => SetAttribute("value", value);
        }

        public bool selected
        {
            get => _selected ?? GetAttribute("selected") != null;
            set
            {
                _selected = value;
                if (value)
                {
                    (Ancestor("SELECT") as SelectElement)?.OnOptionSelected(this);
                }
            }
        }

        public void Deselect()
        {
            _selected = false;
        }
    }

    internal class FormElement : Element, IHTMLFormElement
    {
        public FormElement(string tagName)
            : base(tagName)
        {
        }

        public void submit()
        {
            Submit(null);
        }

        public string method
        {
            get => GetAttribute("method") ?? "get";
            set => SetAttribute("method", value);
        }

        /// <summary>
        /// Sends the form's fields (with the button that submitted it) to its action, URL-encoded:
        /// in the query for GET, as the body for POST.
        /// </summary>
        public void Submit(Element submitter)
        {
            var fields = new List<string>();
            foreach (var element in Descendants())
            {
                var fieldName = element.GetAttribute("name");
                if (string.IsNullOrEmpty(fieldName) || element.GetAttribute("disabled") != null)
                {
                    continue;
                }

                string fieldValue = null;
                switch (element)
                {
                    case InputElement input:
                        var inputType = input.type;
                        if (inputType == "submit" || inputType == "image" || inputType == "button" || inputType == "reset")
                        {
                            fieldValue = element == submitter ? input.value : null;
                        }
                        else if (inputType == "checkbox" || inputType == "radio")
                        {
                            fieldValue = input.IsChecked ? (input.GetAttribute("value") ?? "on") : null;
                        }
                        else
                        {
                            fieldValue = input.value;
                        }

                        break;
                    case SelectElement select:
                        fieldValue = select.Options.Count > 0 ? select.value : null;
                        break;
                    case TextAreaElement textArea:
                        fieldValue = textArea.Value;
                        break;
                    case ButtonElement _:
                        fieldValue = element == submitter ? element.GetAttribute("value") ?? string.Empty : null;
                        break;
                }

                if (fieldValue != null)
                {
                    fields.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(fieldValue));
                }
            }

            var query = string.Join("&", fields);
            var action = GetAttribute("action");
            if (string.IsNullOrEmpty(action))
            {
                action = OwnerDocument?.Url ?? string.Empty;
            }

            var method = (GetAttribute("method") ?? "get").ToLowerInvariant();
            if (method == "post")
            {
                OwnerDocument?.RequestNavigation(action, GetAttribute("target"), Encoding.UTF8.GetBytes(query));
            }
            else
            {
                var hash = action.IndexOf('#');
                if (hash >= 0)
                {
                    action = action.Substring(0, hash);
                }

                var question = action.IndexOf('?');
                if (question >= 0)
                {
                    action = action.Substring(0, question);
                }

                OwnerDocument?.RequestNavigation(action + "?" + query, GetAttribute("target"), null);
            }
        }
    }

    internal class FrameElement : Element, IHTMLFrameElement, DispHTMLFrameElement
    {
        private Document _contentDocument;

        public FrameElement(string tagName)
            : base(tagName)
        {
        }

        /// <summary>The document shown in the frame: blank until the browser loads the frame's source.</summary>
        public Document ContentDocument
        {
            get
            {
                if (_contentDocument == null)
                {
                    _contentDocument = new Document("about:blank", OwnerDocument?.Host);
                    _contentDocument.Load(string.Empty);
                }

                return _contentDocument;
            }
            set => _contentDocument = value;
        }

        public IHTMLWindow2 contentWindow => ContentDocument.Window;
    }
}

/*
 * Applies localized captions from culture-specific resource sets to a Windows Forms control tree.
 * ResourceReader collects every resource entry whose key contains '/' from the target control's
 * type and its non-System base types. Each entry becomes a ResourceLine, which splits the key into
 * a ControlPath and optional Caption parameters. The reader then maps the tree into a dictionary
 * keyed by ControlPath, where a path is the names of the enclosing UserControl-derived controls
 * followed by the control's own name. Each matched control and its Caption go to a chain of
 * ControlProcessor objects, and UltraGrid masks are localized last. The collected entries, the map
 * and the chain are kept on the reader and reused by later Read calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Collections;

namespace ValnoLia.Localization.Core
{
    internal class ResourceReader
    {
        #region Private fields
        /// <summary>
        /// Root of the tree: its type starts the resource lookup, and it is mapped to the empty
        /// path.
        /// </summary>
        private Control _control;
        /// <summary>
        /// Names of the UserControl containers ControlWalker is currently inside, innermost on top;
        /// they form the prefix of each child's path.
        /// </summary>
        private Stack<string> _walkingStack = new Stack<string>(10);
        /// <summary>
        /// Path-to-control map, filled by ControlWalker and kept for the reader's lifetime; when
        /// two controls produce the same path, only the first is stored.
        /// </summary>
        private Dictionary<ControlPath, Control> _controls = new Dictionary<ControlPath, Control>(50);
        /// <summary>
        /// Created by the first ReadInternal call and never cleared; _resourceKeyList mirrors its
        /// keys so a key is added only once.
        /// </summary>
        private List<ResourceLine> _resourceList;
        private List<string> _resourceKeyList;
        /// <summary>
        /// Head of the processor chain, built lazily by BuildHandlersChain and reused on later
        /// calls.
        /// </summary>
        private ControlProcessor _chain;
        #endregion Private fields

        #region Public methods
        internal ResourceReader(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            _control = control;
        }

        /// <summary>
        /// Works like Read(string), but only writes captions to parent itself or to controls inside
        /// it. lang must be a culture name CultureInfo accepts, otherwise its constructor throws.
        /// </summary>
        internal void Read(Control parent, string lang)
        {
            if (string.IsNullOrEmpty(lang))
            {
                throw new ArgumentException("text is null or empty.", "text");
            }

            CultureInfo culture = new CultureInfo(lang);
            
            Type baseType = _control.GetType();

            // Walks from the control's own type up through its base types, for example MyForm,
            // then BaseForm, stopping at Form because its full name starts with "System". The
            // control's own type is always read, because the test runs after the body.
            do
            {
                // ResourceManager(Type) looks for resources named after the type in that type's
                // assembly; GetResourceSet is asked to load the set and to fall back to parent
                // cultures.
                ResourceManager resourceManager = new ResourceManager(baseType);
                ResourceSet resourceSet = null;

                try
                {
                    resourceSet = resourceManager.GetResourceSet(culture, true, true);
                }
                catch
                {
                    // don't panic, just ignore, not every class has its own resource file
                }
                
                if (resourceSet != null)
                {
                    // Derived types are read before their bases, so a key defined in both keeps
                    // the derived type's value.
                    ReadInternal(resourceSet);
                }

                baseType = baseType.BaseType;
            }
            while (baseType != null && !baseType.FullName.StartsWith("System"));

            // Nothing is applied if no resource set in the hierarchy was found, since
            // _resourceList is only created in ReadInternal.
            if (_resourceList == null)
            {
                return;
            }

            ResourceLine[] resourceArray = _resourceList.ToArray();

            // The hash is built only once per reader; the empty-path root entry is set on every
            // call.
            BuildControlsHash();
            BuildHandlersChain();

            foreach (ResourceLine resourceItem in resourceArray)
            {
                Control outControl = null;

                if (this._controls.TryGetValue(resourceItem.Path, out outControl))
                {
                    // Control.Contains is true only for descendants, hence the separate check for
                    // parent itself.
                    if (parent.Contains(outControl) || parent == outControl)
                    {
                        Control control = this._controls[resourceItem.Path];
                        // Every caption enters at the head of the chain; which processor acts on
                        // the control is decided inside the processors.
                        this._chain.Write(control, resourceItem.Caption);
                    }
                }
            }

            // Grid masks are localized for every UltraGrid in the map, including grids outside
            // parent.
            foreach (Control ctrl in this._controls.Values)
            {
                var grid = ctrl as Infragistics.Win.UltraWinGrid.UltraGrid;
                if (grid != null)
                {
                    UltraGridMaskHelper.LocalizeGridMasks(grid);
                }
            }
        }

        /// <summary>
        /// Reads resources for the given culture and writes every caption whose path resolves to a
        /// mapped control, wherever that control sits in the tree.
        /// </summary>
        internal void Read(string lang)
        {
            if (string.IsNullOrEmpty(lang))
            {
                throw new ArgumentException("text is null or empty.", "text");
            }

            CultureInfo culture = new CultureInfo(lang);

            Type baseType = _control.GetType();

            do
            {
                ResourceManager resourceManager = new ResourceManager(baseType);
                ResourceSet resourceSet = null;

                try
                {
                    resourceSet = resourceManager.GetResourceSet(culture, true, true);
                }
                catch
                {
                    // don't panic, just ignore, not every class has its own resource file
                }

                if (resourceSet != null)
                {
                    ReadInternal(resourceSet);
                }

                baseType = baseType.BaseType;
            }
            while (baseType != null && !baseType.FullName.StartsWith("System"));

            if (_resourceList == null)
            {
                return;
            }

            ResourceLine[] resourceArray = _resourceList.ToArray();

            BuildControlsHash();
            BuildHandlersChain();

            foreach (ResourceLine resourceItem in resourceArray)
            {
                Control outControl = null;
                // Keys with no matching control, for example a name not found in the tree or one
                // belonging to an unnamed control, are skipped without error.
                if (_controls.TryGetValue(resourceItem.Path, out outControl))
                {
                    Control control = _controls[resourceItem.Path];
                    _chain.Write(control, resourceItem.Caption);
                }
            }

            foreach (Control ctrl in _controls.Values)
            {
                Infragistics.Win.UltraWinGrid.UltraGrid grid = ctrl as Infragistics.Win.UltraWinGrid.UltraGrid;
                if (grid != null)
                {
                    UltraGridMaskHelper.LocalizeGridMasks(grid);
                }
            }
        }
        #endregion Public methods

        #region Private methods
        /// <summary>
        /// Turns each entry whose key contains '/' into a ResourceLine and ignores all other keys;
        /// non-string values are converted to text. A key this reader has already recorded, from a
        /// derived type or an earlier Read call, is skipped, so the first value seen wins.
        /// </summary>
        private void ReadInternal(IEnumerable dictionary)
        {
            if (_resourceList == null)
            {
                _resourceList = new List<ResourceLine>(100);
            }

            if (_resourceKeyList == null)
            {
                _resourceKeyList = new List<string>(100);
            }

            foreach (DictionaryEntry entry in dictionary)
            {
                string key = Convert.ToString(entry.Key);

                if (key.Contains("/") && !_resourceKeyList.Contains(key))
                {
                    // ResourceLine can throw while parsing, for example on a repeated parameter
                    // name. Nothing here catches it, so the exception leaves Read.
                    ResourceLine item = new ResourceLine(key, Convert.ToString(entry.Value));
                    _resourceList.Add(item);
                    _resourceKeyList.Add(key);
                }
            }
        }

        /// <summary>
        /// After the first call the map holds at least the root entry, so the tree is never walked
        /// again; controls added to the form later get no path.
        /// </summary>
        private void BuildControlsHash()
        {
            if (_control == null)
            {
                throw new InvalidOperationException("valid target control should be provided in ctor");
            }

            if (_controls.Count == 0)
            {
                ControlWalker(_control);
            }

            // The empty path stands for the root, so a key such as "/" with no names resolves to
            // _control itself.
            ControlPath path = new ControlPath(new string[] { });
            _controls[path] = _control;
        }

        /// <summary>
        /// Recursively assigns paths. With the root containing UserControl ucMain, which holds
        /// ucOrders, which holds btnSave, the paths become ucMain, ucMain/ucOrders and
        /// ucMain/ucOrders/btnSave; the names of panels and other non-UserControl parents never
        /// appear.
        /// </summary>
        private void ControlWalker(Control parent)
        {
            if (_control != parent)
            {
                // The root's own name is never pushed, so paths begin at its first-level children.
                _walkingStack.Push(parent.Name);
            }
            
            Control[] childs = GetControls(parent);

            foreach (Control ctrl in childs)
            {
                // Unnamed controls get no path. An unnamed UserControl is also not descended into,
                // so nothing inside it is mapped.
                if (!string.IsNullOrEmpty(ctrl.Name))
                {
                    // Stack.ToArray lists the innermost name first. Inserting the child's name at
                    // the front and then reversing gives outer-to-inner order: stack [ucOrders,
                    // ucMain] plus btnSave becomes [btnSave, ucOrders, ucMain], then [ucMain,
                    // ucOrders, btnSave].
                    List<string> collection = new List<string>(_walkingStack.ToArray());

                    collection.Insert(0, ctrl.Name);
                    collection.Reverse();

                    ControlPath path = new ControlPath(collection.ToArray());
                    
                    if (!_controls.ContainsKey(path))
                    {
                        _controls.Add(path, ctrl);
                    }

                    if (IsContainer(ctrl))
                    {
                        ControlWalker(ctrl);
                    }
                }
            }

            if (_control != parent)
            {
                // Must mirror the Push above so that sibling containers get the correct prefix.
                _walkingStack.Pop();
            }
        }

        /// <summary>
        /// Returns the controls reachable from parent without entering a UserControl: plain
        /// children are flattened together with their descendants, and UserControl children are
        /// listed but not entered. Of several toolbar dock areas sharing one ToolbarsManager, only
        /// the first is kept, so each manager appears once.
        /// </summary>
        internal static Control[] GetControls(Control parent)
        {
            List<Control> list = new List<Control>(20);
                    
            ControlWalkerInternal(parent, list);

            List<Control> cache = new List<Control>(list.Count);
            List<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager> managerCache = new List<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>();

            foreach (Control control in list)
            {
                Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dockArea = control as Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea;

                if (dockArea != null)
                {
                    if (!managerCache.Contains(dockArea.ToolbarsManager))
                    {
                        managerCache.Add(dockArea.ToolbarsManager);
                        cache.Add(control);
                    }
                }
                else
                {
                    cache.Add(control);
                }
            }

            return cache.ToArray();
        }

        /// <summary>
        /// Depth-first, with each control added before its own children, so a panel's contents land
        /// at the same path level as the panel.
        /// </summary>
        private static void ControlWalkerInternal(Control parent, List<Control> collection)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (!IsContainer(ctrl))
                {
                    collection.Add(ctrl);
                    ControlWalkerInternal(ctrl, collection);
                }
                else
                {
                    collection.Add(ctrl);
                }
            }
        }
        
        /// <summary>
        /// The head ControlProcessorLabel wraps the other processors in the order written; the last
        /// one receives null as its successor.
        /// </summary>
        private void BuildHandlersChain()
        {
            if (_chain == null)
            {
                ControlProcessorLabel processorLabel = new ControlProcessorLabel(
                                                            new ControlProcessorUltraGrid(
                                                                new ControlProcessorUltraToolbar(
                                                                    new ControlProcessorUltraTab(
                                                                        new ControlProcessorUltraRadio(
                                                                            new ControlProcessorUltraCombo(
                                                                                new ControlProcessorCombo(
                                                                                    new ControlProcessorTab(null))))))));
                _chain = processorLabel;
            }
        }

        /// <summary>
        /// True only when UserControl is in the type's ancestry, the type itself included. Form and
        /// Panel are not containers here, because their chains reach Control without passing
        /// UserControl.
        /// </summary>
        internal static bool IsContainer(Control container)
        {
            Type baseType = container.GetType();

            do
            {
                // Reached when the argument is a plain Control: the loop test runs only after the
                // step, so the walk continues past Control up to null.
                if (null == baseType)
                {
                    break;
                }

                if (baseType == typeof(UserControl))
                {
                    return true;
                }

                baseType = baseType.BaseType;
            }
            while (baseType != typeof(System.Windows.Forms.Control));

            return false;
        }
        #endregion Private methods
    }

    /// <summary>
    /// Text to display plus name=value options parsed from the resource key; both start empty, and
    /// ResourceLine fills them.
    /// </summary>
    [DebuggerDisplay("{Text}, {Parameters}")]
    internal class Caption
    {
        #region Public methods
        internal string Text
        {
            get { return _text; }
            set { this._text = value; }
        } 

        internal Dictionary<string, string> Parameters
        {
            get { return this._parameters; }
        } 
        #endregion Public methods

        #region Private fields
        private string _text = string.Empty;
        private Dictionary<string, string> _parameters = new Dictionary<string, string>(10);
        #endregion Private fields
    
        #region Ctor & Dtor
        public Caption()
        {
        }
        #endregion Ctor & Dtor
    }

    /// <summary>
    /// Sequence of control names compared by value: ==, != and Equals all use ToString, and so does
    /// GetHashCode. Two separately built paths with the same names in the same order therefore find
    /// the same dictionary entry. Changing the list after it is used as a key would change its
    /// hash.
    /// </summary>
    [DebuggerTypeProxy(typeof(ResourceControlPathDebugView))]
    internal class ControlPath : List<string>
    {
        /// <summary>
        /// A null array throws; an empty array is allowed and gives the root path.
        /// </summary>
        internal ControlPath(string[] controls)
        {
            if (controls == null)
            {
                throw new ArgumentException("controls is null.", "controls");
            }

            BuildInternal(controls);
        }

        private void BuildInternal(string text)
        {
            string[] collection = text.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            this.AddRange(collection);
        }

        private void BuildInternal(string[] controls)
        {
            this.AddRange(controls);
        }

        /// <summary>
        /// Appends each name followed by '/', so [ucOrders, btnSave] gives "ucOrders/btnSave/" and
        /// the empty path gives "".
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder(256);
            
            for(int i = 0;i < this.Count;i++)
            {
                result.Append(this[i]);
                result.Append('/');
            }

            return result.ToString();
        }

        public override int GetHashCode()
        {
            base.GetHashCode();

            return ToString().GetHashCode();
        }

        /// <summary>
        /// Two nulls are equal and one null is not; the casts to object keep these checks from
        /// calling this operator again.
        /// </summary>
        public static bool operator ==(ControlPath path1, ControlPath path2)
        {
            if ((object)path1 == null && (object)path2 == null)
            {
                return true;
            }

            if ((object)path1 == null && (object)path2 != null)
            {
                return false;
            }

            if ((object)path1 != null && (object)path2 == null)
            {
                return false;
            }

            return path1.ToString().Equals(path2.ToString());
        }

        public static bool operator !=(ControlPath path1, ControlPath path2)
        {
            if ((object)path1 == null && (object)path2 == null)
            {
                return false;
            }

            if ((object)path1 == null && (object)path2 != null)
            {
                return true;
            }

            if ((object)path1 != null && (object)path2 == null)
            {
                return true;
            }

            return !path1.ToString().Equals(path2.ToString());
        }

        /// <summary>
        /// Any argument that is not a ControlPath, null included, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            ControlPath cpath = obj as ControlPath;

            if ((object)cpath == null) return false;

            return this.ToString().Equals(cpath.ToString());
        }
    }

    /// <summary>
    /// Debugger proxy that shows a path as a plain array of its names.
    /// </summary>
    internal sealed class ResourceControlPathDebugView
    {
        public ResourceControlPathDebugView(System.Collections.Generic.ICollection<string> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }
            this.collection = collection;
        }

        /// <summary>
        /// RootHidden lists the names directly under the path instead of under an Items node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public string[] Items
        {
            get
            {
                string[] array = new string[collection.Count];
                collection.CopyTo(array, 0);
                return array;
            }
        }
        
        private System.Collections.Generic.ICollection<string> collection;
    }

    /// <summary>
    /// One parsed resource entry: the control path from the key and the Caption holding the value
    /// and the key's parameters.
    /// </summary>
    [DebuggerDisplay("{DebugString}")]
    internal class ResourceLine
    {
        #region Public methods
        internal ResourceLine()
        {
            this._caption = new Caption();
        }

        /// <summary>
        /// path must be non-empty and caption non-null; an empty caption is accepted and becomes an
        /// empty Text.
        /// </summary>
        internal ResourceLine(string path, string caption)
            : this()
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("text is null or empty.", "text");
            }

            if (caption == null)
            {
                throw new ArgumentException("caption is null or empty.", "text");
            }

            this.BuildInternal(path, caption);
        }

        internal ControlPath Path
        {
            get { return _path; }
            set { _path = value; }
        }

        internal Caption Caption
        {
            get { return _caption; }
            set { _caption = value; }
        } 
        #endregion Public methods

        #region Private methods
        private void BuildInternal(string path, string caption)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path not be empty.");
            }

            ParseLeftSide(path);

            this._caption.Text = caption;
        }

        /// <summary>
        /// Parses keys of the form path:(name=value, ...). For example,
        /// "ucOrders/btnSave:(Width=80, Align=Left)" gives the path [ucOrders, btnSave] and the
        /// parameters Width=80 and Align=Left; a key without ':' is a path only.
        /// </summary>
        private void ParseLeftSide(string left)
        {
            // Splits at the first ':' only, so any later colons stay in the parameter part.
            string[] parameters = left.Split(new char[] { ':' }, 2);

            if (parameters.Length == 2)
            {
                string right = parameters[0];

                // Only the two ends are trimmed of parentheses, spaces and carriage returns;
                // spaces around each name and value are trimmed pair by pair below.
                string[] paramCollection = parameters[1].Trim(new char[] { '(', ')', ' ', '\r' }).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string item in paramCollection)
                {
                    string[] line = item.Split(new char[] { '=' }, 2);
                    // Items without '=' are dropped; a value keeps any further '=' because only
                    // the first one splits.
                    if (line.Length == 2)
                    {
                        // Dictionary.Add throws on a parameter name that repeats within one key.
                        this._caption.Parameters.Add(line[0].Trim(), line[1].Trim());
                    }
                }
                // Empty segments are removed, so leading, trailing or doubled slashes do not
                // change the path.
                this.Path = new ControlPath(right.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            }
            else
            {
                this.Path = new ControlPath(left.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        /// <summary>
        /// Feeds the DebuggerDisplay attribute and tolerates a null path or caption.
        /// </summary>
        private string DebugString
        {
            get
            {
                string pathstr = Path != null ? Path.ToString() : string.Empty;
                string captionstr = this._caption != null ? this._caption.Text : string.Empty;

                return string.Format("{0} - {1}", pathstr, captionstr);
            }
        }

        /// <summary>
        /// Shows the path, the parameter count and the caption text.
        /// </summary>
        public override string ToString()
        {
            string pathstr = _path != null ? _path.ToString() : string.Empty;
            string paramstr = _caption != null ? _caption.Parameters.Count.ToString() : string.Empty;
            string captionstr = _caption != null ? _caption.Text : string.Empty;

            return string.Format("{0}:{1} params\\t{2}", pathstr, paramstr, captionstr);
        } 
        #endregion Private methods

        #region Private fields
        private ControlPath _path;
        private Caption _caption;
        #endregion Private fields
    }
}

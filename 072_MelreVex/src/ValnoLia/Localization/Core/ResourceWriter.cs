using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ValnoLia.Localization.Core
{
    /// <summary>
    /// Counterpart of ResourceReader: walks the target control the same way, asks the same chain of
    /// per-control-type processors for each control's captions, and writes them as .resx text
    /// whose keys ResourceReader reads back ("a/b/c/" or "a/b/c/:(name=value, ...)").
    /// </summary>
    internal class ResourceWriter
    {
        #region Private fields
        private Control _control;
        /// <summary>
        /// Names of the containers currently being walked, as in ResourceReader.
        /// </summary>
        private Stack<string> _walkingStack = new Stack<string>(10);
        /// <summary>
        /// Controls in the order found, each with its name path; the first control found for a
        /// path keeps it, as in ResourceReader.
        /// </summary>
        private List<KeyValuePair<ControlPath, Control>> _controls = new List<KeyValuePair<ControlPath, Control>>(50);
        private ControlProcessor _chain;
        #endregion Private fields

        #region Public methods
        internal ResourceWriter(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            _control = control;
        }

        /// <summary>
        /// The .resx text holding one entry per caption of the target control and the controls
        /// below it. A key met twice keeps its first caption.
        /// </summary>
        internal string Write()
        {
            _controls.Clear();

            // The empty path addresses the target control itself; its key is "/".
            _controls.Add(new KeyValuePair<ControlPath, Control>(new ControlPath(new string[] { }), _control));
            ControlWalker(_control);
            BuildHandlersChain();

            List<string> keys = new List<string>(100);
            StringBuilder buffer = new StringBuilder();

            using (StringWriter writer = new StringWriter(buffer))
            {
                using (System.Resources.ResXResourceWriter resx = new System.Resources.ResXResourceWriter(writer))
                {
                    foreach (KeyValuePair<ControlPath, Control> entry in _controls)
                    {
                        Caption[] captions = _chain.Read(entry.Value);

                        if (captions == null)
                        {
                            continue;
                        }

                        foreach (Caption caption in captions)
                        {
                            if (caption == null)
                            {
                                continue;
                            }

                            string key = BuildKey(entry.Key, caption);

                            if (keys.Contains(key))
                            {
                                continue;
                            }

                            keys.Add(key);
                            resx.AddResource(key, caption.Text ?? string.Empty);
                        }
                    }

                    resx.Generate();
                }
            }

            return buffer.ToString();
        }
        #endregion Public methods

        #region Private methods
        /// <summary>
        /// "a/b/c/" (ControlPath's own text, "/" for the target control), followed by
        /// ":(name=value, ...)" when the caption has parameters.
        /// </summary>
        private static string BuildKey(ControlPath path, Caption caption)
        {
            string key = path.Count == 0 ? "/" : path.ToString();

            if (caption.Parameters.Count == 0)
            {
                return key;
            }

            List<string> parameters = new List<string>(caption.Parameters.Count);

            foreach (KeyValuePair<string, string> parameter in caption.Parameters)
            {
                parameters.Add(parameter.Key + "=" + parameter.Value);
            }

            return key + ":(" + string.Join(", ", parameters.ToArray()) + ")";
        }

        /// <summary>
        /// Records each named child under its path, then descends into UserControl-based children
        /// with their name pushed on the path. Unnamed controls and everything below them are
        /// skipped, as ResourceReader skips them.
        /// </summary>
        private void ControlWalker(Control parent)
        {
            if (_control != parent)
            {
                _walkingStack.Push(parent.Name);
            }

            foreach (Control ctrl in ResourceReader.GetControls(parent))
            {
                if (!string.IsNullOrEmpty(ctrl.Name))
                {
                    List<string> collection = new List<string>(_walkingStack.ToArray());

                    collection.Insert(0, ctrl.Name);
                    collection.Reverse();

                    ControlPath path = new ControlPath(collection.ToArray());

                    if (!ContainsPath(path))
                    {
                        _controls.Add(new KeyValuePair<ControlPath, Control>(path, ctrl));
                    }

                    if (ResourceReader.IsContainer(ctrl))
                    {
                        ControlWalker(ctrl);
                    }
                }
            }

            if (_control != parent)
            {
                _walkingStack.Pop();
            }
        }

        private bool ContainsPath(ControlPath path)
        {
            foreach (KeyValuePair<ControlPath, Control> entry in _controls)
            {
                if (entry.Key == path)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The same chain, in the same order, as ResourceReader uses, so each control is read by
        /// the processor that later writes its captions back.
        /// </summary>
        private void BuildHandlersChain()
        {
            if (_chain == null)
            {
                _chain = new ControlProcessorLabel(
                            new ControlProcessorUltraGrid(
                                new ControlProcessorUltraToolbar(
                                    new ControlProcessorUltraTab(
                                        new ControlProcessorUltraRadio(
                                            new ControlProcessorUltraCombo(
                                                new ControlProcessorCombo(
                                                    new ControlProcessorTab(null))))))));
            }
        }
        #endregion Private methods
    }
}

/*
 * Handles controls whose single localizable text is their Text property: forms, buttons, labels,
 * check and radio buttons, text boxes, group boxes and several Ultra editor and label types. Read
 * returns one Caption with the current text and no parameters, or null when the text is empty.
 * Write copies the caption's text back into Text whatever its parameters. Because matching walks
 * base types, controls derived from any listed type land here too, unless an earlier processor in
 * the chain claims them.
 */
namespace ValnoLia.Localization.Core
{
    using System;
    using System.Windows.Forms;

    internal class ControlProcessorLabel : ControlProcessor
    {
        #region Fields

        private Type[] _types;

        #endregion

        #region Constructors & Destructors

        internal ControlProcessorLabel(ControlProcessor next)
            : base(next)
        {
        }

        #endregion

        #region Properties & Events

        #endregion

        #region Methods

        /// <summary>
        /// Parameters are ignored; any caption routed here replaces the whole Text.
        /// </summary>
        internal override void WriteConcrete(Control control, Caption resource)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            if (resource == null)
            {
                throw new ArgumentException("resource is null or empty.", "text");
            }

            control.Text = resource.Text;
        }

        internal override Caption[] ReadConcrete(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            Caption caption = new Caption();

            // Null or empty text yields null, so controls without text produce no entry.
            if (string.IsNullOrEmpty(control.Text))
            {
                return null;
            }
            caption.Text = control.Text;

            return new[] { caption };
        }

        /// <summary>
        /// Built on first use and cached. TextBox and RichTextBox are included, so their text
        /// content is read and written as a caption.
        /// </summary>
        protected override Type[] GetRequestedTypes()
        {
            if (_types == null)
            {
                _types = new[]
                {
                    typeof(Form),
                    typeof(Button),
                    typeof(CheckBox),
                    typeof(Label),
                    typeof(LinkLabel),
                    typeof(RadioButton),
                    typeof(RichTextBox),
                    typeof(TextBox),
                    typeof(Infragistics.Win.Misc.UltraButton),
                    typeof(Infragistics.Win.Misc.UltraGroupBox),
                    typeof(GroupBox),
                    typeof(Infragistics.Win.Misc.UltraExpandableGroupBox),
                    typeof(Infragistics.Win.Misc.UltraExpandableGroupBoxPanel),
                    typeof(Infragistics.Win.Misc.UltraLabel),
                    typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor),
                    typeof(Infragistics.Win.UltraWinEditors.UltraTextEditor),
                    typeof(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit)
                };
            }

            return _types;
        }

        #endregion
    }
}

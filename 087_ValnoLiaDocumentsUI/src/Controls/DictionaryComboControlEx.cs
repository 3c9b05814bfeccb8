using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Controls
{
    /// <summary>
    /// Dictionary dropdown that asks before a newly chosen value reaches the document:
    /// BeforeValueChanged may cancel the change (the document keeps its value and the editor shows
    /// it again) or replace the value that is written.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBox))]
    public class DictionaryComboControlEx : DictionaryComboControl
    {
        public delegate void BeforeValueChangedDelegate(object sender, BeforeValueChangedEventArg args);

        /// <summary>
        /// Data of BeforeValueChanged: the value about to be written, which a handler may change,
        /// and Cancel to keep the document's current value.
        /// </summary>
        public class BeforeValueChangedEventArg : EventArgs
        {
            public BeforeValueChangedEventArg(object oldValue, object newValue)
            {
                this.OldValue = oldValue;
                this.NewValue = newValue;
            }

            public object OldValue { get; private set; }

            public object NewValue { get; set; }

            public bool Cancel { get; set; }
        }

        public event BeforeValueChangedDelegate BeforeValueChanged;

        private Binding hookedBinding;

        public DictionaryComboControlEx()
            : base()
        {
        }

        public override void OnBindDocument()
        {
            base.OnBindDocument();

            if (DesignMode)
                return;

            // The dictionary binding of the editor is made by the base; its Parse step runs each
            // time the editor's value is about to be written to the document.
            Binding binding = ComboEditor.DataBindings["Value"];
            if (binding == null || binding == this.hookedBinding)
                return;

            binding.Parse += new ConvertEventHandler(this.ValueBinding_Parse);
            this.hookedBinding = binding;
        }

        private void ValueBinding_Parse(object sender, ConvertEventArgs e)
        {
            if (BeforeValueChanged == null)
                return;

            object oldValue = this.Value;
            if (object.Equals(oldValue, e.Value))
                return;

            BeforeValueChangedEventArg args = new BeforeValueChangedEventArg(oldValue, e.Value);
            BeforeValueChanged(this, args);

            if (args.Cancel)
            {
                // The document keeps its value; the editor is set back to it after this write.
                e.Value = oldValue;
                Binding binding = (Binding)sender;
                this.BeginInvokeIfCreated(delegate { binding.ReadValue(); });
                return;
            }

            e.Value = args.NewValue;
        }

        private void BeginInvokeIfCreated(MethodInvoker action)
        {
            if (this.IsHandleCreated)
                this.BeginInvoke(action);
            else
                action();
        }
    }
}

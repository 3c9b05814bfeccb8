using System.Windows.Forms;
using ValnoLia.Modules.Contract.TIO;

namespace ValnoLia.Client.Modules.TIO
{
    /// <summary>
    /// Shows an error: either the message handed in, or the response description of the request.
    /// </summary>
    internal class ErrorPage : WizardPageBase
    {
        private object _data;

        private Label labelError = new Label();

        public ErrorPage()
        {
            Key = "Error";
            labelError.Dock = DockStyle.Fill;
            Controls.Add(labelError);
        }

        public override void SetData(object data)
        {
            _data = data;
            TIOServiceSchema schema = data as TIOServiceSchema;
            if (schema != null)
            {
                labelError.Text = schema.WizardCustomerResponse.IsNull("ResponseDescription") ? string.Empty : schema.WizardCustomerResponse.ResponseDescription;
            }
            else
            {
                labelError.Text = data == null ? string.Empty : data.ToString();
            }
        }

        public override object GetData()
        {
            return _data;
        }
    }
}

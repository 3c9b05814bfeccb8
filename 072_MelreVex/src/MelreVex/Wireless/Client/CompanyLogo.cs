using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WirelessClient;
using wscommon;

namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// Shows the logo a location prints on its receipts. The logo is read from the server with
	/// spLocationLogo_GetInfo (the LocationLogo table), as the receipt printer reads it.
	/// </summary>
	public class CompanyLogo : WirelessBaseForm
	{
		private readonly int locationIdentity;
		private readonly PictureBox picLogo;
		private readonly Label lblState;
		private readonly Button btnClose;
		private Image logo;

		/// <summary>
		/// The logo of the location the user works in.
		/// </summary>
		public CompanyLogo()
			: this(ApplicationClient.GetCurrentStoreIdentity())
		{
		}

		/// <summary>
		/// The logo of the given location (department).
		/// </summary>
		public CompanyLogo(int departmentIdentity)
		{
			this.locationIdentity = departmentIdentity;

			this.Text = "Company Logo";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(360, 260);

			this.picLogo = new PictureBox
			{
				Location = new Point(10, 10),
				Size = new Size(340, 200),
				SizeMode = PictureBoxSizeMode.Zoom,
				BorderStyle = BorderStyle.FixedSingle
			};
			this.lblState = new Label
			{
				Location = new Point(10, 10),
				Size = new Size(340, 200),
				TextAlign = ContentAlignment.MiddleCenter,
				Text = "Loading..."
			};
			this.btnClose = new Button
			{
				Text = "Close",
				DialogResult = DialogResult.Cancel,
				Location = new Point(275, 222),
				Size = new Size(75, 26)
			};
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.picLogo);
			this.Controls.Add(this.btnClose);
			this.CancelButton = this.btnClose;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.Load += new EventHandler(this.CompanyLogo_Load);
		}

		private void CompanyLogo_Load(object sender, EventArgs e)
		{
			if (this.DesignMode)
			{
				return;
			}
			this.picLogo.Visible = false;
			RequestMessage request = new RequestMessage("sp_execute", "spLocationLogo_GetInfo");
			request.addParameter("LocationID", (long)this.locationIdentity);
			request.addParameter("RETURN_TABLE", "LocationLogo");
			if (!SendRequest(new onResponseFunctionPointer(this.OnLogoReceived), request.ToString()))
			{
				this.lblState.Text = "The logo could not be requested.";
			}
		}

		private void OnLogoReceived(string response)
		{
			if (this.IsDisposed)
			{
				return;
			}
			if (!TryResponse(response))
			{
				this.lblState.Text = "The logo could not be read.";
				return;
			}
			try
			{
				ResponseMessage r = ResponseMessage.RestoreObject(response);
				using (DataSet ds = new DataSet())
				{
					ds.ReadXml(new StringReader(r.Data));
					byte[] photo = null;
					if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Contains("Logo")
						&& ds.Tables[0].Rows[0]["Logo"] != DBNull.Value)
					{
						photo = ds.Tables[0].Rows[0]["Logo"] as byte[];
						if (photo == null)
						{
							// A logo that came back as base64 text
							photo = Convert.FromBase64String(Convert.ToString(ds.Tables[0].Rows[0]["Logo"]));
						}
					}
					if (photo == null || photo.Length == 0)
					{
						this.lblState.Text = "This location has no logo.";
						return;
					}
					// GDI+ needs the image's stream open while the image lives; the copy drawn here
					// owns its pixels, so the stream can close.
					using (MemoryStream ms = new MemoryStream(photo))
					using (Image source = Image.FromStream(ms))
					{
						this.logo = new Bitmap(source);
					}
					this.picLogo.Image = this.logo;
					this.picLogo.Visible = true;
					this.lblState.Visible = false;
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				this.lblState.Text = "The logo could not be read.";
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.logo != null)
			{
				this.picLogo.Image = null;
				this.logo.Dispose();
				this.logo = null;
			}
			base.Dispose(disposing);
		}
	}
}

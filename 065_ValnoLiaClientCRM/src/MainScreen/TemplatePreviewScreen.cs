namespace ValnoLia.Client.CRM.MainScreen
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    using ValnoLia.Documents.UI;
    using ValnoLia.Documents.UI.Core;

    /// <summary>
    /// Template preview screen.
    /// </summary>
    internal class TemplatePreviewScreen : FormBase
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBox;

        /// <summary>
        /// -1 until the constructor stores the requested template id.
        /// </summary>
        private int _templateid = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplatePreviewScreen" /> class.
        /// </summary>
        public TemplatePreviewScreen(int templateid)
        {
            InitializeComponent();
            this.MdiParent = null;
            this._templateid = templateid;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component and designer surface. Required method for designer support
        /// - do not modify the code within this method. 
        /// The contents of this method can be modified by using the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBox.Location = new System.Drawing.Point(2, 2);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.pictureBox.Size = new System.Drawing.Size(400, 300);
            this.pictureBox.TabIndex = 0;
            // 
            // TemplatePreviewScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(404, 304);
            this.Controls.Add(this.pictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplatePreviewScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Template Preview";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TemplatePreviewScreen_KeyDown);
            this.Load += new System.EventHandler(this.TemplatePreviewScreen_Load);
            this.ResumeLayout(false);
        }

        private void TemplatePreviewScreen_Load(object sender, EventArgs e)
        {
            // The thumbnail is fetched off the UI thread so the window opens without waiting for
            // the server.
            ThreadPool.QueueUserWorkItem(LoadThumbnailProc, _templateid);
        }

        #region Loading templates

        /// <summary>
        /// Delegate to load the document thumbnail.
        /// </summary>
        public void LoadThumbnailProc(object state)
        {
            try
            {
                int templateID = (int)state;
                Image image = GetThumbnail(templateID);

                // Control updates must run on the UI thread, so the image is passed as the sender
                // of an invoked handler.
                Invoke(new EventHandler(OnThumbnailLoaded), new object[] { image, EventArgs.Empty });
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Gets the thumbnail.
        /// </summary>
        private Image GetThumbnail(int templateid)
        {
            string imageStr;

            try
            {
                imageStr = CRMManager.GetTemplateThumbnail(templateid);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                // A failed fetch is reported and shown as an empty preview instead of ending the
                // worker.
                return null;
            }

            // No stored thumbnail leaves the picture box empty.
            if (String.IsNullOrEmpty(imageStr))
            {
                return null;
            }

            // Throws FormatException for malformed base64; LoadThumbnailProc catches it.
            byte[] bytes = Convert.FromBase64String(imageStr);

            if (bytes == null || bytes.Length == 0)
            {
                throw new Exception("Invalid thumbnail image string");
            }

            // GDI+ may read from the stream lazily, so the image is copied into a bitmap that no
            // longer needs the stream once it is disposed.
            using (MemoryStream stream = new MemoryStream(bytes))
            using (Image loaded = Image.FromStream(stream))
            {
                return new Bitmap(loaded);
            }
        }

        /// <summary>
        /// Called when the thumbnail preview has been downloaded.
        /// </summary>
        private void OnThumbnailLoaded(object sender, EventArgs e)
        {
            // A null sender, from a missing thumbnail, clears the picture box.
            Image image = sender as Image;
            pictureBox.Image = image;
        }


        #endregion

        private void TemplatePreviewScreen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

    }
}

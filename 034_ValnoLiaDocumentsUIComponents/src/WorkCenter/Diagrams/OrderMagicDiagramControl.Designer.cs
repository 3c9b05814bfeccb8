using System;
using Infragistics.Win.Misc;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.UI.Components.WorkCenter.Controls;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Diagrams
{
    public class OrderMagicDiagramControl : DiagramControlBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor Method
        /// </summary>
        public OrderMagicDiagramControl()
        {
            InitializeComponent();
            // nie rób nic gdy VS otwiera designer
            if (DesignMode) return;

            this.AddButtonReference(DocumentTypes.AdapPo, this.diagramButtonControlIdooPo);
            this.AddButtonReference(DocumentTypes.Receiving, this.diagramButtonControlReceiving);
            this.AddButtonReference(DocumentTypes.IDOOReceiving, this.diagramButtonControlIdooReceive);
            this.AddButtonReference(DocumentTypes.ALPAPo, this.diagramButtonControlAlfaPo);
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.diagramButtonControlAlfaPo = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl();
            this.groupBoxDevices = new Infragistics.Win.Misc.UltraGroupBox();
            this.diagramButtonControlIdooPo = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.diagramButtonControlReceiving = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl();
            this.diagramButtonControlIdooReceive = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDevices)).BeginInit();
            this.groupBoxDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ValnoLia.Documents.UI.Properties.Resources.Accessoires;
            this.pictureBox2.Location = new System.Drawing.Point(572, 91);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(50, 75);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ValnoLia.Documents.UI.Properties.Resources.Devices;
            this.pictureBox1.Location = new System.Drawing.Point(0, 91);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
            this.ultraGroupBox2.Controls.Add(this.diagramButtonControlAlfaPo);
            this.ultraGroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox2.Location = new System.Drawing.Point(630, 66);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(185, 143);
            this.ultraGroupBox2.TabIndex = 6;
            this.ultraGroupBox2.Text = "Accessories";
            // 
            // diagramButtonControlAlfaPo
            // 
            this.diagramButtonControlAlfaPo.Action = null;
            this.diagramButtonControlAlfaPo.BackColor = System.Drawing.SystemColors.Window;
            this.diagramButtonControlAlfaPo.DraftsCount = 0;
            this.diagramButtonControlAlfaPo.Image = null;
            this.diagramButtonControlAlfaPo.Location = new System.Drawing.Point(17, 35);
            this.diagramButtonControlAlfaPo.Name = "diagramButtonControlAlfaPo";
            this.diagramButtonControlAlfaPo.Size = new System.Drawing.Size(150, 90);
            this.diagramButtonControlAlfaPo.TabIndex = 0;
            this.diagramButtonControlAlfaPo.Tooltip = "";
            // 
            // groupBoxDevices
            // 
            this.groupBoxDevices.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
            this.groupBoxDevices.Controls.Add(this.diagramButtonControlIdooReceive);
            this.groupBoxDevices.Controls.Add(this.diagramButtonControlIdooPo);
            this.groupBoxDevices.Controls.Add(this.pictureBox3);
            this.groupBoxDevices.Controls.Add(this.diagramButtonControlReceiving);
            this.groupBoxDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDevices.Location = new System.Drawing.Point(98, 32);
            this.groupBoxDevices.Name = "groupBoxDevices";
            this.groupBoxDevices.Size = new System.Drawing.Size(333, 213);
            this.groupBoxDevices.TabIndex = 0;
            this.groupBoxDevices.Text = "Devices";
            // 
            // diagramButtonControlIdooPo
            // 
            this.diagramButtonControlIdooPo.Action = null;
            this.diagramButtonControlIdooPo.BackColor = System.Drawing.SystemColors.Window;
            this.diagramButtonControlIdooPo.DraftsCount = 0;
            this.diagramButtonControlIdooPo.Image = null;
            this.diagramButtonControlIdooPo.Location = new System.Drawing.Point(19, 69);
            this.diagramButtonControlIdooPo.Name = "diagramButtonControlIdooPo";
            this.diagramButtonControlIdooPo.Size = new System.Drawing.Size(110, 90);
            this.diagramButtonControlIdooPo.TabIndex = 13;
            this.diagramButtonControlIdooPo.Tooltip = "";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::ValnoLia.Documents.UI.Properties.Resources.arrow;
            this.pictureBox3.Location = new System.Drawing.Point(135, 41);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(61, 145);
            this.pictureBox3.TabIndex = 12;
            this.pictureBox3.TabStop = false;
            // 
            // diagramButtonControlReceiving
            // 
            this.diagramButtonControlReceiving.Action = null;
            this.diagramButtonControlReceiving.BackColor = System.Drawing.SystemColors.Window;
            this.diagramButtonControlReceiving.DraftsCount = 0;
            this.diagramButtonControlReceiving.Image = null;
            this.diagramButtonControlReceiving.Location = new System.Drawing.Point(202, 118);
            this.diagramButtonControlReceiving.Name = "diagramButtonControlReceiving";
            this.diagramButtonControlReceiving.Size = new System.Drawing.Size(110, 90);
            this.diagramButtonControlReceiving.TabIndex = 10;
            this.diagramButtonControlReceiving.Tooltip = "";
            // 
            // diagramButtonControlIdooReceive
            // 
            this.diagramButtonControlIdooReceive.Action = null;
            this.diagramButtonControlIdooReceive.BackColor = System.Drawing.SystemColors.Window;
            this.diagramButtonControlIdooReceive.DraftsCount = 0;
            this.diagramButtonControlIdooReceive.Image = null;
            this.diagramButtonControlIdooReceive.Location = new System.Drawing.Point(202, 19);
            this.diagramButtonControlIdooReceive.Name = "diagramButtonControlIdooReceive";
            this.diagramButtonControlIdooReceive.Size = new System.Drawing.Size(110, 90);
            this.diagramButtonControlIdooReceive.TabIndex = 14;
            this.diagramButtonControlIdooReceive.Tooltip = "";
            // 
            // OrderMagicDiagramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.groupBoxDevices);
            this.Name = "OrderMagicDiagramControl";
            this.Size = new System.Drawing.Size(820, 249);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDevices)).EndInit();
            this.groupBoxDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox groupBoxDevices;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl diagramButtonControlAlfaPo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl diagramButtonControlReceiving;
        private System.Windows.Forms.PictureBox pictureBox3;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl diagramButtonControlIdooPo;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl diagramButtonControlIdooReceive;
    }
}

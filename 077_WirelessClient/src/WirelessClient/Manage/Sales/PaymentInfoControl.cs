/*
 * Shows a payment amount plus a list of number rows built at runtime. Each row is a label and a
 * text box, plus a "+" or "-" link label when multiple numbers are enabled, all added to the group
 * box. Rows are found by their indexed names, and _currNumber holds how many exist, so every add
 * or remove must keep the names and the counter in step. Values go in and out as one
 * semicolon-joined string. SetNumberValues rebuilds every row, and removing a row reads the
 * remaining values back and rebuilds from them. Each added row makes this control and its parent
 * form taller.
 */
using System;

namespace WirelessClient.Manage.Sales
{
   using System.ComponentModel;
   using System.Drawing;
   using System.Linq;
   using System.Text;
   using System.Windows.Forms;

   /// <summary>
   /// Summary description for PaymentInfoControl.
   /// </summary>
   public class PaymentInfoControl : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Read when rows are built: if false, rows get no link label and their labels never show a
      /// row number.
      /// </summary>
      private bool _isMultiplyNumbers;
      /// <summary>
      /// Count of rows now on the group box, which is also the index the next added row takes;
      /// AddRowNumber increments it, RemoveRowNumbers resets or decrements it.
      /// </summary>
      private int _currNumber;
      private const int ROW_HEIGHT = 28;
      /// <summary>
      /// Row indexes 0 to 4 are the ones GetNumberValues and RemoveRowNumbers scan; AddRowNumber
      /// stops offering "+" on index 4.
      /// </summary>
      private const int MAX_ROW_NUMBERS = 5;
      private const int LINK_LABEL_LEFT_POSITION_FOR_MINUS = 354;

      /// <summary>
      /// Hooked to each text box when it is created, so changing it later leaves existing rows with
      /// the old handler.
      /// </summary>
      private KeyEventHandler _keyUpEvent;

      private System.ComponentModel.IContainer components;
      public System.Windows.Forms.GroupBox groupBox;
      public System.Windows.Forms.Label lblAmount;
      public System.Windows.Forms.Label labelAmount;

      private string _labelText = "Check #";
      /// <summary>
      /// Form height that matches this control's base height of 70; each row adds its own offset to
      /// it.
      /// </summary>
      private int _parentFormHeight = 150;

      public PaymentInfoControl()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      /// <summary>
      /// Must be set before rows are added, because rows that already exist keep their link labels,
      /// or their lack of them.
      /// </summary>
      public bool IsMultiplyNumbers
      {
         get { return _isMultiplyNumbers; }
         set { _isMultiplyNumbers = value; }
      }

      /// <summary>
      /// Label Text near payment control, for example "Check #".
      /// </summary>
      public string LabelText
      {
         get { return _labelText; }
         set { _labelText = value; }
      }

      /// <summary>
      /// set label value from strings "123344;234234;345345"
      /// </summary>
      /// <param name="value"></param>
      public void SetNumberValues(string value)
      {
         // Clears every row and zeroes _currNumber so the new rows start at index 0.
         RemoveRowNumbers();

         // An empty string splits to one empty element and gives one blank row.
         var numbers = value.Split(';');
         for (int i = 0; i < numbers.Length; i++)
         {
            // Only the final value is marked last, so in multi-number mode "1;2" gives row 0 a "-"
            // and row 1 a "+".
            bool isLast = i + 1 == numbers.Length;

            AddRowNumber(numbers[i], isLast);
         }
      }

      /// <summary>
      /// get number values format: "123344;234234;345345"
      /// </summary>
      /// <param name="removeEmpty">remove empty numbers, by default true (remove)</param>
      /// <returns>"123344;234234;345345"</returns>
      public string GetNumberValues(bool removeEmpty = true)
      {
         var s = new StringBuilder();
         int count = 0;
         for (int i = 0; i < MAX_ROW_NUMBERS; i++)
         {
            var textEdtiName = "tePaymentNum_" + i;
            var txtControl = GetGroupBoxControlByName(textEdtiName);
            if (txtControl != null)
            {
               // With texts "12", "" and "34", the result is "12;34" when empties are removed and
               // "12;;34" when they are kept.
               if (!string.IsNullOrEmpty(txtControl.Text) || !removeEmpty)
               {
                  if (count > 0)
                  {
                     s.Append(";");
                  }

                  s.Append(txtControl.Text);
                  count++;
               }
            }
         }

         return s.ToString();
      }

      /// <summary>
      /// Set the KeyUp event that will be subscribe to the readers control
      /// </summary>
      public KeyEventHandler KeyUpEvent
      {
         get { return _keyUpEvent; }
         set { _keyUpEvent = value; }
      }

      /// <summary>
      /// set Parent form Height. Necessary change height.
      /// This value must be = original height control form
      /// </summary>
      public int ParentFormHeight
      {
         get { return _parentFormHeight; }
         set { _parentFormHeight = value; }
      }

      private void lbAddNumber_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         LinkLabel linkLabel = (LinkLabel)sender;
         if (linkLabel.Text == "+")
         {
            //add controls
            linkLabel.Text = "-";
            // Minus links sit at left 354 and plus links at 352.
            linkLabel.Left = LINK_LABEL_LEFT_POSITION_FOR_MINUS;

            // A count of one means row 0 was alone and showed the bare label text; it now gets its
            // number, since a second row follows.
            if (_currNumber == 1)
            {
               var labelControl = (Label)GetGroupBoxControlByName("labelNumber_" + linkLabel.Tag);
               if (labelControl != null)
               {
                  SetLabelText(labelControl, 0, false);
               }
            }

            // The new blank row is last, so it gets "+" unless it lands on index 4.
            AddRowNumber("", true);
         }
         else if (linkLabel.Text == "-")
         {
            //remove controls
            RemoveRowNumbers((int)linkLabel.Tag);

            // refresh values
            string value = GetNumberValues(false);

            // Rebuilding with empties kept renumbers names, tags and positions: removing row 1 of
            // "A;B;C" reads "A;C" and rebuilds rows 0 and 1.
            SetNumberValues(value);
         }
      }

      /// <summary>
      /// remove number rows
      /// </summary>
      /// <param name="currNumber">By default remove all rows. If set number - remove rows only this number. </param>
      private void RemoveRowNumbers(int currNumber = -1)
      {
         for (int i = 0; i < MAX_ROW_NUMBERS; i++)
         {
            // A value of -1 selects every index; otherwise only the row with that index is
            // removed.
            if (currNumber == i || currNumber == -1)
            {
               var labelControl = GetGroupBoxControlByName("labelNumber_" + i);
               if (labelControl != null)
               {
                  // Labels are given no font of their own, so their inherited font is not
                  // disposed.
                  ReleaseRowControl(labelControl, false);
               }

               var txtControl = GetGroupBoxControlByName("tePaymentNum_" + i);
               if (txtControl != null)
               {
                  ReleaseRowControl(txtControl, true);
               }

               var lbAdd = GetGroupBoxControlByName("lbAddNumber_" + i);
               if (lbAdd != null)
               {
                  ReleaseRowControl(lbAdd, true);
               }
            }
         }

         if (currNumber == -1)
         {
            _currNumber = 0;
         }
         else
         {
            // Decrements by one whatever was found; the link click path rebuilds right after, and
            // that resets the count anyway.
            _currNumber--;
         }
      }
      
      /// <summary>
      /// remove a row control from the groupbox and release it, with its own font if it has one
      /// </summary>
      private void ReleaseRowControl(Control control, bool ownsFont)
      {
         // The control leaves the group box at once, so lookups by name stop finding it even when
         // its disposal is deferred.
         groupBox.Controls.Remove(control);
         Font font = ownsFont ? control.Font : null;
         MethodInvoker release = () =>
         {
            control.Dispose();
            if (font != null)
            {
               font.Dispose();
            }
         };
         // With a handle, disposal is queued after the current message, so a link label removed
         // inside its own LinkClicked handler is not disposed while that handler runs.
         if (IsHandleCreated)
         {
            BeginInvoke(release);
         }
         else
         {
            release();
         }
      }

      /// <summary>
      /// find contorl on groupbox with name Parameter
      /// </summary>
      /// <param name="name"></param>
      /// <returns></returns>
      private Control GetGroupBoxControlByName(string name)
      {
         // Returns the first control with that name, or null when no row has that index.
         foreach (Control control in groupBox.Controls)
         {
            if (control.Name == name)
            {
               return control;
            }
         }

         return null;
      }

      /// <summary>
      /// add controls for new row check number.
      /// </summary>
      private void AddRowNumber(string numberValue, bool isLast = false)
      {
         // Rows stack 28 pixels apart: index 2 puts the label at y 100 and the text box at y 95.
         int yAdd = _currNumber * ROW_HEIGHT;

         // 
         // labelNumber
         // 
         var labelNumber = new Label();
         labelNumber.Location = new Point(6, 44 + yAdd);
         labelNumber.Name = "labelNumber_" + _currNumber;
         labelNumber.Size = new Size(149, 13);
         labelNumber.TabIndex = 24;
         SetLabelText(labelNumber, _currNumber, isLast);
         labelNumber.TextAlign = ContentAlignment.MiddleRight;
         groupBox.Controls.Add(labelNumber);

         //
         // tePaymentNum
         //
         var txtNumber = new TextBox();
         txtNumber.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
         txtNumber.ForeColor = SystemColors.WindowText;
         txtNumber.Location = new System.Drawing.Point(161, 39 + yAdd);
         txtNumber.MaxLength = 50;
         txtNumber.Name = "tePaymentNum_" + _currNumber;
         txtNumber.Size = new Size(190, 23);
         txtNumber.TabIndex = 0;
         txtNumber.Text = numberValue;
         if (_keyUpEvent != null)
         {
            txtNumber.KeyUp += _keyUpEvent;   
         }
        
         groupBox.Controls.Add(txtNumber);

         if (_isMultiplyNumbers)
         {
            //
            // lbAddNumber
            //
            var lbAddNumber = new LinkLabel();
            lbAddNumber.AutoSize = true;
            lbAddNumber.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(204)));

            // Plus appears only on the last row below index 4, so clicking can reach at most five
            // rows; every other row gets minus to remove itself.
            if (isLast && _currNumber < MAX_ROW_NUMBERS - 1)
            {
               lbAddNumber.Text = "+";
               lbAddNumber.Location = new System.Drawing.Point(352, 39 + yAdd);
            }
            else
            {
               lbAddNumber.Text = "-";
               lbAddNumber.Location = new System.Drawing.Point(LINK_LABEL_LEFT_POSITION_FOR_MINUS, 39 + yAdd);
            }

            lbAddNumber.Name = "lbAddNumber_" + _currNumber;
            lbAddNumber.Size = new System.Drawing.Size(21, 24);
            lbAddNumber.TabIndex = 25;
            lbAddNumber.TabStop = true;
            lbAddNumber.LinkBehavior = LinkBehavior.NeverUnderline;
            // The click handler reads Tag as the row index, to find the matching label and to
            // remove that row.
            lbAddNumber.Tag = _currNumber;
            lbAddNumber.LinkClicked += lbAddNumber_LinkClicked;
            lbAddNumber.TextAlign = ContentAlignment.MiddleCenter;
            groupBox.Controls.Add(lbAddNumber);
         }

         // Index 2 gives a height of 70 + 56 = 126.
         this.Height = 70 + yAdd; //70 - its original height control 
         // ParentForm is dereferenced here, so rows can be added only once the control sits on a
         // form.
         this.ParentForm.Height = ParentFormHeight + yAdd + 5; //scrollbar height
         this.Refresh();

         // Incremented last, so yAdd and every name above used this row's own index.
         _currNumber++;
      }

      /// <summary>
      /// set label text
      /// </summary>
      /// <param name="label">label object</param>
      /// <param name="currNumber">number row. 0 - first</param>
      /// <param name="isLast">is last row flag</param>
      private void SetLabelText(Label label, int currNumber, bool isLast)
      {
         if (IsMultiplyNumbers)
         {
            // A lone row (index 0 that is also last) shows the bare text; with the default text,
            // index 1 shows "Check # 2".
            if (currNumber == 0 & isLast)
            {
               label.Text = _labelText; //one row - not show number
            }
            else
            {
               label.Text = $"{_labelText} {currNumber + 1}";
            }
         }
         else
         {
            label.Text = _labelText;
         }   
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.groupBox = new System.Windows.Forms.GroupBox();
         this.lblAmount = new System.Windows.Forms.Label();
         this.labelAmount = new System.Windows.Forms.Label();
         this.groupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox
         // 
         this.groupBox.Controls.Add(this.lblAmount);
         this.groupBox.Controls.Add(this.labelAmount);
         this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBox.Location = new System.Drawing.Point(0, 0);
         this.groupBox.Name = "groupBox";
         this.groupBox.Size = new System.Drawing.Size(373, 71);
         this.groupBox.TabIndex = 1;
         this.groupBox.TabStop = false;
         this.groupBox.Text = "Payment Type";
         // 
         // lblAmount
         // 
         this.lblAmount.BackColor = System.Drawing.Color.DimGray;
         this.lblAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblAmount.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblAmount.ForeColor = System.Drawing.Color.Lime;
         this.lblAmount.Location = new System.Drawing.Point(161, 15);
         this.lblAmount.Name = "lblAmount";
         this.lblAmount.Size = new System.Drawing.Size(190, 23);
         this.lblAmount.TabIndex = 3;
         this.lblAmount.Text = "$ 19.00";
         this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // labelAmount
         // 
         this.labelAmount.Location = new System.Drawing.Point(6, 20);
         this.labelAmount.Name = "labelAmount";
         this.labelAmount.Size = new System.Drawing.Size(149, 13);
         this.labelAmount.TabIndex = 2;
         this.labelAmount.Text = "Payment Amount";
         this.labelAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // PaymentInfoControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.groupBox);
         this.Name = "PaymentInfoControl";
         this.Size = new System.Drawing.Size(373, 71);
         this.groupBox.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion
   }
}

/*
 * Describes three kinds of point-of-sale equipment as configuration items, plus a small control
 * for editing receipt text. Each equipment class registers a fixed set of names in its
 * constructor, in the Signals store it inherits. Its string properties then read and write the
 * Value of the entry with the same name, so a property key and its registered name must stay
 * identical. Each equipment type has one shared static "None" instance and a typed list that
 * accepts only that exact type; the printer list starts out holding its "None" instance. The
 * control lays out a multiline text box above two drop-down lists and exposes the text and two
 * selection values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using wireless.configuration;
using cfg.uip.common;

namespace wireless.configuration.uip.Terminal
{
   /// <summary>
   /// Typed list of pin pad items built on CollectionBase. CollectionBase calls OnValidate before
   /// each Add, Insert, Remove and indexer set, so the type check below runs on every write made
   /// through these members.
   /// </summary>
   public class POSPinPadCollection : System.Collections.CollectionBase
   {
      /// <summary>
      /// The cast in get succeeds for anything stored through this class, because OnValidate admits
      /// only POSPinPadEquipment. An index outside 0 to Count - 1 throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      public POSPinPadEquipment this[int index]
      {
         get { return ((POSPinPadEquipment)(this.List[index])); }
         set { this.List[index] = value; }
      }

      /// <summary>
      /// Returns the index the item landed at, which is the Count before the call; on an empty list
      /// the first Add returns 0.
      /// </summary>
      public int Add(POSPinPadEquipment value)
      {
         return (this.List.Add(value));
      }

      /// <summary>
      /// Contains, IndexOf and Remove locate items by comparing the stored objects with Equals.
      /// </summary>
      public bool Contains(POSPinPadEquipment value)
      {
         return (this.List.Contains(value));
      }

      public int IndexOf(POSPinPadEquipment value)
      {
         return (this.List.IndexOf(value));
      }

      /// <summary>
      /// The index may run from 0 to Count inclusive; passing Count appends, the same as Add.
      /// </summary>
      public void Insert(int index, POSPinPadEquipment value)
      {
         this.List.Insert(index, value);
      }

      public void Remove(POSPinPadEquipment value)
      {
         this.List.Remove(value);
      }

      /// <summary>
      /// These hooks do nothing, so inserts, removals and replacements take effect as soon as
      /// OnValidate accepts the value.
      /// </summary>
      protected override void OnInsert(int index, object value)
      {
      }

      protected override void OnRemove(int index, object value)
      {
      }

      protected override void OnSet(int index, object oldValue, object newValue)
      {
      }

      /// <summary>
      /// Compares the exact runtime type, so instances of any class derived from POSPinPadEquipment
      /// are rejected too. A null value makes the GetType call throw before the comparison is made.
      /// </summary>
      protected override void OnValidate(object value)
      {
         if (value.GetType() != typeof(POSPinPadEquipment))
         {
            throw new System.ArgumentException("value must be of type POSPrinterEquipment.", "value");
         }
      }
   }

   /// <summary>
   /// Pin pad settings held as plain strings; values such as baud rate, parity or timeouts are
   /// stored as given, without parsing or range checks here.
   /// </summary>
   public class POSPinPadEquipment : POSEquipmentItem
   {
      /// <summary>
      /// Like every property below, this forwards to the Signals entry of the same name, so it only
      /// works for names registered in the constructor.
      /// </summary>
      public string MaxSwipes
      {
         get
         {
            return Signals["MaxSwipes"].Value;
         }
         set
         {
            Signals["MaxSwipes"].Value = value;
         }
      }

      public string ID
      {
         get
         {
            return Signals["ID"].Value;
         }
         set
         {
            Signals["ID"].Value = value;
         }
      }

      public string CommandTimeout
      {
         get
         {
            return Signals["CommandTimeout"].Value;
         }
         set
         {
            Signals["CommandTimeout"].Value = value;
         }
      }

      public string USBVendorId
      {
         get
         {
            return Signals["USBVendorId"].Value;
         }
         set
         {
            Signals["USBVendorId"].Value = value;
         }
      }

      public string USBProductId
      {
         get
         {
            return Signals["USBProductId"].Value;
         }
         set
         {
            Signals["USBProductId"].Value = value;
         }
      }

      public string COMBaudRate
      {
         get
         {
            return Signals["COMBaudRate"].Value;
         }
         set
         {
            Signals["COMBaudRate"].Value = value;
         }
      }

      public string COMParity
      {
         get
         {
            return Signals["COMParity"].Value;
         }
         set
         {
            Signals["COMParity"].Value = value;
         }
      }

      public string COMStopBits
      {
         get
         {
            return Signals["COMStopBits"].Value;
         }
         set
         {
            Signals["COMStopBits"].Value = value;
         }
      }

      public string COMDataBits
      {
         get
         {
            return Signals["COMDataBits"].Value;
         }
         set
         {
            Signals["COMDataBits"].Value = value;
         }
      }

      public string COMWriteReadTimeout
      {
         get
         {
            return Signals["COMWriteReadTimeout"].Value;
         }
         set
         {
            Signals["COMWriteReadTimeout"].Value = value;
         }
      }

      /// <summary>
      /// Registers the ten names the properties above look up; renaming one here without renaming
      /// its property breaks that property. MaxLength is taken from Count only after every Add
      /// call, so moving that line earlier would capture a smaller number.
      /// </summary>
      public POSPinPadEquipment()
      {
         Signals.Add("MaxSwipes");
         Signals.Add("ID");
         Signals.Add("CommandTimeout");
         Signals.Add("USBVendorId");
         Signals.Add("USBProductId");
         Signals.Add("COMBaudRate");
         Signals.Add("COMParity");
         Signals.Add("COMStopBits");
         Signals.Add("COMDataBits");
         Signals.Add("COMWriteReadTimeout");

         Signals.MaxLength = Signals.Count;
      }

      /// <summary>
      /// Runs the normal constructor, so the "None" item carries all ten signals, each unset by
      /// this code.
      /// </summary>
      private static POSPinPadEquipment CreateEmpty()
      {
         return new POSPinPadEquipment() { Name = "None" };
      }
      /// <summary>
      /// Built once, when the class is first used. It is one shared, writable instance, so a change
      /// to its signals, or a reassignment of the field, is seen by every caller that uses it.
      /// </summary>
      public static POSPinPadEquipment Empty = CreateEmpty();

   }

   /// <summary>
   /// Printer list; unlike the pin pad and signature lists, it is never empty once created.
   /// </summary>
   public class POSPrinterCollection : System.Collections.CollectionBase
   {
      /// <summary>
      /// Every new collection starts with the shared POSPrinterEquipment.Empty at index 0. Count is
      /// therefore 1 before any caller adds, the first caller's Add returns 1, and the same "None"
      /// object sits in every printer collection made.
      /// </summary>
      public POSPrinterCollection()
      {
         Add(POSPrinterEquipment.Empty);
      }

      public POSPrinterEquipment this[int index]
      {
         get { return ((POSPrinterEquipment)(this.List[index])); }
         set { this.List[index] = value; }
      }

      public int Add(POSPrinterEquipment value)
      {
         return (this.List.Add(value));
      }

      public bool Contains(POSPrinterEquipment value)
      {
         return (this.List.Contains(value));
      }

      public int IndexOf(POSPrinterEquipment value)
      {
         return (this.List.IndexOf(value));
      }

      public void Insert(int index, POSPrinterEquipment value)
      {
         this.List.Insert(index, value);
      }

      public void Remove(POSPrinterEquipment value)
      {
         this.List.Remove(value);
      }

      protected override void OnInsert(int index, object value)
      {
      }

      protected override void OnRemove(int index, object value)
      {
      }

      protected override void OnSet(int index, object oldValue, object newValue)
      {
      }

      /// <summary>
      /// Same exact-type check as in the pin pad list, applied to POSPrinterEquipment; a null value
      /// throws from GetType.
      /// </summary>
      protected override void OnValidate(object value)
      {
         if (value.GetType() != typeof(POSPrinterEquipment))
         {
            throw new System.ArgumentException("value must be of type POSPrinterEquipment.", "value");
         }
      }

   }

   /// <summary>
   /// Printer settings whose properties carry Category and Description attributes, which a property
   /// grid uses to group them under "Signals" and show the description text.
   /// </summary>
   public class POSPrinterEquipment : POSEquipmentItem
   {
      [Category("Signals"), Description("Set cut")]
      public string Cut
      {
         get
         {
            return Signals["Cut"].Value;
         }
         set
         {
            Signals["Cut"].Value = value;
         }
      }

      [Category("Signals"), Description("Set new line")]
      public string NewLine
      {
         get
         {
            return Signals["NewLine"].Value;
         }
         set
         {
            Signals["NewLine"].Value = value;
         }
      }

      [Category("Signals"), Description("Set alling center")]
      public string AlignCenter
      {
         get
         {
            return Signals["AlignCenter"].Value;
         }
         set
         {
            Signals["AlignCenter"].Value = value;
         }
      }

      [Category("Signals"), Description("Set alling left")]
      public string AlignLeft
      {
         get
         {
            return Signals["AlignLeft"].Value;
         }
         set
         {
            Signals["AlignLeft"].Value = value;
         }
      }

      [Category("Signals"), Description("Set alling right")]
      public string AlignRight
      {
         get
         {
            return Signals["AlignRight"].Value;
         }
         set
         {
            Signals["AlignRight"].Value = value;
         }
      }

      [Category("Signals"), Description("Set barcode mode")]
      public string BarCode
      {
         get
         {
            return Signals["BarCode"].Value;
         }
         set
         {
            Signals["BarCode"].Value = value;
         }
      }

      [Category("Signals"), Description("Set barcode height")]
      public string BarCodeHeight
      {
         get
         {
            return Signals["BarCodeHeight"].Value;
         }
         set
         {
            Signals["BarCodeHeight"].Value = value;
         }
      }

      [Category("Signals"), Description("Printing")]
      public string Printing
      {
         get
         {
            return Signals["Printing"].Value;
         }
         set
         {
            Signals["Printing"].Value = value;
         }
      }

      [Category("Signals"), Description("Font")]
      public string Font
      {
         get
         {
            return Signals["Font"].Value;
         }
         set
         {
            Signals["Font"].Value = value;
         }
      }

      [Category("Signals"), Description("Devica mode")]
      public string DeviceMode
      {
         get
         {
            return Signals["DeviceMode"].Value;
         }
         set
         {
            Signals["DeviceMode"].Value = value;
         }
      }

      /// <summary>
      /// Registers the ten names the printer properties look up. As in the pin pad class, MaxLength
      /// is set from Count only after all of them are added.
      /// </summary>
      public POSPrinterEquipment()
      {
         Signals.Add("Cut");
         Signals.Add("NewLine");
         Signals.Add("AlignLeft");
         Signals.Add("AlignCenter");
         Signals.Add("AlignRight");
         Signals.Add("BarCode");
         Signals.Add("BarCodeHeight");
         Signals.Add("Printing");
         Signals.Add("Font");
         Signals.Add("DeviceMode");

         Signals.MaxLength = Signals.Count;
      }

      /// <summary>
      /// This is the object the printer collection constructor inserts, so its "None" name is what
      /// every new printer list holds first.
      /// </summary>
      private static POSPrinterEquipment CreateEmpty()
      {
         return new POSPrinterEquipment() { Name = "None"};
      }
      public static POSPrinterEquipment Empty = CreateEmpty();

   }

   /// <summary>
   /// Signature device list, with the same shape and exact-type check as the pin pad list; it
   /// starts empty.
   /// </summary>
   public class POSSignatureCollection : System.Collections.CollectionBase
   {
      public POSSignatureEquipment this[int index]
      {
         get { return ((POSSignatureEquipment)(this.List[index])); }
         set { this.List[index] = value; }
      }

      public int Add(POSSignatureEquipment value)
      {
         return (this.List.Add(value));
      }

      public bool Contains(POSSignatureEquipment value)
      {
         return (this.List.Contains(value));
      }

      public int IndexOf(POSSignatureEquipment value)
      {
         return (this.List.IndexOf(value));
      }

      public void Insert(int index, POSSignatureEquipment value)
      {
         this.List.Insert(index, value);
      }

      public void Remove(POSSignatureEquipment value)
      {
         this.List.Remove(value);
      }

      protected override void OnInsert(int index, object value)
      {
      }

      protected override void OnRemove(int index, object value)
      {
      }

      protected override void OnSet(int index, object oldValue, object newValue)
      {
      }

      protected override void OnValidate(object value)
      {
         if (value.GetType() != typeof(POSSignatureEquipment))
         {
            throw new System.ArgumentException("value must be of type POSPrinterEquipment.", "value");
         }
      }
   }

   /// <summary>
   /// Carries the same ten setting names and properties as POSPinPadEquipment but is a separate
   /// type. The exact-type checks therefore keep each kind out of the other's collection.
   /// </summary>
   public class POSSignatureEquipment : POSEquipmentItem
   {
      public string MaxSwipes
      {
         get
         {
            return Signals["MaxSwipes"].Value;
         }
         set
         {
            Signals["MaxSwipes"].Value = value;
         }
      }

      public string ID
      {
         get
         {
            return Signals["ID"].Value;
         }
         set
         {
            Signals["ID"].Value = value;
         }
      }

      public string CommandTimeout
      {
         get
         {
            return Signals["CommandTimeout"].Value;
         }
         set
         {
            Signals["CommandTimeout"].Value = value;
         }
      }

      public string USBVendorId
      {
         get
         {
            return Signals["USBVendorId"].Value;
         }
         set
         {
            Signals["USBVendorId"].Value = value;
         }
      }

      public string USBProductId
      {
         get
         {
            return Signals["USBProductId"].Value;
         }
         set
         {
            Signals["USBProductId"].Value = value;
         }
      }

      public string COMBaudRate
      {
         get
         {
            return Signals["COMBaudRate"].Value;
         }
         set
         {
            Signals["COMBaudRate"].Value = value;
         }
      }

      public string COMParity
      {
         get
         {
            return Signals["COMParity"].Value;
         }
         set
         {
            Signals["COMParity"].Value = value;
         }
      }

      public string COMStopBits
      {
         get
         {
            return Signals["COMStopBits"].Value;
         }
         set
         {
            Signals["COMStopBits"].Value = value;
         }
      }

      public string COMDataBits
      {
         get
         {
            return Signals["COMDataBits"].Value;
         }
         set
         {
            Signals["COMDataBits"].Value = value;
         }
      }

      public string COMWriteReadTimeout
      {
         get
         {
            return Signals["COMWriteReadTimeout"].Value;
         }
         set
         {
            Signals["COMWriteReadTimeout"].Value = value;
         }
      }

      /// <summary>
      /// Same registration as the pin pad constructor, with MaxLength taken from Count after all
      /// ten names are added.
      /// </summary>
      public POSSignatureEquipment()
      {
         Signals.Add("MaxSwipes");
         Signals.Add("ID");
         Signals.Add("CommandTimeout");
         Signals.Add("USBVendorId");
         Signals.Add("USBProductId");
         Signals.Add("COMBaudRate");
         Signals.Add("COMParity");
         Signals.Add("COMStopBits");
         Signals.Add("COMDataBits");
         Signals.Add("COMWriteReadTimeout");

         Signals.MaxLength = Signals.Count;
      }

      private static POSSignatureEquipment CreateEmpty()
      {
         return new POSSignatureEquipment() { Name = "None" };
      }
      /// <summary>
      /// Shared "None" signature item, created once through the normal constructor; any change to
      /// it is visible wherever it is used.
      /// </summary>
      public static POSSignatureEquipment Empty = CreateEmpty();
   }

   /// <summary>
   /// User control for a receipt text: a group box fills the control and holds a multiline text box
   /// above a bottom strip with two drop-down lists.
   /// </summary>
   public class ReceiptDisclaminerControl : System.Windows.Forms.UserControl
   {
      public ReceiptDisclaminerControl()
      {
         InitializeComponent();
      }

      #region Component Designer generated code

      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.ComboBox comboBox1;
      private System.Windows.Forms.ComboBox comboBox2;
      private System.Windows.Forms.TextBox textBox1;
      private System.ComponentModel.Container components;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // The components container is disposed only on an explicit Dispose (disposing true) and
         // only when it exists. base.Dispose runs in both cases, so the UserControl's own cleanup
         // always happens.
         if( disposing && components != null )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// textBox1 is added to the group box before panel1, and WinForms docks the later-added
      /// control first. panel1 therefore takes the bottom strip and the text box fills what
      /// remains. In numbers, the 150-pixel group box minus its 3-pixel bottom edge puts panel1 at
      /// y 115 (150 - 3 - 32), and the text box runs from y 16 to 115, a height of 99. Both
      /// drop-downs use DropDownList style, so only listed entries can be picked, not typed.
      /// </summary>
      private void InitializeComponent()
      {
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.panel1 = new System.Windows.Forms.Panel();
         this.comboBox1 = new System.Windows.Forms.ComboBox();
         this.comboBox2 = new System.Windows.Forms.ComboBox();
         this.textBox1 = new System.Windows.Forms.TextBox();
         this.groupBox1.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.textBox1);
         this.groupBox1.Controls.Add(this.panel1);
         this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.groupBox1.Location = new System.Drawing.Point(0, 0);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(608, 150);
         this.groupBox1.TabIndex = 0;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Receipt Disclaminer";
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.comboBox2);
         this.panel1.Controls.Add(this.comboBox1);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.panel1.Location = new System.Drawing.Point(3, 115);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(602, 32);
         this.panel1.TabIndex = 0;
         // 
         // comboBox1
         // 
         this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBox1.Location = new System.Drawing.Point(6, 4);
         this.comboBox1.Name = "comboBox1";
         this.comboBox1.Size = new System.Drawing.Size(164, 21);
         this.comboBox1.TabIndex = 0;
         // 
         // comboBox2
         // 
         this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBox2.Location = new System.Drawing.Point(178, 4);
         this.comboBox2.Name = "comboBox2";
         this.comboBox2.Size = new System.Drawing.Size(184, 21);
         this.comboBox2.TabIndex = 1;
         // 
         // textBox1
         // 
         this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.textBox1.Location = new System.Drawing.Point(3, 16);
         this.textBox1.Multiline = true;
         this.textBox1.Name = "textBox1";
         this.textBox1.Size = new System.Drawing.Size(602, 99);
         this.textBox1.TabIndex = 1;
         this.textBox1.Text = "";
         // 
         // ReceiptDisclaminerControl
         // 
         this.Controls.Add(this.groupBox1);
         this.Name = "ReceiptDisclaminerControl";
         this.Size = new System.Drawing.Size(608, 150);
         this.groupBox1.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #region Public members
      /// <summary>
      /// Reads and writes the text box directly, so the caption is whatever is currently entered,
      /// line breaks included.
      /// </summary>
      public string CaptionText
      {
         get { return textBox1.Text; }
         set { textBox1.Text = value; }
      }

      /// <summary>
      /// No field backs this value; each get and set goes through the private helpers below.
      /// </summary>
      public WhenUsingType WhenUsing
      {
         get { return GetSelectedWhenUsing(); }
         set { SetSelectedWhenUsing(value); }
      }

      /// <summary>
      /// Like WhenUsing, this is routed entirely through its private get and set helpers.
      /// </summary>
      public WhereUsingType WhereUsing
      {
         get { return GetSelectedWhereUsing(); }
         set { SetSelectedWhereUsing(value); }
      }
      #endregion

      #region Private methods
      private WhenUsingType GetSelectedWhenUsing()
      {
         return WhenUsingType.AlwaysPrint;
      }

      private void SetSelectedWhenUsing(WhenUsingType value)
      {
      }

      private WhereUsingType GetSelectedWhereUsing()
      {
         return WhereUsingType.AlwaysUseAuthorizedCustomer;
      }

      private void SetSelectedWhereUsing(WhereUsingType value)
      {
      }
      #endregion
   }
}

/*
 * Windows Forms user control for editing one carrier's input rules for three device fields:
 * ESN/IMEI, SIM card and mobile phone number. Each field has a required flag, a minimum and
 * maximum length, and, for ESN and SIM, a custom mask. Assigning SelectedCarrier clears the
 * editors and refills them from CarrierDataValidationProcesses.GetContext. From then on, each
 * editor's change handler records or updates one CarrierValidationEntity in htValEntity and sets
 * bIsChanged. SaveData does nothing unless something changed. Otherwise it runs CheckData,
 * flattens htValEntity into an array, passes it to CarrierDataValidationProcesses.Modify, and then
 * clears the pending state.
 */
#region using
using MelreVex.DataValidation.Carrier.Entities;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public class CarrierDataValidationPage : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Maxlength of esn is 30
        /// </summary>
        private const int MaxEsnLength = 30;
        /// <summary>
        /// Maxlength of sim is 30
        /// </summary>
        private const int MaxSimLength = 30;
        /// <summary>
        /// Maxlength of phone is 10
        /// </summary>
        private const int MaxPhoneLength = 10;

        /// <summary>
        /// Pending edits, keyed by CarrierControlContext (ESN, SIM or PhoneNumber). Each value is a
        /// SortedList keyed by CarrierValidationContext and holding one CarrierValidationEntity. So
        /// there is at most one entity per field and rule pair. It is emptied by LoadData and by a
        /// completed SaveData.
        /// </summary>
        private Hashtable htValEntity;
        /// <summary>
        /// Set by every change handler and cleared at the end of LoadData and SaveData; read
        /// through IsChanged to decide whether SaveData has any work.
        /// </summary>
        private bool bIsChanged;

        #region 控件定义

        private System.Windows.Forms.GroupBox grpEsn;
        private System.Windows.Forms.GroupBox grpSimCard;
        private System.Windows.Forms.GroupBox grpPhone;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEsnRequired;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEsnFormat;
        private Infragistics.Win.Misc.UltraLabel lblMinLength;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtEsnMinLength;
        private Infragistics.Win.Misc.UltraLabel lblEsnMaxLength;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtEsnMaxLength;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUnavailable;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSimRequired;
        private Infragistics.Win.Misc.UltraLabel lblSimMinLength;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtSimMinLength;
        private Infragistics.Win.Misc.UltraLabel lblSimMaxLength;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtSimMaxLength;
        private Infragistics.Win.Misc.UltraLabel lblEsnMask;
        private Infragistics.Win.Misc.UltraLabel lblSimMask;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSimFormat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPhoneRequired;
        private Infragistics.Win.Misc.UltraLabel lblPhoneMinLength;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtPhoneMinLength;
        private Infragistics.Win.Misc.UltraLabel lblPhoneMaxLength;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtPhoneMaxLength;
        private System.Windows.Forms.Panel pnlLegend;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.Label lblTipSymbols;
        private System.Windows.Forms.Label lblTipDigit;
        private System.Windows.Forms.Label lblTipSymbol;

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Backing field for SelectedCarrier. LoadData and SaveData pass it to the process calls.
        /// </summary>
        private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier _selectedCarrier;

        /// <summary>
        /// InitializeComponent wires every change handler, and those handlers index into
        /// htValEntity, which is created right after it here.
        /// </summary>
        public CarrierDataValidationPage()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            htValEntity = new Hashtable();
            bIsChanged = false;
        }

        /// <summary>
        /// Disposes the designer container only for an explicit dispose, then lets the base control
        /// release its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 属性定义

        /// <summary>
        /// 设定选中的运营商
        /// </summary>
        public MelreVex.Wireless.Business2.ServicePlanManagements.Carrier SelectedCarrier
        {
            // Returns the carrier last assigned. It stays null until the first assignment.
            get { return _selectedCarrier; }
            set
            {
                // Assigning the carrier already held, as judged by this != test, is a no-op: no
                // clear, no reload and no loss of pending edits.
                if (_selectedCarrier != value)
                {
                    // Runs before the field is replaced, so it still sees the old carrier. Its
                    // body is empty here.
                    OnBeforeCarrierChanged();
                    _selectedCarrier = value;
                    OnAfterCarrierChanged();
                }
            }
        }
        #endregion

        #region 

        private void OnBeforeCarrierChanged()
        {
        }
        private void OnAfterCarrierChanged()
        {
            // Clearing first matters because LoadData only touches the editors that have a stored
            // rule. Without this, a field with no rule for the new carrier would keep the previous
            // carrier's value on screen.
            ClearControlState();
            // LoadData empties htValEntity and resets bIsChanged. Any unsaved edits for the
            // previous carrier are therefore dropped, not saved.
            LoadData();
        }
        /// <summary>
        /// Returns true when there is nothing to save or the save went through, and false when
        /// CheckData rejects the input. On false, CheckData has already shown the message and
        /// focused the offending editor, and nothing is sent.
        /// </summary>
        public bool SaveData()
        {
            if (!IsChanged)
            {
                return true;
            }
            if (!CheckData())
            {
                return false;
            }
            // Only rules that passed through a change handler since the last load or save are in
            // htValEntity, so only those are collected and sent.
            ArrayList entities = new ArrayList();
            // Hashtable enumeration order is not defined, so the order of the ESN, SIM and phone
            // groups in the array is not fixed. Within one group, entries come out in the
            // SortedList's key order.
            IDictionaryEnumerator en = htValEntity.GetEnumerator();
            SortedList sl;
            while (en.MoveNext())
            {
                // Every value stored in htValEntity is a SortedList created by a change handler,
                // so the cast yields a list here.
                sl = en.Value as SortedList;
                for (int i = 0; i < sl.Count; i++)
                {
                    entities.Add(sl.GetByIndex(i));
                }
            }
            //保存数据
            MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier = SelectedCarrier;
            // ToArray with an element type builds a typed CarrierValidationEntity array. Every
            // element was created by the handlers as that type.
            CarrierValidationEntity[] obj = entities.ToArray(typeof(CarrierValidationEntity)) as CarrierValidationEntity[];
            // The typed array is passed to Modify as object[], which array covariance allows
            // without copying.
            CarrierDataValidationProcesses.Modify(carrier, (object[])obj);
            // These two resets run only after Modify returns. If Modify throws, the pending
            // entities and the changed flag survive, and a later SaveData sends them again.
            htValEntity.Clear();
            bIsChanged = false;
            return true;
        }
        /// <summary>
        /// Returns every editor to an empty state before a load. Setting MinValue and MaxValue to
        /// null replaces the designer's MaxValue of 30, or 10 for the phone editors. The upper caps
        /// are then enforced only by CheckData against MaxEsnLength, MaxSimLength and
        /// MaxPhoneLength. The two-digit input mask still limits typing to two digits.
        /// </summary>
        private void ClearControlState()
        {
            this.chkEsnRequired.Checked = false;
            this.txtEsnMinLength.MinValue = null;
            this.txtEsnMinLength.MaxValue = null;
            this.txtEsnMinLength.Value = null;
            this.txtEsnMaxLength.MinValue = null;
            this.txtEsnMaxLength.MaxValue = null;
            this.txtEsnMaxLength.Value = null;
            this.txtEsnFormat.Text = "";
            // The checkbox is reset to false, but the Enabled state of the SIM editors is set only
            // inside chkUnavailable_CheckedChanged.
            this.chkUnavailable.Checked = false;
            this.chkSimRequired.Checked = false;
            this.txtSimMinLength.MinValue = null;
            this.txtSimMinLength.MaxValue = null;
            this.txtSimMinLength.Value = null;
            this.txtSimMaxLength.MinValue = null;
            this.txtSimMaxLength.MaxValue = null;
            this.txtSimMaxLength.Value = null;
            this.txtSimFormat.Text = "";
            this.chkPhoneRequired.Checked = false;
            this.txtPhoneMinLength.MinValue = null;
            this.txtPhoneMinLength.MaxValue = null;
            this.txtPhoneMinLength.Value = null;
            this.txtPhoneMaxLength.MinValue = null;
            this.txtPhoneMaxLength.MaxValue = null;
            this.txtPhoneMaxLength.Value = null;
        }
        #endregion

        #region 数据保存

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            // Pending edits from before the load are discarded first, so only changes raised from
            // this point count.
            htValEntity.Clear();
            object[] objs = null;
            // GetContext fills objs through its out parameter with the stored rules for the
            // current carrier.
            CarrierDataValidationProcesses.GetContext(this.SelectedCarrier, out objs);
            foreach (object obj in objs)
            {
                CarrierValidationEntity entity = obj as CarrierValidationEntity;
                // Skips items that are not CarrierValidationEntity and rules whose data is the
                // empty string. That editor keeps the cleared state ClearControlState gave it.
                if (entity != null && string.Empty != entity.ValidationData)
                {
                    // Dispatches on the field, then on the rule kind. A pair with no branch, such
                    // as a mask for PhoneNumber or NA for ESN, is ignored.
                    if (entity.ControlContext == CarrierControlContext.ESN)
                    {
                        if (entity.ValidationContext == CarrierValidationContext.NotNull)
                        {
                            // Stored flags use the text Checked.ToString() writes in the handlers.
                            // For example, "True" round-trips through Convert.ToBoolean to true.
                            // Text other than true or false, in any case, makes Convert.ToBoolean
                            // throw FormatException.
                            this.chkEsnRequired.Checked = Convert.ToBoolean(entity.ValidationData);
                        }
                        else if (CarrierValidationContext.Min == entity.ValidationContext)
                        {
                            // Length data goes through Convert.ToInt32, so stored text such as
                            // "12" becomes 12. Non-numeric text throws FormatException and ends
                            // the load at this entity.
                            this.txtEsnMinLength.Value = Convert.ToInt32(entity.ValidationData);
                        }
                        else if (CarrierValidationContext.Max == entity.ValidationContext)
                        {
                            this.txtEsnMaxLength.Value = Convert.ToInt32(entity.ValidationData);
                        }
                        else if (CarrierValidationContext.Mask == entity.ValidationContext)
                        {
                            // The mask text is copied unchanged into the format box. It is not
                            // checked here; checkFormatCharacter runs only during CheckData.
                            this.txtEsnFormat.Text = (entity.ValidationData);
                        }
                    }
                    else if (CarrierControlContext.SIM == entity.ControlContext)
                    {
                        if (entity.ValidationContext == CarrierValidationContext.NotNull)
                        {
                            this.chkSimRequired.Checked = Convert.ToBoolean(entity.ValidationData);
                        }
                        else if (CarrierValidationContext.Min == entity.ValidationContext)
                        {
                            this.txtSimMinLength.Value = Convert.ToInt32(entity.ValidationData);
                        }
                        else if (CarrierValidationContext.Max == entity.ValidationContext)
                        {
                            this.txtSimMaxLength.Value = Convert.ToInt32(entity.ValidationData);
                        }
                        else if (CarrierValidationContext.Mask == entity.ValidationContext)
                        {
                            this.txtSimFormat.Text = (entity.ValidationData);
                        }
                        else if (CarrierValidationContext.NA == entity.ValidationContext)
                        {
                            // Only the SIM group has the NA rule. Greying out the other SIM
                            // editors is left to chkUnavailable_CheckedChanged, not done here.
                            this.chkUnavailable.Checked = Convert.ToBoolean(entity.ValidationData);
                        }
                    }
                    else if (CarrierControlContext.PhoneNumber == entity.ControlContext)
                    {
                        if (entity.ValidationContext == CarrierValidationContext.NotNull)
                        {
                            this.chkPhoneRequired.Checked = Convert.ToBoolean(entity.ValidationData);
                        }
                        else if (CarrierValidationContext.Min == entity.ValidationContext)
                        {
                            this.txtPhoneMinLength.Value = Convert.ToInt32(entity.ValidationData);
                        }
                        else if (CarrierValidationContext.Max == entity.ValidationContext)
                        {
                            this.txtPhoneMaxLength.Value = Convert.ToInt32(entity.ValidationData);
                        }
                    }
                }
            }
            // Reset last, after all editors are filled. Values set by code during the load,
            // including any the change handlers flag, then do not count as user edits, and
            // IsChanged reads false right after a load.
            this.bIsChanged = false;
        }

        /// <summary>
        /// 是否数据被修改
        /// </summary>
        public bool IsChanged
        {
            // True from any handler call until the next LoadData or successful SaveData. A value
            // edited back to its original still leaves this true.
            get
            {
                return bIsChanged;
            }
        }

        #endregion

        #region 数据校验逻辑

        /// <summary>
        /// Builds the three group boxes and the mask legend. Each length editor is an integer
        /// masked editor with input mask "99" and a designer MaxValue of 30, or 10 for the phone
        /// editors. Each length editor routes Enter and MouseDown to the select-all helpers and
        /// ValueChanged to its recording handler. The two mask boxes route TextChanged to recording
        /// and ValueChanged to clearing the red error colour. The legend's '?' and '#' symbols are
        /// among the characters checkFormatCharacter accepts.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpEsn = new System.Windows.Forms.GroupBox();
            this.txtEsnMinLength = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtEsnMaxLength = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblEsnMaxLength = new Infragistics.Win.Misc.UltraLabel();
            this.lblMinLength = new Infragistics.Win.Misc.UltraLabel();
            this.txtEsnFormat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblEsnMask = new Infragistics.Win.Misc.UltraLabel();
            this.chkEsnRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grpSimCard = new System.Windows.Forms.GroupBox();
            this.chkUnavailable = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtSimFormat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblSimMask = new Infragistics.Win.Misc.UltraLabel();
            this.txtSimMaxLength = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblSimMaxLength = new Infragistics.Win.Misc.UltraLabel();
            this.txtSimMinLength = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblSimMinLength = new Infragistics.Win.Misc.UltraLabel();
            this.chkSimRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grpPhone = new System.Windows.Forms.GroupBox();
            this.txtPhoneMaxLength = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblPhoneMaxLength = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhoneMinLength = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblPhoneMinLength = new Infragistics.Win.Misc.UltraLabel();
            this.chkPhoneRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlLegend = new System.Windows.Forms.Panel();
            this.lblTipSymbols = new System.Windows.Forms.Label();
            this.lblTipDigit = new System.Windows.Forms.Label();
            this.lblTipSymbol = new System.Windows.Forms.Label();
            this.lblLegend = new System.Windows.Forms.Label();
            this.grpEsn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsnFormat)).BeginInit();
            this.grpSimCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSimFormat)).BeginInit();
            this.grpPhone.SuspendLayout();
            this.pnlLegend.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpEsn
            // 
            this.grpEsn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEsn.Controls.Add(this.txtEsnMinLength);
            this.grpEsn.Controls.Add(this.txtEsnMaxLength);
            this.grpEsn.Controls.Add(this.lblEsnMaxLength);
            this.grpEsn.Controls.Add(this.lblMinLength);
            this.grpEsn.Controls.Add(this.txtEsnFormat);
            this.grpEsn.Controls.Add(this.lblEsnMask);
            this.grpEsn.Controls.Add(this.chkEsnRequired);
            this.grpEsn.Location = new System.Drawing.Point(10, 8);
            this.grpEsn.Name = "grpEsn";
            this.grpEsn.Size = new System.Drawing.Size(492, 100);
            this.grpEsn.TabIndex = 0;
            this.grpEsn.TabStop = false;
            this.grpEsn.Text = "ESN/IMEI";
            // 
            // txtEsnMinLength
            // 
            this.txtEsnMinLength.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.txtEsnMinLength.InputMask = "99";
            this.txtEsnMinLength.Location = new System.Drawing.Point(228, 21);
            this.txtEsnMinLength.MaxValue = new decimal(new int[] {
                                                                      30,
                                                                      0,
                                                                      0,
                                                                      0});
            this.txtEsnMinLength.Name = "txtEsnMinLength";
            this.txtEsnMinLength.PromptChar = ' ';
            this.txtEsnMinLength.Size = new System.Drawing.Size(52, 20);
            this.txtEsnMinLength.TabIndex = 2;
            this.txtEsnMinLength.MouseDown += new System.Windows.Forms.MouseEventHandler(txtBox_MouseDown);
            this.txtEsnMinLength.ValueChanged += new System.EventHandler(this.txtEsnMinLength_ValueChanged);
            this.txtEsnMinLength.Enter += new System.EventHandler(this.txtBox_Enter);
            // 
            // txtEsnMaxLength
            // 
            this.txtEsnMaxLength.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.txtEsnMaxLength.InputMask = "99";
            this.txtEsnMaxLength.Location = new System.Drawing.Point(430, 21);
            this.txtEsnMaxLength.MaxValue = new decimal(new int[] {
                                                                      30,
                                                                      0,
                                                                      0,
                                                                      0});
            this.txtEsnMaxLength.Name = "txtEsnMaxLength";
            this.txtEsnMaxLength.PromptChar = ' ';
            this.txtEsnMaxLength.Size = new System.Drawing.Size(52, 20);
            this.txtEsnMaxLength.TabIndex = 4;
            this.txtEsnMaxLength.MouseDown += new System.Windows.Forms.MouseEventHandler(txtBox_MouseDown);
            this.txtEsnMaxLength.ValueChanged += new System.EventHandler(this.txtEsnMaxLength_ValueChanged);
            this.txtEsnMaxLength.Enter += new System.EventHandler(this.txtBox_Enter);
            // 
            // lblEsnMaxLength
            // 
            this.lblEsnMaxLength.AutoSize = true;
            this.lblEsnMaxLength.Location = new System.Drawing.Point(353, 24);
            this.lblEsnMaxLength.Name = "lblEsnMaxLength";
            this.lblEsnMaxLength.Size = new System.Drawing.Size(63, 14);
            this.lblEsnMaxLength.TabIndex = 3;
            this.lblEsnMaxLength.Text = "Max Length";
            // 
            // lblMinLength
            // 
            this.lblMinLength.AutoSize = true;
            this.lblMinLength.Location = new System.Drawing.Point(157, 24);
            this.lblMinLength.Name = "lblMinLength";
            this.lblMinLength.Size = new System.Drawing.Size(60, 14);
            this.lblMinLength.TabIndex = 1;
            this.lblMinLength.Text = "Min Length";
            // 
            // txtEsnFormat
            // 
            this.txtEsnFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEsnFormat.AutoSize = false;
            this.txtEsnFormat.Location = new System.Drawing.Point(159, 69);
            this.txtEsnFormat.Name = "txtEsnFormat";
            this.txtEsnFormat.Size = new System.Drawing.Size(323, 21);
            this.txtEsnFormat.TabIndex = 6;
            this.txtEsnFormat.TextChanged += new System.EventHandler(this.txtEsnFormat_TextChanged);
            this.txtEsnFormat.ValueChanged += new System.EventHandler(this.txtEsnFormat_ValueChanged);
            // 
            // lblEsnMask
            // 
            this.lblEsnMask.Location = new System.Drawing.Point(16, 72);
            this.lblEsnMask.Name = "lblEsnMask";
            this.lblEsnMask.Size = new System.Drawing.Size(135, 16);
            this.lblEsnMask.TabIndex = 5;
            this.lblEsnMask.Text = "Validation Custom Mask";
            // 
            // chkEsnRequired
            // 
            this.chkEsnRequired.Location = new System.Drawing.Point(16, 24);
            this.chkEsnRequired.Name = "chkEsnRequired";
            this.chkEsnRequired.Size = new System.Drawing.Size(112, 14);
            this.chkEsnRequired.TabIndex = 0;
            this.chkEsnRequired.Text = "Required field";
            this.chkEsnRequired.CheckedChanged += new System.EventHandler(this.chkEsnRequired_CheckedChanged);
            // 
            // grpSimCard
            // 
            this.grpSimCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSimCard.Controls.Add(this.chkUnavailable);
            this.grpSimCard.Controls.Add(this.txtSimFormat);
            this.grpSimCard.Controls.Add(this.lblSimMask);
            this.grpSimCard.Controls.Add(this.txtSimMaxLength);
            this.grpSimCard.Controls.Add(this.lblSimMaxLength);
            this.grpSimCard.Controls.Add(this.txtSimMinLength);
            this.grpSimCard.Controls.Add(this.lblSimMinLength);
            this.grpSimCard.Controls.Add(this.chkSimRequired);
            this.grpSimCard.Location = new System.Drawing.Point(10, 112);
            this.grpSimCard.Name = "grpSimCard";
            this.grpSimCard.Size = new System.Drawing.Size(492, 144);
            this.grpSimCard.TabIndex = 1;
            this.grpSimCard.TabStop = false;
            this.grpSimCard.Text = "SIM card";
            // 
            // chkUnavailable
            // 
            this.chkUnavailable.Location = new System.Drawing.Point(16, 120);
            this.chkUnavailable.Name = "chkUnavailable";
            this.chkUnavailable.Size = new System.Drawing.Size(88, 20);
            this.chkUnavailable.TabIndex = 7;
            this.chkUnavailable.Text = "Not available";
            this.chkUnavailable.CheckedChanged += new System.EventHandler(this.chkUnavailable_CheckedChanged);
            // 
            // txtSimFormat
            // 
            this.txtSimFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSimFormat.Location = new System.Drawing.Point(159, 69);
            this.txtSimFormat.Name = "txtSimFormat";
            this.txtSimFormat.Size = new System.Drawing.Size(323, 21);
            this.txtSimFormat.TabIndex = 6;
            this.txtSimFormat.TextChanged += new System.EventHandler(this.txtSimFormat_TextChanged);
            this.txtSimFormat.ValueChanged += new System.EventHandler(this.txtSimFormat_ValueChanged);
            // 
            // lblSimMask
            // 
            this.lblSimMask.Location = new System.Drawing.Point(16, 72);
            this.lblSimMask.Name = "lblSimMask";
            this.lblSimMask.Size = new System.Drawing.Size(135, 16);
            this.lblSimMask.TabIndex = 5;
            this.lblSimMask.Text = "Validation Custom Mask";
            // 
            // txtSimMaxLength
            // 
            this.txtSimMaxLength.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.txtSimMaxLength.InputMask = "99";
            this.txtSimMaxLength.Location = new System.Drawing.Point(430, 21);
            this.txtSimMaxLength.MaxValue = new decimal(new int[] {
                                                                      30,
                                                                      0,
                                                                      0,
                                                                      0});
            this.txtSimMaxLength.Name = "txtSimMaxLength";
            this.txtSimMaxLength.PromptChar = ' ';
            this.txtSimMaxLength.Size = new System.Drawing.Size(52, 20);
            this.txtSimMaxLength.TabIndex = 4;
            this.txtSimMaxLength.MouseDown += new System.Windows.Forms.MouseEventHandler(txtBox_MouseDown);
            this.txtSimMaxLength.ValueChanged += new System.EventHandler(this.txtSimMaxLength_ValueChanged);
            this.txtSimMaxLength.Enter += new System.EventHandler(this.txtBox_Enter);
            // 
            // lblSimMaxLength
            // 
            this.lblSimMaxLength.AutoSize = true;
            this.lblSimMaxLength.Location = new System.Drawing.Point(353, 24);
            this.lblSimMaxLength.Name = "lblSimMaxLength";
            this.lblSimMaxLength.Size = new System.Drawing.Size(63, 14);
            this.lblSimMaxLength.TabIndex = 3;
            this.lblSimMaxLength.Text = "Max Length";
            // 
            // txtSimMinLength
            // 
            this.txtSimMinLength.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.txtSimMinLength.InputMask = "99";
            this.txtSimMinLength.Location = new System.Drawing.Point(228, 21);
            this.txtSimMinLength.MaxValue = new decimal(new int[] {
                                                                      30,
                                                                      0,
                                                                      0,
                                                                      0});
            this.txtSimMinLength.Name = "txtSimMinLength";
            this.txtSimMinLength.PromptChar = ' ';
            this.txtSimMinLength.Size = new System.Drawing.Size(52, 20);
            this.txtSimMinLength.TabIndex = 2;
            this.txtSimMinLength.MouseDown += new System.Windows.Forms.MouseEventHandler(txtBox_MouseDown);
            this.txtSimMinLength.ValueChanged += new System.EventHandler(this.txtSimMinLength_ValueChanged);
            this.txtSimMinLength.Enter += new System.EventHandler(this.txtBox_Enter);
            // 
            // lblSimMinLength
            // 
            this.lblSimMinLength.AutoSize = true;
            this.lblSimMinLength.Location = new System.Drawing.Point(157, 24);
            this.lblSimMinLength.Name = "lblSimMinLength";
            this.lblSimMinLength.Size = new System.Drawing.Size(60, 14);
            this.lblSimMinLength.TabIndex = 1;
            this.lblSimMinLength.Text = "Min Length";
            // 
            // chkSimRequired
            // 
            this.chkSimRequired.Location = new System.Drawing.Point(16, 24);
            this.chkSimRequired.Name = "chkSimRequired";
            this.chkSimRequired.Size = new System.Drawing.Size(112, 14);
            this.chkSimRequired.TabIndex = 0;
            this.chkSimRequired.Text = "Required field";
            this.chkSimRequired.CheckedChanged += new System.EventHandler(this.chkSimRequired_CheckedChanged);
            // 
            // grpPhone
            // 
            this.grpPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPhone.Controls.Add(this.txtPhoneMaxLength);
            this.grpPhone.Controls.Add(this.lblPhoneMaxLength);
            this.grpPhone.Controls.Add(this.txtPhoneMinLength);
            this.grpPhone.Controls.Add(this.lblPhoneMinLength);
            this.grpPhone.Controls.Add(this.chkPhoneRequired);
            this.grpPhone.Location = new System.Drawing.Point(10, 264);
            this.grpPhone.Name = "grpPhone";
            this.grpPhone.Size = new System.Drawing.Size(492, 51);
            this.grpPhone.TabIndex = 2;
            this.grpPhone.TabStop = false;
            this.grpPhone.Text = "Mobile Phone";
            // 
            // txtPhoneMaxLength
            // 
            this.txtPhoneMaxLength.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.txtPhoneMaxLength.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtPhoneMaxLength.InputMask = "99";
            this.txtPhoneMaxLength.Location = new System.Drawing.Point(430, 21);
            this.txtPhoneMaxLength.MaxValue = new decimal(new int[] {
                                                                        10,
                                                                        0,
                                                                        0,
                                                                        0});
            this.txtPhoneMaxLength.Name = "txtPhoneMaxLength";
            this.txtPhoneMaxLength.PromptChar = ' ';
            this.txtPhoneMaxLength.Size = new System.Drawing.Size(52, 20);
            this.txtPhoneMaxLength.TabIndex = 4;
            this.txtPhoneMaxLength.MouseDown += new System.Windows.Forms.MouseEventHandler(txtBox_MouseDown);
            this.txtPhoneMaxLength.ValueChanged += new System.EventHandler(this.txtPhoneMaxLength_ValueChanged);
            this.txtPhoneMaxLength.Enter += new System.EventHandler(this.txtBox_Enter);
            // 
            // lblPhoneMaxLength
            // 
            this.lblPhoneMaxLength.AutoSize = true;
            this.lblPhoneMaxLength.Location = new System.Drawing.Point(353, 24);
            this.lblPhoneMaxLength.Name = "lblPhoneMaxLength";
            this.lblPhoneMaxLength.Size = new System.Drawing.Size(63, 14);
            this.lblPhoneMaxLength.TabIndex = 3;
            this.lblPhoneMaxLength.Text = "Max Length";
            // 
            // txtPhoneMinLength
            // 
            this.txtPhoneMinLength.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.txtPhoneMinLength.InputMask = "99";
            this.txtPhoneMinLength.Location = new System.Drawing.Point(228, 21);
            this.txtPhoneMinLength.MaxValue = new decimal(new int[] {
                                                                        10,
                                                                        0,
                                                                        0,
                                                                        0});
            this.txtPhoneMinLength.Name = "txtPhoneMinLength";
            this.txtPhoneMinLength.PromptChar = ' ';
            this.txtPhoneMinLength.Size = new System.Drawing.Size(52, 20);
            this.txtPhoneMinLength.TabIndex = 2;
            this.txtPhoneMinLength.MouseDown += new System.Windows.Forms.MouseEventHandler(txtBox_MouseDown);
            this.txtPhoneMinLength.ValueChanged += new System.EventHandler(this.txtPhoneMinLength_ValueChanged);
            this.txtPhoneMinLength.Enter += new System.EventHandler(this.txtBox_Enter);
            // 
            // lblPhoneMinLength
            // 
            this.lblPhoneMinLength.AutoSize = true;
            this.lblPhoneMinLength.Location = new System.Drawing.Point(157, 24);
            this.lblPhoneMinLength.Name = "lblPhoneMinLength";
            this.lblPhoneMinLength.Size = new System.Drawing.Size(60, 14);
            this.lblPhoneMinLength.TabIndex = 1;
            this.lblPhoneMinLength.Text = "Min Length";
            // 
            // chkPhoneRequired
            // 
            this.chkPhoneRequired.Location = new System.Drawing.Point(16, 24);
            this.chkPhoneRequired.Name = "chkPhoneRequired";
            this.chkPhoneRequired.Size = new System.Drawing.Size(112, 14);
            this.chkPhoneRequired.TabIndex = 0;
            this.chkPhoneRequired.Text = "Required field";
            this.chkPhoneRequired.CheckedChanged += new System.EventHandler(this.chkPhoneRequired_CheckedChanged);
            // 
            // pnlLegend
            // 
            this.pnlLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLegend.BackColor = System.Drawing.SystemColors.Info;
            this.pnlLegend.Controls.Add(this.lblTipSymbols);
            this.pnlLegend.Controls.Add(this.lblTipDigit);
            this.pnlLegend.Controls.Add(this.lblTipSymbol);
            this.pnlLegend.Controls.Add(this.lblLegend);
            this.pnlLegend.Location = new System.Drawing.Point(10, 320);
            this.pnlLegend.Name = "pnlLegend";
            this.pnlLegend.Size = new System.Drawing.Size(492, 64);
            this.pnlLegend.TabIndex = 3;
            // 
            // lblTipSymbols
            // 
            this.lblTipSymbols.AutoSize = true;
            this.lblTipSymbols.Location = new System.Drawing.Point(131, 41);
            this.lblTipSymbols.Name = "lblTipSymbols";
            this.lblTipSymbols.Size = new System.Drawing.Size(324, 16);
            this.lblTipSymbols.TabIndex = 3;
            this.lblTipSymbols.Text = "Mask can contains only digit, alphabetical and \'.\', \'-\', \'_\' symbols!";
            // 
            // lblTipDigit
            // 
            this.lblTipDigit.AutoSize = true;
            this.lblTipDigit.Location = new System.Drawing.Point(131, 25);
            this.lblTipDigit.Name = "lblTipDigit";
            this.lblTipDigit.Size = new System.Drawing.Size(143, 16);
            this.lblTipDigit.TabIndex = 2;
            this.lblTipDigit.Text = "Symbol \'#\' defines only digit";
            // 
            // lblTipSymbol
            // 
            this.lblTipSymbol.AutoSize = true;
            this.lblTipSymbol.Location = new System.Drawing.Point(131, 9);
            this.lblTipSymbol.Name = "lblTipSymbol";
            this.lblTipSymbol.Size = new System.Drawing.Size(201, 16);
            this.lblTipSymbol.TabIndex = 1;
            this.lblTipSymbol.Text = "Symbol \'?\' defines the character or digit";
            // 
            // lblLegend
            // 
            this.lblLegend.AutoSize = true;
            this.lblLegend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblLegend.Location = new System.Drawing.Point(8, 9);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(118, 16);
            this.lblLegend.TabIndex = 0;
            this.lblLegend.Text = "Legend for the mask :";
            // 
            // CarrierDataValidationPage
            // 
            this.Controls.Add(this.pnlLegend);
            this.Controls.Add(this.grpPhone);
            this.Controls.Add(this.grpSimCard);
            this.Controls.Add(this.grpEsn);
            this.Name = "CarrierDataValidationPage";
            this.Size = new System.Drawing.Size(512, 392);
            this.grpEsn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEsnFormat)).EndInit();
            this.grpSimCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSimFormat)).EndInit();
            this.grpPhone.ResumeLayout(false);
            this.pnlLegend.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Same get-or-create pattern as every recording handler below. Find this field's
        /// SortedList in htValEntity, creating and storing it on first use. Then find the entity
        /// for this rule kind, adding one on first use or updating its data otherwise, and finally
        /// mark the page changed.
        /// </summary>
        private void chkEsnRequired_CheckedChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.ESN] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.ESN] = sl;
            }
            // The non-generic SortedList indexer returns null for a missing key. So the first
            // change falls into the Add branch and later changes reuse the same entity, which
            // keeps Add from throwing on a duplicate key.
            entity = sl[CarrierValidationContext.NotNull] as CarrierValidationEntity;
            if (entity == null)
            {
                // The flag is stored as text from Checked.ToString(), "True" or "False", which is
                // what LoadData parses back with Convert.ToBoolean.
                sl.Add(CarrierValidationContext.NotNull, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.ESN,
                    CarrierValidationContext.NotNull, (this.chkEsnRequired.Checked.ToString())));
            }
            else
            {
                // The comparison only skips rewriting identical text; bIsChanged is set below
                // either way. For example, checking and unchecking the box leaves the data at
                // "False", but IsChanged is true, so SaveData still validates and sends the
                // entity.
                if (entity.ValidationData != this.chkEsnRequired.Checked.ToString())
                {
                    entity.ValidationData = this.chkEsnRequired.Checked.ToString();
                }
            }
            bIsChanged = true;
        }

        /// <summary>
        /// Records the ESN minimum length as the text of the editor's Value, using the same
        /// get-or-create steps as chkEsnRequired_CheckedChanged.
        /// </summary>
        private void txtEsnMinLength_ValueChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.ESN] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.ESN] = sl;
            }
            entity = sl[CarrierValidationContext.Min] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.Min, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.ESN,
                    CarrierValidationContext.Min, (this.txtEsnMinLength.Value.ToString())));
            }
            else
            {
                if (entity.ValidationData != this.txtEsnMinLength.Value.ToString())
                {
                    entity.ValidationData = this.txtEsnMinLength.Value.ToString();
                }
            }
            // Clears any red colour that CheckData put on this editor for an earlier failed save,
            // once the user changes the value.
            this.txtEsnMinLength.ForeColor = Color.Empty;
            bIsChanged = true;
        }

        /// <summary>
        /// Records the ESN maximum length in the Max entry of the ESN list and clears any red error
        /// colour from CheckData.
        /// </summary>
        private void txtEsnMaxLength_ValueChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.ESN] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.ESN] = sl;
            }
            entity = sl[CarrierValidationContext.Max] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.Max, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.ESN,
                    CarrierValidationContext.Max, (this.txtEsnMaxLength.Value.ToString())));
            }
            else
            {
                if (entity.ValidationData != this.txtEsnMaxLength.Value.ToString())
                {
                    entity.ValidationData = this.txtEsnMaxLength.Value.ToString();
                }
            }
            this.txtEsnMaxLength.ForeColor = Color.Empty;
            bIsChanged = true;
        }

        /// <summary>
        /// Records the ESN mask on every keystroke via TextChanged. The mask is not validated here;
        /// length and character checks wait for CheckData.
        /// </summary>
        private void txtEsnFormat_TextChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.ESN] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.ESN] = sl;
            }
            entity = sl[CarrierValidationContext.Mask] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.Mask, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.ESN,
                    CarrierValidationContext.Mask, (this.txtEsnFormat.Text)));
            }
            else
            {
                if (entity.ValidationData != this.txtEsnFormat.Text)
                {
                    entity.ValidationData = this.txtEsnFormat.Text;
                }
            }
            bIsChanged = true;
        }

        /// <summary>
        /// Records the SIM not-available flag, then enables the other four SIM editors only while
        /// it is unchecked. Disabled editors keep their values and any pending entities, and
        /// CheckData still checks the SIM fields whether or not this box is checked.
        /// </summary>
        private void chkUnavailable_CheckedChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.SIM] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.SIM] = sl;
            }
            entity = sl[CarrierValidationContext.NA] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.NA, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.SIM,
                    CarrierValidationContext.NA, (this.chkUnavailable.Checked.ToString())));
            }
            else
            {
                if (entity.ValidationData != this.chkUnavailable.Checked.ToString())
                {
                    entity.ValidationData = this.chkUnavailable.Checked.ToString();
                }
            }
            this.chkSimRequired.Enabled = !this.chkUnavailable.Checked;
            this.txtSimMinLength.Enabled = !this.chkUnavailable.Checked;
            this.txtSimMaxLength.Enabled = !this.chkUnavailable.Checked;
            this.txtSimFormat.Enabled = !this.chkUnavailable.Checked;
            bIsChanged = true;
        }

        /// <summary>
        /// Records the SIM required flag as "True" or "False" in the NotNull entry of the SIM list.
        /// </summary>
        private void chkSimRequired_CheckedChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.SIM] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.SIM] = sl;
            }
            entity = sl[CarrierValidationContext.NotNull] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.NotNull, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.SIM,
                    CarrierValidationContext.NotNull, (this.chkSimRequired.Checked.ToString())));
            }
            else
            {
                if (entity.ValidationData != (this.chkSimRequired.Checked.ToString()))
                {
                    entity.ValidationData = (this.chkSimRequired.Checked.ToString());
                }
            }
            bIsChanged = true;
        }

        /// <summary>
        /// Records the SIM minimum length and clears any red error colour left by CheckData.
        /// </summary>
        private void txtSimMinLength_ValueChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.SIM] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.SIM] = sl;
            }
            entity = sl[CarrierValidationContext.Min] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.Min, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.SIM,
                    CarrierValidationContext.Min, (this.txtSimMinLength.Value.ToString())));
            }
            else
            {
                if (entity.ValidationData != this.txtSimMinLength.Value.ToString())
                {
                    entity.ValidationData = this.txtSimMinLength.Value.ToString();
                }
            }
            this.txtSimMinLength.ForeColor = Color.Empty;
            bIsChanged = true;
        }

        /// <summary>
        /// Records the SIM maximum length in the Max entry of the SIM list and clears the red error
        /// colour.
        /// </summary>
        private void txtSimMaxLength_ValueChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.SIM] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.SIM] = sl;
            }
            entity = sl[CarrierValidationContext.Max] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.Max, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.SIM,
                    CarrierValidationContext.Max, (this.txtSimMaxLength.Value.ToString())));
            }
            else
            {
                if (entity.ValidationData != this.txtSimMaxLength.Value.ToString())
                {
                    entity.ValidationData = (this.txtSimMaxLength.Value.ToString());
                }
            }
            this.txtSimMaxLength.ForeColor = Color.Empty;
            bIsChanged = true;
        }

        /// <summary>
        /// Records the SIM mask text as typed. Unlike the other handlers it is public, but it
        /// follows the same get-or-create steps.
        /// </summary>
        public void txtSimFormat_TextChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.SIM] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.SIM] = sl;
            }
            entity = sl[CarrierValidationContext.Mask] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.Mask, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.SIM,
                    CarrierValidationContext.Mask, (this.txtSimFormat.Text)));
            }
            else
            {
                if (entity.ValidationData != this.txtSimFormat.Text)
                {
                    entity.ValidationData = this.txtSimFormat.Text;
                }
            }
            bIsChanged = true;
        }

        /// <summary>
        /// Records the phone required flag in the NotNull entry of the PhoneNumber list.
        /// </summary>
        private void chkPhoneRequired_CheckedChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.PhoneNumber] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.PhoneNumber] = sl;
            }
            entity = sl[CarrierValidationContext.NotNull] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.NotNull, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.PhoneNumber,
                    CarrierValidationContext.NotNull, (this.chkPhoneRequired.Checked.ToString())));
            }
            else
            {
                if (entity.ValidationData != (this.chkPhoneRequired.Checked.ToString()))
                {
                    entity.ValidationData = this.chkPhoneRequired.Checked.ToString();
                }
            }
            bIsChanged = true;
        }

        /// <summary>
        /// Records the phone minimum length and clears the red error colour.
        /// </summary>
        private void txtPhoneMinLength_ValueChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.PhoneNumber] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.PhoneNumber] = sl;
            }
            entity = sl[CarrierValidationContext.Min] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.Min, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.PhoneNumber,
                    CarrierValidationContext.Min, (this.txtPhoneMinLength.Value.ToString())));
            }
            else
            {
                if (entity.ValidationData != (this.txtPhoneMinLength.Value.ToString()))
                {
                    entity.ValidationData = (this.txtPhoneMinLength.Value.ToString());
                }
            }
            this.txtPhoneMinLength.ForeColor = Color.Empty;
            bIsChanged = true;
        }

        /// <summary>
        /// Records the phone maximum length and clears the red error colour. The phone group has no
        /// mask, so this is its last rule kind.
        /// </summary>
        private void txtPhoneMaxLength_ValueChanged(object sender, System.EventArgs e)
        {
            CarrierValidationEntity entity = null;
            SortedList sl = htValEntity[CarrierControlContext.PhoneNumber] as SortedList;
            if (sl == null)
            {
                sl = new SortedList();
                htValEntity[CarrierControlContext.PhoneNumber] = sl;
            }
            entity = sl[CarrierValidationContext.Max] as CarrierValidationEntity;
            if (entity == null)
            {
                sl.Add(CarrierValidationContext.Max, new CarrierValidationEntity(Guid.Empty, CarrierControlContext.PhoneNumber,
                    CarrierValidationContext.Max, (this.txtPhoneMaxLength.Value.ToString())));
            }
            else
            {
                if (entity.ValidationData != this.txtPhoneMaxLength.Value.ToString())
                {
                    entity.ValidationData = this.txtPhoneMaxLength.Value.ToString();
                }
            }
            this.txtPhoneMaxLength.ForeColor = Color.Empty;
            bIsChanged = true;
        }

        /// <summary>
        /// 检查范围、长度等输入是否合法
        /// </summary>
        /// <returns></returns>
        public bool CheckData()
        {
            // compData is reused as scratch for whichever maximum the current check reads. Checks
            // run in a fixed order: ESN, then SIM, then phone; within each, min against max, then
            // each length against its cap, then the mask. The first failure colours that editor
            // red, focuses it, shows one message and returns false, so later problems surface only
            // on the next save.
            int compData = 0;
            // The min-against-max test runs only when both editors hold a value. Example: min 12
            // and max 10 fails here and marks the minimum editor.
            if (DBNull.Value != txtEsnMinLength.Value && DBNull.Value != txtEsnMaxLength.Value)
            {
                int intMinValue = Convert.ToInt32(txtEsnMinLength.Value);
                compData = Convert.ToInt32(txtEsnMaxLength.Value);
                if (intMinValue > compData)
                {
                    txtEsnMinLength.ForeColor = Color.Red;
                    txtEsnMinLength.Focus();
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_MinGreaterThanMax), ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            // Caps the minimum at MaxEsnLength even without a maximum. After ClearControlState
            // nulls the editor's MaxValue, this is what stops a typed 45.
            if (DBNull.Value != txtEsnMinLength.Value && Convert.ToInt32(txtEsnMinLength.Value) > MaxEsnLength)
            {
                txtEsnMinLength.ForeColor = Color.Red;
                txtEsnMinLength.Focus();
                MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_LengthGreaterThanMax)
                    , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Caps the maximum at MaxEsnLength. For example, 31 fails and 30 passes.
            if (DBNull.Value != txtEsnMaxLength.Value)
            {
                compData = Convert.ToInt32(txtEsnMaxLength.Value);
                if (compData > MaxEsnLength)
                {
                    txtEsnMaxLength.ForeColor = Color.Red;
                    txtEsnMaxLength.Focus();
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_LengthGreaterThanMax)
                        , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            // An empty mask skips all mask checks. A non-empty mask must fit the length range.
            // Example with mask "###-####" (8 characters): a minimum of 9 fails the first test, a
            // maximum of 7 fails the second, and min 8 with max 8 passes both.
            if (txtEsnFormat.Text.Length > 0)
            {
                if (DBNull.Value != txtEsnMinLength.Value)
                {
                    if (Convert.ToInt32(txtEsnMinLength.Value) > txtEsnFormat.Text.Length)
                    {
                        txtEsnFormat.ForeColor = Color.Red;
                        txtEsnFormat.Focus();
                        MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_MaskLengthGreaterThanMin)
                            , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                if (DBNull.Value != txtEsnMaxLength.Value)
                {
                    compData = Convert.ToInt32(txtEsnMaxLength.Value);
                    if (compData < txtEsnFormat.Text.Length)
                    {
                        txtEsnFormat.ForeColor = Color.Red;
                        txtEsnFormat.Focus();
                        MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_MaskLengthGreaterThanMax)
                            , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                // Runs after the length tests, so a mask that is both too long and holds a space
                // reports the length problem first.
                if (!checkFormatCharacter(txtEsnFormat.Text))
                {
                    txtEsnFormat.ForeColor = Color.Red;
                    txtEsnFormat.Focus();
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_MaskIncludeIllegalCharacter)
                        , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            // Same sequence for the SIM group, against MaxSimLength and txtSimFormat.
            if (DBNull.Value != txtSimMinLength.Value && DBNull.Value != txtSimMaxLength.Value)
            {
                int intMinValue = Convert.ToInt32(txtSimMinLength.Value);
                compData = Convert.ToInt32(txtSimMaxLength.Value);
                if (intMinValue > compData)
                {
                    txtSimMinLength.ForeColor = Color.Red;
                    txtSimMinLength.Focus();
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_MinGreaterThanMax)
                        , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            if (DBNull.Value != txtSimMinLength.Value && Convert.ToInt32(txtSimMinLength.Value) > MaxSimLength)
            {
                txtSimMinLength.ForeColor = Color.Red;
                txtSimMinLength.Focus();
                MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_LengthGreaterThanMax)
                    , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (DBNull.Value != txtSimMaxLength.Value)
            {
                compData = Convert.ToInt32(txtSimMaxLength.Value);
                if (compData > MaxSimLength)
                {
                    txtSimMaxLength.ForeColor = Color.Red;
                    txtSimMaxLength.Focus();
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_LengthGreaterThanMax)
                        , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            // SIM mask checks mirror the ESN ones: the minimum may not exceed the mask length, the
            // maximum may not be below it, and every character must pass checkFormatCharacter.
            if (txtSimFormat.Text.Length > 0)
            {
                if (DBNull.Value != txtSimMinLength.Value)
                {
                    if (Convert.ToInt32(txtSimMinLength.Value) > txtSimFormat.Text.Length)
                    {
                        txtSimFormat.ForeColor = Color.Red;
                        txtSimFormat.Focus();
                        MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_MaskLengthGreaterThanMin)
                            , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                if (DBNull.Value != txtSimMaxLength.Value)
                {
                    compData = Convert.ToInt32(txtSimMaxLength.Value);
                    if (compData < txtSimFormat.Text.Length)
                    {
                        txtSimFormat.ForeColor = Color.Red;
                        txtSimFormat.Focus();
                        MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_MaskLengthGreaterThanMax)
                            , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                if (!checkFormatCharacter(txtSimFormat.Text))
                {
                    txtSimFormat.ForeColor = Color.Red;
                    txtSimFormat.Focus();
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_MaskIncludeIllegalCharacter)
                        , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            // Phone checks cover only min against max and the MaxPhoneLength cap. There is no mask
            // to check.
            if (DBNull.Value != txtPhoneMinLength.Value && DBNull.Value != txtPhoneMaxLength.Value)
            {
                int intMinValue = Convert.ToInt32(txtPhoneMinLength.Value);
                compData = Convert.ToInt32(txtPhoneMaxLength.Value);

                if (intMinValue > compData)
                {
                    txtPhoneMinLength.ForeColor = Color.Red;
                    txtPhoneMinLength.Focus();
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CarrierDataValidationPageMsg_MinGreaterThanMax)
                        , ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            if (DBNull.Value != txtPhoneMinLength.Value && Convert.ToInt32(txtPhoneMinLength.Value) > MaxPhoneLength)
            {
                txtPhoneMinLength.ForeColor = Color.Red;
                txtPhoneMinLength.Focus();
                // The phone cap message is literal text, not a ResManager resource. Changing
                // MaxPhoneLength leaves the "10" in this text unchanged.
                MessageBox.Show("Value is greater than 10!", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (DBNull.Value != txtPhoneMaxLength.Value)
            {
                compData = Convert.ToInt32(txtPhoneMaxLength.Value);
                if (compData > MaxPhoneLength)
                {
                    txtPhoneMaxLength.ForeColor = Color.Red;
                    txtPhoneMaxLength.Focus();
                    MessageBox.Show("Value is greater than 10!", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            // Red colours are cleared here only when every check has passed. On a failure, the
            // flagged editor stays red until its own change handler clears it.
            txtEsnMinLength.ForeColor = Color.Empty;
            txtEsnMaxLength.ForeColor = Color.Empty;
            txtEsnFormat.ForeColor = Color.Empty;
            txtSimMinLength.ForeColor = Color.Empty;
            txtSimMaxLength.ForeColor = Color.Empty;
            txtSimFormat.ForeColor = Color.Empty;
            txtPhoneMinLength.ForeColor = Color.Empty;
            txtPhoneMaxLength.ForeColor = Color.Empty;

            return true;
        }

        /// <summary>
        /// Only clears the red error colour. Recording the mask text happens in
        /// txtEsnFormat_TextChanged, wired separately in InitializeComponent.
        /// </summary>
        private void txtEsnFormat_ValueChanged(object sender, System.EventArgs e)
        {
            txtEsnFormat.ForeColor = Color.Empty;
        }

        /// <summary>
        /// Counterpart for the SIM mask box: only resets the error colour, while
        /// txtSimFormat_TextChanged does the recording.
        /// </summary>
        private void txtSimFormat_ValueChanged(object sender, System.EventArgs e)
        {
            txtSimFormat.ForeColor = Color.Empty;
        }

        /// <summary>
        /// Returns false at the first character that is not a letter, a digit, '.', '_', '-', '#'
        /// or '?', and true otherwise. Example: "AB#-?" passes and "AB 12" fails at the space. An
        /// empty string passes, since the loop never runs, but CheckData calls this only for
        /// non-empty masks. char.IsLetterOrDigit also accepts non-ASCII letters and digits.
        /// </summary>
        private bool checkFormatCharacter(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                char char1 = text[i];
                if (!(char.IsLetterOrDigit(char1) || '.' == char1
                    || '_' == char1 || '-' == char1 || '#' == char1 || '?' == char1))
                {

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Selects the whole value when a length editor gains focus, so typing replaces the old
        /// number instead of inserting into the two-digit mask. Senders that are not
        /// UltraMaskedEdit are ignored.
        /// </summary>
        private void txtBox_Enter(object sender, System.EventArgs e)
        {
            UltraMaskedEdit txtBox = sender as UltraMaskedEdit;
            if (txtBox != null)
            {
                txtBox.SelectAll();
            }
        }

        /// <summary>
        /// Does the same on mouse down, so clicking into an editor that already has focus still
        /// selects its whole value.
        /// </summary>
        private void txtBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UltraMaskedEdit txtBox = sender as UltraMaskedEdit;
            if (txtBox != null)
            {
                txtBox.SelectAll();
            }
        }
        #endregion
    }
}

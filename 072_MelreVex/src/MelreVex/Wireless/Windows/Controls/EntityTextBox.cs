/*
 * Shows a selected object as formatted text in a multiline text box, with side buttons for
 * choosing, creating and clearing it. A display mask such as "{Name}" is parsed into a numbered
 * format string and a list of property names, which are read by reflection from SelectedObject
 * whenever it changes. Selection goes through a search form from TaskManager. That form is shown
 * modally through the parent form, or, when it implements IIntellectualSearch, first tried against
 * text typed into the box. The form reports its choice through Selected, which sets
 * SelectedObject, and its Closed handler raises FinishSelecting. BeforeSelectedObjectChanged can
 * veto a change, and ReadOnly locks the text box and every button together.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using System.Windows.Forms.VisualStyles;

namespace MelreVex.Wireless.Windows.Controls {
	/// <summary>
	/// Summary description for EntityTextBox.
	/// </summary>
	public class EntityTextBox : System.Windows.Forms.Control {
		#region Declarations

		#region Private

		bool _readOnly = false;
		public System.Windows.Forms.TextBox txtEntityDescription;
		public System.Windows.Forms.Button btSelectEntityLarge;
        public System.Windows.Forms.Button btAddNew;
		public System.Windows.Forms.Button btSelectEntity;
		public System.Windows.Forms.Button btClear;
		/// <summary>
		/// Widths in pixels used by CalculateSize; ShowLargeSelector switches between the two sets
		/// of values, and a width of zero hides a button.
		/// </summary>
		private int _SelectButtonWidth = 20;
		private int _ClearButtonWidth = 20;
		private int _SelectButtonLargeWidth = 0;
        private int _AddNewWidth = 0;
		private object _selectedObject = null;
		private string _entityTypeName = string.Empty;
		private string _displayMask = string.Empty;
		private string _identificatorMember = string.Empty;
		/// <summary>
		/// Property names in the same order as the numbered placeholders in _displayFormatMask.
		/// </summary>
		private string[] _displayMembers = new string[0];
		private string _displayFormatMask = string.Empty;
		private string _searchPageFullTypeName = string.Empty;
		private string _searchPageAssemblyName = string.Empty;
        /// <summary>
        /// Set only in the constructor when the probed search form implements IIntellectualSearch.
        /// It makes the text box editable and gates typed search, Enter handling and the newline
        /// trimming in TextChanged.
        /// </summary>
        private bool _isIntellectualSearchExists = false;
		/// <summary>
		/// Cache for the ParentForm property; while it is null, the lookup is repeated on each
		/// access until the control sits under a form.
		/// </summary>
		private Form _ParentForm = null;

		#endregion

		#region Public Event Declarations

		/// <summary>
		/// Raised before SelectedObject changes; a handler that sets Cancel keeps the old value and
		/// suppresses SelectedObjectChanged.
		/// </summary>
		public event BeforeSelectedObjectChangedEventHandler BeforeSelectedObjectChanged;
        public event System.EventHandler SelectedObjectChanged;
        public event System.EventHandler SelectedButtonClick;
        public event System.EventHandler ClearButtonClick;
		#endregion

		#endregion

		private System.ComponentModel.Container components = null;

		public EntityTextBox() {
			InitializeComponent();
            if (DesignMode) return;
            Form searchPage = null;
            try
            {
                // The form is created only to test which interfaces it implements and is disposed
                // right after. An exception here leaves the flag false and the buttons disabled.
                searchPage = (Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.AccountManager, WirelessClient.ApplicationClient.Instance, true);
            }
            catch
            {
                // If the search page cannot be created, selecting, adding and clearing are turned
                // off for the lifetime of the control.
                this.btClear.Enabled = false;
                this.btSelectEntity.Enabled = false;
                this.btSelectEntityLarge.Enabled = false;
                this.btAddNew.Enabled = false;
            }
            if (searchPage != null)
            {
                // Only an IIntellectualSearch page unlocks typing in the description box;
                // otherwise it stays read-only as InitializeComponent set it.
                if (searchPage is IIntellectualSearch)
                {
                    _isIntellectualSearchExists = true;
                    this.txtEntityDescription.ReadOnly = false;
                }
                searchPage.Dispose();
            }
		}

		#region Protected Methods
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EntityTextBox));
            this.txtEntityDescription = new System.Windows.Forms.TextBox();
            this.btSelectEntity = new System.Windows.Forms.Button();
            this.btSelectEntityLarge = new System.Windows.Forms.Button();
            this.btAddNew = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtEntityDescription
            // 
            this.txtEntityDescription.Location = new System.Drawing.Point(373, 17);
            this.txtEntityDescription.Multiline = true;
            this.txtEntityDescription.Name = "txtEntityDescription";
            this.txtEntityDescription.ReadOnly = true;
            this.txtEntityDescription.TabIndex = 0;
            this.txtEntityDescription.Text = "";
            this.txtEntityDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEntityDescription_KeyDown);
            this.txtEntityDescription.TextChanged += new System.EventHandler(this.txtEntityDescription_TextChanged);
            // 
            // btSelectEntityLarge
            // 
            this.btSelectEntityLarge.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSelectEntityLarge.Location = new System.Drawing.Point(17, 17);
            this.btSelectEntityLarge.Name = "btSelectEntityLarge";
            this.btSelectEntityLarge.Text = "Choose...";
            this.btSelectEntityLarge.TabIndex = 0;
            this.btSelectEntityLarge.Click += new System.EventHandler(this.btSelectEntity_Click);
            // 
            // btSelectEntity
            // 
            this.btSelectEntity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectEntity.Image = (System.Drawing.Image)(resources.GetObject("btSelectEntity.Image"));
            this.btSelectEntity.Location = new System.Drawing.Point(17, 17);
            this.btSelectEntity.Name = "btSelectEntity";
            this.btSelectEntity.TabIndex = 0;
            this.btSelectEntity.Click += new System.EventHandler(this.btSelectEntity_Click);
            // 
            // btAddNew
            // 
            this.btAddNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btAddNew.Location = new System.Drawing.Point(17, 17);
            this.btAddNew.Name = "btAddNew";
            this.btAddNew.TabIndex = 0;
            this.btAddNew.Text = "New";
            this.btAddNew.Click += new System.EventHandler(this.btAddNew_Click);
            // 
            // btClear
            // 
            this.btClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClear.Image = (System.Drawing.Image)(resources.GetObject("btClear.Image"));
            this.btClear.Location = new System.Drawing.Point(286, 17);
            this.btClear.Name = "btClear";
            this.btClear.TabIndex = 0;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // EntityTextBox
            // 
            this.Controls.Add(this.txtEntityDescription);
            this.Controls.Add(this.btSelectEntityLarge);
            this.Controls.Add(this.btAddNew);
            this.Controls.Add(this.btSelectEntity);
            this.Controls.Add(this.btClear);
            this.Size = new System.Drawing.Size(512, 150);
            this.SizeChanged += new System.EventHandler(this.EntityTextBox_SizeChanged);
            this.ResumeLayout(false);
        }
		#endregion
		
		#region Size Calculation

		private void EntityTextBox_SizeChanged(object sender, System.EventArgs e) {
			CalculateSize();
		}

		/// <summary>
		/// Lays the buttons out from the right edge leftward, each at full height, and gives the
		/// text box what is left. With Width 200 and the small selector, Clear goes at x 180, New
		/// and Choose at x 180 with width 0, and the icon selector at x 160, leaving the text box
		/// 160 wide. With the large selector, New sits at 145, Choose at 75, and the text box is 75
		/// wide.
		/// </summary>
		private void CalculateSize() 
		{
            
			try 
			{
				SuspendLayout();
                btClear.Bounds = new Rectangle(this.Width - this._ClearButtonWidth, 0, this._ClearButtonWidth, this.Height);
                btAddNew.Bounds = new Rectangle(this.Width - this._ClearButtonWidth - this._AddNewWidth, 0, this._AddNewWidth, this.Height);
                btSelectEntityLarge.Bounds = new Rectangle(this.Width - this._ClearButtonWidth - this._SelectButtonLargeWidth - this._AddNewWidth, 0, this._SelectButtonLargeWidth, this.Height);
                btSelectEntity.Bounds = new Rectangle(this.Width - this._ClearButtonWidth - this._SelectButtonWidth - _SelectButtonLargeWidth - this._AddNewWidth, 0, this._SelectButtonWidth, this.Height);

                // Must come after btSelectEntity is placed, because the text box width is read
                // from that button's new X.
                txtEntityDescription.Bounds = new Rectangle(0, 0, btSelectEntity.Location.X, Height);
			}
			finally 
			{
				ResumeLayout(false);
			}
		}

		#endregion

		#endregion

		#region Public Prpoerties & Methods
		public override string Text {
			get { return txtEntityDescription.Text; }
			set { txtEntityDescription.Text = value; }
		}

		public string EntityTypeName {
			get { return _entityTypeName; }
			set { _entityTypeName = value;}
		}

		public string DisplayMask {
			get { return _displayMask; }
			set {
				_displayMask = value;
				OnDisplayMaskChange();
			}
		}

        /// <summary>
        /// Turns each "{member}" token of the mask into a numbered placeholder and records the
        /// member names in order. For "{Name} ({Code})" the format mask becomes "{0} ({1})" and the
        /// members are Name and Code. Replace swaps every copy of a token, so a repeated token
        /// keeps the first index and its later match adds a name that no placeholder uses.
        /// </summary>
        private void OnDisplayMaskChange()
        {
            Regex searchReg = new Regex("({[\\w\\s]+})", RegexOptions.Compiled);
            _displayFormatMask = _displayMask;
            int searchIndex = 0;
            ArrayList members = new ArrayList();
            foreach (Match m in searchReg.Matches(_displayMask))
            {
                string strValue = m.Value.Trim(new char[] { '{', '}' });
                members.Add(strValue);
                _displayFormatMask = _displayFormatMask.Replace(m.Value, "{" + searchIndex.ToString() + "}");
                searchIndex++;
            }
            _displayMembers = (string[])members.ToArray(typeof(string));
            // The shown text is rebuilt at once, so changing the mask while an object is selected
            // updates the display.
            txtEntityDescription.Text = GetCurrentDisplayValue();
        }


		public string IdentificatorMember {
			get { return _identificatorMember; }
			set { _identificatorMember = value;}
		}

		public string SearchPageTypeName {
			get { return _searchPageFullTypeName; }
			set { _searchPageFullTypeName = value;}
		}

		public string SearchPageAssemblyName {
			get { return _searchPageAssemblyName; }
			set { _searchPageAssemblyName = value;}
		}

        

		[Browsable(false)]
		public object SelectedObject {
			get { return _selectedObject; }
			set 
			{
				// Both sides are typed object, so this compares references. Assigning the current
				// instance does nothing and raises no events; otherwise
				// BeforeSelectedObjectChanged may cancel, and only then is the value stored and
				// the text refreshed.
				if(_selectedObject == value) return;
				if(OnBeforeSelectedObjectChanged(value)) return;
				_selectedObject = value;
				OnSelectedObjectChanged();
			}
		}

        [Browsable(false)]
		public bool ShowLargeSelector 
		{
			get 
			{
				// The large layout is recognised by the icon selector having zero width, which
				// only the true branch sets.
				return this._SelectButtonWidth == 0;
			}
			set 
			{
				// True swaps the 20-pixel icon button for a 70-pixel Choose button plus a 35-pixel
				// New button; false restores the icon button and hides the other two. The layout
				// is redone immediately.
				if(value) 
				{
					this._SelectButtonWidth = 0;
					this._SelectButtonLargeWidth = 70;
                    _AddNewWidth = 35;
				} 
				else 
				{
					this._SelectButtonWidth = 20;
					this._SelectButtonLargeWidth = 0;
                    _AddNewWidth = 0;
				}
				CalculateSize();
			}
		}

        /// <summary>
        /// Выставляет текст, не связанный с выбранным объектом.
        /// </summary>
        /// <param name="textMessage"></param>
        public void InternalSetDisplayText(string textMessage)
        {
            // Writes straight to the text box and leaves SelectedObject unchanged; the next
            // selection or mask change overwrites this text.
            this.txtEntityDescription.Text = textMessage;
        }


		/// <summary>
		/// Returns empty text when nothing is selected, and the raw mask when it has no tokens.
		/// Otherwise each recorded member name, trimmed, must name a public property on the
		/// selected object's runtime type, and the property values fill the numbered placeholders
		/// in order.
		/// </summary>
		private string GetCurrentDisplayValue() 
		{
			if(SelectedObject==null)
				return string.Empty;

            if (_displayMembers.Length == 0)
            {
                return DisplayMask;
            }

            ArrayList oddos = new ArrayList();
            foreach(string strProperty in _displayMembers)
            {
                System.Type selectedType = GetSelecedObjectType();
                selectedType.GetProperties();
                oddos.Add(selectedType.GetProperty(strProperty.Trim()).GetValue(_selectedObject, null));
            }

			return string.Format(this._displayFormatMask, oddos.ToArray());
		}
		private System.Type GetSelecedObjectType() 
		{
			return this.SelectedObject.GetType();
		}

		#region On Raise Events

		private void OnSelectedObjectChanged() 
		{
			this.txtEntityDescription.Text = GetCurrentDisplayValue();
		    if (SelectedObjectChanged != null) SelectedObjectChanged(this, new EventArgs());
		}

		#endregion Raise Events

		#endregion

		#region Click Action Methods
        /// <summary>
        /// Clears the current select. Call Clear event
        /// </summary>
		private void btClear_Click(object sender, System.EventArgs e) 
		{
			ClearAction();
			// Focus returns to the text box only when that box is editable for typed search.
			if(this._isIntellectualSearchExists)
				txtEntityDescription.Focus();
		}

        /// <summary>
        /// Clearing goes through the SelectedObject setter, so a BeforeSelectedObjectChanged
        /// handler can refuse it; ClearButtonClick is raised either way.
        /// </summary>
        private void ClearAction()
        {
            SelectedObject = null;
            if (ClearButtonClick != null)
                ClearButtonClick(this, new EventArgs());
        }

		/// <summary>
		/// A SelectedButtonClick subscriber replaces the built-in search entirely. Without one, the
		/// dialog opens with forceOpen, so typed text is not used as a query.
		/// </summary>
		private void btSelectEntity_Click(object sender, System.EventArgs e) 
		{
            if(SelectedButtonClick != null)
                SelectedButtonClick(this, new EventArgs());
            else
                InternalFireSelect(true);
		}

        //AddNew Button Click
        private void btAddNew_Click(object sender, System.EventArgs e)
        {
            // A page without IIntellectualSearch is disposed unused. Otherwise its Selected and
            // Closed handlers are wired before the hidden page's CreateNew call, so a result
            // reported through Selected becomes the selection.
            ISearchPage searchPage = (ISearchPage)TaskManager.Instance.CreateTemplateForm(TemplateFormType.AccountManager, WirelessClient.ApplicationClient.Instance);
            if (!(searchPage is IIntellectualSearch))
            {
                ((Form)searchPage).Dispose();
                return;
            }
            searchPage.Initialize(null);
            searchPage.Selected += new ObjectSelectedEventHandler(this.searchPage_Selected);
            ((Form)searchPage).Closed += new EventHandler(selectForm_Closed);

            ((Form)searchPage).Visible = false;
            ((IIntellectualSearch)searchPage).CreateNew();
        }
		#endregion Click Action Methods


		#region ParentForm
		private System.Windows.Forms.Form ParentForm 
		{
			get 
			{
				if(this._ParentForm==null)
					this._ParentForm = GetParent(this);
				return this._ParentForm;
			}
		}
		/// <summary>
		/// Walks up the Parent chain recursively and returns the first Form, or null when the chain
		/// ends without one.
		/// </summary>
		private static System.Windows.Forms.Form GetParent(System.Windows.Forms.Control startControl) 
		{
			if(startControl==null)
				return null;
			if(startControl is System.Windows.Forms.Form)
				return (System.Windows.Forms.Form)startControl;
			return GetParent(startControl.Parent);
		}
		#endregion


        /// <summary>
        /// With forceOpen false, non-empty text and an IIntellectualSearch page, typed search is
        /// tried. Otherwise the search page is created if both search page names are set, but it is
        /// shown only when a parent form is found.
        /// </summary>
        private void InternalFireSelect(bool forceOpen)
        {
            // Интеллектуальный поиск
            if (this._isIntellectualSearchExists && 
                    txtEntityDescription.Text.Length > 0 && !forceOpen)
            {
                DoIntellectualSearch();
            }
            // Обычный поиск, если существует и форма и сборка
            else if (this.SearchPageTypeName != string.Empty && 
                     this.SearchPageAssemblyName != string.Empty)
            {
                ISearchPage searchPage = (ISearchPage)TaskManager.Instance.CreateTemplateForm(TemplateFormType.AccountManager, WirelessClient.ApplicationClient.Instance);
                searchPage.Initialize(null);
                searchPage.Selected += new ObjectSelectedEventHandler(this.searchPage_Selected);
                ((Form)searchPage).Closed += new EventHandler(selectForm_Closed);
                if(this.ParentForm != null)
                    ((ModalForm)this.ParentForm).DoModal((ModalForm)searchPage);
            }
        }

        /// <summary>
        /// Проверяет шорткаты
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter pressed as a key-down inside the description box is always consumed here, so
            // it goes no further. Search runs only when typed search exists, and BeginInvoke
            // defers it until this key message has been handled.
            Control ctrl = Control.FromHandle(msg.HWnd);
            // Проверка enter
            if (keyData == Keys.Enter || keyData == Keys.Return)
                if (msg.Msg == 256 /*WM_KEYDOWN*/ && ctrl != null && ctrl.Equals(this.txtEntityDescription))
                {   // Интеллектуальный поиск доступен только при enter в текстБоксе
                    if (this._isIntellectualSearchExists == false)
                        return true;
                    BeginInvoke(new System.Threading.ThreadStart(this.DoIntellectualSearch));
                    return true;
                }
            
            return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>
		/// Takes the first object of the selection; an empty selection leaves the page open. The
		/// handler detaches itself before closing the page, and the Closed handler then does the
		/// remaining cleanup.
		/// </summary>
		private void searchPage_Selected(object sender, ObjectSelectedEventArgs e) 
		{
            if (e.SelectedObjects.Length != 0)
			{
				SelectedObject = e.SelectedObjects[0];
                ((ISearchPage)sender).Selected -= new ObjectSelectedEventHandler(this.searchPage_Selected);
                ((Form)sender).Close();
                
			}
		}

		/// <summary>
		/// Returns true when a handler asked to cancel; with no subscribers, the change always
		/// proceeds.
		/// </summary>
		private bool OnBeforeSelectedObjectChanged(object newValue) 
		{
			if(BeforeSelectedObjectChanged!=null) 
			{
				BeforeSelectedObjectChangedEventArgs e = new BeforeSelectedObjectChangedEventArgs(newValue);
				BeforeSelectedObjectChanged(this, e);
				return e.Cancel;
			}
			return false;
		}

        /// <summary>
        /// Программно вызывает событие кнопки выбора в компоненте.
        /// Используется в основном в интеллектуальном поиске.
        /// </summary>
        public void FireButtonSelect()
        {
            InternalFireSelect(false);
        }

        #region Интеллектуальный поиск

        public event System.EventHandler FinishSelecting;
        /// <summary>
        /// Runs for both the search dialog and the hidden create page. It unhooks both handlers
        /// (removing a delegate that is already gone has no effect), re-enables the parent form and
        /// raises FinishSelecting.
        /// </summary>
        private void selectForm_Closed(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form form = (System.Windows.Forms.Form)sender;
            form.Closed -= new System.EventHandler(selectForm_Closed);
            ((ISearchPage)sender).Selected -= new ObjectSelectedEventHandler(this.searchPage_Selected);
            if (ParentForm != null) this.ParentForm.Enabled = true;
            System.EventHandler selectedFinish = FinishSelecting;
            if (selectedFinish != null)
                selectedFinish(this, new System.EventArgs());
        }

        private void txtEntityDescription_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Uses the current text as the query after moving the caret to its end; empty text does
        /// nothing. When TryToSearch returns true, no dialog is shown; otherwise, or when typed
        /// search is unavailable, the page opens modally as in InternalFireSelect.
        /// </summary>
        private void DoIntellectualSearch()
        {
            string searchText = txtEntityDescription.Text;
            txtEntityDescription.Text = searchText; 
            txtEntityDescription.Select(txtEntityDescription.Text.Length, 1);
            bool hasTextInTextBox = searchText.Length > 0;

            if (!hasTextInTextBox) return;

            if (this.SearchPageTypeName != string.Empty && this.SearchPageAssemblyName != string.Empty)
            {
                ISearchPage searchForm = (ISearchPage)TaskManager.Instance.CreateTemplateForm(TemplateFormType.AccountManager, WirelessClient.ApplicationClient.Instance);
                searchForm.Initialize(null);
                searchForm.Selected += new ObjectSelectedEventHandler(this.searchPage_Selected);
                ((Form)searchForm).Closed += new EventHandler(selectForm_Closed);

                // The cast to IIntellectualSearch is reached only when the constructor's probe
                // found that interface.
                if (this._isIntellectualSearchExists && ((IIntellectualSearch)searchForm).TryToSearch(searchText)) return;

                if (this.ParentForm != null)
                    ((ModalForm)this.ParentForm).DoModal((ModalForm)searchForm);
            }
        }

        /// <summary>
        /// The box is multiline, so pasted text can bring line breaks; leading and trailing CR and
        /// LF are stripped. Setting Text fires this handler again, which then finds nothing to trim
        /// and stops.
        /// </summary>
        private void txtEntityDescription_TextChanged(object sender, System.EventArgs e)
        {
            if (!this._isIntellectualSearchExists)
                return;
            string strCurrectValue = txtEntityDescription.Text;
            strCurrectValue = strCurrectValue.Trim(new char[] { '\r', '\n' });
            if (txtEntityDescription.Text.CompareTo(strCurrectValue) != 0)
                txtEntityDescription.Text = strCurrectValue;
        }
        #endregion Интеллектуальный поиск

        /// <summary>
        /// Блокировка или разблокировка контрола
        /// </summary>
        [System.ComponentModel.Bindable(true)]
        public bool ReadOnly 
        {
            get { return _readOnly; }
            // An unchanged value returns early and raises no ReadOnlyChanged. A set from another
            // thread is marshalled to the UI thread with Invoke, which blocks until the update is
            // done.
            set 
            {
                if (_readOnly == value) return;
                _readOnly = value;
                if (InvokeRequired)
                    Invoke(new System.Threading.ThreadStart(OnReadOnlyChange));
                else
                    OnReadOnlyChange();
            }
        }

        public event EventHandler ReadOnlyChanged;

        /// <summary>
        /// The text box and all four buttons follow the flag together, and ReadOnlyChanged is
        /// raised afterward.
        /// </summary>
        private void OnReadOnlyChange()
        {
            txtEntityDescription.ReadOnly = ReadOnly;
            btSelectEntity.Enabled = !ReadOnly;
            btClear.Enabled = !ReadOnly;
            btSelectEntityLarge.Enabled = !ReadOnly;
            btAddNew.Enabled = !ReadOnly;
            if (ReadOnlyChanged != null)
                ReadOnlyChanged(this, new EventArgs());
        }
	}

	#region EventArgsClasses
	/// <summary>
	/// Passed to BeforeSelectedObjectChanged handlers. NewValue is the candidate (null when
	/// clearing), and Cancel starts false; a handler sets it true to keep the current selection.
	/// </summary>
	public class BeforeSelectedObjectChangedEventArgs : System.EventArgs {
		private readonly object _newValue;
		private bool _cancel;

		public BeforeSelectedObjectChangedEventArgs(object newValue) {
			this._newValue = newValue;
			this._cancel = false;
		}

		public object NewValue {
			get { return this._newValue; }
		}

		public bool Cancel {
			get { return this._cancel; }
			set { this._cancel = value; }
		}
	}
	#endregion

}

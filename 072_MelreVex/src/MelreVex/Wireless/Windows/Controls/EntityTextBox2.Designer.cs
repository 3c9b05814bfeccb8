namespace MelreVex.Wireless.Windows.Controls
{
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Text.RegularExpressions;
	using System.Threading;
	using System.Windows.Forms;
	using System;

	using MelreVex.Wireless.Client;
	using MelreVex.Wireless.Client.Common.Forms;

	/// <summary>
	/// Summary description for EntityTextBox.
	/// </summary>
	public class EntityTextBox2 : UserControl
	{
		#region data members

		private bool _readOnly;


		public System.Windows.Forms.Button btSelectEntity;
		// Поля
		private int _SelectButtonWidth;
		private int _ClearButtonWidth;
		private int _SelectButtonLargeWidth;
		private int _AddNewWidth;
		private object _selectedObject;
		private string _entityTypeName;
		private string _displayMask;
		private string _identificatorMember;
		private string[] _displayMembers;
		private string _displayFormatMask;
		private string _searchPageFullTypeName;
		private string _searchPageAssemblyName;
		private bool _isIntellectualSearchExists;

		public Infragistics.Win.Misc.UltraButton btAddNew2;
		public Infragistics.Win.Misc.UltraButton btSelectEntityLarge2;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor txtEntityDescription2;
		public Infragistics.Win.Misc.UltraButton btClear2;

		#endregion


		private System.ComponentModel.Container components;
		#region events

        /// <summary>
		/// Обработчик события BeforeSelectedObjectChanged
		/// </summary>
		public event BeforeSelectedObjectChangedEventHandler BeforeSelectedObjectChanged;

		/// <summary>
		/// Обработчик события SelectedChanged
		/// </summary>
		public event EventHandler SelectedObjectChanged;

		#endregion

		#region constructor

		/// <summary>
		/// Конструктор
        /// </summary>
		public EntityTextBox2()
		{
			_selectedObject = null;
			_entityTypeName = String.Empty;
			_displayMask = String.Empty;
			_displayFormatMask = String.Empty;
			_displayMembers = new string[]{};
			_identificatorMember = String.Empty;

			_SelectButtonWidth = 20;
			_ClearButtonWidth = 20;
			_SelectButtonLargeWidth = 0;
			_AddNewWidth = 0;
			InitializeComponent();

            if (DesignMode)
            {
                return;
            }
			Form sp = null;

			try
			{
				sp = (Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.AccountManager, WirelessClient.ApplicationClient.Instance, true);
			}
			catch
			{
                btClear2.Enabled = false;
                this.btSelectEntity.Enabled = false;
                this.btSelectEntityLarge2.Enabled = false;
                this.btAddNew2.Enabled = false;
			}

			if (sp != null)
			{
				if (sp is IIntellectualSearch)
				{
					_isIntellectualSearchExists = true;
                    this.txtEntityDescription2.ReadOnly = false;
				}
                sp.Dispose(); 

			}
		}

		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Освобождение ресурсов
		/// </summary>
		/// <param name="disposing">признак освобождения</param>
		protected override void Dispose( bool disposing ) {

			if( disposing ) {

				if (components != null) {
					components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityTextBox)); // EntityTextBox2 has no resources of its own: EntityTextBox's select image, no others
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.btSelectEntity = new System.Windows.Forms.Button();
            this.btAddNew2 = new Infragistics.Win.Misc.UltraButton();
            this.btSelectEntityLarge2 = new Infragistics.Win.Misc.UltraButton();
            this.btClear2 = new Infragistics.Win.Misc.UltraButton();
            this.txtEntityDescription2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntityDescription2)).BeginInit();
            this.SuspendLayout();
            // 
            // btSelectEntity
            // 
            this.btSelectEntity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectEntity.Image = ((System.Drawing.Image)(resources.GetObject("btSelectEntity.Image")));
            this.btSelectEntity.Location = new System.Drawing.Point(165, 52);
            this.btSelectEntity.Name = "btSelectEntity";
            this.btSelectEntity.Size = new System.Drawing.Size(75, 23);
            this.btSelectEntity.TabIndex = 0;
            this.btSelectEntity.Click += new System.EventHandler(this.btSelectEntity_Click);
            // 
            // btAddNew2
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btAddNew2.Appearance = appearance1;
            this.btAddNew2.BackColor = System.Drawing.SystemColors.Control;
            this.btAddNew2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btAddNew2.ImageSize = new System.Drawing.Size(24, 24);
            this.btAddNew2.ImageTransparentColor = System.Drawing.Color.White;
            this.btAddNew2.Location = new System.Drawing.Point(0, 0);
            this.btAddNew2.Name = "btAddNew2";
            this.btAddNew2.ShowFocusRect = false;
            this.btAddNew2.Size = new System.Drawing.Size(32, 32);
            this.btAddNew2.SupportThemes = false;
            this.btAddNew2.TabIndex = 4;
            this.btAddNew2.Click += new System.EventHandler(this.btAddNew_Click);
            // 
            // btSelectEntityLarge2
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance2.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btSelectEntityLarge2.Appearance = appearance2;
            this.btSelectEntityLarge2.BackColor = System.Drawing.SystemColors.Control;
            this.btSelectEntityLarge2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btSelectEntityLarge2.ImageSize = new System.Drawing.Size(24, 24);
            this.btSelectEntityLarge2.ImageTransparentColor = System.Drawing.Color.White;
            this.btSelectEntityLarge2.Location = new System.Drawing.Point(34, 0);
            this.btSelectEntityLarge2.Name = "btSelectEntityLarge2";
            this.btSelectEntityLarge2.ShowFocusRect = false;
            this.btSelectEntityLarge2.Size = new System.Drawing.Size(32, 32);
            this.btSelectEntityLarge2.SupportThemes = false;
            this.btSelectEntityLarge2.TabIndex = 5;
            this.btSelectEntityLarge2.Click += new System.EventHandler(this.btSelectEntity_Click);
            // 
            // btClear2
            // 
            this.btClear2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btClear2.Appearance = appearance3;
            this.btClear2.BackColor = System.Drawing.SystemColors.Control;
            this.btClear2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btClear2.Location = new System.Drawing.Point(229, 5);
            this.btClear2.Name = "btClear2";
            this.btClear2.ShowFocusRect = false;
            this.btClear2.Size = new System.Drawing.Size(20, 21);
            this.btClear2.SupportThemes = false;
            this.btClear2.TabIndex = 6;
            this.btClear2.Click += new System.EventHandler(this.btClear_Click);
            // 
            // txtEntityDescription2
            // 
            this.txtEntityDescription2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.txtEntityDescription2.Appearance = appearance4;
            this.txtEntityDescription2.Location = new System.Drawing.Point(67, 5);
            this.txtEntityDescription2.Multiline = true;
            this.txtEntityDescription2.Name = "txtEntityDescription2";
            this.txtEntityDescription2.ReadOnly = true;
            this.txtEntityDescription2.Size = new System.Drawing.Size(162, 22);
            this.txtEntityDescription2.SupportThemes = false;
            this.txtEntityDescription2.TabIndex = 7;
            this.txtEntityDescription2.TextChanged += new System.EventHandler(this.txtEntityDescription_TextChanged);
            this.txtEntityDescription2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEntityDescription_KeyDown);
            // 
            // EntityTextBox2
            // 
            this.Controls.Add(this.txtEntityDescription2);
            this.Controls.Add(this.btClear2);
            this.Controls.Add(this.btSelectEntityLarge2);
            this.Controls.Add(this.btAddNew2);
            this.Controls.Add(this.btSelectEntity);
            this.Name = "EntityTextBox2";
            this.Size = new System.Drawing.Size(252, 120);
            this.SizeChanged += new System.EventHandler(this.EntityTextBox_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtEntityDescription2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private void EntityTextBox_SizeChanged(object sender, EventArgs e)
		{
			CalculateSize();
		}
		private void CalculateSize()
		{
			try
			{
			}
			finally
			{
				this.ResumeLayout(false);
			}
		}

		/// <summary>
		/// Переменные интерфейса
		/// </summary>

		#region interface members

		/// <summary>
		/// Свойство Text
		/// </summary>
		public override string Text {
			get { return txtEntityDescription2.Text;  }
			set { txtEntityDescription2.Text = value; }
		} // Text

		/// <summary>
		/// Тип сущности (для поиска)
		/// </summary>
		public string EntityTypeName {
			get { return _entityTypeName;	}
			set { _entityTypeName = value;	}
		} // EntityTypeName

		/// <summary>
		/// Маска отображения связанного объекта в форме
		/// </summary>
		/// <remarks>
		/// Формат:
		/// {Memeber1} - {Member2}   {Member3}{Member4:формат вывода объекта}
		/// </remarks>
		/// <example>
		/// {Name}. {Surname}
		/// </example>
		public string DisplayMask {
			get { return _displayMask;		}
			set { _displayMask = value;
				  OnDisplayMaskChange();	}
		} // DisplayMask

		/// <summary>
		/// выполняет post-обработку нового значения _displayMask:
		/// * вычленяет из этого паттерна свойства отображаемого объекта (члены, взятые в {});
		/// * формирует формат-строку подстановки значений этих свойств в строковое представление паттерна displayMask
		/// </summary>
		private void OnDisplayMaskChange()
		{
			Regex rx = new Regex(@"({[\w\s]+})", RegexOptions.Compiled);

			_displayFormatMask = _displayMask;

            int i = 0;

			//для паттерна {Name}>{Priority}>{Title}
			//индексы членов примут значения:
			//0, 1, 2
			//члены Name, Priority, Title будут записаны в _displayMembers в том же порядке

			//кроме того, в значения параметров _displayFormatMask записаны:
			//name {0}
			//priority {1}
			//title {2}


			ArrayList mbl = new ArrayList();

			//заменяет имена членов в _displayFormatMask на строки содержащие порядковые номера,
			//сами имена членов запоминает в mbl
			foreach (Match match in rx.Matches(this._displayMask))
			{
				string val = match.Value.Trim(new char[] {'{', '}'});
				mbl.Add (val);
				_displayFormatMask = _displayFormatMask.Replace(match.Value, "{" + i.ToString() + "}");
               i++;
			}

			//запоминает в _displayMembers сохранённые в mbl имена членов (согласно новому порядку)
            _displayMembers = (string[])mbl.ToArray(typeof(string));

			this.txtEntityDescription2.Text= GetCurrentDisplayValue();
		} // OnDisplayMaskChange

		/// <summary>
		/// Идентификатор связанной сущности
		/// </summary>
		public string IdentificatorMember {
			get { return _identificatorMember;	}
			set { _identificatorMember = value;	}
		} // IdentificatorMember

		/// <summary>
		/// Имя формы поиска объектов в формате [Namespace].[ClassName]
		/// </summary>
		public string SearchPageTypeName {
			get { return _searchPageFullTypeName;	}
			set { _searchPageFullTypeName = value;	}
		} // SearchPageTypeName

		/// <summary>
		/// Имя сборки , содержащей форму поиска
		/// </summary>
		public string SearchPageAssemblyName {
			get { return	 _searchPageAssemblyName;	}
			set { _searchPageAssemblyName = value;		}
		} // SearchPageAssemblyName

		/// <summary>
		/// Текущий выбранный объект
		/// </summary>
		[Browsable(false)]
		public object SelectedObject {
			get {
				return _selectedObject;
			}
			set {
				if (_selectedObject==value) return;
				if (OnBeforeSelectedObjectChanged(value))
                    return;
				_selectedObject = value;
                OnSelectedObjectChanged();
			}
		} // SelectedObject

		[Browsable(false)]
		public bool ShowLargeSelector {
			get {	return _SelectButtonWidth==0; }
			set {
				if (value )
				{
					_SelectButtonWidth = 0;
					_SelectButtonLargeWidth = 70;
					_AddNewWidth = 35;
				}
				else
				{
					_SelectButtonWidth = 20;
					_SelectButtonLargeWidth = 0;
					_AddNewWidth = 0;
				}
				CalculateSize();				
			}
		}

		public void InternalSetDisplayText(string textMessage) {
			this.txtEntityDescription2.Text = textMessage;
		} // InternalSetDisplayText

		private string GetCurrentDisplayValue()
		{
			if (SelectedObject == null)
			{
				return String.Empty;
			}

			if (_displayMembers.Length == 0)
			{
				return _displayMask;
			}

			ArrayList ddd = new ArrayList();

			//формирует в массиве ddd значения свойств объекта SelectedObject,
			//имена которых записаны в массиве _displayMembers
			foreach (string member in _displayMembers)
			{

				PropertyInfo[] prop = GetSelecedObjectType().GetProperties();

				ddd.Add(GetSelecedObjectType().GetProperty(member.Trim()).GetValue(_selectedObject, null));
				}

			//формирует строковое представление с помощью формат-строки _displayFormatMask,
			//в которой порядковые номера _displayMembers заменены на соответствующие значения свойств
			return String.Format(_displayFormatMask, ddd.ToArray());
		}

		private Type GetSelecedObjectType()
		{
			return this.SelectedObject.GetType();
		}


		#endregion


		/// <summary>
		/// Служебные методы класса
		/// </summary>

		#region Служебные методы

		/// <summary>
		/// Формирует текст для txtEntityDescription и вызывает обработчик OnSelectedObjectChanged
		/// </summary>
		private void OnSelectedObjectChanged() {

			this.txtEntityDescription2.Text= GetCurrentDisplayValue();

			EventHandler selectedObjectChanged = this.SelectedObjectChanged;

			if (selectedObjectChanged != null)
			{
				selectedObjectChanged(this, new EventArgs());
			}
		} // SelectedObjectChanged

		#endregion

		public void btClear_Click(object sender, EventArgs e)
		{
			ClearAction();
            if (_isIntellectualSearchExists)
            {
                this.txtEntityDescription2.Focus();
            }
		}

		private void ClearAction()
		{
			SelectedObject = null;

			EventHandler clearButtonClick = this.ClearButtonClick;
			if (clearButtonClick != null)
			{
				clearButtonClick(this, new EventArgs());
			}
		}

		public void btSelectEntity_Click(object sender, EventArgs e)
		{
			EventHandler selectedButtonClick = this.SelectedButtonClick;

			if (selectedButtonClick != null)
			{
				selectedButtonClick(this, new EventArgs());
			}
			else
			{
				InternalFireSelect(true);
			}
		}

		public void btAddNew_Click(object sender, EventArgs e)
		{
			ISearchPage searchPage = (ISearchPage) TaskManager.Instance.CreateTemplateForm(TemplateFormType.AccountManager, WirelessClient.ApplicationClient.Instance);
			if (!(searchPage is IIntellectualSearch))
			{
				((Form)searchPage).Dispose();
				return;
			}
            searchPage.Initialize(null);

			searchPage.Selected+=new ObjectSelectedEventHandler(searchPage_Selected);
			((Form)searchPage).Closed+=new EventHandler(selectForm_Closed);
			((Form)searchPage).Visible = false;

			((IIntellectualSearch)searchPage).CreateNew();
		}

        private Form ParentForm
        {
            get
            {
                if (_ParentForm==null) _ParentForm = GetParent(this);
                return _ParentForm;
            }
        }

        private static Form GetParent (Control startControl)
        {
            if (startControl==null) return null;
            if (startControl is Form) return (Form)startControl;
            return GetParent(startControl.Parent);
        }

		private void InternalFireSelect(bool forceOpen)
		{
			if(_isIntellectualSearchExists && txtEntityDescription2.Text.Length > 0 && !forceOpen)
			{
				DoIntellectualSearch();
				return;
			}

			if (SearchPageTypeName!=string.Empty && SearchPageAssemblyName!=string.Empty)
			{
				ISearchPage searchPage = (ISearchPage) TaskManager.Instance.CreateTemplateForm(TemplateFormType.AccountManager, WirelessClient.ApplicationClient.Instance);
                searchPage.Initialize(null);
				searchPage.Selected+=new ObjectSelectedEventHandler(searchPage_Selected);
				((Form)searchPage).Closed+=new EventHandler(selectForm_Closed);
			
				if (ParentForm != null) ((ModalForm)ParentForm).DoModal((Form)searchPage);
			}
		}

		#region events section

		/// <summary>
		/// Обработчик события ClearButtonClick
		/// </summary>
		public event EventHandler ClearButtonClick;
		/// <summary>
		/// Обработчик события SelectedButtonClick
		/// </summary>
		public event EventHandler SelectedButtonClick;

		#endregion

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Control cntr = Control.FromHandle(msg.HWnd);

			if ((keyData == Keys.Enter || keyData == Keys.Return) && msg.Msg== 0x0100  && cntr != null && this.txtEntityDescription2.Focused)
			{
				if (_isIntellectualSearchExists)
				{
					BeginInvoke(new ThreadStart(DoIntellectualSearch));
					return true;
				}
				else
				{
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);

		}

		private void searchPage_Selected(object sender, ObjectSelectedEventArgs e)
		{
			if (e.SelectedObjects.Length!=0)
			{
				SelectedObject = e.SelectedObjects[0];
				((ISearchPage)sender).Selected-=new ObjectSelectedEventHandler(searchPage_Selected);
				((Form)sender).Close();
			}
		}

		#region data members

		private Form _ParentForm;

		#endregion

		#region protected methods

		/// <summary>
		/// Обработчик события BeforeSelectedObjectChange
		/// </summary>
		bool OnBeforeSelectedObjectChanged (object newValue) {
			BeforeSelectedObjectChangedEventHandler beforeSelectedObjectChanged = this.BeforeSelectedObjectChanged;
			if (beforeSelectedObjectChanged!=null) {
                BeforeSelectedObjectChangedEventArgs bsocea =  new BeforeSelectedObjectChangedEventArgs(newValue);

				beforeSelectedObjectChanged(this, bsocea);
				return bsocea.Cancel;
			}
			return false;
		} // OnBeforeSelectedObjectChange

		#endregion


        public void FireButtonSelect()
        {
            InternalFireSelect(false);
        }

        private void selectForm_Closed(object sender, EventArgs e)
        {
            ((Form)sender).Closed -= new EventHandler(selectForm_Closed);
            ((ISearchPage)sender).Selected -= new ObjectSelectedEventHandler(searchPage_Selected);
            if (ParentForm != null) ParentForm.Enabled = true;

            EventHandler finishSelecting = this.FinishSelecting;
            if (finishSelecting != null)
            {
                finishSelecting(this, new EventArgs());
            }
        }
        public event EventHandler FinishSelecting;

        private void txtEntityDescription_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void DoIntellectualSearch()
        {
            string str = this.txtEntityDescription2.Text;
            this.txtEntityDescription2.Text = str;
            this.txtEntityDescription2.Select(this.txtEntityDescription2.Text.Length, 1);

            if(str.Length == 0)
                return;

            if (SearchPageTypeName != string.Empty && SearchPageAssemblyName != string.Empty)
            {
                ISearchPage searchPage = (ISearchPage)TaskManager.Instance.CreateTemplateForm(TemplateFormType.AccountManager, WirelessClient.ApplicationClient.Instance);
                searchPage.Initialize(null);

                searchPage.Selected += new ObjectSelectedEventHandler(searchPage_Selected);
                ((Form)searchPage).Closed += new EventHandler(selectForm_Closed);

                if (_isIntellectualSearchExists && ((IIntellectualSearch)searchPage).TryToSearch(str))
                    return;

                if (ParentForm != null) ((ModalForm)ParentForm).DoModal((Form)searchPage);
            }

        }

        private void txtEntityDescription_TextChanged(object sender, EventArgs e)
        {
            if(!_isIntellectualSearchExists)
                return;

            string str = this.txtEntityDescription2.Text;

            char[] charsToTrim = { '\r', '\n' };
            str = str.Trim(charsToTrim);

            if (this.txtEntityDescription2.Text.CompareTo(str) != 0)
                this.txtEntityDescription2.Text = str;
        }

		[Bindable(true)]
		public bool ReadOnly
		{
			get
			{
				return _readOnly;
			}

			set
			{
				if (_readOnly == value) return;
				_readOnly = value;
				if (! this.InvokeRequired)
				{
                    OnReadOnlyChange();
				}
				else
				{
                    this.Invoke(new ThreadStart(OnReadOnlyChange));
				}
			}
		}

		public event EventHandler ReadOnlyChanged;

        private void OnReadOnlyChange()
        {
            this.txtEntityDescription2.ReadOnly = this.ReadOnly;
          
            this.btSelectEntity.Enabled = !this.ReadOnly;
            this.btClear2.Enabled = !this.ReadOnly;
            this.btSelectEntityLarge2.Enabled = !this.ReadOnly;
            this.btAddNew2.Enabled = !this.ReadOnly;
            
            EventHandler lcEvent = this.ReadOnlyChanged;

            if (lcEvent != null)
            {
                lcEvent(this, new EventArgs());
            }
        }

    }
}

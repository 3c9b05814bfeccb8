/*
 * Dialog that collects one bulk edit: the target field, a set, subtract or add operation, an
 * amount and a percent-or-dollar unit. It exposes that edit as a SetValue snapshot. The
 * constructor trims the designer's field list by profile type and manager type, so list positions
 * stop matching FieldType, and the Value getter maps the selected index back. Choosing a field
 * resets the unit combo, and OK refuses an empty amount before closing with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Contract.DiscountManager;

namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    /// <summary>
    /// Fomulario que da el valor a editar de acuerdo a las opciones que brinda el formulario.
    /// </summary>
    internal partial class SetValues : WirelessClient.WirelessBaseForm
    {
        #region Members

        private readonly ProfileType _type;
        private readonly ValueType _val;
        /// <summary>
        /// When true, the field selector panel is hidden and the dialog shrinks by its height.
        /// </summary>
        private readonly bool _setPlanValue;

        #endregion

        #region Constructors

        internal SetValues(ManagerType mgrType, ProfileType profType)
        {
            _type = profType;
            InitializeComponent();

            // Both combos start on their first entry, SET and %.
            cmbIncrementType.SelectedIndex = 0;
            cmbValueType.SelectedIndex = 0;

            // Removing index 2 twice drops both discount entries, leaving Margin %, Margin $ and
            // Min Price.
            if (ProfileType.CostDriven == _type)
            {
                cmbFields.Items.RemoveAt(2);
                cmbFields.Items.RemoveAt(2);
            }
            else if (ProfileType.SalesPriceDriven == _type)
            {
                // Removing index 0 twice drops both margin entries, leaving Discount %, Discount $
                // and Min Price.
                cmbFields.Items.RemoveAt(0);
                cmbFields.Items.RemoveAt(0);
            }

			// For cash managers, the third entry (Min Price after either trim) becomes Suggested
			// Retail Price. The list keeps three items, so Value still maps index 2 to
			// FieldType.Price.
			if (ManagerType.Cash == mgrType)
			{
				cmbFields.Items.RemoveAt(2);
				cmbFields.Items.Add("Suggested Retail Price");
			}

            // Going from no selection to index 0 raises cmbFields_SelectedIndexChanged, which
            // narrows the unit combo to % only.
            cmbFields.SelectedIndex = 0;
        }

        /// <summary>
        /// The base constructor runs first, so the list is already trimmed and index 0 is selected
        /// before these lines run.
        /// </summary>
        internal SetValues(ManagerType mgrType, ProfileType profType, ValueType val, bool IsSetMinProfit)
            : this(mgrType, profType)
        {
            _setPlanValue = IsSetMinProfit;
            _val = val;
            // For Amount, the numeric value of FieldType.MarginAmount is used directly as the list
            // position to select.
            if (ValueType.Amount == _val)
                cmbFields.SelectedIndex = (int) FieldType.MarginAmount;
            pnlSelect.Visible = !_setPlanValue;
            // The height is reduced only when the panel is hidden.
            if (_setPlanValue)
                Height = Height - pnlSelect.Height;

        }

        #endregion

        #region Structures

        /// <summary>
        /// Immutable snapshot of the dialog's choices; only the constructor sets its fields.
        /// </summary>
        internal struct SetValue
        {
            private ProfileType _profType;
            private FieldType _fldType;
            private IncrementType _incrType;
            private decimal _value;
            private ValueType _valType;

            internal SetValue(ProfileType prof, FieldType fld, IncrementType inc, decimal value, ValueType val)
            {
                _profType = prof;
                _fldType = fld;
                _incrType = inc;
                _value = value;
                _valType = val;
            }

            /// <summary>
            /// Tipo de perfil.
            /// </summary>
            internal ProfileType ProfileType
            {
                get { return _profType; }
            }

            /// <summary>
            /// Campo que se ha seleccionado como target.
            /// </summary>
            internal FieldType FieldType
            {
                get { return _fldType; }
            }

            /// <summary>
            /// Indica las operaciones que se va a hacer con el valor.
            /// </summary>
            internal IncrementType IncrementType
            {
                get { return _incrType; }
            }

            /// <summary>
            /// Valor a editar.
            /// </summary>
            internal decimal Value
            {
                get { return _value; }
            }

            internal ValueType ValueType
            {
                get { return _valType; }
            }
        }

        #endregion

        #region Properties

        internal SetValue Value
        {
            get
            {
                // Profile types other than the two handled below always report MarginPercent,
                // whatever is selected.
                var type = FieldType.MarginPercent;

                // Index 2 is always the price entry. Otherwise, cost-driven casts the index as is,
                // and sales-price-driven adds 2: for example, Discount $ at index 1 becomes
                // (FieldType)3.
                if (ProfileType.CostDriven == _type)
                    type = (2 == cmbFields.SelectedIndex) ? FieldType.Price : (FieldType) cmbFields.SelectedIndex;
                else if (ProfileType.SalesPriceDriven == _type)
                    type = (2 == cmbFields.SelectedIndex) ? FieldType.Price : (FieldType) (cmbFields.SelectedIndex + 2);

                // btnOK_Click has already rejected empty text before a caller normally reads this.
                var value = Convert.ToDecimal(txtValue.Value);

                // Increment and unit enums are cast straight from combo positions, so SUB at index
                // 1 becomes (IncrementType)1.
                return new SetValue(_type, type, (IncrementType) cmbIncrementType.SelectedIndex, value, (ValueType) cmbValueType.SelectedIndex);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The first field allows only %, so its $ item is removed. Any other field re-adds $ if it
        /// is missing and selects it, so the unit follows the field.
        /// </summary>
        private void cmbFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 == cmbFields.SelectedIndex)
            {
                if (1 < cmbValueType.Items.Count)
                    cmbValueType.Items.RemoveAt(1);

                cmbValueType.SelectedIndex = 0;
            }
            else
            {
                if (1 == cmbValueType.Items.Count)
                    cmbValueType.Items.Add("$");

                cmbValueType.SelectedIndex = 1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Empty text keeps the dialog open and shows an error beside the editor.
            if (string.Empty == txtValue.Text)
            {
                errorProvider.SetError(txtValue, "Please type value.");
                return;
            }

            // An empty message clears any error shown earlier.
            errorProvider.SetError(txtValue, string.Empty);
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

/*
 * Represents one plan option read from a DataRow: its ID, its commission and whether it is a
 * default option. A PlanDefault of "Y" marks the option selected and puts it in Default mode. Any
 * other value leaves a newly constructed option in Simple mode and unselected.
 */
using System.Data;

namespace WirelessClient.BusinessLayer.BObjects
{
    public class ServiceOptionPlan
    {

        private bool _isSelecter;
        private decimal _dCommission;
        private int _iServiceOptionPlanId;

        public enum Mode
        {
            Default,
            Simple
        }

        private Mode _mode = Mode.Simple;

        public ServiceOptionPlan(DataRow aRow)
        {
            SetRowServiceOptionPlan(aRow);
        }

        public void SetRowServiceOptionPlan(DataRow aRow)
        {
            // Convert throws on a null column value, so PlanOptionID and Commissions must be
            // present.
            this.ServiceOptionPlanId = System.Convert.ToInt32(aRow["PlanOptionID"]);
            this.Commission = System.Convert.ToDecimal(aRow["Commissions"]);

            // The comparison is case-sensitive. A later call with another value does not clear
            // IsSelected or reset the mode.
            if (aRow["PlanDefault"].ToString() == "Y")
            {
                this.IsSelected = true;
                this.ModeObject = Mode.Default;
            }
        }

        public Mode ModeObject
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }

        }
        public bool IsSelected
        {
            get
            {
                return _isSelecter;
            }
            set
            {
                _isSelecter = value;
            }
        }

        public decimal Commission
        {
            get
            {
                return _dCommission;
            }
            set
            {
                _dCommission = value;
            }
        }

        public int ServiceOptionPlanId
        {
            get
            {
                return _iServiceOptionPlanId;
            }
            set
            {
                _iServiceOptionPlanId = value;
            }
        }

    }
}

/*
 * Holds the default display styles for scheduling events: one EventAppearance per event kind and
 * approval state, plus separate bar colors, border colors and an image index for committed,
 * uncommitted and conflicted states. The constructor fills every slot, and GetAppearance picks one
 * slot by EventType and approval flag. The lookup returns the stored object itself, so a caller
 * that edits it changes what every later lookup returns. EventAppearance is a plain mutable holder
 * of colors, an alpha level and an image index.
 */
using System.Drawing;

namespace ValnoLia.Client.EmployeeScheduling
{
    /// <summary>
    /// All fields are public and writable, so callers can replace or restyle any entry after
    /// construction; the constructor only supplies starting values.
    /// </summary>
    public class EventApearanceConfig
    {
        public EventAppearance CorporateEvent;

        public EventAppearance WorkTimeEvent;

        public EventAppearance ReqPersonalTimeEvent;

        public EventAppearance ReqSickTimeEvent;

        public EventAppearance ReqVacationTimeEvent;

        public EventAppearance AprPersonalTimeEvent;

        public EventAppearance AprSickTimeEvent;

        public EventAppearance AprVacationTimeEvent;

        /// <summary>
        /// These six colors and ConflictedImageIndex belong to no event type and GetAppearance
        /// never reads them, so code that needs them must read the fields directly.
        /// </summary>
        public Color CommitedBarColor;

        public Color UncommitedBarColor;

        public Color ConflictedBarColor;
      
        public Color CommitedBorderColor;
        
        public Color UncommitedBorderColor;
        
        public Color ConflictedBorderColor;
      
        public int ConflictedImageIndex;

        public EventAppearance HolidayEvent;

        /// <summary>
        /// Every appearance built here gets a Black fore color and AlphaLevel 0. The requested and
        /// approved variants of a kind share the same BackColor and a Red bar; sick time, for
        /// example, uses (255, 192, 192) for both. The two variants therefore differ only in
        /// ImageIndex.
        /// </summary>
        public EventApearanceConfig()
        {
            this.CorporateEvent = new EventAppearance();
            this.CorporateEvent.ForeColor = Color.Black;
            this.CorporateEvent.BackColor = Color.FromArgb(128, 128, 255);
            this.CorporateEvent.BarColor = Color.Blue;
            this.CorporateEvent.BorderColor = Color.Black;
            this.CorporateEvent.AlphaLevel = 0;

            this.WorkTimeEvent = new EventAppearance();
            this.WorkTimeEvent.ForeColor = Color.Black;
            this.WorkTimeEvent.BackColor = Color.FromArgb(255,255,192);
            this.WorkTimeEvent.BarColor = Color.Green;
            this.WorkTimeEvent.BorderColor = Color.Black;
            this.WorkTimeEvent.AlphaLevel = 0;

            this.ReqPersonalTimeEvent = new EventAppearance();
            this.ReqPersonalTimeEvent.ForeColor = Color.Black;
            this.ReqPersonalTimeEvent.BackColor = Color.FromArgb(192,255,255);
            this.ReqPersonalTimeEvent.BarColor = Color.Red;
            this.ReqPersonalTimeEvent.BorderColor = Color.Black;
            this.ReqPersonalTimeEvent.AlphaLevel = 0;
            // Only the three requested variants get an image index (5, 4 and 3). The approved
            // variants never set one and keep the field's starting value of -1.
            this.ReqPersonalTimeEvent.ImageIndex = 5;

            this.ReqSickTimeEvent = new EventAppearance();
            this.ReqSickTimeEvent.ForeColor = Color.Black;
            this.ReqSickTimeEvent.BackColor = Color.FromArgb(255, 192, 192); ;
            this.ReqSickTimeEvent.BarColor = Color.Red;
            this.ReqSickTimeEvent.BorderColor = Color.Black;
            this.ReqSickTimeEvent.AlphaLevel = 0;
            this.ReqSickTimeEvent.ImageIndex = 4;

            this.ReqVacationTimeEvent = new EventAppearance();
            this.ReqVacationTimeEvent.ForeColor = Color.Black;
            this.ReqVacationTimeEvent.BackColor = Color.FromArgb(192, 255, 192);
            this.ReqVacationTimeEvent.BarColor = Color.Red;
            this.ReqVacationTimeEvent.BorderColor = Color.Black;
            this.ReqVacationTimeEvent.AlphaLevel = 0;
            this.ReqVacationTimeEvent.ImageIndex = 3;

            this.AprPersonalTimeEvent = new EventAppearance();
            this.AprPersonalTimeEvent.ForeColor = Color.Black;
            this.AprPersonalTimeEvent.BackColor = Color.FromArgb(192, 255, 255);
            this.AprPersonalTimeEvent.BarColor = Color.Red;
            this.AprPersonalTimeEvent.BorderColor = Color.Black;
            this.AprPersonalTimeEvent.AlphaLevel = 0;

            this.AprSickTimeEvent = new EventAppearance();
            this.AprSickTimeEvent.ForeColor = Color.Black;
            this.AprSickTimeEvent.BackColor = Color.FromArgb(255, 192, 192); ;
            this.AprSickTimeEvent.BarColor = Color.Red;
            this.AprSickTimeEvent.BorderColor = Color.Black;
            this.AprSickTimeEvent.AlphaLevel = 0;

            this.AprVacationTimeEvent = new EventAppearance();
            this.AprVacationTimeEvent.ForeColor = Color.Black;
            this.AprVacationTimeEvent.BackColor = Color.FromArgb(192, 255, 192);
            this.AprVacationTimeEvent.BarColor = Color.Red;
            this.AprVacationTimeEvent.BorderColor = Color.Black;
            this.AprVacationTimeEvent.AlphaLevel = 0;

            // Holiday sets no BarColor or BorderColor, so those stay default(Color), which is
            // Color.Empty.
            this.HolidayEvent = new EventAppearance();
            this.HolidayEvent.ForeColor = Color.Black;
            this.HolidayEvent.BackColor = Color.LightSeaGreen;
            this.HolidayEvent.AlphaLevel = 0;


            this.CommitedBarColor = Color.Black;
            this.UncommitedBarColor = Color.Gray;
            this.ConflictedBarColor = Color.DarkRed;

            this.CommitedBorderColor = Color.Black;
            this.UncommitedBorderColor = Color.Gray;
            this.ConflictedBorderColor = Color.DarkRed;

            // Index 6 is not used by any per-type appearance above.
            this.ConflictedImageIndex = 6;
        }

        /// <summary>
        /// Returns the stored instance, not a copy. isApproved only matters for personal, sick and
        /// vacation time; the other kinds ignore it. Example: (SickTimeEvent, false) returns
        /// ReqSickTimeEvent with ImageIndex 4, while (SickTimeEvent, true) returns AprSickTimeEvent
        /// with ImageIndex -1.
        /// </summary>
        public EventAppearance GetAppearance(EventType evType, bool isApproved)
        {
            switch (evType)
            {
                case EventType.CorporateEvent:
                    return this.CorporateEvent;
                case EventType.HolidayEvent:
                    return this.HolidayEvent;
                case EventType.PersonalTimeEvent:
                    if (isApproved)
                        return this.AprPersonalTimeEvent;
                    else
                        return this.ReqPersonalTimeEvent;
                case EventType.SickTimeEvent:
                    if (isApproved)
                        return this.AprSickTimeEvent;
                    else
                        return this.ReqSickTimeEvent;
                case EventType.VacationTimeEvent:
                    if (isApproved)
                        return this.AprVacationTimeEvent;
                    else
                        return this.ReqVacationTimeEvent;
                case EventType.WorkTimeEvent:
                    return this.WorkTimeEvent;
                // Any other EventType value, including an integer cast to EventType that names no
                // member, falls back to the WorkTimeEvent style instead of throwing.
                default:
                    return this.WorkTimeEvent;
            }
        }

    }

    /// <summary>
    /// Each property is a direct wrapper over its backing field with no validation. A new instance
    /// has default(Color) for every color, 0 for AlphaLevel and -1 for ImageIndex until a caller
    /// sets them.
    /// </summary>
    public class EventAppearance
    {
        private Color foreColor;

        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; }
        }

        private Color backColor;

        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; }
        }

        private Color barColor;

        public Color BarColor
        {
            get { return this.barColor; }
            set { this.barColor = value; }
        }

        /// <summary>
        /// Stored as a short, and the setter accepts any value without a range check.
        /// </summary>
        private short alphaLevel;

        public short AlphaLevel
        {
            get { return this.alphaLevel; }
            set { this.alphaLevel = value; }
        }

        private Color borderColor;
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        /// <summary>
        /// Starts at -1 rather than 0, so an appearance whose index was never set can be told apart
        /// from one explicitly given index 0.
        /// </summary>
        private int imageIndex = -1;
        public int ImageIndex
        {
            get
            {
                return this.imageIndex;
            }
            set
            {
                this.imageIndex = value;
            }
        }

    }
}

using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    /// <summary>
    /// Only caption, x, y, width, height and isEnabled reach XML; ids, owner, flags, manager and
    /// order are runtime only.
    /// </summary>
    [XmlRoot("Widget")]
    public class WidgetDescriptor
    {
        #region Properties

        private const string CAPTION = "caption";
        private const string X = "x";
        private const string Y = "y";
        private const string WIDTH = "width";
        private const string HEIGHT = "height";

        [XmlIgnore]
        public int userId = 0;
        [XmlIgnore]
        public bool isSystem = false;
        [XmlIgnore]
        public bool isActive = false;
        [XmlIgnore]
        public bool isPublished = false;
        [XmlIgnore]
        public bool isPositionModified = false;
        [XmlIgnore]
        public bool isStateChanged = false;

        /// <summary>
        /// -1 marks a descriptor not yet saved; the collection rejects ids of zero or below.
        /// </summary>
        [XmlIgnore]
        internal int widgetID = -1;
        [XmlIgnore]
        internal int widgetTypeID = -1;
        [XmlIgnore]
        public WidgetManager manager;        
        [XmlIgnore]
        public int ParentID = -1;
        /// <summary>
        /// Default order 100 places new descriptors after any given a lower order.
        /// </summary>
        [XmlIgnore]
        public int SortOrderId = 100;

        [XmlElement(CAPTION)]
        public string caption;
        /// <summary>
        /// Defaults give a 200 by 100 widget at (10, 10) when the XML lacks these elements.
        /// </summary>
        [XmlElement(X)]
        public int x = 10;
        [XmlElement(Y)]
        public int y = 10;
        [XmlElement(WIDTH)]
        public int width = 200;
        [XmlElement(HEIGHT)]
        public int height = 100;

        #endregion Properties        

        /// <summary>
        /// Has no XmlIgnore, so it serializes under its field name alongside the position elements.
        /// </summary>
        public bool isEnabled = true;
        [XmlIgnore]
        public virtual bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
        public virtual bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        public virtual DialogResult ShowEditDialog()
        {
            return DialogResult.OK;
        }

        /// <summary>
        /// Layout is suspended while position is loaded so the control lays out once, after all
        /// values are set.
        /// </summary>
        public virtual WidgetBase CreateControl()
        {
            WidgetBase widget = new WidgetBase();
            widget.SuspendLayout();
            widget.LoadPositionFromDescriptor(this);
            widget.ResumeLayout();
            return widget;
        }

        /// <summary>
        /// Intended to be overridden to do the actual work at inherited classes
        /// </summary>
        /// <returns></returns>
        public virtual WidgetDescriptor GetDescriptor()
        {
            return new WidgetDescriptor();
        }

        /// <summary>
        /// Fills output descriptor data.
        /// A descriptor represents three entities: 
        /// Parent (this), MovingData data and ChildData data
        /// This method moves parent data to MovingData (e.g. WidgetsPanel Maximize)
        /// </summary>
        public virtual void MoveParentInfo(WidgetDescriptor parentWidget)
        {
            parentWidget.caption = caption;
        }

        /// <summary>
        /// Fills output childData descriptor data.
        /// A descriptor represents three entities: 
        /// Parent (this), MovingData data and ChildData data
        /// This method copies parent data to child (e.g. WidgetControl 'Publish')
        /// </summary>
        /// <param name="childWidget"></param>
        public virtual void CopyParentInfo(WidgetDescriptor childWidget)
        {
            childWidget.caption = caption;
        }

        /// <summary>
        /// It should be overridden at any control
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public virtual WidgetDescriptor GetChild(int userId)
        {
            // GetDescriptor supplies the concrete type; overriding it keeps the child the same
            // subclass as this descriptor.
            var childWidget = GetDescriptor();
            childWidget.caption = caption;
            childWidget.height = height;
            childWidget.width = width;
            childWidget.x = x;
            childWidget.y = y;
            childWidget.userId = userId;
            childWidget.widgetTypeID = widgetTypeID;
            childWidget.IsActive = IsActive;
            childWidget.isPositionModified = isPositionModified;
            childWidget.isPublished = isPublished;
            childWidget.isSystem = isSystem;
            // The child points back to this descriptor's id, which is how GetByParentId later
            // finds it; widgetID itself stays -1 on the child.
            childWidget.ParentID = widgetID;
            childWidget.SortOrderId = SortOrderId;
            // The child shares this manager, but Add on a collection replaces it with the
            // collection's own.
            childWidget.manager = manager;
            return childWidget;
        }

        /// <summary>
        /// Copies only caption and geometry; ids, flags and order on this descriptor stay as they
        /// were.
        /// </summary>
        public virtual void AssignPosAndDataFrom(WidgetDescriptor sourceDescriptor)
        {
            caption = sourceDescriptor.caption;
            height = sourceDescriptor.height;
            width = sourceDescriptor.width;
            x = sourceDescriptor.x;
            y = sourceDescriptor.y;
        }

        public virtual void ReloadData()
        {

        }
    }
}

/*
 * Models one node of a tri-state check tree, holding its children, an ID, display text, a tag and
 * an image path, and notifying bindings when those or its check state change. Setting IsChecked
 * pushes a definite value down to every descendant and asks the parent to recompute its own state
 * from its children. Parent links exist only after Initialize has run on the root once the
 * children are built.
 */
using System.ComponentModel;
using System.Linq;

namespace ValnoLia.Wireless.Toolkit
{
    public class ProductTreeItem : INotifyPropertyChanged
    {
        #region Constructor

        public ProductTreeItem(int id, string text, object tag = null, string img = "")
        {
            Children = new ObservableProductItemList();
            ID = id;
            Text = text;
            Tag = tag;

            // Because _isChecked starts null, assigning false goes through SetIsChecked and raises
            // the IsChecked notification; IsExpanded is also set to false.
            IsChecked = (IsExpanded = false);
            
            ImageSource = img;
        }

        #endregion

        #region Properties

        public ObservableProductItemList Children { get; set; }

        public bool IsInitiallySelected { get; set; }

        #region ID

        private int _id;
        public int ID
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("ID");
            }
        }

        #endregion

        public string SID { get; set; }

        public int NodeType { get; set; }

        #region Text

        private string _text;
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        #endregion

        #region Tag

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set
            {
                _tag = value;
                OnPropertyChanged("Tag");
            }
        }

        #endregion

        #region ImageSource

        private string _image;
        public string ImageSource
        {
            get { return _image; }
            set
            {
                _image = value;
                OnPropertyChanged("ImageSource");
            }
        }

        #endregion

        public bool IsExpanded { get; set; }

        #region IsChecked

        private bool? _isChecked;
        public bool? IsChecked
		{
			get { return _isChecked; }
			set { this.SetIsChecked(value, true, true); }
		}

        void SetIsChecked(bool? value, bool updateChildren, bool updateParent)
        {
            // Unchanged values return early, which also ends the upward recursion once a parent's
            // state stops changing.
            if (value == _isChecked)
                return;

            _isChecked = value;

            // A null value is never pushed down, and children are updated with updateParent false
            // so the parent is not re-verified once per child.
            if (updateChildren && _isChecked.HasValue)
            {
                Children.ToList()
                        .ForEach(
                            c => c.SetIsChecked(_isChecked, true, false));
            }

            if (updateParent && _parent != null)
                _parent.VerifyCheckState();

            OnPropertyChanged("IsChecked");
        }

        #endregion

        #endregion

        #region Public methods

        /// <summary>
        /// Takes the children's common state, or null as soon as two differ: children true and
        /// false give null, while all true give true. The result is applied without touching the
        /// children and is then passed up to this node's own parent.
        /// </summary>
        void VerifyCheckState()
        {
            bool? state = null;
            for (var i = 0; i < this.Children.Count; ++i)
            {
                bool? current = this.Children[i].IsChecked;
                if (i == 0)
                    state = current;
                else if (state != current)
                {
                    state = null;
                    break;
                }
            }

			this.SetIsChecked(state, false, true);
        }

        /// <summary>
        /// Only this sets _parent, so it must run on the root after the tree is built and again if
        /// a Children list is replaced; unlinked nodes never update their parents.
        /// </summary>
        public void Initialize()
        {
            foreach (ProductTreeItem child in this.Children)
            {
                child._parent = this;
                child.Initialize();
            }
        }

        #endregion

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        private ProductTreeItem _parent;
    }
}

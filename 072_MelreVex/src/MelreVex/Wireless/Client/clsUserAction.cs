/*
 * Builds a tree of user actions from XML: the title, type and method attributes of each element
 * become one action, and its Item child elements become child actions, recursively. Each action
 * owns a UserActionCollection bound to it, and that collection's insert, set, remove and clear
 * hooks keep every child's parent link in step with membership. The parent link drives derived
 * values: the full ID joins ancestor IDs with dots, and an empty component type is read from the
 * nearest ancestor that has one.
 */
using System;
using System.Collections;
using System.Xml;

namespace MelreVex.Wireless.Client
{
	#region UserAction class
    public class UserAction
    {
        private string _actionID;
        private string _actionTitle;
        private string _actionComponentType;
        private string _methodName;
        private UserAction _parentUserAction;
        /// <summary>
        /// Created in the constructor with this action as its owner, so anything added to it gets
        /// this action as parent.
        /// </summary>
        private UserActionCollection _childUserActions;

        public UserAction()
        {
            _parentUserAction = null;
            _childUserActions = new UserActionCollection(this);
            _actionID = string.Empty;
            _actionTitle = string.Empty;
            _actionComponentType = string.Empty;
            _methodName = string.Empty;
        }

        /// <summary>
        /// The getter returns the dotted full path, not the stored value, so writing and then
        /// reading ActionID differ once a parent exists: a child set to Save under a root File
        /// reads back File.Save.
        /// </summary>
        public string ActionID
        {
            get
            {
                return GetFullID();
            }
            set
            {
                _actionID = value;
            }
        }

        /// <summary>
        /// Recurses through ParentUserAction.ActionID, so a chain A, B, C yields A.B.C, while a
        /// root returns its own ID unchanged.
        /// </summary>
        public string GetFullID()
        {
            if (ParentUserAction == null)
            {
                return _actionID;
            }
            else
            {
                return ParentUserAction.ActionID + "." + _actionID;
            }
        }

        public string ActionTitle
        {
            get
            {
                return _actionTitle;
            }
            set
            {
                _actionTitle = value;
            }
        }

        public string ActionComponentType
        {
            get
            {
                // An empty type is filled from the parent on first read and then stored, so it
                // stays fixed even if the action later moves under another parent. If the parent
                // also yields empty, the value stays empty and is looked up again on the next
                // read.
                if (_actionComponentType == string.Empty)
                {
                    _actionComponentType = GetActionComponentTypeFromParent(_parentUserAction);
                }
                return _actionComponentType;
            }
            set
            {
                _actionComponentType = value;
            }
        }

        private string GetActionComponentTypeFromParent(UserAction parentUserAction)
        {
            if (parentUserAction == null)
            {
                return string.Empty;
            }
            else
            {
                return parentUserAction.ActionComponentType;
            }
        }

        public string ComponentMethodName
        {
            get
            {
                return _methodName;
            }
            set
            {
                _methodName = value;
            }
        }

        internal void SetParent(UserAction parentUserAction)
        {
            _parentUserAction = parentUserAction;
        }

        public UserAction ParentUserAction
        {
            get
            {
                return _parentUserAction;
            }
        }

        public UserActionCollection ChildUserActions
        {
            get
            {
                return _childUserActions;
            }
        }

        /// <summary>
        /// The title doubles as the action ID, so full IDs are built from titles, and missing
        /// attributes become empty strings. Children are created after this node's fields are set,
        /// and each Add makes this action their parent.
        /// </summary>
        public static UserAction CreateFrom(XmlNode xmlNode)
        {
            string title = GetXmlAttribute(xmlNode, "title");
            string type = GetXmlAttribute(xmlNode, "type");
            string method = GetXmlAttribute(xmlNode, "method");
            UserAction userAction = new UserAction();
            userAction.ActionComponentType = type;
            userAction.ActionTitle = title;
            userAction.ActionID = title;
            userAction.ComponentMethodName = method;
            CreateChildActions(xmlNode, userAction);
            return userAction;
        }

        private static void CreateChildActions(XmlNode node, UserAction parentUserAction)
        {
            // Only direct Item children are selected here; deeper Item elements are reached
            // through the recursion into CreateFrom.
            foreach (XmlNode childNode in node.SelectNodes("./Item"))
            {
                UserAction childUserAction = CreateFrom(childNode);
                parentUserAction.ChildUserActions.Add(childUserAction);
            }
        }

        private static string GetXmlAttribute(XmlNode node, string attributeName)
        {
            // Uses the XPath attribute axis; the InnerText of an attribute node is the attribute's
            // value.
            XmlNode currentNode = node.SelectSingleNode(String.Format("./@{0}", attributeName));
            if (currentNode == null)
            {
                return string.Empty;
            }
            else
            {
                return currentNode.InnerText;
            }
        }
    }
    #endregion

    #region UserActionCollection
    public class UserActionCollection : CollectionBase
    {
        private UserAction _parentUserAction;
        /// <summary>
        /// When built this way the owner stays null, so items added to such a collection get a null
        /// parent and behave as roots.
        /// </summary>
        public UserActionCollection()
        {
            _parentUserAction = null;
        }

        public UserActionCollection(UserAction parentUserAction)
        {
            _parentUserAction = parentUserAction;
        }

        public UserAction this[int index]
        {
            get
            {
                return (UserAction)(List[index]);
            }
            set
            {
                List[index] = value;
            }
        }

        public int Add(UserAction value)
        {
            return List.Add(value);
        }

        public int IndexOf(UserAction value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, UserAction value)
        {
            List.Insert(index, value);
        }

        public void Remove(UserAction value)
        {
            List.Remove(value);
        }

        public bool Contains(UserAction value)
        {
            return List.Contains(value);
        }

        internal UserAction ParentUserAction
        {
            get
            {
                return _parentUserAction;
            }
        }

        /// <summary>
        /// Runs for both Add and Insert, before the item is stored, and sets the item's parent to
        /// the collection's owner.
        /// </summary>
        protected override void OnInsert(int index, object value)
        {
            UserAction userAction = (UserAction)value;
            userAction.SetParent(ParentUserAction);
            base.OnInsert(index, value);
        }

        /// <summary>
        /// Replacing an entry through the indexer detaches the old action and attaches the new one
        /// to the owner.
        /// </summary>
        protected override void OnSet(int index, object oldValue, object newValue)
        {
            UserAction oldUserAction = (UserAction)oldValue;
            oldUserAction.SetParent(null);
            UserAction newUserAction = (UserAction)newValue;
            newUserAction.SetParent(ParentUserAction);
            base.OnSet(index, oldValue, newValue);
        }

        protected override void OnRemove(int index, object value)
        {
            UserAction removedUserAction = (UserAction)value;
            removedUserAction.SetParent(null);
            base.OnRemove(index, value);
        }

        /// <summary>
        /// CollectionBase calls OnClear before emptying its inner list, so the items can still be
        /// enumerated here and each one is detached.
        /// </summary>
        protected override void OnClear()
        {
            foreach (UserAction userAction in this)
            {
                userAction.SetParent(null);
            }
            base.OnClear();
        }
    }
    #endregion
}

/*
 * Wraps an arbitrary object kept in Tag as a tree node and keeps the node in step with it. The
 * constructor takes a unique key from a shared counter and its text from ToString, refreshes
 * colour and images, and subscribes to the object's change events; StateChanged then refreshes the
 * node and ListChanged rebuilds its children through Populate. Populate finds children by
 * reflection over list-typed properties, flattening collections whose type is marked not browsable
 * and skipping properties marked not browsable. Allowed types, the filter and the checkbox
 * property come from the ObjectTreeExplorer that is the parent of the node's control, so they
 * apply only once the node sits in a tree.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.Win.UltraWinTree;

namespace MelreVex.Wireless.UIP
{
	public class ObjectTreeExplorerNode:UltraTreeNode
	{
		/// <summary>
		/// Guards idKey so that concurrent callers of GetNextKey never receive the same key.
		/// </summary>
		private static object so_key=new object();
		private static long idKey=long.MinValue;
		/// <summary>
		/// Pre-increments, so the first key is long.MinValue + 1; on reaching long.MaxValue the
		/// counter resets and returns long.MinValue, so MaxValue is never handed out and keys
		/// repeat only after wrapping.
		/// </summary>
		private static long GetNextKey()
		{
            lock (so_key)
			{
				idKey++;
				if (idKey>=long.MaxValue)
				{
					idKey=long.MinValue;
				}
				return idKey;
			}
		}

		/// <summary>
		/// Subscribes to StateChanged when Tag is an IDataObject, to ListChanged when it is an
		/// IBindingList, and to the checkbox property when the explorer marks its type as
		/// checkable; UnbindDataObject detaches the same three using new delegates, which works
		/// because delegates compare equal by target and method.
		/// </summary>
		private void BindDataObject()
		{
			if (this.Tag is MelreVex.Data.IDataObject)
			{
				((MelreVex.Data.IDataObject)this.Tag).StateChanged+=new MelreVex.Data.StateChangedHandler(ObjectTreeExplorerNode_StateChanged);
			}
			if (IsBindingNode)
			{
				Bind();
			}
			if (IsChecjedNode)
			{
				BindChecked();
			}
		}

		private void UnbindDataObject()
		{
			if (this.Tag is MelreVex.Data.IDataObject)
			{
				((MelreVex.Data.IDataObject)this.Tag).StateChanged-=new MelreVex.Data.StateChangedHandler(ObjectTreeExplorerNode_StateChanged);
			}
			if (IsBindingNode)
			{
				Unbind();
			}
			if (IsChecjedNode)
			{
				UnbindChecked();
			}
		}
		
		private ArrayList _hidenChildProperties=new ArrayList();

		/// <summary>
		/// Keys come from GetNextKey rather than from the object, so two nodes for the same object
		/// can coexist; obj must not be null because its ToString is called before the body runs.
		/// </summary>
		public ObjectTreeExplorerNode(object obj):base(GetNextKey().ToString(),obj.ToString())
		{
			this.Tag=obj;
			// Passing false keeps the text already set by the base constructor.
			this.RefreshNode(false);
			
			BindDataObject();
		}			

		/// <summary>
		/// Pushes the node's check state into the bound boolean property; returns true in every
		/// path, and writes nothing while _internal is set or when the node's type is not
		/// checkable.
		/// </summary>
		public bool ChangeObjectChecking()
		{
			//если состояние изменено в результате изменения состояния объекта через свойство 
			//отображения, ничего не делаем
			//это не приведет к зацикливанию в связи с тем, что после присвоенияют состоянии бинда, это
			//будет вызван также провернено
			if (_internal) return true;
            if (!IsChecjedNode) return true;

			this.CheckedProperty.SetValue(Tag,CheckedState==System.Windows.Forms.CheckState.Checked);
			
	
			return true;
		}

		/// <summary>
		/// Set only while CheckChecking copies the property into the node, so the resulting
		/// check-state change is not written back into the object.
		/// </summary>
		private bool _internal;

		/// <summary>
		/// Call after the node has been added to a tree, because the checkable test needs the
		/// node's control; it switches to checkbox style, subscribes to the property, then copies
		/// its current value into CheckedState.
		/// </summary>
		public void CheckChecking()
		{
            if (IsChecjedNode)
			{
				this.Override.NodeStyle=NodeStyle.CheckBox;
				
				this.BindChecked();

				_internal=true;
				this.CheckedChanged(this.Tag,new EventArgs());
				_internal=false;
			}
		}

		private System.ComponentModel.PropertyDescriptor _checkedProperty;
		
		public void BindChecked()
		{
            // The property name is looked up per Tag type on the explorer; if it names no property
            // the collection indexer yields null and the following AddValueChanged call throws.
            _checkedProperty=TypeDescriptor.GetProperties(this.Tag)[((ObjectTreeExplorer)this.Control.Parent).GetCheckedNodeProperty(this.Tag.GetType())];
			this.CheckedProperty.AddValueChanged(Tag,new EventHandler(this.CheckedChanged));
            
		}
		
		public void UnbindChecked()
		{
			
			this.CheckedProperty.RemoveValueChanged(Tag,new EventHandler(this.CheckedChanged));
		}

        /// <summary>
        /// False while the node has no control or the control has no parent; otherwise the explorer
        /// decides from the Tag's type, and the cast throws if the parent is some other control.
        /// </summary>
        public bool IsChecjedNode
        {
            get 
            {
                if (this.Control == null) return false;
                if (this.Control.Parent == null) return false;
                return ((ObjectTreeExplorer)this.Control.Parent).IsCheckedNode(this.Tag.GetType());
            }
        }

		/// <summary>
		/// Reads the property from sender rather than Tag; both callers pass the bound object, and
		/// the value must be a bool or the unboxing cast throws.
		/// </summary>
		public void CheckedChanged(object sender,EventArgs e)
		{
            this.CheckedState=
				((bool)this.CheckedProperty.GetValue(sender))
				?System.Windows.Forms.CheckState.Checked
				:System.Windows.Forms.CheckState.Unchecked;
		}

		private System.ComponentModel.PropertyDescriptor CheckedProperty
		{
			get { return _checkedProperty; }
		}
		private void Bind()
		{
			((IBindingList)this.Tag).ListChanged+=new ListChangedEventHandler(ObjectTreeExplorerNode_ListChanged);
		}
		public void Unbind()
		{
			((IBindingList)this.Tag).ListChanged-=new ListChangedEventHandler(ObjectTreeExplorerNode_ListChanged);
		}

		/// <summary>
		/// Only an IBindingList Tag is watched for list changes; a plain IList still gets children
		/// but is not rebuilt when it changes.
		/// </summary>
		public static bool GetIsBindingNode(ObjectTreeExplorerNode node)
		{
			return node.Tag is IBindingList;
		}
		
		public bool IsBindingNode
		{
			get { return GetIsBindingNode(this);}
		}
		/// <summary>
		/// Проверка и отображение нужного состояния узла отображения 
		/// (свернутый|развернутый
		/// </summary>
		public void ExpandedCheck()
		{
			if(HasImgages(this.Tag))
			{
				LeftImages.Clear();
				System.Drawing.Image img=null;
                // A collapsed node shows the attribute's normal image and an expanded one its
                // expanded image; a null image leaves no left image because the list was already
                // cleared.
                if(!this.Expanded)
				{
					img=GetAttributeImgages(this.Tag).GetImage();
				}
				else
				{
					img=GetAttributeImgages(this.Tag).GetExpandedImage();
				}
				if(img!=null)
				{
					this.LeftImages.Add(img);
				}
			}
		}

		/// <summary>
		/// Проверка наличия скрытых узлов
		/// </summary>
		/// <param name="obj">Объект, который проверяется</param>
		/// <returns></returns>
		public static bool HasHideItems(object obj)
		{
			// Checks values, not properties: a list property counts when the type of its current
			// value carries a non-browsable attribute.
			foreach(PropertyDescriptor prop in GetArrayProperties(obj))
			{
				if(IsHidenCollection(prop.GetValue(obj)))
				{
					return true;
				}
			}

			return false;
		}
        
		/// <summary>
		/// Получение массива скрытых объектов. Используется для того, чтобы восстановить скрытое свойство
		/// </summary>
		/// <param name="obj">Объект для которого получается скрытые свойства</param>
		/// <returns>Массив</returns>
		public static object[] HidenItems(object obj)
		{
			ArrayList items=new ArrayList();
			foreach(PropertyDescriptor prop in GetArrayProperties(obj))
			{
				if(IsHidenCollection(prop.GetValue(obj)))
				{
					items.Add(prop.GetValue(obj));
				}
			}

			return items.ToArray();
		}

		
		/// <summary>
		/// Both overloads test whether any property's declared type implements IList, from instance
		/// or from type metadata, regardless of the current value.
		/// </summary>
		private static bool HasChildCollections(object obj)
		{
			foreach(PropertyDescriptor prop in TypeDescriptor.GetProperties(obj))
			{
				if(typeof(IList).IsAssignableFrom(prop.PropertyType))
				{
					return true;
				}
			}

			return false;
		}

		private static bool HasChildCollections(Type obj)
		{
			foreach(PropertyDescriptor prop in TypeDescriptor.GetProperties(obj))
			{
				if(typeof(IList).IsAssignableFrom(prop.PropertyType))
				{
					return true;
				}
			}

			return false;
		}

		private static PropertyDescriptor[] GetArrayProperties(object obj)
		{
			ArrayList result=new ArrayList();

			foreach(PropertyDescriptor prop in TypeDescriptor.GetProperties(obj))
			{
				if(typeof(IList).IsAssignableFrom(prop.PropertyType))
				{
					result.Add(prop);
				}
			}

			return(PropertyDescriptor[])result.ToArray(typeof(PropertyDescriptor));
		}
		
		/// <summary>
		/// Reads the value's type-level attributes and lets the first BrowsableAttribute decide;
		/// with none found the collection counts as visible.
		/// </summary>
		private static bool IsHidenCollection(object obj)
		{
			foreach(Attribute attr in TypeDescriptor.GetAttributes(obj))
			{
				if(typeof(BrowsableAttribute).IsAssignableFrom(attr.GetType()))
				{
					return !((BrowsableAttribute)attr).Browsable;
				}
			}

			return false;
		}

		/// <summary>
		/// Same test on the property's own attributes: Populate skips a hidden property entirely,
		/// whereas a hidden collection value has its items shown directly under this node.
		/// </summary>
		private static bool IsHidenProperty(PropertyDescriptor prop)
		{
			foreach(Attribute attr in prop.Attributes)
			{
				if(typeof(BrowsableAttribute).IsAssignableFrom(attr.GetType()))
				{
					return !((BrowsableAttribute)attr).Browsable;
				}
			}

			return false;
		}

		private static bool IsList(object obj)
		{
			return typeof(IList).IsAssignableFrom(obj.GetType());
		}
		
		private static bool HasImgages(object obj)
		{
			foreach(Attribute attr in TypeDescriptor.GetAttributes(obj))
			{
				if(typeof(ObjectBitmapsAttribute).IsAssignableFrom(attr.GetType()))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Falls back to a new ObjectBitmapsAttribute when none is present; callers test HasImgages
		/// first.
		/// </summary>
		private static ObjectBitmapsAttribute GetAttributeImgages(object obj)
		{
			foreach(Attribute attr in TypeDescriptor.GetAttributes(obj))
			{
				if(typeof(ObjectBitmapsAttribute).IsAssignableFrom(attr.GetType()))
				{
					return(ObjectBitmapsAttribute)attr;
				}
			}
            
			return new ObjectBitmapsAttribute();
		}
		
		/// <summary>
		/// Looks one level deeper: a property qualifies when its declared type itself has a
		/// list-typed property, so such values get their own subtree.
		/// </summary>
		private static bool HasChildWithCollection(object obj)
		{
			foreach(PropertyDescriptor prop in TypeDescriptor.GetProperties(obj))
			{
				if(HasChildCollections(prop.PropertyType))
				{
					return true;
				}
			}

			return false;
		}

		private static PropertyDescriptor[] GetChildWithCollection(object obj)
		{
			ArrayList result=new ArrayList();
			
			foreach(PropertyDescriptor prop in TypeDescriptor.GetProperties(obj))
			{
				if(HasChildCollections(prop.PropertyType))
				{
					result.Add(prop);
				}
			}
            
			return(PropertyDescriptor[])result.ToArray(typeof(PropertyDescriptor));

		}


		private bool IsCollection
		{
			get{return IsList(this.Tag); }
		}

		private ObjectTreeExplorer ExplorerTree
		{
			get
			{
				if (this.Control == null) return null;
				return (ObjectTreeExplorer)this.Control.Parent;
			}
		}
		
		private void UnbindHidenPropertyValues()
		{
			if(!HasChildCollections(this.Tag))
			{
				return;
			}
			foreach(PropertyDescriptor prop in GetArrayProperties(this.Tag))
			{
				if(!IsHidenProperty(prop))
				{
					object val=prop.GetValue(this.Tag);
					if (val==null) continue;
					if(IsHidenCollection(val))
					{
						if(val is MelreVex.Collections.ObjectBindingList)
						{
							((MelreVex.Collections.ObjectBindingList)val).ListChanged-=new ListChangedEventHandler(lb_ListChanged);
						}
						
					}
				}
			}
		}

		private void UnbindDescendants()
		{
			UnbindHidenPropertyValues();
			foreach(ObjectTreeExplorerNode node in this.Nodes)
			{
				node.UnbindDataObject();
				node.UnbindDescendants();
			}
		}

		/// <summary>
		/// Walks from this node up to the root comparing Tag by reference; Populate uses it to stop
		/// recursion when a property points back to this object or an ancestor, such as a child
		/// whose parent property returns this node's object.
		/// </summary>
		private bool IsAncestorObject(object value)
		{
			for (UltraTreeNode n=this; n!=null; n=n.Parent)
			{
				if (object.ReferenceEquals(n.Tag,value)) return true;
			}
			return false;
		}

		/// <summary>
		/// Without an explorer or without a custom filter every object is accepted.
		/// </summary>
		public bool CanBeAdded(object value)
		{
			if (ExplorerTree == null) return true;
			if (!ExplorerTree.HasCustomFilter) return true; 
			return ExplorerTree.ToMeetTheConditionsFilter(value);
		}

        /// <summary>
        /// Populate pairs BeginUpdate and EndUpdate in try/finally, so an exception or an early
        /// return still ends the update.
        /// </summary>
        private void BeginUpdate()
        {
            if (ExplorerTree != null&&ExplorerTree.ultraTree1!=null) 
            {
                ExplorerTree.ultraTree1.BeginUpdate();
            }
        }

        private void EndUpdate()
        {
            if (ExplorerTree != null&&ExplorerTree.ultraTree1!=null) 
            {
                ExplorerTree.ultraTree1.EndUpdate();
            }
        }
		/// <summary>
		/// Заполнить дочерние узлы
		/// </summary>
		public void Populate()
		{
			try
			{
				BeginUpdate();
				// Handlers on old children and hidden collections are removed before Nodes.Clear,
				// so discarded nodes stop reacting to their objects.
				UnbindHidenPropertyValues();
				foreach(ObjectTreeExplorerNode node in this.Nodes)
				{
					node.UnbindDataObject();
					node.UnbindDescendants();
				}
				this.Nodes.Clear();

				ExpandedCheck();

				// Items of a list Tag become direct children but are not populated here; they fill
				// in only when Populate is called on them.
				if(this.IsCollection)
				{
					foreach(object node in ((IList)this.Tag))
					{
						// An item passes when its full type name is in AllowedTypes or type
						// checking is off; with no explorer IsCheckAllowedType is false, so
						// everything passes.
						if (IsAllowedType(node.GetType())||(!this.IsCheckAllowedType))
						{
							if (this.CanBeAdded(node))
							{
								ObjectTreeExplorerNode nd = new ObjectTreeExplorerNode(node);
								this.Nodes.Add(nd);
								// CheckChecking runs after Nodes.Add because the checkable test
								// needs the node's control.
								nd.CheckChecking();
							}
						}
					}
				}
                          
				// Values of properties whose type has list properties become children and are
				// populated recursively unless the value already appears on the path to the root.
				if(HasChildWithCollection(this.Tag))
				{
					foreach(PropertyDescriptor prop in GetChildWithCollection(this.Tag))
					{
						if(!IsHidenProperty(prop))
						{
							object node=prop.GetValue(this.Tag);
							if (node==null) continue;
							if (IsAllowedType(node.GetType())||(!this.IsCheckAllowedType))
							{
								if (this.CanBeAdded(node))
								{
									ObjectTreeExplorerNode nd = new ObjectTreeExplorerNode(node);
									this.Nodes.Add(nd);
									nd.CheckChecking();
									if (!IsAncestorObject(node)) nd.Populate();
								}
							}
						}
					}
				}

               
                // This early return still runs the finally block, so EndUpdate is called.
                if(!HasChildCollections(this.Tag))
				{
					return;
				}
                
				foreach(PropertyDescriptor prop in GetArrayProperties(this.Tag))
				{
					if(!IsHidenProperty(prop))
					{
						object val=prop.GetValue(this.Tag);
						if (val==null) continue;
						ObjectTreeExplorerNode node;
						// A non-browsable collection is flattened: each item becomes a recursively
						// populated child, and an ObjectBindingList gets a ListChanged handler
						// that rebuilds this node.
						if(IsHidenCollection(val))
						{
							foreach(object childChildValue in (IList)val)
							{
								if (IsAllowedType(childChildValue.GetType())||(!this.IsCheckAllowedType))
								{
									if (this.CanBeAdded(childChildValue))
									{
										node=new ObjectTreeExplorerNode(childChildValue);
										this.Nodes.Add(node);
										node.CheckChecking();
										node.Populate();
									}
								}
							}

							if(val is MelreVex.Collections.ObjectBindingList)
							{
								((MelreVex.Collections.ObjectBindingList)val).ListChanged+=new ListChangedEventHandler(lb_ListChanged);
							}
						}
						else
						{
							// A visible list value becomes a single child node for the list
							// itself, left unpopulated.
							if (IsAllowedType(val.GetType())||(!this.IsCheckAllowedType))
							{
								if (this.CanBeAdded(val))
								{
									node=new ObjectTreeExplorerNode(val);
									this.Nodes.Add(node);
									node.CheckChecking();
								}
							}
						}
					}
				}
			}
			finally
			{
				this.EndUpdate();
			}
		}
		
		/// <summary>
		/// Raised by the node's own IBindingList Tag; lb_ListChanged does the same for hidden
		/// collections held in properties.
		/// </summary>
		private void ObjectTreeExplorerNode_ListChanged(object sender, ListChangedEventArgs e)
		{
			Populate();
		}

		private void ObjectTreeExplorerNode_StateChanged(object source, MelreVex.Data.StateChangedEventArgs e)
		{
			RefreshNode(true);
		}

		/// <summary>
		/// When the filter rejects the object, the node detaches its handlers and removes itself.
		/// isNeedReplaceText is true only for state changes, since the constructor already supplied
		/// the text.
		/// </summary>
		private void RefreshNode(bool isNeedReplaceText)
		{
			if (!this.CanBeAdded(this.Tag))
			{
				UnbindDataObject();
				UnbindDescendants();
				this.Remove();
				
			}
			if (isNeedReplaceText)
			{
				Text = this.Tag.ToString();
			}
			if(HasImgages(this.Tag))
			{
				LeftImages.Clear();
				// Always the collapsed image here; ExpandedCheck is what picks the expanded one.
				LeftImages.Add(GetAttributeImgages(this.Tag).GetImage());
			}
			// The presentation component may return null, for instance an
			// ObjectUserPresentationBase built for a different exact type, and the colour is then
			// left unchanged.
			ObjectUserPresentationSetting settings =ObjectUserPresentationBase.GetSettings(this.Tag);
			if (settings!=null)
			{
				this.Override.NodeAppearance.ForeColor=settings.ViewColor;
			}
		}
		/// <summary>
		/// Matches on full type name, so a subclass of an allowed type passes only if listed
		/// itself; without an explorer nothing is allowed.
		/// </summary>
		private bool IsAllowedType(Type type)
		{
			if (ExplorerTree==null) return false; 
			return ExplorerTree.AllowedTypes.Contains(type.FullName);
		}
		private bool IsCheckAllowedType
		{
			get 
			{
				if (ExplorerTree==null) return false;
				return ExplorerTree.IsCheckAllowedType;
				
			}
		}

		private void lb_ListChanged(object sender, ListChangedEventArgs e)
		{
			Populate();
		}
	}
}

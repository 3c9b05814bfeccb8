using System;
using System.ComponentModel;
using MelreVex.Wireless.Business.StoreTransfer;

namespace MelreVex.Manage.StoreTransfer
{
    /// <summary>
    /// The store transfer headers a screen binds to (its fields and grids): a list of
    /// <see cref="StoreTransferHeader"/> that lives as a component of the form.
    /// </summary>
    public class StoreTransferHeader_DataSource : BusinessBase.FLCollection, IComponent
    {
        private ISite _site;

        public StoreTransferHeader_DataSource()
            : base(typeof(StoreTransferHeader))
        {
        }

        public StoreTransferHeader_DataSource(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// The grid that shows the received lines of the current transfer, if the screen has one.
        /// </summary>
        public object InDetailsGrid { get; set; }

        /// <summary>
        /// The grid that shows the sent lines of the current transfer, if the screen has one.
        /// </summary>
        public object OutDetailsGrid { get; set; }

        /// <summary>
        /// Puts a saved transfer into the list: it replaces the transfer with the same ID, or is
        /// added when the list has none.
        /// </summary>
        public void Applay(StoreTransferHeader item)
        {
            if (item == null)
                return;
            BusinessBase.Entity held = GetItem(item.ID);
            if (held == null)
            {
                Add(item);
                return;
            }
            if (!object.ReferenceEquals(held, item))
                this[IndexOf(held)] = item;
        }

        #region IComponent Members

        public event EventHandler Disposed;

        public ISite Site
        {
            get { return _site; }
            set { _site = value; }
        }

        public void Dispose()
        {
            if (_site != null && _site.Container != null)
                _site.Container.Remove(this);
            if (Disposed != null)
                Disposed(this, EventArgs.Empty);
        }

        #endregion
    }
}

/*
 * Reads and writes the localizable captions of Windows Forms controls through a chain of
 * processors. Each processor lists the control types it handles in GetRequestedTypes. Write and
 * Read check the control against that list. On a match they call WriteConcrete or ReadConcrete;
 * otherwise they pass the call to the next processor. The chain is fixed at construction through
 * the next reference, so the first matching processor in chain order wins. A control that no
 * processor claims is ignored on Write and yields null on Read.
 */
namespace ValnoLia.Localization.Core
{
    using System;
    using System.Windows.Forms;

    internal abstract class ControlProcessor
    {
        #region Fields

        /// <summary>
        /// Next processor in the chain; null marks the end of the chain.
        /// </summary>
        private ControlProcessor _next;

        #endregion

        #region Constructors & Destructors

        internal ControlProcessor(ControlProcessor next)
        {
            this._next = next;
        }

        #endregion

        #region Properties & Events

        protected ControlProcessor Next
        {
            get { return _next; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the first matching processor acts, even if a later one in the chain would also
        /// match.
        /// </summary>
        internal void Write(Control control, Caption resource)
        {
            if (IsDemandedControl(control))
            {
                WriteConcrete(control, resource);
            }
            else if (_next != null)
            {
                _next.Write(control, resource);
            }
        }

        /// <summary>
        /// Returns null when no processor in the chain claims the control, and also passes through
        /// a null returned by a matching ReadConcrete.
        /// </summary>
        internal Caption[] Read(Control control)
        {
            Caption[] result = null;
            if (IsDemandedControl(control))
            {
                result = ReadConcrete(control);
            }
            else if (_next != null)
            {
                result = _next.Read(control);
            }

            return result;
        }

        /// <summary>
        /// The base versions throw, so a subclass that claims a type must override these to handle
        /// it.
        /// </summary>
        internal virtual void WriteConcrete(Control control, Caption resource)
        {
            throw new NotImplementedException();
        }

        internal virtual Caption[] ReadConcrete(Control control)
        {
            throw new NotImplementedException();
        }

        protected virtual Type[] GetRequestedTypes()
        {
            throw new NotImplementedException("override GetRequestedTypes() method");
        }

        /// <summary>
        /// Walks from the runtime type up through its base types using exact type equality, so
        /// subclasses of a listed type match too. For example, a class derived from TextBox fails
        /// the first test, then matches on TextBox one step up. The walk stops before Control
        /// itself, so a list holding typeof(Control) would never match.
        /// </summary>
        protected bool IsDemandedControl(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", "control is null.");
            }

            Type type = control.GetType();

            Type[] requestedTypes = GetRequestedTypes();

            do
            {
                foreach (var requestedType in requestedTypes)
                {
                    if (requestedType == type)
                    {
                        return true;
                    }
                }

                type = type.BaseType;
            } while (type != null && type != typeof(Control));

            return false;
        }

        #endregion
    }
}

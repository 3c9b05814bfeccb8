/*
 * An ArrayList that raises Removed after each Remove or Clear: Remove reports the removed item's
 * ID by casting the argument to PlanOption, and Clear reports -1 to mean every item.
 */
using System.Collections;

namespace ValnoLia.Client.PhoneChooser
{
    public class ArrayListWithChangedEvent : ArrayList
    {
        public event RemovedEventHandler Removed;
        protected virtual void OnRemoved(int ID) {
            if (Removed != null)
                Removed(ID);
        }
        public override void Remove(object value)
        {
            base.Remove(value);
            // after remove
            OnRemoved(((PlanOption)value).ID);
        }
        public override void Clear()
        {
            base.Clear();
            OnRemoved(-1);
        }
    }
}

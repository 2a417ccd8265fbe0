/*
 * Event arguments that carry a DryContactsState object as their payload through the
 * CustomEventArgs base.
 */
using GalvaZo.State;

namespace GalvaZo.Event_Args
{
    public class DryContactsListEventArgs : CustomEventArgs<DryContactsState>
    {

        public DryContactsListEventArgs() : base()
        {
        }

        public DryContactsListEventArgs(DryContactsState payload) : base(payload)
        {
        }

    }
}

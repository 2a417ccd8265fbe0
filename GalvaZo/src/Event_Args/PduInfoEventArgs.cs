/*
 * Event arguments that carry a PduState object as their payload through the CustomEventArgs base.
 */
using GalvaZo.State;

namespace GalvaZo.Event_Args
{
    public class PduInfoEventArgs : CustomEventArgs<PduState>
    {

        public PduInfoEventArgs() : base()
        {
        }

        public PduInfoEventArgs(PduState payload) : base(payload)
        {
        }
    }
}

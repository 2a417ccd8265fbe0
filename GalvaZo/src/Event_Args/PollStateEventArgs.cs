/*
 * Event arguments that carry a PollState object as their payload through the CustomEventArgs base.
 */
using GalvaZo.State;

namespace GalvaZo.Event_Args
{
    public class PollStateEventArgs : CustomEventArgs<PollState>
    {

        public PollStateEventArgs() : base()
        {
        }

        public PollStateEventArgs(PollState payload) : base(payload)
        {
        }
    }
}

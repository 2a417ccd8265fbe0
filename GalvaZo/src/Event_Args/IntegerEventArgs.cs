/*
 * Event arguments that carry one ushort value as the CustomEventArgs payload.
 */
namespace GalvaZo.Event_Args
{
    public class IntegerEventArgs : CustomEventArgs<ushort>
    {

        public IntegerEventArgs() : base()
        {
        }

        public IntegerEventArgs(ushort payload) : base(payload)
        {
        }
    }
}

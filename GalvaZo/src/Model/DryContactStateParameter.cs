/*
 * Parameter subtype whose only field, newState, becomes the params body of a ParameterRequest.
 */
using Crestron.SimplSharp;

namespace GalvaZo.Model
{
    public class DryContactStateParameter : Parameter
    {
        public int newState { get; set; }

        public DryContactStateParameter()
        {
        }

        public DryContactStateParameter(int newState)
        {
            this.newState = newState;
        }
    }
}

/*
 * Parameter subtype whose only field, pstate, becomes the params body of a ParameterRequest.
 */
namespace GalvaZo.Model
{
    public class OutletPowerParameter : Parameter
    {
        public int pstate { get; set; }

        public OutletPowerParameter()
        {
        }

        public OutletPowerParameter(int pstate)
        {
            this.pstate = pstate;
        }
    }
}

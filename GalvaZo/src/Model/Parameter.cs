/*
 * Empty base type so request classes accept any parameter subtype.
 */
using Crestron.SimplSharp;

namespace GalvaZo.Model
{
    public class Parameter
    {
    }
}

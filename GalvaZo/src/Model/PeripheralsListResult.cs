/*
 * Holds the peripherals list as ListInfo entries under the _ret_ property.
 */
using System.Collections.Generic;

namespace GalvaZo.Model
{
    public class PeripheralsListResult
    {
        public List<ListInfo> _ret_ { get; set; }
    }
}

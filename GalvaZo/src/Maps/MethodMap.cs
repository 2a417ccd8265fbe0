/*
 * Fixed set of API method names, each paired with an integer index. Every static instance adds
 * itself to a private list when it is constructed. The two Find overloads search that list by
 * index or by exact method name, and List.Find returns null when nothing matches.
 */
using System.Collections.Generic;

namespace GalvaZo.Maps
{
    public sealed class MethodMap
    {
        /// <summary>
        /// Must stay above the static readonly fields. Static initializers run in textual order, so
        /// if it came later the constructor's Add would run on a null list.
        /// </summary>
        private static List<MethodMap> myList = new List<MethodMap>();

        public static readonly MethodMap GET_METADATA = new MethodMap(0, "getMetaData");
        public static readonly MethodMap GET_SETTINGS = new MethodMap(1, "getSettings");
        public static readonly MethodMap GET_OUTLETS = new MethodMap(2, "getOutlets");
        public static readonly MethodMap GET_SENSORS = new MethodMap(3, "getSensors");
        public static readonly MethodMap GET_READING = new MethodMap(4, "getReading");
        public static readonly MethodMap GET_STATE = new MethodMap(5, "getState");
        public static readonly MethodMap GET_THRESHOLD = new MethodMap(6, "getThresholds");
        public static readonly MethodMap GET_SLOTS = new MethodMap(7, "getDeviceSlots");
        public static readonly MethodMap GET_DEVICE = new MethodMap(8, "getDevice");
        public static readonly MethodMap GET_INFO = new MethodMap(9, "getInfo");
        public static readonly MethodMap GET_CHUNK = new MethodMap(10, "getChunk");
        public static readonly MethodMap CLEAR = new MethodMap(11, "clear");
        public static readonly MethodMap SET_OUTLET = new MethodMap(12, "setPowerState");
        public static readonly MethodMap SET_DRY_CONTACT = new MethodMap(13, "setState");

        public int index { get; set; }
        public string cmd { get; set; }

        /// <summary>
        /// Private, and the class is sealed, so the fourteen instances declared above are the only
        /// ones that exist.
        /// </summary>
        private MethodMap(int index, string cmd)
        {
            this.index = index;
            this.cmd = cmd;
            myList.Add(this);
        }

        public static MethodMap Find(int index)
        {
            return myList.Find(x => x.index == index);
        }

        public static MethodMap Find(string cmd)
        {
            // String == compares ordinally and is case-sensitive, so "getmetadata" finds nothing.
            return myList.Find(x => x.cmd == cmd);
        }
    }
}

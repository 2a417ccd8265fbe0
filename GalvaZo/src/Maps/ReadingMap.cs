/*
 * A closed set of reading kinds, each pairing an index with a cmd string. Every instance registers
 * itself in one shared list, so Find can look it up by either key and returns null when nothing
 * matches.
 */
using System.Collections.Generic;
using Crestron.SimplSharp;

namespace GalvaZo.Maps
{
    public sealed class ReadingMap
    {

        /// <summary>
        /// This must stay above the instances, because static fields initialize in textual order
        /// and each constructor adds itself to this list.
        /// </summary>
        static List<ReadingMap> myList = new List<ReadingMap>();
        public static readonly ReadingMap RMS_VOLTAGE = new ReadingMap(0, "voltage");
        public static readonly ReadingMap RMS_LOAD = new ReadingMap(1, "current");
        public static readonly ReadingMap WATTAGE = new ReadingMap(2, "activePower");
        public static readonly ReadingMap POWER_FACTOR = new ReadingMap(3, "powerFactor");

        public int index { get; set; }
        public string cmd { get; set; }

        private ReadingMap(int index, string cmd)
        {
            this.index = index;
            this.cmd = cmd;
            myList.Add(this);
        }

        public static ReadingMap Find(int index)
        {
            return myList.Find((x) => x.index == index);
        }
        public static ReadingMap Find(string cmd)
        {
            return myList.Find((x) => x.cmd == cmd);
        }

    }
}

/*
 * Holds four flags, all false at start, named for polling outlet state, outlet info, dry contacts
 * and the PDU. Each flag is exposed twice: as a bool through the GetPoll methods, and as a ushort
 * through ToCrestronBool. The setters take only the ushort form and convert it with
 * FromCrestronBool.
 */
using System;
using CCI_Library;

namespace GalvaZo.State
{
    public class PollState
    {

        bool pollOutletsState;
        bool pollOutletsInfo;
        bool pollDryContacts;
        bool pollPdu;

        /**
         * <summary>
         * Initializes a new instance of the <see cref="PollState"/> class.
         * </summary>
         */
        public PollState()
        {
            try
            {
                pollOutletsState = false;
                pollOutletsInfo = false;
                pollDryContacts = false;
                pollPdu = false;
            }
            catch (Exception) { }
        }

        public bool GetPollOutletsState()
        {
            return pollOutletsState;
        }

        public bool GetPollOutletsInfo()
        {
            return pollOutletsInfo;
        }

        public bool GetPollDryContacts()
        {
            return pollDryContacts;
        }

        public bool GetPollPdu()
        {
            return pollPdu;
        }

        /// <summary>
        /// Same flag as GetPollOutletsState, converted for callers working with ushort booleans;
        /// the other three ushort getters follow this pattern.
        /// </summary>
        public ushort GetOutletsState()
        {
            return pollOutletsState.ToCrestronBool();
        }

        public ushort GetOutletsInfo()
        {
            return pollOutletsInfo.ToCrestronBool();
        }

        public ushort GetDryContacts()
        {
            return pollDryContacts.ToCrestronBool();
        }

        public ushort GetPdu()
        {
            return pollPdu.ToCrestronBool();
        }

        /// <summary>
        /// Accepts only the ushort form, so FromCrestronBool decides which values count as true;
        /// the other three setters work the same way.
        /// </summary>
        public void SetPollOutletsState(ushort state)
        {
            pollOutletsState = state.FromCrestronBool();
        }

        public void SetPollOutletsInfo(ushort state)
        {
            pollOutletsInfo = state.FromCrestronBool();
        }

        public void SetPollDryContacts(ushort state)
        {
            pollDryContacts = state.FromCrestronBool();
        }

        public void SetPollPdu(ushort state)
        {
            pollPdu = state.FromCrestronBool();
        }
    }
}

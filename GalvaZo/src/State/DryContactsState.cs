using System;
using System.Collections.Generic;
using GalvaZo.Interfaces;
using CCI_Library;

namespace GalvaZo.State
{
    /// <summary>
    /// Dry contact list addressed by 1-based index. Lookups out of range return empty or false, and
    /// changes out of range are ignored.
    /// </summary>
    public class DryContactsState : IInitialized
    {
        /// <summary>
        /// Null means no count has been reported yet; GetTotal reports that as 0.
        /// </summary>
        ushort? total;
        List<DryContactState> contacts;

        /**
         * <summary>
         * Initializes a new instance of the <see cref="DryContactsState"/> class.
         * </summary>
         */
        public DryContactsState()
        {
            try
            {
                total = null;
                contacts = new List<DryContactState>();
            }
            catch (Exception) { }
        }

        public ushort GetTotal()
        {
            return total ?? 0;
        }

        /**
         * <summary>
         * Retrieves total count of dry contacts.
         * </summary>
         * <returns>Count as a ushort</returns>
         */
        public ushort GetCount()
        {
            return (ushort)contacts.Count;
        }

        /**
         * <summary>
         * Retrieves path of the dry contact at the given index.
         * </summary>
         * <param name="index">Index of the dry contact</param>
         * <returns>Path as a string</returns>
         */
        public string GetPath(ushort index)
        {
            if (index > 0 && index <= contacts.Count) return contacts[index - 1].GetPath(); else return String.Empty;
        }

        /**
         * <summary>
         * Retrieves name of the dry contact at the given index.
         * </summary>
         * <param name="index">Index of the dry contact</param>
         * <returns>Name as a string</returns>
         */
        public string GetLabel(ushort index)
        {
            if (index > 0 && index <= contacts.Count) return contacts[index - 1].GetLabel(); else return String.Empty;
        }

        /**
         * <summary>
         * Retrieves selected state of dry contact at given index.
         * </summary>
         * <param name="index">Index of the dry contact</param>
         * <returns>True if selected, otherwise false</returns>
         */
        public ushort GetSelected(ushort index)
        {
            if (index > 0 && index <= contacts.Count) return contacts[index - 1].GetSelected().ToCrestronBool(); else return false.ToCrestronBool();
        }

        /**
         * <summary>
         * Retrieves state of dry contact at given index.
         * </summary>
         * <param name="index">Index of the dry contact</param>
         * <returns>True if on, otherwise false</returns>
         */
        public ushort GetState(ushort index)
        {
            if (index > 0 && index <= contacts.Count) return contacts[index - 1].GetState().ToCrestronBool(); else return false.ToCrestronBool();
        }

        public ushort FindDryContactByPath(string path)
        {
            // This is a substring match, so the first contact whose path contains the given text
            // wins. An empty path matches the first contact.
            var result = contacts.Find(x => x.GetPath().Contains(path));
            // ushort.MaxValue means not found. The value returned is the contact's id, not its
            // list index.
            if (result != null) return result.GetID(); else return ushort.MaxValue;
        }

        public List<ushort> GetSelectedDryContacts()
        {
            // Returns 1-based list positions of the selected contacts, in list order.
            List<ushort> indexes = new List<ushort>();
            for (ushort i = 0; i < contacts.Count; i++)
            {
                if (contacts[i].GetSelected()) indexes.Add((ushort)(i + 1));
            }
            return indexes;
        }

        /**
         * <summary>
         * Sets the total count of dry contacts.
         * </summary>
         * <param name="value">Total count as a ushort</param>
         */
        public void SetTotal(ushort value)
        {
            total = value;
        }

        public void AddDryContact(DryContactState contact)
        {
            // Contacts with a duplicate id are ignored, so the first one added is kept.
            var result = contacts.Find((x) => x.GetID().Equals(contact.GetID()));
            if (result == null) contacts.Add(contact);
        }
        /**
         * <summary>
         * Toggles the selected state of a dry contact.
         * </summary>
         * <param name="index">Index of the dry contact</param>
         */
        public void ToggleDryContactSelect(ushort index)
        {
            if (index > 0 && index <= contacts.Count)
            {
                DryContactState dc = contacts[index - 1];
                if (dc != null) dc.ToggleSelected();
            }
        }

        /**
         * <summary>
         * Sets the selected state of dry contact.
         * </summary>
         * <param name="index">Index of the dry contact</param>
         * <param name="state">Selected state</param>
         */
        public void SetDryContactSelect(ushort index, ushort state)
        {
            if (index > 0 && index <= contacts.Count)
            {
                DryContactState dc = contacts[index - 1];
                if (dc != null) dc.SetSelected(state.FromCrestronBool());
            }
        }

        /**
         * <summary>
         * Sets the selected state of dry contact to true.
         * </summary>
         */
        public void SetDryContactSelectAll()
        {
            foreach (DryContactState dc in contacts) dc.SetSelected(true);
        }

        /**
         * <summary>
         * Sets the selected state of dry contact to false.
         * </summary>
         */
        public void SetDryContactSelectClear()
        {
            foreach (DryContactState dc in contacts) dc.SetSelected(false);
        }

        /**
         * <summary>
         * Toggles the state of a dry contact.
         * </summary>
         * <param name="index">Index of the dry contact</param>
         */
        public void ToggleDryContactState(ushort index)
        {
            if (index > 0 && index <= contacts.Count)
            {
                DryContactState dc = contacts[index - 1];
                // Toggling has no effect on a contact whose state has never been set.
                if (dc != null) dc.ToggleState();
            }
        }
        /**
         * <summary>
         * Sets the state of a dry contact.
         * </summary>
         * <param name="index">Index of the dry contact</param>
         * <param name="state">New state</param>
         */
        public void SetDryContactState(ushort index, ushort state)
        {
            if (index > 0 && index <= contacts.Count)
            {
                DryContactState dc = contacts[index - 1];
                if (dc != null) dc.SetState(state.FromCrestronBool());
            }
        }
        /**
         * <summary>
         * Checks the initialization state of all objects in this and subordinate classes.
         * </summary>
         * <returns>True if intialized, otherwise false.</returns>
         */
        public bool IsInitialized()
        {
            // Unlike OutletsState, this does not compare the total with the number of contacts, so
            // a partial list still counts as initialized once every listed contact is.
            if (total == null) return false;
            foreach (var contact in contacts)
            {
                if (!contact.IsInitialized()) return false;
            }
            return true;
        }
    }
}

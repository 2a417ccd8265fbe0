/*
 * Holds one dry contact's id, path, label, a selection flag and an on/off state that stays null
 * until SetState is first called. The selection flag and the state change independently of each
 * other. IsInitialized needs a non-empty label and path plus a set state, so a contact stays
 * uninitialized until its state has been written at least once.
 */
using System;
using GalvaZo.Interfaces;

namespace GalvaZo.State
{
    public class DryContactState : IInitialized
    {
        /// <summary>
        /// DryContactsState.AddDryContact compares this id to reject a second contact with the same
        /// id.
        /// </summary>
        ushort id;
        string path;
        bool selected;
        string label;
        bool? state;

        /**
         * <summary>
         * Initializes a new instance of the <see cref="DryContactState"/> class.
         * </summary>
         */
        public DryContactState()
        {
            try
            {
                id = 0;
                path = String.Empty;
                selected = false;
                label = String.Empty;
                state = null;
            }
            catch (Exception) { }
        }

        /**
        * <summary>
        * Initializes a new instance of the <see cref="DryContactState"/> class.
        * </summary>
        * <param name="name">Name of the dry contact</param>
        * <param name="path">Path of the dry contact</param>
        */
        public DryContactState(ushort id, string name, string path)
        {
            try
            {
                this.id = id;
                this.path = path;
                selected = false;
                // The name argument is stored as the label.
                label = name;
                state = null;
            }
            catch (Exception) { }
        }

        public ushort GetID()
        {
            return id;
        }
        public string GetPath()
        {
            return path;
        }
        public string GetLabel()
        {
            return label;
        }
        public bool GetSelected()
        {
            return selected;
        }
        public bool GetState()
        {
            // An unset state reads as false, the same as off.
            return state != null && (bool)state;
        }
        public void SetID(ushort value)
        {
            id = value;
        }
        public void SetPath(string value)
        {
            path = value;
        }
        public void SetLabel(string value)
        {
            label = value;
        }
        public void ToggleSelected()
        {
            selected = !selected;
        }
        public void SetSelected(bool value)
        {
            selected = value;
        }
        public void ToggleState()
        {
            // Before any SetState this does nothing, so toggling cannot make the contact count as
            // initialized.
            if (state != null) state = !state;
        }
        public void SetState(bool value)
        {
            state = value;
        }

        public bool IsInitialized()
        {
            // Example: new DryContactState(1, "Relay", "/dc/1") returns false here until
            // SetState(false) or SetState(true) runs.
            return (!String.IsNullOrEmpty(label) && !String.IsNullOrEmpty(path) && state != null);
        }
    }
}

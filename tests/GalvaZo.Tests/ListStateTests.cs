/*
 * Exercises the outlet and dry-contact lists, which are indexed from 1 to their count. Reading an
 * index outside that range gives an empty label, an empty path, state 0 or ushort.MaxValue, and
 * setters and toggles ignore it. Adding an outlet whose id is already listed leaves the count
 * unchanged. A list reports itself initialized only after a total is set and its entries have been
 * read.
 */
using System.Collections.Generic;
using GalvaZo.State;
using Xunit;

namespace GalvaZo.Tests
{
    public class ListStateTests
    {
        /// <summary>
        /// Builds an outlet with all four readings and its on/off state set, which is what the
        /// outlet list needs before it counts that outlet as read.
        /// </summary>
        static OutletState ReadOutlet(ushort id, bool on)
        {
            OutletState outlet = new OutletState(id, "Outlet " + id);
            outlet.SetCurrentRmsVoltage("120", true, true);
            outlet.SetCurrentRmsLoad("0", true, true);
            outlet.SetCurrentWattage("0", true, true);
            outlet.SetCurrentPowerFactor("0", true, true);
            outlet.SetState(on);
            return outlet;
        }

        [Fact]
        public void OutletIndexesRunFromOneToTheCount()
        {
            OutletsState outlets = new OutletsState();
            outlets.AddOutlet(ReadOutlet(1, true));
            outlets.AddOutlet(ReadOutlet(2, false));
            // A second outlet with id 2 leaves the count at 2.
            outlets.AddOutlet(new OutletState(2, "duplicate"));
            Assert.Equal(2, outlets.GetCount());
            Assert.Equal("Outlet 1", outlets.GetLabel(1));
            // Index 0 and index 3, one past the count of 2, both give an empty label, and state 0
            // for index 3.
            Assert.Equal(string.Empty, outlets.GetLabel(0));
            Assert.Equal(string.Empty, outlets.GetLabel(3));
            Assert.Equal(1, outlets.GetState(1));
            Assert.Equal(0, outlets.GetState(3));

            // Index 3 and index 0 are out of range, so neither call changes anything; only
            // toggling outlet 2 selects it.
            outlets.ToggleOutletSelect(3);
            outlets.SetOutletState(0, 1);
            outlets.ToggleOutletSelect(2);
            Assert.Equal(new List<ushort> { 2 }, outlets.GetSelectedOutlets());
            outlets.SetOutletSelectAll();
            Assert.Equal(new List<ushort> { 1, 2 }, outlets.GetSelectedOutlets());
            outlets.SetOutletSelectClear();
            Assert.Empty(outlets.GetSelectedOutlets());
            // Outlet 2 was read as off, so setting state 1 turns it on.
            outlets.SetOutletState(2, 1);
            Assert.Equal(1, outlets.GetState(2));
        }

        [Fact]
        public void OutletsAreInitializedWhenTheTotalIsReachedAndEachIsRead()
        {
            OutletsState outlets = new OutletsState();
            outlets.AddOutlet(ReadOutlet(1, true));
            // Both the total and the reads matter: outlet 1 alone with no total, then a total of 2
            // with one outlet, then outlet 2 added but not yet read, all leave the list
            // uninitialized. It becomes initialized only once outlet 2 has its four readings and
            // its state.
            Assert.False(outlets.IsInitialized());
            outlets.SetTotal(2);
            Assert.False(outlets.IsInitialized());
            outlets.AddOutlet(new OutletState(2, "Outlet 2"));
            Assert.False(outlets.IsInitialized());
            outlets.SetCurrentRmsVoltage(2, "1", true, true);
            outlets.SetCurrentRmsLoad(2, "1", true, true);
            outlets.SetCurrentWattage(2, "1", true, true);
            outlets.SetCurrentPowerFactor(2, "1", true, true);
            outlets.SetOutletState(2, 0);
            Assert.True(outlets.IsInitialized());
        }

        [Fact]
        public void DryContactsFindByPathAndCountOnlyListedContacts()
        {
            DryContactsState contacts = new DryContactsState();
            contacts.AddDryContact(new DryContactState(1, "Dry Contact 1", "/model/peripheraldevice/1"));
            contacts.AddDryContact(new DryContactState(2, "Dry Contact 2", "/model/peripheraldevice/2"));
            Assert.Equal(2, contacts.FindDryContactByPath("/model/peripheraldevice/2"));
            // A path that no contact has gives ushort.MaxValue, and index 3 past the two contacts
            // gives an empty path.
            Assert.Equal(ushort.MaxValue, contacts.FindDryContactByPath("/model/peripheraldevice/3"));
            Assert.Equal(string.Empty, contacts.GetPath(3));

            Assert.False(contacts.IsInitialized());
            // The total is 3 while only two contacts are listed. The list still reports
            // initialized once both listed contacts have a state, so the unlisted third does not
            // hold it back.
            contacts.SetTotal(3);
            contacts.SetDryContactState(1, 1);
            Assert.False(contacts.IsInitialized());
            contacts.SetDryContactState(2, 0);
            Assert.True(contacts.IsInitialized());

            // Contact 1 toggles from 1 to 0. Toggling selection on index 0 is ignored, which
            // leaves only contact 2 selected.
            contacts.ToggleDryContactState(1);
            contacts.ToggleDryContactSelect(2);
            contacts.ToggleDryContactSelect(0);
            Assert.Equal(0, contacts.GetState(1));
            Assert.Equal(new List<ushort> { 2 }, contacts.GetSelectedDryContacts());
        }
    }
}

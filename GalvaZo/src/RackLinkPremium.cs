/*
 * Drives one PDU over JSON-RPC: public calls and a three-second timer build Commands and hand them
 * to WService, and each reply comes back to ProcessWebResponse, which routes it through Apply by
 * the request's path and method into the DeviceState parts. Reading is chained rather than sent
 * all at once: the outlet count reply asks for outlet 0's metadata, each metadata reply asks for
 * the next outlet, and the peripheral slot list fans out into one device request per slot, whose
 * last reply builds the dry-contact list. Each change reaches the host through the events, with
 * flags passed as 0 or 1. Configure must run first, because until then service is null and Send
 * only traces the command.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CCI_Library;
using GalvaZo.Event_Args;
using GalvaZo.Helpers;
using GalvaZo.Interfaces;
using GalvaZo.Maps;
using GalvaZo.Model;
using GalvaZo.State;
using GalvaZo.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GalvaZo
{
    public delegate void StringCallback(object sender, StringEventArgs args);
    public delegate void IntegerCallback(object sender, IntegerEventArgs args);
    public delegate void PduInfoCallback(object sender, PduInfoEventArgs args);
    public delegate void TemperatureInfoCallback(object sender, TemperatureInfoEventArgs args);
    public delegate void OutletsListCallback(object sender, OutletsListEventArgs args);
    public delegate void DryContactsListCallback(object sender, DryContactsListEventArgs args);
    public delegate void LogEntriesListCallback(object sender, LogEntriesListEventArgs args);
    public delegate void PollStateCallback(object sender, PollStateEventArgs args);

    /// <summary>
    /// One rack PDU. Every request goes out through WService and every reply comes back through
    /// ProcessWebResponse, which reads it into the State classes and raises the event of the part
    /// that changed. Replies and calls arrive on different threads, so all state changes happen
    /// under one lock.
    /// </summary>
    public class RackLinkPremium : IWebListener
    {
        /// <summary>
        /// Apply routes a reply by whether its request path equals PDU_PATH or starts with
        /// OUTLET_PATH or INLET_PATH, so these must match the paths CommandBuilder puts on its
        /// requests.
        /// </summary>
        const string PDU_PATH = CommandBuilder.API_URL_BASE + "/pdu/0";
        const string OUTLET_PATH = PDU_PATH + "/outlet/";
        const string INLET_PATH = PDU_PATH + "/inlet/0/";
        /// <summary>
        /// Milliseconds between Poll runs; the first run also waits this long after the timer is
        /// created.
        /// </summary>
        const int POLL_INTERVAL = 3000;
        /// <summary>
        /// In ReadingMap index order, the same order as the PduState and OutletsState setters.
        /// </summary>
        static readonly ReadingMap[] READINGS = { ReadingMap.RMS_VOLTAGE, ReadingMap.RMS_LOAD, ReadingMap.WATTAGE, ReadingMap.POWER_FACTOR };

        public event StringCallback OnDebug;
        /// <summary>
        /// The communicating and initialized events fire only when the flag changes, carrying 1 or
        /// 0.
        /// </summary>
        public event IntegerCallback OnCommunicatingChange;
        public event IntegerCallback OnInitializedChange;
        public event PduInfoCallback OnPduInfoChange;
        public event TemperatureInfoCallback OnTemperatureInfoChange;
        public event OutletsListCallback OnOutletsListChange;
        public event DryContactsListCallback OnDryContactsListChange;
        public event LogEntriesListCallback OnLogEntriesListChange;
        public event PollStateCallback OnPollStateChange;

        readonly object sync = new object();
        ushort processorId;
        string ipAddress;
        /// <summary>
        /// Kept so Reinitialize can apply it again to each fresh log state.
        /// </summary>
        ushort logEntriesPerPage;
        WService service;
        DeviceState device = new DeviceState();
        PollState pollState = new PollState();
        Timer pollTimer;
        bool debug;
        bool communicating;
        bool initialized;
        /// <summary>
        /// Filled from the PDU settings reply and used by Cycle as milliseconds; it stays 0 until
        /// that reply, so a cycle before then sends the on requests with no wait.
        /// </summary>
        int cycleDelay;
        /// <summary>
        /// Device-info replies still awaited after a slot list; the reply that brings it to 0
        /// builds the dry-contact list.
        /// </summary>
        int pendingSlots;
        /// <summary>
        /// Resource path of each dry contact found so far, by slot, so the contacts are listed in
        /// slot order whatever order the slot replies come in.
        /// </summary>
        SortedDictionary<int, string> contactPaths = new SortedDictionary<int, string>();

        public ushort GetProcessorID()
        {
            return processorId;
        }

        public void Configure(ushort processorId, string ipAddress, string username, string password, ushort logEntriesPerPage)
        {
            lock (sync)
            {
                this.processorId = processorId;
                this.ipAddress = ipAddress;
                this.logEntriesPerPage = logEntriesPerPage;
                service = new WService(this, ipAddress, username, password);
                // The timer is created only on the first Configure, so calling Configure again
                // never adds a second poll; Poll reads the fields under the lock and so picks up
                // the new service.
                if (pollTimer == null) pollTimer = new Timer(_ => Poll(), null, POLL_INTERVAL, POLL_INTERVAL);
            }
            // Runs after the lock is released; Reinitialize takes the lock itself.
            Reinitialize();
        }

        /// <summary>
        /// Drops what was read and reads the PDU again from the start.
        /// </summary>
        public void Reinitialize()
        {
            lock (sync)
            {
                // A fresh DeviceState drops readings, lists and outlet and contact selections
                // alike.
                device = new DeviceState();
                device.GetPduState().SetIPAddress(ipAddress);
                device.GetLogEntriesState().SetEntriesPerPage(logEntriesPerPage);
                contactPaths.Clear();
                // Stays false until a valid reply arrives in ProcessWebResponse.
                SetCommunicating(false);
                CheckInitialized();
                // The empty state is raised at once so the host clears what it showed before any
                // reply comes.
                OnPduInfoChange?.Invoke(this, new PduInfoEventArgs(device.GetPduState()));
                OnTemperatureInfoChange?.Invoke(this, new TemperatureInfoEventArgs(device.GetTemperatureState()));
                RaiseOutlets();
                RaiseDryContacts();
                RaiseLog();

                // The outlets request only gets the count; its reply starts the outlet-by-outlet
                // metadata chain. ReadTemperature inside ReadPdu sends nothing until a slot reply
                // has set the sensor path.
                Send(CommandBuilder.GetPduMetadata());
                Send(CommandBuilder.GetPduSettings());
                Send(CommandBuilder.GetPduOutlets());
                ReadPdu();
                Send(CommandBuilder.GetPeripheralsList());
                Send(CommandBuilder.GetEventLogInfo());
            }
        }

        public void SetDebug(ushort state)
        {
            debug = state.FromCrestronBool();
        }

        public void SetPollingPdu(ushort state)
        {
            // The poll event is raised after this lock is released; RaisePoll takes the lock
            // again.
            lock (sync) pollState.SetPollPdu(state);
            RaisePoll();
        }

        public void SetPollingOutletsState(ushort state)
        {
            lock (sync) pollState.SetPollOutletsState(state);
            RaisePoll();
        }

        public void SetPollingOutletsInfo(ushort state)
        {
            lock (sync) pollState.SetPollOutletsInfo(state);
            RaisePoll();
        }

        public void SetPollingDryContacts(ushort state)
        {
            lock (sync) pollState.SetPollDryContacts(state);
            RaisePoll();
        }

        public void ToggleOutletSelect(ushort index)
        {
            lock (sync)
            {
                // Selection changes only local state; no request is sent until a power call uses
                // it.
                device.GetOutletsState().ToggleOutletSelect(index);
                RaiseOutlets();
            }
        }

        public void SelectAllOutlets()
        {
            lock (sync)
            {
                device.GetOutletsState().SetOutletSelectAll();
                RaiseOutlets();
            }
        }

        public void ClearAllOutlets()
        {
            lock (sync)
            {
                device.GetOutletsState().SetOutletSelectClear();
                RaiseOutlets();
            }
        }

        public void OutletPowerOn(ushort index)
        {
            SetOutlet(index, 1);
        }

        public void OutletPowerOff(ushort index)
        {
            SetOutlet(index, 0);
        }

        public void OutletPowerCycle(ushort index)
        {
            Cycle(new List<ushort> { index }, SetOutlet);
        }

        public void OutletPowerOnSelected()
        {
            // The selection is copied under the lock first, then each SetOutlet takes the lock on
            // its own; selected indexes are 1-based.
            foreach (ushort index in SelectedOutlets()) SetOutlet(index, 1);
        }

        public void OutletPowerOffSelected()
        {
            foreach (ushort index in SelectedOutlets()) SetOutlet(index, 0);
        }

        public void OutletPowerCycleSelected()
        {
            Cycle(SelectedOutlets(), SetOutlet);
        }

        public void ToggleDryContactSelect(ushort index)
        {
            lock (sync)
            {
                device.GetDryContactsState().ToggleDryContactSelect(index);
                RaiseDryContacts();
            }
        }

        public void SelectAllDryContacts()
        {
            lock (sync)
            {
                device.GetDryContactsState().SetDryContactSelectAll();
                RaiseDryContacts();
            }
        }

        public void ClearAllDryContacts()
        {
            lock (sync)
            {
                device.GetDryContactsState().SetDryContactSelectClear();
                RaiseDryContacts();
            }
        }

        public void DryContactPowerOn(ushort index)
        {
            SetDryContact(index, 1);
        }

        public void DryContactPowerOff(ushort index)
        {
            SetDryContact(index, 0);
        }

        public void DryContactPowerCycle(ushort index)
        {
            Cycle(new List<ushort> { index }, SetDryContact);
        }

        public void DryContactPowerOnSelected()
        {
            foreach (ushort index in SelectedDryContacts()) SetDryContact(index, 1);
        }

        public void DryContactPowerOffSelected()
        {
            foreach (ushort index in SelectedDryContacts()) SetDryContact(index, 0);
        }

        public void DryContactPowerCycleSelected()
        {
            Cycle(SelectedDryContacts(), SetDryContact);
        }

        public void RefreshLog()
        {
            // The info reply requests the entries, so this reloads the whole log.
            lock (sync) Send(CommandBuilder.GetEventLogInfo());
        }

        public void ClearLog()
        {
            // The clear reply makes Apply empty the local log and ask for the log info again.
            lock (sync) Send(CommandBuilder.ClearEventLog());
        }

        public void LogPageTop()
        {
            // Each page move is skipped by MoveLogPage while the log has no pages.
            MoveLogPage(log => log.GetFirstPage());
        }

        public void LogPageUp()
        {
            MoveLogPage(log => log.GetPreviousPage());
        }

        public void LogPageDown()
        {
            MoveLogPage(log => log.GetNextPage());
        }

        public void LogPageBottom()
        {
            MoveLogPage(log => log.GetLastPage());
        }

        /// <summary>
        /// A reply counts as the PDU communicating only when it is a 200 carrying JSON-RPC. A
        /// JSON-RPC error reply is traced and changes nothing else.
        /// </summary>
        public void ProcessWebResponse(WebRequest request, WebResponse response)
        {
            lock (sync)
            {
                // Traced before any check, so failed and error replies show up in the debug output
                // too.
                Debug(String.Format("Response: {0} {1} {2}", request.path, response.code, response.content));
                // A non-200 code leaves json null, which leaves reply null and marks the PDU as
                // not communicating.
                string json = response.code == 200 ? ResponseCleaner.CleanResponse(response.content ?? String.Empty) : null;
                ErrorResponse reply = null;
                try
                {
                    // Every reply is read first as ErrorResponse just for its jsonrpc and error
                    // fields; text that fails to parse leaves reply null.
                    if (json != null) reply = Read<ErrorResponse>(json);
                }
                catch (JsonException)
                {
                }
                SetCommunicating(reply != null && reply.jsonrpc == "2.0");
                // This return also keeps reply from being used when it is null.
                if (!communicating) return;
                if (reply.error != null)
                {
                    Debug(String.Format("Error: {0} {1} {2}", request.path, reply.error.code, reply.error.message));
                    return;
                }
                try
                {
                    // The reply does not name the call it answers, so the method is taken from the
                    // "method" field of the request body that was sent. Any exception thrown while
                    // applying the reply, such as a missing field or a bad index, is traced, and
                    // CheckInitialized still runs.
                    Apply(request.path, MethodMap.Find((string)JObject.Parse(request.data)["method"]), json);
                }
                catch (Exception ex)
                {
                    Debug(String.Format("Error: {0} {1}", request.path, ex.Message));
                }
                CheckInitialized();
            }
        }

        void Apply(string path, MethodMap method, string json)
        {
            PduState pdu = device.GetPduState();
            OutletsState outlets = device.GetOutletsState();
            TemperatureState temperature = device.GetTemperatureState();
            DryContactsState contacts = device.GetDryContactsState();
            LogEntriesState log = device.GetLogEntriesState();
            // Path segments are used below: parts[5] as the outlet number, parts[6] as the reading
            // type and parts[3] as the slot number.
            string[] parts = path.Split('/');

            if (path == PDU_PATH)
            {
                if (method == MethodMap.GET_METADATA)
                {
                    PduMetaDataReturn metadata = Read<PduMetaDataResponse>(json).result._ret_;
                    Rating rating = metadata.nameplate.rating;
                    pdu.SetModel(metadata.nameplate.model);
                    pdu.SetMACAddress(metadata.macAddress);
                    pdu.SetRatingVoltage(rating.voltage);
                    pdu.SetRatingCurrent(rating.current);
                    pdu.SetRatingFrequency(rating.frequency);
                    pdu.SetRatingPower(rating.power);
                    OnPduInfoChange?.Invoke(this, new PduInfoEventArgs(pdu));
                }
                else if (method == MethodMap.GET_SETTINGS)
                    cycleDelay = Read<PduSettingsResponse>(json).result._ret_.cycleDelay;
                else if (method == MethodMap.GET_OUTLETS)
                {
                    // Outlets are added one at a time, in order, as each one's metadata comes back,
                    // so list position i holds PDU outlet i - 1.
                    outlets.SetTotal((ushort)Read<PduOutletsResponse>(json).result._ret_.Count);
                    // Only outlet 0 is asked for here; each later outlet is asked for by the
                    // outlet branch below.
                    if (outlets.GetTotal() > 0) Send(CommandBuilder.GetOutletMetadata(0));
                    RaiseOutlets();
                }
            }
            else if (path.StartsWith(OUTLET_PATH))
            {
                // The PDU numbers outlets from 0, while OutletsState indexes them from 1.
                ushort outlet = ushort.Parse(parts[5]);
                ushort index = (ushort)(outlet + 1);
                // Metadata is taken only for the next expected outlet, so a duplicate or
                // out-of-order reply is ignored and list position keeps matching the index. For
                // example, with 2 outlets listed, a reply for outlet 2 (index 3) is added, but a
                // repeat for outlet 1 (index 2) is ignored.
                if (method == MethodMap.GET_METADATA && index == outlets.GetCount() + 1)
                {
                    outlets.AddOutlet(new OutletState(index, Read<OutletMetaDataResponse>(json).result._ret_.label));
                    ReadOutlet(outlet);
                    // The next outlet number equals index. With a total of 3, replies for outlets
                    // 0 and 1 ask for outlets 1 and 2, and the reply for outlet 2 gives index 3,
                    // which ends the chain.
                    if (index < outlets.GetTotal()) Send(CommandBuilder.GetOutletMetadata(index));
                }
                else if (method == MethodMap.GET_STATE)
                    outlets.SetOutletState(index, (ushort)Read<OutletGetStateResponse>(json).result._ret_.value);
                else if (method == MethodMap.GET_READING)
                {
                    SensorReadingReturn reading = Read<SensorReadingResponse>(json).result._ret_;
                    Action<ushort, string, bool, bool>[] setters = { outlets.SetCurrentRmsVoltage, outlets.SetCurrentRmsLoad, outlets.SetCurrentWattage, outlets.SetCurrentPowerFactor };
                    // The setter is picked by ReadingMap index, so the setters array must stay in
                    // the same order as READINGS.
                    setters[ReadingMap.Find(parts[6]).index](index, reading.value.ToString(), reading.available, reading.valid);
                }
                else if (method == MethodMap.SET_OUTLET)
                    ReadOutlet(outlet);
                // Raised for every outlet reply, including one whose method matched no branch.
                RaiseOutlets();
            }
            else if (path.StartsWith(INLET_PATH))
            {
                ReadingMap type = ReadingMap.Find(parts[6]);
                if (method == MethodMap.GET_READING)
                {
                    SensorReadingReturn reading = Read<SensorReadingResponse>(json).result._ret_;
                    Action<string, bool, bool>[] setters = { pdu.SetCurrentRmsVoltage, pdu.SetCurrentRmsLoad, pdu.SetCurrentWattage, pdu.SetCurrentPowerFactor };
                    setters[type.index](reading.value.ToString(), reading.available, reading.valid);
                }
                else if (method == MethodMap.GET_THRESHOLD)
                {
                    SensorThresholdReturn threshold = Read<SensorThresholdResponse>(json).result._ret_;
                    // Only the voltage and current thresholds are kept; threshold replies for
                    // other readings change nothing.
                    if (type == ReadingMap.RMS_VOLTAGE) pdu.SetThresholdVoltage(threshold.lowerCritical.ToString(), threshold.upperCritical.ToString());
                    if (type == ReadingMap.RMS_LOAD) pdu.SetThresholdCurrent(threshold.lowerCritical.ToString(), threshold.upperCritical.ToString());
                }
                OnPduInfoChange?.Invoke(this, new PduInfoEventArgs(pdu));
            }
            else if (method == MethodMap.GET_SLOTS)
            {
                // Matched on the method alone, whatever the path.
                List<ListInfo> slots = Read<PeripheralsListResponse>(json).result._ret_;
                pendingSlots = slots.Count;
                contactPaths.Clear();
                for (ushort slot = 0; slot < slots.Count; slot++) Send(CommandBuilder.GetPeripheralDeviceInfo(slot));
                // With no slots, no device replies will arrive to count down, so the empty list is
                // built here.
                if (slots.Count == 0) ListDryContacts(contacts);
            }
            else if (method == MethodMap.GET_DEVICE)
            {
                // An empty slot has no device; a device that is not an actuator is the temperature
                // sensor.
                PeripheralInfoReturn slot = Read<PeripheralInfoResponse>(json).result._ret_;
                // An actuator's path is keyed by slot number so ListDryContacts can order the
                // contacts. If more than one slot holds a non-actuator, the last reply sets the
                // temperature path.
                if (slot != null && slot.value.deviceID.isActuator) contactPaths[int.Parse(parts[3])] = slot.value.device.rid;
                else if (slot != null)
                {
                    temperature.SetPath(slot.value.device.rid);
                    ReadTemperature();
                }
                // Empty slots count down as well, so the last expected reply builds the list
                // whatever it holds.
                if (--pendingSlots == 0) ListDryContacts(contacts);
            }
            else if (method == MethodMap.GET_INFO)
            {
                EventLogInfoReturn info = Read<EventLogInfoResponse>(json).result._ret_;
                log.SetFirst(info.idFirst);
                // idNext is one past the newest entry. With idFirst 5 and idNext 12, the last
                // entry is 11 and the total is 7, so entries are requested from 5 for a count of
                // 7.
                log.SetLast(info.idNext - 1);
                log.SetTotal(info.idNext - info.idFirst);
                if (log.GetTotal() > 0) Send(CommandBuilder.GetEventLogChunk(info.idFirst, log.GetTotal()));
                else ShowLog(log);
            }
            else if (method == MethodMap.GET_CHUNK)
            {
                foreach (EventLogItem item in Read<EventLogItemResponse>(json).result._ret_.selEntries) log.AddLogEntry(new LogEntryState(item));
                ShowLog(log);
            }
            else if (method == MethodMap.CLEAR)
            {
                // The local log is disposed and shown, then the log info is read again so the view
                // follows the device's log after the clear.
                log.Dispose();
                ShowLog(log);
                Send(CommandBuilder.GetEventLogInfo());
            }
            else if (path == temperature.GetPath())
            {
                if (method == MethodMap.GET_READING) temperature.SetValue(Read<SensorReadingResponse>(json).result._ret_.value.ToString());
                if (method == MethodMap.GET_THRESHOLD)
                {
                    SensorThresholdReturn threshold = Read<SensorThresholdResponse>(json).result._ret_;
                    temperature.SetThreshold(threshold.lowerCritical.ToString(), threshold.upperCritical.ToString());
                }
                OnTemperatureInfoChange?.Invoke(this, new TemperatureInfoEventArgs(temperature));
            }
            else if (method == MethodMap.GET_STATE)
            {
                // The contact is found by its resource path, because the reply carries no index.
                contacts.SetDryContactState(contacts.FindDryContactByPath(path), (ushort)Read<SensorStateResponse>(json).result._ret_.value);
                RaiseDryContacts();
            }
            else if (method == MethodMap.SET_DRY_CONTACT)
                Send(CommandBuilder.GetPeripheralDeviceState(path));
        }

        static T Read<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// Contact ids are their 1-based list positions, so the id FindDryContactByPath gives is
        /// also the index.
        /// </summary>
        void ListDryContacts(DryContactsState contacts)
        {
            ushort id = 0;
            // A SortedDictionary gives its values in ascending slot order. If slot 2's reply
            // arrives before slot 0's, contact 1 is still slot 0 and contact 2 is slot 2.
            foreach (string path in contactPaths.Values)
            {
                id++;
                contacts.AddDryContact(new DryContactState(id, "Dry Contact " + id, path));
                // Each contact's first state is requested as soon as it is listed.
                Send(CommandBuilder.GetPeripheralDeviceState(path));
            }
            contacts.SetTotal(id);
            RaiseDryContacts();
        }

        void ShowLog(LogEntriesState log)
        {
            log.SetTotalPages(log.GetCount(), log.GetEntriesPerPage());
            // Shows page 1 when there is any page and 0 when there is none, so every refresh
            // returns the view to the first page. For example, 4 pages give 1 and 0 pages give 0.
            log.SetCurrentPage((ushort)Math.Min(1, (int)log.GetTotalPages()));
            RaiseLog();
        }

        void MoveLogPage(Action<LogEntriesState> move)
        {
            lock (sync)
            {
                // Without this check a move would set a page on an empty log.
                if (device.GetLogEntriesState().GetTotalPages() == 0) return;
                move(device.GetLogEntriesState());
                RaiseLog();
            }
        }

        void ReadPdu()
        {
            // Four inlet readings, then the voltage and current thresholds, then the temperature
            // once its path is known.
            foreach (ReadingMap type in READINGS) Send(CommandBuilder.GetInletReading(type));
            Send(CommandBuilder.GetInletThreshold(ReadingMap.RMS_VOLTAGE));
            Send(CommandBuilder.GetInletThreshold(ReadingMap.RMS_LOAD));
            ReadTemperature();
        }

        void ReadTemperature()
        {
            string path = device.GetTemperatureState().GetPath();
            if (String.IsNullOrEmpty(path)) return;
            Send(CommandBuilder.GetPeripheralDeviceReading(path));
            Send(CommandBuilder.GetPeripheralDeviceThreshold(path));
        }

        void ReadOutlet(ushort outlet)
        {
            Send(CommandBuilder.GetOutletState(outlet));
            ReadOutletReadings(outlet);
        }

        void ReadOutletReadings(ushort outlet)
        {
            foreach (ReadingMap type in READINGS) Send(CommandBuilder.GetOutletReading(outlet, type));
        }

        void Poll()
        {
            lock (sync)
            {
                OutletsState outlets = device.GetOutletsState();
                DryContactsState contacts = device.GetDryContactsState();
                if (pollState.GetPollPdu()) ReadPdu();
                // The loop runs over the outlets listed so far (GetCount), so outlets still
                // waiting for metadata are not polled.
                for (ushort outlet = 0; outlet < outlets.GetCount(); outlet++)
                {
                    if (pollState.GetPollOutletsState()) Send(CommandBuilder.GetOutletState(outlet));
                    if (pollState.GetPollOutletsInfo()) ReadOutletReadings(outlet);
                }
                if (pollState.GetPollDryContacts())
                    for (ushort index = 1; index <= contacts.GetCount(); index++) Send(CommandBuilder.GetPeripheralDeviceState(contacts.GetPath(index)));
            }
        }

        void SetOutlet(ushort index, ushort state)
        {
            lock (sync)
            {
                // The host gives a 1-based index and the request needs the 0-based outlet number.
                // An index of 0 or one beyond the listed outlets sends nothing.
                if (index > 0 && index <= device.GetOutletsState().GetCount())
                    Send(CommandBuilder.SetOutletState((ushort)(index - 1), state));
            }
        }

        void SetDryContact(ushort index, ushort state)
        {
            lock (sync)
            {
                string path = device.GetDryContactsState().GetPath(index);
                // Nothing is sent when no path is found for the index.
                if (!String.IsNullOrEmpty(path)) Send(CommandBuilder.SetDryContactState(path, state));
            }
        }

        List<ushort> SelectedOutlets()
        {
            lock (sync) return device.GetOutletsState().GetSelectedOutlets();
        }

        List<ushort> SelectedDryContacts()
        {
            lock (sync) return device.GetDryContactsState().GetSelectedDryContacts();
        }

        /// <summary>
        /// Off, then on again after the PDU's own cycle delay.
        /// </summary>
        void Cycle(List<ushort> indexes, Action<ushort, ushort> set)
        {
            int delay;
            // The delay is read once under the lock. The off requests go out now, and the on
            // requests go out from a pool thread after the delay, each through set, which takes
            // the lock again. For example, a cycleDelay of 5000 sends the on about five seconds
            // after the off.
            lock (sync) delay = cycleDelay;
            foreach (ushort index in indexes) set(index, 0);
            Task.Delay(delay).ContinueWith(_ => { foreach (ushort index in indexes) set(index, 1); });
        }

        void Send(Command command)
        {
            Debug("Request: " + command);
            // The command is traced even while there is no service.
            if (service != null) service.SendHttpsRequest(CommandBuilder.BuildWebRequest(command));
        }

        void Debug(string text)
        {
            if (debug) OnDebug?.Invoke(this, new StringEventArgs(text));
        }

        void SetCommunicating(bool value)
        {
            // Only a change is raised, so repeated replies of the same kind fire no event.
            if (value == communicating) return;
            communicating = value;
            OnCommunicatingChange?.Invoke(this, new IntegerEventArgs(value.ToCrestronBool()));
        }

        void CheckInitialized()
        {
            // The flag is recomputed from the whole device state after every applied reply and
            // after Reinitialize.
            bool value = device.IsInitialized();
            if (value == initialized) return;
            initialized = value;
            OnInitializedChange?.Invoke(this, new IntegerEventArgs(value.ToCrestronBool()));
        }

        void RaiseOutlets()
        {
            OnOutletsListChange?.Invoke(this, new OutletsListEventArgs(device.GetOutletsState()));
        }

        void RaiseDryContacts()
        {
            OnDryContactsListChange?.Invoke(this, new DryContactsListEventArgs(device.GetDryContactsState()));
        }

        void RaiseLog()
        {
            OnLogEntriesListChange?.Invoke(this, new LogEntriesListEventArgs(device.GetLogEntriesState()));
        }

        void RaisePoll()
        {
            // Takes the lock itself, so callers raise it after releasing theirs.
            lock (sync) OnPollStateChange?.Invoke(this, new PollStateEventArgs(pollState));
        }
    }
}

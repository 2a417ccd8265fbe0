/*
 * Connects a power unit driver object, DEVICE, to SIMPL+ joins. Digital presses become calls on
 * DEVICE, and events raised by DEVICE become digital, analog and serial feedback.
 * LogosSplusInitialize builds every join and the string caches. FunctionMain then clears all
 * feedback, attaches nine callbacks and calls Configure with the module parameters. Each callback
 * acts only when the sender's processor ID equals COMMAND_PROCESSOR. Most feedback is written only
 * when it differs from a cached copy. Outlets and dry contacts use 16 one-based slots, and the log
 * page uses 10.
 */
namespace UserModule_VALRETIX_RACKLINK_PREMIUM_V1_0
{
    using System;
    using Amib.Threading.Internal;
    using Crestron.Logos.SplusLibrary;
    using Crestron.Logos.SplusObjects;
    using GalvaZo;
    using GalvaZo.Event_Args;

    /// <summary>
    /// SplusObject subclass whose join numbers are fixed by the constants below. Each constant is
    /// used twice: to construct the input or output, and as its key in the base class list.
    /// Changing one constant therefore moves that signal to a different join, but the handler
    /// attached to it stays the same.
    /// </summary>
    public class UserModuleClass_VALRETIX_RACKLINK_PREMIUM_V1_0 : SplusObject
    {
        /// <summary>
        /// Digital input joins 0 to 21 are single signals. Each one is constructed with its
        /// constant and registered in m_DigitalInputList under the same number.
        /// </summary>
        private const uint REINITIALIZE__DigitalInput__ = 0u;
        private const uint ENABLE_DEBUG__DigitalInput__ = 1u;
        private const uint ENABLE_POLLING_PDU__DigitalInput__ = 2u;
        private const uint ENABLE_POLLING_OUTLETS_STATE__DigitalInput__ = 3u;
        private const uint ENABLE_POLLING_OUTLETS_INFO__DigitalInput__ = 4u;
        private const uint ENABLE_POLLING_DRY_CONTACTS__DigitalInput__ = 5u;
        private const uint SELECT_ALL_OUTLETS__DigitalInput__ = 6u;
        private const uint CLEAR_ALL_OUTLETS__DigitalInput__ = 7u;
        private const uint SELECT_ALL_DRY_CONTACTS__DigitalInput__ = 8u;
        private const uint CLEAR_ALL_DRY_CONTACTS__DigitalInput__ = 9u;
        private const uint REFRESH_LOG__DigitalInput__ = 10u;
        private const uint CLEAR_LOG__DigitalInput__ = 11u;
        private const uint LOG_PAGE_TOP__DigitalInput__ = 12u;
        private const uint LOG_PAGE_UP__DigitalInput__ = 13u;
        private const uint LOG_PAGE_DOWN__DigitalInput__ = 14u;
        private const uint LOG_PAGE_BOTTOM__DigitalInput__ = 15u;
        private const uint OUTLETS_POWER_ON_SELECTED__DigitalInput__ = 16u;
        private const uint OUTLETS_POWER_OFF_SELECTED__DigitalInput__ = 17u;
        private const uint OUTLETS_POWER_CYCLE_SELECTED__DigitalInput__ = 18u;
        private const uint DRY_CONTACTS_POWER_ON_SELECTED__DigitalInput__ = 19u;
        private const uint DRY_CONTACTS_POWER_OFF_SELECTED__DigitalInput__ = 20u;
        private const uint DRY_CONTACTS_POWER_CYCLE_SELECTED__DigitalInput__ = 21u;
        /// <summary>
        /// Array bases step by 16 because each of these inputs is a 16-element array. SELECT_OUTLET
        /// covers joins 22 to 37, OUTLET_POWER_ON 38 to 53, and so on up to DRY_CONTACT_POWER_CYCLE
        /// at 134 to 149. Element n sits at base + n − 1, so OUTLET_POWER_ON[3] is join 40.
        /// </summary>
        private const uint SELECT_OUTLET__DigitalInput__ = 22u;
        private const uint OUTLET_POWER_ON__DigitalInput__ = 38u;
        private const uint OUTLET_POWER_OFF__DigitalInput__ = 54u;
        private const uint OUTLET_POWER_CYCLE__DigitalInput__ = 70u;
        private const uint SELECT_DRY_CONTACT__DigitalInput__ = 86u;
        private const uint DRY_CONTACT_POWER_ON__DigitalInput__ = 102u;
        private const uint DRY_CONTACT_POWER_OFF__DigitalInput__ = 118u;
        private const uint DRY_CONTACT_POWER_CYCLE__DigitalInput__ = 134u;
        /// <summary>
        /// Digital output joins 0 to 5 are single feedback signals. The digital output arrays
        /// continue from join 6 with the OUTLET_IS_SELECTED_FB base further down.
        /// </summary>
        private const uint IS_COMMUNICATING_FB__DigitalOutput__ = 0u;
        private const uint IS_INITIALIZED_FB__DigitalOutput__ = 1u;
        private const uint POLLING_PDU_FB__DigitalOutput__ = 2u;
        private const uint POLLING_OUTLETS_STATE_FB__DigitalOutput__ = 3u;
        private const uint POLLING_OUTLETS_INFO_FB__DigitalOutput__ = 4u;
        private const uint POLLING_DRY_CONTACTS_FB__DigitalOutput__ = 5u;
        /// <summary>
        /// Analog and serial outputs share one numbering. Joins 0 to 4 are the analog counts and
        /// page numbers and go to m_AnalogOutputList. Joins 5 to 22 are the single PDU strings and
        /// go to m_StringOutputList. The string arrays start at 23.
        /// </summary>
        private const uint OUTLET_COUNT_FB__AnalogSerialOutput__ = 0u;
        private const uint DRY_CONTACT_COUNT_FB__AnalogSerialOutput__ = 1u;
        private const uint LOG_ENTRY_COUNT_FB__AnalogSerialOutput__ = 2u;
        private const uint LOG_CURRENT_PAGE_FB__AnalogSerialOutput__ = 3u;
        private const uint LOG_TOTAL_PAGES_FB__AnalogSerialOutput__ = 4u;
        private const uint PDU_PART_NUMBER_FB__AnalogSerialOutput__ = 5u;
        private const uint PDU_IP_ADDRESS_FB__AnalogSerialOutput__ = 6u;
        private const uint PDU_MAC_ADDRESS_FB__AnalogSerialOutput__ = 7u;
        private const uint PDU_RATING_VOLTAGE_FB__AnalogSerialOutput__ = 8u;
        private const uint PDU_RATING_CURRENT_FB__AnalogSerialOutput__ = 9u;
        private const uint PDU_RATING_FREQUENCY_FB__AnalogSerialOutput__ = 10u;
        private const uint PDU_RATING_POWER_FB__AnalogSerialOutput__ = 11u;
        private const uint PDU_CURRENT_RMS_VOLTAGE_FB__AnalogSerialOutput__ = 12u;
        private const uint PDU_CURRENT_RMS_LOAD_FB__AnalogSerialOutput__ = 13u;
        private const uint PDU_CURRENT_TEMPERATURE_FB__AnalogSerialOutput__ = 14u;
        private const uint PDU_CURRENT_WATTAGE_FB__AnalogSerialOutput__ = 15u;
        private const uint PDU_CURRENT_POWER_FACTOR_FB__AnalogSerialOutput__ = 16u;
        private const uint PDU_THRESHOLD_VOLTAGE_LOW_FB__AnalogSerialOutput__ = 17u;
        private const uint PDU_THRESHOLD_VOLTAGE_HIGH_FB__AnalogSerialOutput__ = 18u;
        private const uint PDU_THRESHOLD_CURRENT_LOW_FB__AnalogSerialOutput__ = 19u;
        private const uint PDU_THRESHOLD_CURRENT_HIGH_FB__AnalogSerialOutput__ = 20u;
        private const uint PDU_THRESHOLD_TEMPERATURE_LOW_FB__AnalogSerialOutput__ = 21u;
        private const uint PDU_THRESHOLD_TEMPERATURE_HIGH_FB__AnalogSerialOutput__ = 22u;
        /// <summary>
        /// Digital output arrays, 16 wide each: selected outlets 6 to 21, outlet states 22 to 37,
        /// selected dry contacts 38 to 53, and dry contact states 54 to 69.
        /// </summary>
        private const uint OUTLET_IS_SELECTED_FB__DigitalOutput__ = 6u;
        private const uint OUTLET_STATE_FB__DigitalOutput__ = 22u;
        private const uint DRY_CONTACT_IS_SELECTED_FB__DigitalOutput__ = 38u;
        private const uint DRY_CONTACT_STATE_FB__DigitalOutput__ = 54u;
        /// <summary>
        /// String output arrays. Five 16-wide outlet arrays run from 23 to 102 and dry contact
        /// names take 103 to 118. Five 10-wide log columns follow from 119, so LOG_ENTRY_MESSAGE_FB
        /// occupies 159 to 168.
        /// </summary>
        private const uint OUTLET_NAME_FB__AnalogSerialOutput__ = 23u;
        private const uint OUTLET_CURRENT_RMS_VOLTAGE_FB__AnalogSerialOutput__ = 39u;
        private const uint OUTLET_CURRENT_RMS_LOAD_FB__AnalogSerialOutput__ = 55u;
        private const uint OUTLET_CURRENT_WATTAGE_FB__AnalogSerialOutput__ = 71u;
        private const uint OUTLET_CURRENT_POWER_FACTOR_FB__AnalogSerialOutput__ = 87u;
        private const uint DRY_CONTACT_NAME_FB__AnalogSerialOutput__ = 103u;
        private const uint LOG_ENTRY_NUMBER_FB__AnalogSerialOutput__ = 119u;
        private const uint LOG_ENTRY_CATEGORY_FB__AnalogSerialOutput__ = 129u;
        private const uint LOG_ENTRY_DATE_FB__AnalogSerialOutput__ = 139u;
        private const uint LOG_ENTRY_TIME_FB__AnalogSerialOutput__ = 149u;
        private const uint LOG_ENTRY_MESSAGE_FB__AnalogSerialOutput__ = 159u;
        /// <summary>
        /// Parameters are numbered 10 to 14. COMMAND_PROCESSOR and LOG_ENTRIES_PER_PAGE are numeric
        /// and the other three are strings. All five are read when FunctionMain calls Configure.
        /// COMMAND_PROCESSOR is also read by every callback as its filter.
        /// </summary>
        private const uint COMMAND_PROCESSOR__Parameter__ = 10u;
        private const uint IP_ADDRESS__Parameter__ = 11u;
        private const uint USERNAME__Parameter__ = 12u;
        private const uint PASSWORD__Parameter__ = 13u;
        private const uint LOG_ENTRIES_PER_PAGE__Parameter__ = 14u;

        private DigitalInput REINITIALIZE;
        private DigitalInput ENABLE_DEBUG;
        private DigitalInput ENABLE_POLLING_PDU;
        private DigitalInput ENABLE_POLLING_OUTLETS_STATE;
        private DigitalInput ENABLE_POLLING_OUTLETS_INFO;
        private DigitalInput ENABLE_POLLING_DRY_CONTACTS;
        private DigitalInput SELECT_ALL_OUTLETS;
        private DigitalInput CLEAR_ALL_OUTLETS;
        private DigitalInput SELECT_ALL_DRY_CONTACTS;
        private DigitalInput CLEAR_ALL_DRY_CONTACTS;
        private DigitalInput REFRESH_LOG;
        private DigitalInput CLEAR_LOG;
        private DigitalInput LOG_PAGE_TOP;
        private DigitalInput LOG_PAGE_UP;
        private DigitalInput LOG_PAGE_DOWN;
        private DigitalInput LOG_PAGE_BOTTOM;
        private DigitalInput OUTLETS_POWER_ON_SELECTED;
        private DigitalInput OUTLETS_POWER_OFF_SELECTED;
        private DigitalInput OUTLETS_POWER_CYCLE_SELECTED;
        private DigitalInput DRY_CONTACTS_POWER_ON_SELECTED;
        private DigitalInput DRY_CONTACTS_POWER_OFF_SELECTED;
        private DigitalInput DRY_CONTACTS_POWER_CYCLE_SELECTED;
        /// <summary>
        /// One-based arrays of 16 inputs. Every element of an array shares one push handler, which
        /// finds out which element was pressed from the event arguments.
        /// </summary>
        private InOutArray<DigitalInput> SELECT_OUTLET;
        private InOutArray<DigitalInput> OUTLET_POWER_ON;
        private InOutArray<DigitalInput> OUTLET_POWER_OFF;
        private InOutArray<DigitalInput> OUTLET_POWER_CYCLE;
        private InOutArray<DigitalInput> SELECT_DRY_CONTACT;
        private InOutArray<DigitalInput> DRY_CONTACT_POWER_ON;
        private InOutArray<DigitalInput> DRY_CONTACT_POWER_OFF;
        private InOutArray<DigitalInput> DRY_CONTACT_POWER_CYCLE;
        /// <summary>
        /// Digital feedback. IS_COMMUNICATING_FB and IS_INITIALIZED_FB are written by their
        /// callbacks and by RESETALLINFO. The four POLLING_*_FB outputs are written only by
        /// ONPOLLSTATECHANGE.
        /// </summary>
        private DigitalOutput IS_COMMUNICATING_FB;
        private DigitalOutput IS_INITIALIZED_FB;
        private DigitalOutput POLLING_PDU_FB;
        private DigitalOutput POLLING_OUTLETS_STATE_FB;
        private DigitalOutput POLLING_OUTLETS_INFO_FB;
        private DigitalOutput POLLING_DRY_CONTACTS_FB;
        private AnalogOutput OUTLET_COUNT_FB;
        private AnalogOutput DRY_CONTACT_COUNT_FB;
        private AnalogOutput LOG_ENTRY_COUNT_FB;
        private AnalogOutput LOG_CURRENT_PAGE_FB;
        private AnalogOutput LOG_TOTAL_PAGES_FB;
        private StringOutput PDU_PART_NUMBER_FB;
        private StringOutput PDU_IP_ADDRESS_FB;
        private StringOutput PDU_MAC_ADDRESS_FB;
        private StringOutput PDU_RATING_VOLTAGE_FB;
        private StringOutput PDU_RATING_CURRENT_FB;
        private StringOutput PDU_RATING_FREQUENCY_FB;
        private StringOutput PDU_RATING_POWER_FB;
        private StringOutput PDU_CURRENT_RMS_VOLTAGE_FB;
        private StringOutput PDU_CURRENT_RMS_LOAD_FB;
        private StringOutput PDU_CURRENT_TEMPERATURE_FB;
        private StringOutput PDU_CURRENT_WATTAGE_FB;
        private StringOutput PDU_CURRENT_POWER_FACTOR_FB;
        private StringOutput PDU_THRESHOLD_VOLTAGE_LOW_FB;
        private StringOutput PDU_THRESHOLD_VOLTAGE_HIGH_FB;
        private StringOutput PDU_THRESHOLD_CURRENT_LOW_FB;
        private StringOutput PDU_THRESHOLD_CURRENT_HIGH_FB;
        private StringOutput PDU_THRESHOLD_TEMPERATURE_LOW_FB;
        private StringOutput PDU_THRESHOLD_TEMPERATURE_HIGH_FB;
        /// <summary>
        /// One-based feedback arrays. They are written only by RESETALLINFO and the two list
        /// callbacks, and in both cases for all 16 slots at once.
        /// </summary>
        private InOutArray<DigitalOutput> OUTLET_IS_SELECTED_FB;
        private InOutArray<DigitalOutput> OUTLET_STATE_FB;
        private InOutArray<DigitalOutput> DRY_CONTACT_IS_SELECTED_FB;
        private InOutArray<DigitalOutput> DRY_CONTACT_STATE_FB;
        private InOutArray<StringOutput> OUTLET_NAME_FB;
        private InOutArray<StringOutput> OUTLET_CURRENT_RMS_VOLTAGE_FB;
        private InOutArray<StringOutput> OUTLET_CURRENT_RMS_LOAD_FB;
        private InOutArray<StringOutput> OUTLET_CURRENT_WATTAGE_FB;
        private InOutArray<StringOutput> OUTLET_CURRENT_POWER_FACTOR_FB;
        private InOutArray<StringOutput> DRY_CONTACT_NAME_FB;
        private InOutArray<StringOutput> LOG_ENTRY_NUMBER_FB;
        private InOutArray<StringOutput> LOG_ENTRY_CATEGORY_FB;
        private InOutArray<StringOutput> LOG_ENTRY_DATE_FB;
        private InOutArray<StringOutput> LOG_ENTRY_TIME_FB;
        private InOutArray<StringOutput> LOG_ENTRY_MESSAGE_FB;
        /// <summary>
        /// Module parameters. FunctionMain reads them through Value or ToString when it builds the
        /// Configure call.
        /// </summary>
        private UShortParameter COMMAND_PROCESSOR;
        private StringParameter IP_ADDRESS;
        private StringParameter USERNAME;
        private StringParameter PASSWORD;
        private UShortParameter LOG_ENTRIES_PER_PAGE;
        /// <summary>
        /// Driver instance created in LogosSimplSharpInitialize. Every push handler calls into it,
        /// and FunctionMain attaches all callbacks to its events.
        /// </summary>
        private RackLinkPremium DEVICE;
        /// <summary>
        /// Last values sent to the five analog outputs. The list callbacks compare fresh values
        /// with these and write an output only when the value differs. RESETALLINFO zeroes each
        /// mirror together with its output.
        /// </summary>
        private ushort OUTLETCOUNT;
        private ushort DRYCONTACTCOUNT;
        private ushort LOGENTRYCOUNT;
        private ushort LOGCURRENTPAGE;
        private ushort LOGTOTALPAGES;
        /// <summary>
        /// Cached copies of the last text sent to each single PDU serial output, each allocated at
        /// 255 ASCII characters in LogosSplusInitialize. The PDU and temperature callbacks compare
        /// against these, so repeated identical reports do not re-drive the outputs.
        /// </summary>
        private CrestronString PDUPARTNUMBER;
        private CrestronString PDUIPADDRESS;
        private CrestronString PDUMACADDRESS;
        private CrestronString PDURATINGVOLTAGE;
        private CrestronString PDURATINGCURRENT;
        private CrestronString PDURATINGFREQUENCY;
        private CrestronString PDURATINGPOWER;
        private CrestronString PDUCURRENTRMSVOLTAGE;
        private CrestronString PDUCURRENTRMSLOAD;
        private CrestronString PDUCURRENTTEMPERATURE;
        private CrestronString PDUCURRENTWATTAGE;
        private CrestronString PDUCURRENTPOWERFACTOR;
        private CrestronString PDUTHRESHOLDVOLTAGELOW;
        private CrestronString PDUTHRESHOLDVOLTAGEHIGH;
        private CrestronString PDUTHRESHOLDCURRENTLOW;
        private CrestronString PDUTHRESHOLDCURRENTHIGH;
        private CrestronString PDUTHRESHOLDTEMPERATURELOW;
        private CrestronString PDUTHRESHOLDTEMPERATUREHIGH;
        /// <summary>
        /// Per-slot caches: 17 entries for outlets and dry contacts and 11 for log rows. Every loop
        /// that reads or writes them runs from 1, so the cache index matches the index of the
        /// one-based output arrays.
        /// </summary>
        private CrestronString[] OUTLETNAME;
        private CrestronString[] OUTLETCURRENTRMSVOLTAGE;
        private CrestronString[] OUTLETCURRENTRMSLOAD;
        private CrestronString[] OUTLETCURRENTWATTAGE;
        private CrestronString[] OUTLETCURRENTPOWERFACTOR;
        private CrestronString[] DRYCONTACTNAME;
        private CrestronString[] LOGENTRYNUMBER;
        private CrestronString[] LOGENTRYCATEGORY;
        private CrestronString[] LOGENTRYDATE;
        private CrestronString[] LOGENTRYTIME;
        private CrestronString[] LOGENTRYMESSAGE;
        /// <summary>
        /// Empty non-volatile structure. It is assigned to the base NVRAM property at the end of
        /// LogosSplusInitialize.
        /// </summary>
        private SplusNVRAM _SplusNVRAM;

        /// <summary>
        /// Returns every feedback signal and its cache to zero or empty. It runs once from
        /// FunctionMain, before any callback is attached. Outputs and caches are cleared together.
        /// If only an output were cleared, its cache would keep the old text, a later report with
        /// that same text would fail the != test, and the output would stay blank. The four
        /// POLLING_*_FB outputs are not touched here.
        /// </summary>
        private void RESETALLINFO(SplusExecutionContext __context__)
        {
            // These two are cleared here and afterwards follow their callbacks, which copy the
            // payload with no change check.
            IS_COMMUNICATING_FB.Value = 0;
            IS_INITIALIZED_FB.Value = 0;

            // The loops start at 1 because the InOutArray elements are one-based. The bound 16
            // matches the size of each outlet and dry contact array.
            for (ushort x = 1; x <= 16; x++)
            {
                OUTLET_IS_SELECTED_FB[x].Value = 0;
                OUTLET_STATE_FB[x].Value = 0;
            }

            for (ushort x = 1; x <= 16; x++)
            {
                DRY_CONTACT_IS_SELECTED_FB[x].Value = 0;
                DRY_CONTACT_STATE_FB[x].Value = 0;
            }

            // Each analog output and its ushort mirror go to 0 together. The first non-zero count,
            // page or total from DEVICE therefore passes the != test and is sent. A report of 0
            // matches and writes nothing, which leaves the output at the same 0.
            OUTLET_COUNT_FB.Value = 0;
            DRY_CONTACT_COUNT_FB.Value = 0;
            LOG_ENTRY_COUNT_FB.Value = 0;
            LOG_CURRENT_PAGE_FB.Value = 0;
            LOG_TOTAL_PAGES_FB.Value = 0;

            OUTLETCOUNT = 0;
            DRYCONTACTCOUNT = 0;
            LOGENTRYCOUNT = 0;
            LOGCURRENTPAGE = 0;
            LOGTOTALPAGES = 0;

            // Empty strings here and in the caches below mean the first non-empty report from
            // DEVICE differs from the cache and reaches the output.
            PDU_PART_NUMBER_FB.UpdateValue("");
            PDU_IP_ADDRESS_FB.UpdateValue("");
            PDU_MAC_ADDRESS_FB.UpdateValue("");
            PDU_RATING_VOLTAGE_FB.UpdateValue("");
            PDU_RATING_CURRENT_FB.UpdateValue("");
            PDU_RATING_FREQUENCY_FB.UpdateValue("");
            PDU_RATING_POWER_FB.UpdateValue("");
            PDU_CURRENT_RMS_VOLTAGE_FB.UpdateValue("");
            PDU_CURRENT_RMS_LOAD_FB.UpdateValue("");
            PDU_CURRENT_TEMPERATURE_FB.UpdateValue("");
            PDU_CURRENT_WATTAGE_FB.UpdateValue("");
            PDU_CURRENT_POWER_FACTOR_FB.UpdateValue("");
            PDU_THRESHOLD_VOLTAGE_LOW_FB.UpdateValue("");
            PDU_THRESHOLD_VOLTAGE_HIGH_FB.UpdateValue("");
            PDU_THRESHOLD_CURRENT_LOW_FB.UpdateValue("");
            PDU_THRESHOLD_CURRENT_HIGH_FB.UpdateValue("");
            PDU_THRESHOLD_TEMPERATURE_LOW_FB.UpdateValue("");
            PDU_THRESHOLD_TEMPERATURE_HIGH_FB.UpdateValue("");

            PDUPARTNUMBER.UpdateValue("");
            PDUIPADDRESS.UpdateValue("");
            PDUMACADDRESS.UpdateValue("");
            PDURATINGVOLTAGE.UpdateValue("");
            PDURATINGCURRENT.UpdateValue("");
            PDURATINGFREQUENCY.UpdateValue("");
            PDURATINGPOWER.UpdateValue("");
            PDUCURRENTRMSVOLTAGE.UpdateValue("");
            PDUCURRENTRMSLOAD.UpdateValue("");
            PDUCURRENTTEMPERATURE.UpdateValue("");
            PDUCURRENTWATTAGE.UpdateValue("");
            PDUCURRENTPOWERFACTOR.UpdateValue("");
            PDUTHRESHOLDVOLTAGELOW.UpdateValue("");
            PDUTHRESHOLDVOLTAGEHIGH.UpdateValue("");
            PDUTHRESHOLDCURRENTLOW.UpdateValue("");
            PDUTHRESHOLDCURRENTHIGH.UpdateValue("");
            PDUTHRESHOLDTEMPERATURELOW.UpdateValue("");
            PDUTHRESHOLDTEMPERATUREHIGH.UpdateValue("");

            // Outlet outputs and their caches are cleared in the same iteration, slot by slot,
            // keeping OUTLETNAME[x] in step with OUTLET_NAME_FB[x] and likewise for the four
            // reading arrays.
            for (ushort x = 1; x <= 16; x++)
            {
                OUTLET_NAME_FB[x].UpdateValue("");
                OUTLET_CURRENT_RMS_VOLTAGE_FB[x].UpdateValue("");
                OUTLET_CURRENT_RMS_LOAD_FB[x].UpdateValue("");
                OUTLET_CURRENT_WATTAGE_FB[x].UpdateValue("");
                OUTLET_CURRENT_POWER_FACTOR_FB[x].UpdateValue("");

                OUTLETNAME[x].UpdateValue("");
                OUTLETCURRENTRMSVOLTAGE[x].UpdateValue("");
                OUTLETCURRENTRMSLOAD[x].UpdateValue("");
                OUTLETCURRENTWATTAGE[x].UpdateValue("");
                OUTLETCURRENTPOWERFACTOR[x].UpdateValue("");
            }

            // Only names are kept per dry contact. The list callback carries no readings for them,
            // so there is nothing else to clear.
            for (ushort x = 1; x <= 16; x++)
            {
                DRY_CONTACT_NAME_FB[x].UpdateValue("");
                DRYCONTACTNAME[x].UpdateValue("");
            }

            // Log rows run 1 to 10, which matches the 10-wide log output arrays and the 11-entry
            // caches.
            for (ushort x = 1; x <= 10; x++)
            {
                LOG_ENTRY_NUMBER_FB[x].UpdateValue("");
                LOG_ENTRY_CATEGORY_FB[x].UpdateValue("");
                LOG_ENTRY_DATE_FB[x].UpdateValue("");
                LOG_ENTRY_TIME_FB[x].UpdateValue("");
                LOG_ENTRY_MESSAGE_FB[x].UpdateValue("");

                LOGENTRYNUMBER[x].UpdateValue("");
                LOGENTRYCATEGORY[x].UpdateValue("");
                LOGENTRYDATE[x].UpdateValue("");
                LOGENTRYTIME[x].UpdateValue("");
                LOGENTRYMESSAGE[x].UpdateValue("");
            }
        }

        /// <summary>
        /// Sends debug text raised by DEVICE to the trace output when the sender's processor ID
        /// equals COMMAND_PROCESSOR. Unlike the push handlers, this callback has no catch block. An
        /// exception therefore goes back to the code that raised the event once
        /// ObjectFinallyHandler has run.
        /// </summary>
        public void ONDEBUG(object __sender__, StringEventArgs ARGS)
        {
            RackLinkPremium senderDevice = (RackLinkPremium)__sender__;
            try
            {
                // Every callback in the class has the same shape: thread start code, the processor
                // ID filter, the work, then ObjectFinallyHandler in finally. The finally also runs
                // when the filter rejects the event.
                SplusSimplSharpDelegateThreadStartCode();
                // Events whose sender reports a different processor ID are dropped, and no
                // feedback changes. The test is plain equality with the value of the
                // COMMAND_PROCESSOR parameter.
                if (senderDevice.GetProcessorID() == COMMAND_PROCESSOR.Value)
                {
                    // The payload goes in as an argument to a "{0}" format, so any braces in it
                    // are printed as text and not read as format items.
                    Trace("{0}", ARGS.payload);
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Copies the payload straight to IS_COMMUNICATING_FB with no cache or change check. Every
        /// accepted event writes the output, even when the value is the same.
        /// </summary>
        public void ONCOMMUNICATINGCHANGE(object __sender__, IntegerEventArgs ARGS)
        {
            RackLinkPremium senderDevice = (RackLinkPremium)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                if (senderDevice.GetProcessorID() == COMMAND_PROCESSOR.Value)
                {
                    IS_COMMUNICATING_FB.Value = ARGS.payload;
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Same as ONCOMMUNICATINGCHANGE, but drives IS_INITIALIZED_FB.
        /// </summary>
        public void ONINITIALIZEDCHANGE(object __sender__, IntegerEventArgs ARGS)
        {
            RackLinkPremium senderDevice = (RackLinkPremium)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                if (senderDevice.GetProcessorID() == COMMAND_PROCESSOR.Value)
                {
                    IS_INITIALIZED_FB.Value = ARGS.payload;
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Takes one PDU report and updates up to fifteen string outputs: part number, IP and MAC
        /// address, four ratings, four present readings, and the voltage and current thresholds.
        /// Temperature and its thresholds are not in this payload; ONTEMPERATUREINFOCHANGE handles
        /// them. Each field is copied into a 255-character local and compared with its cache field.
        /// Only when they differ are the output and then the cache updated. The handler has no
        /// catch, so an exception from a getter leaves later fields unprocessed for this event.
        /// </summary>
        public void ONPDUINFOCHANGE(object __sender__, PduInfoEventArgs ARGS)
        {
            RackLinkPremium senderDevice = (RackLinkPremium)__sender__;
            // The locals are created on every call, before the processor ID check, so a rejected
            // event still allocates all fifteen.
            CrestronString model = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString ipAddress = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString macAddress = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString ratingVoltage = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString ratingCurrent = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString ratingFrequency = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString ratingPower = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString currentRmsVoltage = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString currentRmsLoad = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString currentWattage = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString currentPowerFactor = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString thresholdVoltageLow = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString thresholdVoltageHigh = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString thresholdCurrentLow = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString thresholdCurrentHigh = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                if (senderDevice.GetProcessorID() == COMMAND_PROCESSOR.Value)
                {
                    // All fields are read from the payload first and compared afterwards. Each
                    // comparison therefore pairs two 255-character ASCII CrestronStrings.
                    model.UpdateValue(ARGS.payload.GetModel());
                    ipAddress.UpdateValue(ARGS.payload.GetIPAddress());
                    macAddress.UpdateValue(ARGS.payload.GetMACAddress());
                    ratingVoltage.UpdateValue(ARGS.payload.GetRatingVoltage());
                    ratingCurrent.UpdateValue(ARGS.payload.GetRatingCurrent());
                    ratingFrequency.UpdateValue(ARGS.payload.GetRatingFrequency());
                    ratingPower.UpdateValue(ARGS.payload.GetRatingPower());
                    currentRmsVoltage.UpdateValue(ARGS.payload.GetCurrentRmsVoltage());
                    currentRmsLoad.UpdateValue(ARGS.payload.GetCurrentRmsLoad());
                    currentWattage.UpdateValue(ARGS.payload.GetCurrentWattage());
                    currentPowerFactor.UpdateValue(ARGS.payload.GetCurrentPowerFactor());
                    thresholdVoltageLow.UpdateValue(ARGS.payload.GetThresholdVoltageLow());
                    thresholdVoltageHigh.UpdateValue(ARGS.payload.GetThresholdVoltageHigh());
                    thresholdCurrentLow.UpdateValue(ARGS.payload.GetThresholdCurrentLow());
                    thresholdCurrentHigh.UpdateValue(ARGS.payload.GetThresholdCurrentHigh());

                    // Example: after RESETALLINFO, PDUPARTNUMBER is empty. A report with a
                    // non-empty model differs from it, so the output and the cache both take the
                    // model. A second report with the same model equals the cache, and nothing is
                    // written. Each block below writes the output first and then the cache.
                    if (model != PDUPARTNUMBER)
                    {
                        PDU_PART_NUMBER_FB.UpdateValue(model);
                        PDUPARTNUMBER.UpdateValue(model);
                    }

                    if (ipAddress != PDUIPADDRESS)
                    {
                        PDU_IP_ADDRESS_FB.UpdateValue(ipAddress);
                        PDUIPADDRESS.UpdateValue(ipAddress);
                    }

                    if (macAddress != PDUMACADDRESS)
                    {
                        PDU_MAC_ADDRESS_FB.UpdateValue(macAddress);
                        PDUMACADDRESS.UpdateValue(macAddress);
                    }

                    if (ratingVoltage != PDURATINGVOLTAGE)
                    {
                        PDU_RATING_VOLTAGE_FB.UpdateValue(ratingVoltage);
                        PDURATINGVOLTAGE.UpdateValue(ratingVoltage);
                    }

                    if (ratingCurrent != PDURATINGCURRENT)
                    {
                        PDU_RATING_CURRENT_FB.UpdateValue(ratingCurrent);
                        PDURATINGCURRENT.UpdateValue(ratingCurrent);
                    }

                    if (ratingFrequency != PDURATINGFREQUENCY)
                    {
                        PDU_RATING_FREQUENCY_FB.UpdateValue(ratingFrequency);
                        PDURATINGFREQUENCY.UpdateValue(ratingFrequency);
                    }

                    if (ratingPower != PDURATINGPOWER)
                    {
                        PDU_RATING_POWER_FB.UpdateValue(ratingPower);
                        PDURATINGPOWER.UpdateValue(ratingPower);
                    }

                    // The present readings use the same compare-then-write rule. A reading that
                    // repeats between reports is not re-sent.
                    if (currentRmsVoltage != PDUCURRENTRMSVOLTAGE)
                    {
                        PDU_CURRENT_RMS_VOLTAGE_FB.UpdateValue(currentRmsVoltage);
                        PDUCURRENTRMSVOLTAGE.UpdateValue(currentRmsVoltage);
                    }

                    if (currentRmsLoad != PDUCURRENTRMSLOAD)
                    {
                        PDU_CURRENT_RMS_LOAD_FB.UpdateValue(currentRmsLoad);
                        PDUCURRENTRMSLOAD.UpdateValue(currentRmsLoad);
                    }

                    if (currentWattage != PDUCURRENTWATTAGE)
                    {
                        PDU_CURRENT_WATTAGE_FB.UpdateValue(currentWattage);
                        PDUCURRENTWATTAGE.UpdateValue(currentWattage);
                    }

                    if (currentPowerFactor != PDUCURRENTPOWERFACTOR)
                    {
                        PDU_CURRENT_POWER_FACTOR_FB.UpdateValue(currentPowerFactor);
                        PDUCURRENTPOWERFACTOR.UpdateValue(currentPowerFactor);
                    }

                    // Threshold outputs follow the same rule. The temperature thresholds are
                    // handled in ONTEMPERATUREINFOCHANGE, so the two handlers never write the same
                    // cache field.
                    if (thresholdVoltageLow != PDUTHRESHOLDVOLTAGELOW)
                    {
                        PDU_THRESHOLD_VOLTAGE_LOW_FB.UpdateValue(thresholdVoltageLow);
                        PDUTHRESHOLDVOLTAGELOW.UpdateValue(thresholdVoltageLow);
                    }

                    if (thresholdVoltageHigh != PDUTHRESHOLDVOLTAGEHIGH)
                    {
                        PDU_THRESHOLD_VOLTAGE_HIGH_FB.UpdateValue(thresholdVoltageHigh);
                        PDUTHRESHOLDVOLTAGEHIGH.UpdateValue(thresholdVoltageHigh);
                    }

                    if (thresholdCurrentLow != PDUTHRESHOLDCURRENTLOW)
                    {
                        PDU_THRESHOLD_CURRENT_LOW_FB.UpdateValue(thresholdCurrentLow);
                        PDUTHRESHOLDCURRENTLOW.UpdateValue(thresholdCurrentLow);
                    }

                    if (thresholdCurrentHigh != PDUTHRESHOLDCURRENTHIGH)
                    {
                        PDU_THRESHOLD_CURRENT_HIGH_FB.UpdateValue(thresholdCurrentHigh);
                        PDUTHRESHOLDCURRENTHIGH.UpdateValue(thresholdCurrentHigh);
                    }
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Handles the temperature reading and its low and high thresholds with the same
        /// compare-then-write rule. It uses PDUCURRENTTEMPERATURE and the two
        /// PDUTHRESHOLDTEMPERATURE caches, which ONPDUINFOCHANGE never touches.
        /// </summary>
        public void ONTEMPERATUREINFOCHANGE(object __sender__, TemperatureInfoEventArgs ARGS)
        {
            RackLinkPremium senderDevice = (RackLinkPremium)__sender__;
            CrestronString value = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString thresholdLow = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString thresholdHigh = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                if (senderDevice.GetProcessorID() == COMMAND_PROCESSOR.Value)
                {
                    // All three values are read before any comparison, the same order as in the
                    // PDU handler.
                    value.UpdateValue(ARGS.payload.GetValue());
                    thresholdLow.UpdateValue(ARGS.payload.GetThresholdLow());
                    thresholdHigh.UpdateValue(ARGS.payload.GetThresholdHigh());

                    if (value != PDUCURRENTTEMPERATURE)
                    {
                        PDU_CURRENT_TEMPERATURE_FB.UpdateValue(value);
                        PDUCURRENTTEMPERATURE.UpdateValue(value);
                    }

                    if (thresholdLow != PDUTHRESHOLDTEMPERATURELOW)
                    {
                        PDU_THRESHOLD_TEMPERATURE_LOW_FB.UpdateValue(thresholdLow);
                        PDUTHRESHOLDTEMPERATURELOW.UpdateValue(thresholdLow);
                    }

                    if (thresholdHigh != PDUTHRESHOLDTEMPERATUREHIGH)
                    {
                        PDU_THRESHOLD_TEMPERATURE_HIGH_FB.UpdateValue(thresholdHigh);
                        PDUTHRESHOLDTEMPERATUREHIGH.UpdateValue(thresholdHigh);
                    }
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Updates the outlet count and all 16 outlet slots from one list payload. The count is
        /// sent only when it changes. The selected and state digitals are rewritten for every slot
        /// on each accepted call. The five strings per slot go through their caches. The loop
        /// covers slots 1 to 16 whatever count the payload reports, so with a count of 8, slots 9
        /// to 16 still take whatever the payload returns for them.
        /// </summary>
        public void ONOUTLETSLISTCHANGE(object __sender__, OutletsListEventArgs ARGS)
        {
            RackLinkPremium senderDevice = (RackLinkPremium)__sender__;
            // newCount keeps 0 when the processor ID check fails. It is only compared inside the
            // check, so a rejected event never touches OUTLETCOUNT.
            ushort newCount = 0;
            CrestronString label = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString currentRmsVoltage = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString currentRmsLoad = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString currentWattage = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString currentPowerFactor = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                if (senderDevice.GetProcessorID() == COMMAND_PROCESSOR.Value)
                {
                    newCount = ARGS.payload.GetCount();

                    // Example: OUTLETCOUNT is 0 after reset. A payload count of 8 differs, so
                    // OUTLET_COUNT_FB and the mirror both become 8. A later count of 8 writes
                    // nothing. A drop to 6 writes 6.
                    if (newCount != OUTLETCOUNT)
                    {
                        OUTLET_COUNT_FB.Value = newCount;
                        OUTLETCOUNT = newCount;
                    }

                    for (ushort x = 1; x <= 16; x++)
                    {
                        // An output is 1 only when the payload value is exactly 1. A value of 0, 2
                        // or anything else gives BoolToInt(false), which is 0. These digitals have
                        // no cache and are written on every accepted call.
                        OUTLET_IS_SELECTED_FB[x].Value = Functions.BoolToInt(ARGS.payload.GetSelected(x) == 1);
                        OUTLET_STATE_FB[x].Value = Functions.BoolToInt(ARGS.payload.GetState(x) == 1);

                        // The five locals are reused across iterations. Each UpdateValue replaces
                        // the previous slot's text before the comparisons below run.
                        label.UpdateValue(ARGS.payload.GetLabel(x));
                        currentRmsVoltage.UpdateValue(ARGS.payload.GetCurrentRmsVoltage(x));
                        currentRmsLoad.UpdateValue(ARGS.payload.GetCurrentRmsLoad(x));
                        currentWattage.UpdateValue(ARGS.payload.GetCurrentWattage(x));
                        currentPowerFactor.UpdateValue(ARGS.payload.GetCurrentPowerFactor(x));

                        // Comparison is per slot. OUTLETNAME[x] holds the text last sent to
                        // OUTLET_NAME_FB[x], so renaming outlet 3 rewrites only the third name
                        // output.
                        if (label != OUTLETNAME[x])
                        {
                            OUTLET_NAME_FB[x].UpdateValue(label);
                            OUTLETNAME[x].UpdateValue(label);
                        }

                        // The four reading arrays use the same per-slot test. A reading that
                        // changes on one outlet writes only that outlet's output.
                        if (currentRmsVoltage != OUTLETCURRENTRMSVOLTAGE[x])
                        {
                            OUTLET_CURRENT_RMS_VOLTAGE_FB[x].UpdateValue(currentRmsVoltage);
                            OUTLETCURRENTRMSVOLTAGE[x].UpdateValue(currentRmsVoltage);
                        }

                        if (currentRmsLoad != OUTLETCURRENTRMSLOAD[x])
                        {
                            OUTLET_CURRENT_RMS_LOAD_FB[x].UpdateValue(currentRmsLoad);
                            OUTLETCURRENTRMSLOAD[x].UpdateValue(currentRmsLoad);
                        }

                        if (currentWattage != OUTLETCURRENTWATTAGE[x])
                        {
                            OUTLET_CURRENT_WATTAGE_FB[x].UpdateValue(currentWattage);
                            OUTLETCURRENTWATTAGE[x].UpdateValue(currentWattage);
                        }

                        if (currentPowerFactor != OUTLETCURRENTPOWERFACTOR[x])
                        {
                            OUTLET_CURRENT_POWER_FACTOR_FB[x].UpdateValue(currentPowerFactor);
                            OUTLETCURRENTPOWERFACTOR[x].UpdateValue(currentPowerFactor);
                        }
                    }
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Same pattern as the outlet list handler, for dry contacts. The count is sent on change,
        /// and the selected and state digitals for slots 1 to 16 are written on every call. The
        /// name is written only when it differs from DRYCONTACTNAME[x]. The payload is read for a
        /// label only, so one reused local is enough.
        /// </summary>
        public void ONDRYCONTACTSLISTCHANGE(object __sender__, DryContactsListEventArgs ARGS)
        {
            RackLinkPremium senderDevice = (RackLinkPremium)__sender__;
            ushort newCount = 0;
            CrestronString label = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                if (senderDevice.GetProcessorID() == COMMAND_PROCESSOR.Value)
                {
                    newCount = ARGS.payload.GetCount();

                    // Example: DRYCONTACTCOUNT goes from 0 to 4 on the first accepted list. A
                    // repeated count of 4 writes nothing to DRY_CONTACT_COUNT_FB.
                    if (newCount != DRYCONTACTCOUNT)
                    {
                        DRY_CONTACT_COUNT_FB.Value = newCount;
                        DRYCONTACTCOUNT = newCount;
                    }

                    for (ushort x = 1; x <= 16; x++)
                    {
                        // Same exact-1 test as the outlet handler: any payload value other than 1
                        // gives 0.
                        DRY_CONTACT_IS_SELECTED_FB[x].Value = Functions.BoolToInt(ARGS.payload.GetSelected(x) == 1);
                        DRY_CONTACT_STATE_FB[x].Value = Functions.BoolToInt(ARGS.payload.GetState(x) == 1);

                        label.UpdateValue(ARGS.payload.GetLabel(x));

                        if (label != DRYCONTACTNAME[x])
                        {
                            DRY_CONTACT_NAME_FB[x].UpdateValue(label);
                            DRYCONTACTNAME[x].UpdateValue(label);
                        }
                    }
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Shows one page of log entries. Entry count, current page and total pages go to analog
        /// outputs when they change. Up to 10 rows of five strings each go through per-row caches.
        /// Whatever LOG_ENTRIES_PER_PAGE was passed to Configure, only rows 1 to 10 of the payload
        /// are read here, because the output arrays are 10 wide.
        /// </summary>
        public void ONLOGENTRIESLISTCHANGE(object __sender__, LogEntriesListEventArgs ARGS)
        {
            RackLinkPremium senderDevice = (RackLinkPremium)__sender__;
            ushort newCount = 0;
            ushort newPage = 0;
            ushort newPages = 0;
            CrestronString id = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString date = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString time = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString category = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            CrestronString message = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                if (senderDevice.GetProcessorID() == COMMAND_PROCESSOR.Value)
                {
                    // All three numbers are read first and then each is checked against its own
                    // mirror. Example: moving from page 2 to page 3 of 5 writes only
                    // LOG_CURRENT_PAGE_FB, because count and total are unchanged.
                    newCount = ARGS.payload.GetCount();
                    newPage = ARGS.payload.GetCurrentPage();
                    newPages = ARGS.payload.GetTotalPages();

                    if (newCount != LOGENTRYCOUNT)
                    {
                        LOG_ENTRY_COUNT_FB.Value = newCount;
                        LOGENTRYCOUNT = newCount;
                    }

                    if (newPage != LOGCURRENTPAGE)
                    {
                        LOG_CURRENT_PAGE_FB.Value = newPage;
                        LOGCURRENTPAGE = newPage;
                    }

                    if (newPages != LOGTOTALPAGES)
                    {
                        LOG_TOTAL_PAGES_FB.Value = newPages;
                        LOGTOTALPAGES = newPages;
                    }

                    // Rows are compared field by field. Suppose row x on the new page has the same
                    // date as row x on the old page. Then LOG_ENTRY_DATE_FB[x] is not rewritten,
                    // and only the fields that differ are sent.
                    for (ushort x = 1; x <= 10; x++)
                    {
                        id.UpdateValue(ARGS.payload.GetID(x));
                        date.UpdateValue(ARGS.payload.GetDate(x));
                        time.UpdateValue(ARGS.payload.GetTime(x));
                        category.UpdateValue(ARGS.payload.GetCategory(x));
                        message.UpdateValue(ARGS.payload.GetMessage(x));

                        // The value from GetID feeds the LOG_ENTRY_NUMBER outputs and cache.
                        // Category is compared after time here, but it has its own output base,
                        // 129.
                        if (id != LOGENTRYNUMBER[x])
                        {
                            LOG_ENTRY_NUMBER_FB[x].UpdateValue(id);
                            LOGENTRYNUMBER[x].UpdateValue(id);
                        }

                        if (date != LOGENTRYDATE[x])
                        {
                            LOG_ENTRY_DATE_FB[x].UpdateValue(date);
                            LOGENTRYDATE[x].UpdateValue(date);
                        }

                        if (time != LOGENTRYTIME[x])
                        {
                            LOG_ENTRY_TIME_FB[x].UpdateValue(time);
                            LOGENTRYTIME[x].UpdateValue(time);
                        }

                        if (category != LOGENTRYCATEGORY[x])
                        {
                            LOG_ENTRY_CATEGORY_FB[x].UpdateValue(category);
                            LOGENTRYCATEGORY[x].UpdateValue(category);
                        }

                        if (message != LOGENTRYMESSAGE[x])
                        {
                            LOG_ENTRY_MESSAGE_FB[x].UpdateValue(message);
                            LOGENTRYMESSAGE[x].UpdateValue(message);
                        }
                    }
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Copies the four polling flags reported by DEVICE to the POLLING_*_FB outputs. Each flag
        /// is 1 only when the payload value is exactly 1. These outputs show what DEVICE reports,
        /// not the level of the ENABLE_POLLING_* inputs; the input handlers never write them.
        /// </summary>
        public void ONPOLLSTATECHANGE(object __sender__, PollStateEventArgs ARGS)
        {
            RackLinkPremium senderDevice = (RackLinkPremium)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                if (senderDevice.GetProcessorID() == COMMAND_PROCESSOR.Value)
                {
                    POLLING_PDU_FB.Value = Functions.BoolToInt(ARGS.payload.GetPdu() == 1);
                    POLLING_OUTLETS_STATE_FB.Value = Functions.BoolToInt(ARGS.payload.GetOutletsState() == 1);
                    POLLING_OUTLETS_INFO_FB.Value = Functions.BoolToInt(ARGS.payload.GetOutletsInfo() == 1);
                    POLLING_DRY_CONTACTS_FB.Value = Functions.BoolToInt(ARGS.payload.GetDryContacts() == 1);
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Push handler. Every handler below has the same shape: thread start code, one call on
        /// DEVICE, ObjectCatchHandler for any exception, and ObjectFinallyHandler with the event
        /// arguments in finally. No feedback is written in any of them; whatever DEVICE reports
        /// afterwards arrives through the callbacks attached in FunctionMain.
        /// </summary>
        private object REINITIALIZE_OnPush_0(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    // REINITIALIZE has only a push handler, so releasing the input does nothing.
                    DEVICE.Reinitialize();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// ENABLE_DEBUG follows the input level. Push passes 1 and the matching release handler
        /// passes 0, so debug output stays on only while the input is held high.
        /// </summary>
        private object ENABLE_DEBUG_OnPush_1(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    // Once enabled, debug text arrives through ONDEBUG, which passes it on only
                    // for this module's processor ID.
                    DEVICE.SetDebug(1);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Release side of ENABLE_DEBUG; it passes 0 when the input drops.
        /// </summary>
        private object ENABLE_DEBUG_OnRelease_2(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SetDebug(0);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Each ENABLE_POLLING_* input has a push handler that passes 1 and a release handler that
        /// passes 0. The state DEVICE reports back arrives in ONPOLLSTATECHANGE, not here.
        /// </summary>
        private object ENABLE_POLLING_PDU_OnPush_3(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SetPollingPdu(1);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Release side of ENABLE_POLLING_PDU; it passes 0.
        /// </summary>
        private object ENABLE_POLLING_PDU_OnRelease_4(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SetPollingPdu(0);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Push side for outlet state polling; the result shows up on POLLING_OUTLETS_STATE_FB
        /// through ONPOLLSTATECHANGE.
        /// </summary>
        private object ENABLE_POLLING_OUTLETS_STATE_OnPush_5(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SetPollingOutletsState(1);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Release side for outlet state polling; it passes 0.
        /// </summary>
        private object ENABLE_POLLING_OUTLETS_STATE_OnRelease_6(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SetPollingOutletsState(0);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Push side for outlet info polling, reported back on POLLING_OUTLETS_INFO_FB.
        /// </summary>
        private object ENABLE_POLLING_OUTLETS_INFO_OnPush_7(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SetPollingOutletsInfo(1);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Release side for outlet info polling; it passes 0.
        /// </summary>
        private object ENABLE_POLLING_OUTLETS_INFO_OnRelease_8(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SetPollingOutletsInfo(0);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Push side for dry contact polling, reported back on POLLING_DRY_CONTACTS_FB.
        /// </summary>
        private object ENABLE_POLLING_DRY_CONTACTS_OnPush_9(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SetPollingDryContacts(1);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Release side for dry contact polling; it passes 0.
        /// </summary>
        private object ENABLE_POLLING_DRY_CONTACTS_OnRelease_10(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SetPollingDryContacts(0);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// One handler serves all 16 SELECT_OUTLET elements. GetLastModifiedArrayIndex returns the
        /// one-based position of the element that was pushed. Example: pushing join 24, the third
        /// element, gives idx 3 and ToggleOutletSelect(3). OUTLET_IS_SELECTED_FB is not set here;
        /// it changes only when ONOUTLETSLISTCHANGE receives a new list.
        /// </summary>
        private object SELECT_OUTLET_OnPush_11(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    // idx can only be 1 to 16 here, because the array has 16 elements and each has
                    // this handler.
                    ushort idx = Functions.GetLastModifiedArrayIndex(eventArgs);
                    DEVICE.ToggleOutletSelect(idx);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Takes no index and acts on the whole outlet set through DEVICE. The selected feedback
        /// follows the next outlet list callback.
        /// </summary>
        private object SELECT_ALL_OUTLETS_OnPush_12(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SelectAllOutlets();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Clears the selection through DEVICE. Selected feedback is not changed here; it follows
        /// the next outlet list callback.
        /// </summary>
        private object CLEAR_ALL_OUTLETS_OnPush_13(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.ClearAllOutlets();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Example: pushing OUTLET_POWER_ON element 5, which is join 42, gives idx 5 and
        /// OutletPowerOn(5). OUTLET_STATE_FB is not written here; it follows the outlet list
        /// callback.
        /// </summary>
        private object OUTLET_POWER_ON_OnPush_14(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    ushort idx = Functions.GetLastModifiedArrayIndex(eventArgs);
                    DEVICE.OutletPowerOn(idx);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Same index lookup as the power-on handler, for OUTLET_POWER_OFF at joins 54 to 69.
        /// Element n gives idx n.
        /// </summary>
        private object OUTLET_POWER_OFF_OnPush_15(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    ushort idx = Functions.GetLastModifiedArrayIndex(eventArgs);
                    DEVICE.OutletPowerOff(idx);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// OUTLET_POWER_CYCLE elements are joins 70 to 85; element n gives idx n.
        /// </summary>
        private object OUTLET_POWER_CYCLE_OnPush_16(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    ushort idx = Functions.GetLastModifiedArrayIndex(eventArgs);
                    DEVICE.OutletPowerCycle(idx);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Acts on the selection held by DEVICE, which SELECT_OUTLET, SELECT_ALL_OUTLETS and
        /// CLEAR_ALL_OUTLETS change. This module keeps no selection state of its own beyond the
        /// feedback outputs.
        /// </summary>
        private object OUTLETS_POWER_ON_SELECTED_OnPush_17(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.OutletPowerOnSelected();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Power-off counterpart that uses the same DEVICE-held outlet selection.
        /// </summary>
        private object OUTLETS_POWER_OFF_SELECTED_OnPush_18(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.OutletPowerOffSelected();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Power-cycle counterpart that uses the same DEVICE-held outlet selection.
        /// </summary>
        private object OUTLETS_POWER_CYCLE_SELECTED_OnPush_19(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.OutletPowerCycleSelected();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Dry contact counterpart of SELECT_OUTLET_OnPush_11, over joins 86 to 101. Pushing the
        /// second element, join 87, gives idx 2.
        /// </summary>
        private object SELECT_DRY_CONTACT_OnPush_20(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    ushort idx = Functions.GetLastModifiedArrayIndex(eventArgs);
                    DEVICE.ToggleDryContactSelect(idx);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Selects every dry contact through DEVICE. DRY_CONTACT_IS_SELECTED_FB follows the next
        /// dry contact list callback.
        /// </summary>
        private object SELECT_ALL_DRY_CONTACTS_OnPush_21(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.SelectAllDryContacts();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Clears the dry contact selection through DEVICE. The feedback is not touched here.
        /// </summary>
        private object CLEAR_ALL_DRY_CONTACTS_OnPush_22(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.ClearAllDryContacts();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// DRY_CONTACT_POWER_ON elements are joins 102 to 117; element n gives idx n.
        /// </summary>
        private object DRY_CONTACT_POWER_ON_OnPush_23(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    ushort idx = Functions.GetLastModifiedArrayIndex(eventArgs);
                    DEVICE.DryContactPowerOn(idx);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// DRY_CONTACT_POWER_OFF elements are joins 118 to 133; element n gives idx n.
        /// </summary>
        private object DRY_CONTACT_POWER_OFF_OnPush_24(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    ushort idx = Functions.GetLastModifiedArrayIndex(eventArgs);
                    DEVICE.DryContactPowerOff(idx);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// DRY_CONTACT_POWER_CYCLE elements are joins 134 to 149, the last digital input joins in
        /// the module.
        /// </summary>
        private object DRY_CONTACT_POWER_CYCLE_OnPush_25(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    ushort idx = Functions.GetLastModifiedArrayIndex(eventArgs);
                    DEVICE.DryContactPowerCycle(idx);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Uses the dry contact selection held by DEVICE, set through the SELECT_DRY_CONTACT inputs
        /// and the select-all and clear-all inputs.
        /// </summary>
        private object DRY_CONTACTS_POWER_ON_SELECTED_OnPush_26(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.DryContactPowerOnSelected();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        private object DRY_CONTACTS_POWER_OFF_SELECTED_OnPush_27(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.DryContactPowerOffSelected();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        private object DRY_CONTACTS_POWER_CYCLE_SELECTED_OnPush_28(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.DryContactPowerCycleSelected();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Log request. The rows, count and pages come back through ONLOGENTRIESLISTCHANGE, and no
        /// log output is written here.
        /// </summary>
        private object REFRESH_LOG_OnPush_29(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.RefreshLog();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Asks DEVICE to clear the log. The visible rows change only when a new log list arrives.
        /// </summary>
        private object CLEAR_LOG_OnPush_30(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.ClearLog();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Page navigation is left to DEVICE. No page number is passed, and this module makes no
        /// bounds check of its own.
        /// </summary>
        private object LOG_PAGE_TOP_OnPush_31(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.LogPageTop();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Moves one page through DEVICE; LOG_CURRENT_PAGE_FB updates only when the resulting list
        /// reports a different page.
        /// </summary>
        private object LOG_PAGE_UP_OnPush_32(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.LogPageUp();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Same as LOG_PAGE_UP in the other direction.
        /// </summary>
        private object LOG_PAGE_DOWN_OnPush_33(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.LogPageDown();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Jumps to the end page through DEVICE; the page reached comes back in the log list
        /// callback.
        /// </summary>
        private object LOG_PAGE_BOTTOM_OnPush_34(object __EventInfo__)
        {
            SignalEventArgs eventArgs = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(eventArgs);
                    DEVICE.LogPageBottom();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(eventArgs);
            }
            return this;
        }

        /// <summary>
        /// Startup sequence: wait for initialization, clear all feedback, attach the nine DEVICE
        /// callbacks, pause, then configure DEVICE from the parameters. RESETALLINFO runs before
        /// any callback is attached, so it cannot wipe values a callback has just written. The
        /// callbacks are attached before Configure, so events raised once DEVICE is configured
        /// reach this module. An exception goes to ObjectCatchHandler and stops the sequence where
        /// it happened.
        /// </summary>
        public override object FunctionMain(object __obj__)
        {
            try
            {
                try
                {
                    SplusExecutionContext context = SplusFunctionMainStartCode();
                    // Called before anything else touches outputs or parameters.
                    WaitForInitializationComplete();

                    RESETALLINFO(context);

                    try
                    {
                        // Each subscription has its own Enter and Leave on the static
                        // g_criticalSection, which every instance of this class shares. Two module
                        // instances therefore never add handlers at the same moment. Leave sits in
                        // finally, so the lock is released even if attaching throws.
                        g_criticalSection.Enter();
                        DEVICE.OnDebug += new StringCallback(ONDEBUG);
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }
                    try
                    {
                        g_criticalSection.Enter();
                        DEVICE.OnCommunicatingChange += new IntegerCallback(ONCOMMUNICATINGCHANGE);
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }
                    try
                    {
                        g_criticalSection.Enter();
                        DEVICE.OnInitializedChange += new IntegerCallback(ONINITIALIZEDCHANGE);
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }
                    try
                    {
                        g_criticalSection.Enter();
                        // Each event has its own delegate type, and the handler must match it; for
                        // example, PduInfoCallback takes PduInfoEventArgs.
                        DEVICE.OnPduInfoChange += new PduInfoCallback(ONPDUINFOCHANGE);
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }
                    try
                    {
                        g_criticalSection.Enter();
                        DEVICE.OnTemperatureInfoChange += new TemperatureInfoCallback(ONTEMPERATUREINFOCHANGE);
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }
                    try
                    {
                        g_criticalSection.Enter();
                        DEVICE.OnOutletsListChange += new OutletsListCallback(ONOUTLETSLISTCHANGE);
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }
                    try
                    {
                        g_criticalSection.Enter();
                        DEVICE.OnDryContactsListChange += new DryContactsListCallback(ONDRYCONTACTSLISTCHANGE);
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }
                    try
                    {
                        g_criticalSection.Enter();
                        DEVICE.OnLogEntriesListChange += new LogEntriesListCallback(ONLOGENTRIESLISTCHANGE);
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }
                    try
                    {
                        g_criticalSection.Enter();
                        // The last of the nine subscriptions. Every event raised by DEVICE from
                        // here on goes through the processor ID filter in its handler.
                        DEVICE.OnPollStateChange += new PollStateCallback(ONPOLLSTATECHANGE);
                    }
                    finally
                    {
                        g_criticalSection.Leave();
                    }

                    // Holds this thread between attaching the callbacks and calling Configure.
                    Functions.Delay(500);

                    // Configure receives the processor ID, which the callbacks also use as their
                    // filter, then the address, credentials and entries per page. The string
                    // parameters are converted with ToString before they are passed.
                    DEVICE.Configure(COMMAND_PROCESSOR.Value,
                                     IP_ADDRESS.ToString(),
                                     USERNAME.ToString(),
                                     PASSWORD.ToString(),
                                     LOG_ENTRIES_PER_PAGE.Value);
                }
                catch (Exception ex)
                {
                    // Callbacks attached before an exception stay attached, and the outputs keep
                    // their reset values.
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
            return __obj__;
        }

        /// <summary>
        /// Builds every join object and registers each in its base class list under its join
        /// number. It also allocates the string caches and attaches the push and release handlers.
        /// DEVICE is not touched here; it is created in LogosSimplSharpInitialize.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // Host name resolution for the program goes through a SocketInfo bound to this module.
            SocketInfo socketInfo = new SocketInfo(1, this);
            Crestron.SimplSharp.InitialParametersClass.ResolveHostName = new Crestron.SimplSharp.InitialParametersClass.ResolveHostNameFunctionDelegate(socketInfo.ResolveHostName);
            _SplusNVRAM = new SplusNVRAM(this);

            // Each cache holds 255 ASCII characters, the same as the locals in the callbacks it is
            // compared with.
            PDUPARTNUMBER = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUIPADDRESS = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUMACADDRESS = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDURATINGVOLTAGE = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDURATINGCURRENT = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDURATINGFREQUENCY = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDURATINGPOWER = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUCURRENTRMSVOLTAGE = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUCURRENTRMSLOAD = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUCURRENTTEMPERATURE = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUCURRENTWATTAGE = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUCURRENTPOWERFACTOR = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUTHRESHOLDVOLTAGELOW = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUTHRESHOLDVOLTAGEHIGH = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUTHRESHOLDCURRENTLOW = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUTHRESHOLDCURRENTHIGH = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUTHRESHOLDTEMPERATURELOW = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            PDUTHRESHOLDTEMPERATUREHIGH = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);

            // Every element is allocated, index 0 included, so no slot of these arrays is null
            // when RESETALLINFO or a callback calls UpdateValue on it.
            OUTLETNAME = new CrestronString[17];
            for (uint i = 0u; i < 17u; i++)
            {
                OUTLETNAME[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            OUTLETCURRENTRMSVOLTAGE = new CrestronString[17];
            for (uint i = 0u; i < 17u; i++)
            {
                OUTLETCURRENTRMSVOLTAGE[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            OUTLETCURRENTRMSLOAD = new CrestronString[17];
            for (uint i = 0u; i < 17u; i++)
            {
                OUTLETCURRENTRMSLOAD[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            OUTLETCURRENTWATTAGE = new CrestronString[17];
            for (uint i = 0u; i < 17u; i++)
            {
                OUTLETCURRENTWATTAGE[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            OUTLETCURRENTPOWERFACTOR = new CrestronString[17];
            for (uint i = 0u; i < 17u; i++)
            {
                OUTLETCURRENTPOWERFACTOR[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            DRYCONTACTNAME = new CrestronString[17];
            for (uint i = 0u; i < 17u; i++)
            {
                DRYCONTACTNAME[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            // The log caches hold 11 entries for rows 1 to 10.
            LOGENTRYNUMBER = new CrestronString[11];
            for (uint i = 0u; i < 11u; i++)
            {
                LOGENTRYNUMBER[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            LOGENTRYCATEGORY = new CrestronString[11];
            for (uint i = 0u; i < 11u; i++)
            {
                LOGENTRYCATEGORY[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            LOGENTRYDATE = new CrestronString[11];
            for (uint i = 0u; i < 11u; i++)
            {
                LOGENTRYDATE[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            LOGENTRYTIME = new CrestronString[11];
            for (uint i = 0u; i < 11u; i++)
            {
                LOGENTRYTIME[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }
            LOGENTRYMESSAGE = new CrestronString[11];
            for (uint i = 0u; i < 11u; i++)
            {
                LOGENTRYMESSAGE[i] = new CrestronString(CrestronStringEncoding.eEncodingASCII, 255, this);
            }

            // Each single input is constructed with its join number and added to
            // m_DigitalInputList under the same number.
            REINITIALIZE = new DigitalInput(REINITIALIZE__DigitalInput__, this);
            m_DigitalInputList.Add(REINITIALIZE__DigitalInput__, REINITIALIZE);
            ENABLE_DEBUG = new DigitalInput(ENABLE_DEBUG__DigitalInput__, this);
            m_DigitalInputList.Add(ENABLE_DEBUG__DigitalInput__, ENABLE_DEBUG);
            ENABLE_POLLING_PDU = new DigitalInput(ENABLE_POLLING_PDU__DigitalInput__, this);
            m_DigitalInputList.Add(ENABLE_POLLING_PDU__DigitalInput__, ENABLE_POLLING_PDU);
            ENABLE_POLLING_OUTLETS_STATE = new DigitalInput(ENABLE_POLLING_OUTLETS_STATE__DigitalInput__, this);
            m_DigitalInputList.Add(ENABLE_POLLING_OUTLETS_STATE__DigitalInput__, ENABLE_POLLING_OUTLETS_STATE);
            ENABLE_POLLING_OUTLETS_INFO = new DigitalInput(ENABLE_POLLING_OUTLETS_INFO__DigitalInput__, this);
            m_DigitalInputList.Add(ENABLE_POLLING_OUTLETS_INFO__DigitalInput__, ENABLE_POLLING_OUTLETS_INFO);
            ENABLE_POLLING_DRY_CONTACTS = new DigitalInput(ENABLE_POLLING_DRY_CONTACTS__DigitalInput__, this);
            m_DigitalInputList.Add(ENABLE_POLLING_DRY_CONTACTS__DigitalInput__, ENABLE_POLLING_DRY_CONTACTS);
            SELECT_ALL_OUTLETS = new DigitalInput(SELECT_ALL_OUTLETS__DigitalInput__, this);
            m_DigitalInputList.Add(SELECT_ALL_OUTLETS__DigitalInput__, SELECT_ALL_OUTLETS);
            CLEAR_ALL_OUTLETS = new DigitalInput(CLEAR_ALL_OUTLETS__DigitalInput__, this);
            m_DigitalInputList.Add(CLEAR_ALL_OUTLETS__DigitalInput__, CLEAR_ALL_OUTLETS);
            SELECT_ALL_DRY_CONTACTS = new DigitalInput(SELECT_ALL_DRY_CONTACTS__DigitalInput__, this);
            m_DigitalInputList.Add(SELECT_ALL_DRY_CONTACTS__DigitalInput__, SELECT_ALL_DRY_CONTACTS);
            CLEAR_ALL_DRY_CONTACTS = new DigitalInput(CLEAR_ALL_DRY_CONTACTS__DigitalInput__, this);
            m_DigitalInputList.Add(CLEAR_ALL_DRY_CONTACTS__DigitalInput__, CLEAR_ALL_DRY_CONTACTS);
            REFRESH_LOG = new DigitalInput(REFRESH_LOG__DigitalInput__, this);
            m_DigitalInputList.Add(REFRESH_LOG__DigitalInput__, REFRESH_LOG);
            CLEAR_LOG = new DigitalInput(CLEAR_LOG__DigitalInput__, this);
            m_DigitalInputList.Add(CLEAR_LOG__DigitalInput__, CLEAR_LOG);
            LOG_PAGE_TOP = new DigitalInput(LOG_PAGE_TOP__DigitalInput__, this);
            m_DigitalInputList.Add(LOG_PAGE_TOP__DigitalInput__, LOG_PAGE_TOP);
            LOG_PAGE_UP = new DigitalInput(LOG_PAGE_UP__DigitalInput__, this);
            m_DigitalInputList.Add(LOG_PAGE_UP__DigitalInput__, LOG_PAGE_UP);
            LOG_PAGE_DOWN = new DigitalInput(LOG_PAGE_DOWN__DigitalInput__, this);
            m_DigitalInputList.Add(LOG_PAGE_DOWN__DigitalInput__, LOG_PAGE_DOWN);
            LOG_PAGE_BOTTOM = new DigitalInput(LOG_PAGE_BOTTOM__DigitalInput__, this);
            m_DigitalInputList.Add(LOG_PAGE_BOTTOM__DigitalInput__, LOG_PAGE_BOTTOM);
            OUTLETS_POWER_ON_SELECTED = new DigitalInput(OUTLETS_POWER_ON_SELECTED__DigitalInput__, this);
            m_DigitalInputList.Add(OUTLETS_POWER_ON_SELECTED__DigitalInput__, OUTLETS_POWER_ON_SELECTED);
            OUTLETS_POWER_OFF_SELECTED = new DigitalInput(OUTLETS_POWER_OFF_SELECTED__DigitalInput__, this);
            m_DigitalInputList.Add(OUTLETS_POWER_OFF_SELECTED__DigitalInput__, OUTLETS_POWER_OFF_SELECTED);
            OUTLETS_POWER_CYCLE_SELECTED = new DigitalInput(OUTLETS_POWER_CYCLE_SELECTED__DigitalInput__, this);
            m_DigitalInputList.Add(OUTLETS_POWER_CYCLE_SELECTED__DigitalInput__, OUTLETS_POWER_CYCLE_SELECTED);
            DRY_CONTACTS_POWER_ON_SELECTED = new DigitalInput(DRY_CONTACTS_POWER_ON_SELECTED__DigitalInput__, this);
            m_DigitalInputList.Add(DRY_CONTACTS_POWER_ON_SELECTED__DigitalInput__, DRY_CONTACTS_POWER_ON_SELECTED);
            DRY_CONTACTS_POWER_OFF_SELECTED = new DigitalInput(DRY_CONTACTS_POWER_OFF_SELECTED__DigitalInput__, this);
            m_DigitalInputList.Add(DRY_CONTACTS_POWER_OFF_SELECTED__DigitalInput__, DRY_CONTACTS_POWER_OFF_SELECTED);
            DRY_CONTACTS_POWER_CYCLE_SELECTED = new DigitalInput(DRY_CONTACTS_POWER_CYCLE_SELECTED__DigitalInput__, this);
            m_DigitalInputList.Add(DRY_CONTACTS_POWER_CYCLE_SELECTED__DigitalInput__, DRY_CONTACTS_POWER_CYCLE_SELECTED);

            // For array elements the constructor takes the element's own join, base + i, and the
            // array's base join. Element i + 1 of the one-based InOutArray holds join base + i.
            // Example: i = 0 gives SELECT_OUTLET[1] at join 22, and i = 15 gives SELECT_OUTLET[16]
            // at join 37.
            SELECT_OUTLET = new InOutArray<DigitalInput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                SELECT_OUTLET[i + 1u] = new DigitalInput(SELECT_OUTLET__DigitalInput__ + i, SELECT_OUTLET__DigitalInput__, this);
                m_DigitalInputList.Add(SELECT_OUTLET__DigitalInput__ + i, SELECT_OUTLET[i + 1u]);
            }
            OUTLET_POWER_ON = new InOutArray<DigitalInput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_POWER_ON[i + 1u] = new DigitalInput(OUTLET_POWER_ON__DigitalInput__ + i, OUTLET_POWER_ON__DigitalInput__, this);
                m_DigitalInputList.Add(OUTLET_POWER_ON__DigitalInput__ + i, OUTLET_POWER_ON[i + 1u]);
            }
            OUTLET_POWER_OFF = new InOutArray<DigitalInput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_POWER_OFF[i + 1u] = new DigitalInput(OUTLET_POWER_OFF__DigitalInput__ + i, OUTLET_POWER_OFF__DigitalInput__, this);
                m_DigitalInputList.Add(OUTLET_POWER_OFF__DigitalInput__ + i, OUTLET_POWER_OFF[i + 1u]);
            }
            OUTLET_POWER_CYCLE = new InOutArray<DigitalInput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_POWER_CYCLE[i + 1u] = new DigitalInput(OUTLET_POWER_CYCLE__DigitalInput__ + i, OUTLET_POWER_CYCLE__DigitalInput__, this);
                m_DigitalInputList.Add(OUTLET_POWER_CYCLE__DigitalInput__ + i, OUTLET_POWER_CYCLE[i + 1u]);
            }
            SELECT_DRY_CONTACT = new InOutArray<DigitalInput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                SELECT_DRY_CONTACT[i + 1u] = new DigitalInput(SELECT_DRY_CONTACT__DigitalInput__ + i, SELECT_DRY_CONTACT__DigitalInput__, this);
                m_DigitalInputList.Add(SELECT_DRY_CONTACT__DigitalInput__ + i, SELECT_DRY_CONTACT[i + 1u]);
            }
            DRY_CONTACT_POWER_ON = new InOutArray<DigitalInput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                DRY_CONTACT_POWER_ON[i + 1u] = new DigitalInput(DRY_CONTACT_POWER_ON__DigitalInput__ + i, DRY_CONTACT_POWER_ON__DigitalInput__, this);
                m_DigitalInputList.Add(DRY_CONTACT_POWER_ON__DigitalInput__ + i, DRY_CONTACT_POWER_ON[i + 1u]);
            }
            DRY_CONTACT_POWER_OFF = new InOutArray<DigitalInput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                DRY_CONTACT_POWER_OFF[i + 1u] = new DigitalInput(DRY_CONTACT_POWER_OFF__DigitalInput__ + i, DRY_CONTACT_POWER_OFF__DigitalInput__, this);
                m_DigitalInputList.Add(DRY_CONTACT_POWER_OFF__DigitalInput__ + i, DRY_CONTACT_POWER_OFF[i + 1u]);
            }
            DRY_CONTACT_POWER_CYCLE = new InOutArray<DigitalInput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                DRY_CONTACT_POWER_CYCLE[i + 1u] = new DigitalInput(DRY_CONTACT_POWER_CYCLE__DigitalInput__ + i, DRY_CONTACT_POWER_CYCLE__DigitalInput__, this);
                m_DigitalInputList.Add(DRY_CONTACT_POWER_CYCLE__DigitalInput__ + i, DRY_CONTACT_POWER_CYCLE[i + 1u]);
            }

            // Single digital outputs take joins 0 to 5 in m_DigitalOutputList.
            IS_COMMUNICATING_FB = new DigitalOutput(IS_COMMUNICATING_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(IS_COMMUNICATING_FB__DigitalOutput__, IS_COMMUNICATING_FB);
            IS_INITIALIZED_FB = new DigitalOutput(IS_INITIALIZED_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(IS_INITIALIZED_FB__DigitalOutput__, IS_INITIALIZED_FB);
            POLLING_PDU_FB = new DigitalOutput(POLLING_PDU_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(POLLING_PDU_FB__DigitalOutput__, POLLING_PDU_FB);
            POLLING_OUTLETS_STATE_FB = new DigitalOutput(POLLING_OUTLETS_STATE_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(POLLING_OUTLETS_STATE_FB__DigitalOutput__, POLLING_OUTLETS_STATE_FB);
            POLLING_OUTLETS_INFO_FB = new DigitalOutput(POLLING_OUTLETS_INFO_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(POLLING_OUTLETS_INFO_FB__DigitalOutput__, POLLING_OUTLETS_INFO_FB);
            POLLING_DRY_CONTACTS_FB = new DigitalOutput(POLLING_DRY_CONTACTS_FB__DigitalOutput__, this);
            m_DigitalOutputList.Add(POLLING_DRY_CONTACTS_FB__DigitalOutput__, POLLING_DRY_CONTACTS_FB);

            // Array outputs take only their own join. OUTLET_IS_SELECTED_FB[1] is join 6 and [16]
            // is join 21, directly after the single outputs.
            OUTLET_IS_SELECTED_FB = new InOutArray<DigitalOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_IS_SELECTED_FB[i + 1u] = new DigitalOutput(OUTLET_IS_SELECTED_FB__DigitalOutput__ + i, this);
                m_DigitalOutputList.Add(OUTLET_IS_SELECTED_FB__DigitalOutput__ + i, OUTLET_IS_SELECTED_FB[i + 1u]);
            }
            OUTLET_STATE_FB = new InOutArray<DigitalOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_STATE_FB[i + 1u] = new DigitalOutput(OUTLET_STATE_FB__DigitalOutput__ + i, this);
                m_DigitalOutputList.Add(OUTLET_STATE_FB__DigitalOutput__ + i, OUTLET_STATE_FB[i + 1u]);
            }
            DRY_CONTACT_IS_SELECTED_FB = new InOutArray<DigitalOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                DRY_CONTACT_IS_SELECTED_FB[i + 1u] = new DigitalOutput(DRY_CONTACT_IS_SELECTED_FB__DigitalOutput__ + i, this);
                m_DigitalOutputList.Add(DRY_CONTACT_IS_SELECTED_FB__DigitalOutput__ + i, DRY_CONTACT_IS_SELECTED_FB[i + 1u]);
            }
            DRY_CONTACT_STATE_FB = new InOutArray<DigitalOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                DRY_CONTACT_STATE_FB[i + 1u] = new DigitalOutput(DRY_CONTACT_STATE_FB__DigitalOutput__ + i, this);
                m_DigitalOutputList.Add(DRY_CONTACT_STATE_FB__DigitalOutput__ + i, DRY_CONTACT_STATE_FB[i + 1u]);
            }

            // Analog outputs 0 to 4 go to m_AnalogOutputList. The string outputs that follow
            // continue the same numbering from 5, but go to m_StringOutputList.
            OUTLET_COUNT_FB = new AnalogOutput(OUTLET_COUNT_FB__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(OUTLET_COUNT_FB__AnalogSerialOutput__, OUTLET_COUNT_FB);
            DRY_CONTACT_COUNT_FB = new AnalogOutput(DRY_CONTACT_COUNT_FB__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(DRY_CONTACT_COUNT_FB__AnalogSerialOutput__, DRY_CONTACT_COUNT_FB);
            LOG_ENTRY_COUNT_FB = new AnalogOutput(LOG_ENTRY_COUNT_FB__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(LOG_ENTRY_COUNT_FB__AnalogSerialOutput__, LOG_ENTRY_COUNT_FB);
            LOG_CURRENT_PAGE_FB = new AnalogOutput(LOG_CURRENT_PAGE_FB__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(LOG_CURRENT_PAGE_FB__AnalogSerialOutput__, LOG_CURRENT_PAGE_FB);
            LOG_TOTAL_PAGES_FB = new AnalogOutput(LOG_TOTAL_PAGES_FB__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(LOG_TOTAL_PAGES_FB__AnalogSerialOutput__, LOG_TOTAL_PAGES_FB);

            PDU_PART_NUMBER_FB = new StringOutput(PDU_PART_NUMBER_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_PART_NUMBER_FB__AnalogSerialOutput__, PDU_PART_NUMBER_FB);
            PDU_IP_ADDRESS_FB = new StringOutput(PDU_IP_ADDRESS_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_IP_ADDRESS_FB__AnalogSerialOutput__, PDU_IP_ADDRESS_FB);
            PDU_MAC_ADDRESS_FB = new StringOutput(PDU_MAC_ADDRESS_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_MAC_ADDRESS_FB__AnalogSerialOutput__, PDU_MAC_ADDRESS_FB);
            PDU_RATING_VOLTAGE_FB = new StringOutput(PDU_RATING_VOLTAGE_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_RATING_VOLTAGE_FB__AnalogSerialOutput__, PDU_RATING_VOLTAGE_FB);
            PDU_RATING_CURRENT_FB = new StringOutput(PDU_RATING_CURRENT_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_RATING_CURRENT_FB__AnalogSerialOutput__, PDU_RATING_CURRENT_FB);
            PDU_RATING_FREQUENCY_FB = new StringOutput(PDU_RATING_FREQUENCY_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_RATING_FREQUENCY_FB__AnalogSerialOutput__, PDU_RATING_FREQUENCY_FB);
            PDU_RATING_POWER_FB = new StringOutput(PDU_RATING_POWER_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_RATING_POWER_FB__AnalogSerialOutput__, PDU_RATING_POWER_FB);
            PDU_CURRENT_RMS_VOLTAGE_FB = new StringOutput(PDU_CURRENT_RMS_VOLTAGE_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_CURRENT_RMS_VOLTAGE_FB__AnalogSerialOutput__, PDU_CURRENT_RMS_VOLTAGE_FB);
            PDU_CURRENT_RMS_LOAD_FB = new StringOutput(PDU_CURRENT_RMS_LOAD_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_CURRENT_RMS_LOAD_FB__AnalogSerialOutput__, PDU_CURRENT_RMS_LOAD_FB);
            PDU_CURRENT_TEMPERATURE_FB = new StringOutput(PDU_CURRENT_TEMPERATURE_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_CURRENT_TEMPERATURE_FB__AnalogSerialOutput__, PDU_CURRENT_TEMPERATURE_FB);
            PDU_CURRENT_WATTAGE_FB = new StringOutput(PDU_CURRENT_WATTAGE_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_CURRENT_WATTAGE_FB__AnalogSerialOutput__, PDU_CURRENT_WATTAGE_FB);
            PDU_CURRENT_POWER_FACTOR_FB = new StringOutput(PDU_CURRENT_POWER_FACTOR_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_CURRENT_POWER_FACTOR_FB__AnalogSerialOutput__, PDU_CURRENT_POWER_FACTOR_FB);
            PDU_THRESHOLD_VOLTAGE_LOW_FB = new StringOutput(PDU_THRESHOLD_VOLTAGE_LOW_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_THRESHOLD_VOLTAGE_LOW_FB__AnalogSerialOutput__, PDU_THRESHOLD_VOLTAGE_LOW_FB);
            PDU_THRESHOLD_VOLTAGE_HIGH_FB = new StringOutput(PDU_THRESHOLD_VOLTAGE_HIGH_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_THRESHOLD_VOLTAGE_HIGH_FB__AnalogSerialOutput__, PDU_THRESHOLD_VOLTAGE_HIGH_FB);
            PDU_THRESHOLD_CURRENT_LOW_FB = new StringOutput(PDU_THRESHOLD_CURRENT_LOW_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_THRESHOLD_CURRENT_LOW_FB__AnalogSerialOutput__, PDU_THRESHOLD_CURRENT_LOW_FB);
            PDU_THRESHOLD_CURRENT_HIGH_FB = new StringOutput(PDU_THRESHOLD_CURRENT_HIGH_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_THRESHOLD_CURRENT_HIGH_FB__AnalogSerialOutput__, PDU_THRESHOLD_CURRENT_HIGH_FB);
            PDU_THRESHOLD_TEMPERATURE_LOW_FB = new StringOutput(PDU_THRESHOLD_TEMPERATURE_LOW_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_THRESHOLD_TEMPERATURE_LOW_FB__AnalogSerialOutput__, PDU_THRESHOLD_TEMPERATURE_LOW_FB);
            PDU_THRESHOLD_TEMPERATURE_HIGH_FB = new StringOutput(PDU_THRESHOLD_TEMPERATURE_HIGH_FB__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PDU_THRESHOLD_TEMPERATURE_HIGH_FB__AnalogSerialOutput__, PDU_THRESHOLD_TEMPERATURE_HIGH_FB);

            // String arrays are 16 wide for outlets and dry contacts, with each element at base +
            // i. OUTLET_NAME_FB[1] is join 23.
            OUTLET_NAME_FB = new InOutArray<StringOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_NAME_FB[i + 1u] = new StringOutput(OUTLET_NAME_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(OUTLET_NAME_FB__AnalogSerialOutput__ + i, OUTLET_NAME_FB[i + 1u]);
            }
            OUTLET_CURRENT_RMS_VOLTAGE_FB = new InOutArray<StringOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_CURRENT_RMS_VOLTAGE_FB[i + 1u] = new StringOutput(OUTLET_CURRENT_RMS_VOLTAGE_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(OUTLET_CURRENT_RMS_VOLTAGE_FB__AnalogSerialOutput__ + i, OUTLET_CURRENT_RMS_VOLTAGE_FB[i + 1u]);
            }
            OUTLET_CURRENT_RMS_LOAD_FB = new InOutArray<StringOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_CURRENT_RMS_LOAD_FB[i + 1u] = new StringOutput(OUTLET_CURRENT_RMS_LOAD_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(OUTLET_CURRENT_RMS_LOAD_FB__AnalogSerialOutput__ + i, OUTLET_CURRENT_RMS_LOAD_FB[i + 1u]);
            }
            OUTLET_CURRENT_WATTAGE_FB = new InOutArray<StringOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_CURRENT_WATTAGE_FB[i + 1u] = new StringOutput(OUTLET_CURRENT_WATTAGE_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(OUTLET_CURRENT_WATTAGE_FB__AnalogSerialOutput__ + i, OUTLET_CURRENT_WATTAGE_FB[i + 1u]);
            }
            OUTLET_CURRENT_POWER_FACTOR_FB = new InOutArray<StringOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_CURRENT_POWER_FACTOR_FB[i + 1u] = new StringOutput(OUTLET_CURRENT_POWER_FACTOR_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(OUTLET_CURRENT_POWER_FACTOR_FB__AnalogSerialOutput__ + i, OUTLET_CURRENT_POWER_FACTOR_FB[i + 1u]);
            }
            DRY_CONTACT_NAME_FB = new InOutArray<StringOutput>(16u, this);
            for (uint i = 0u; i < 16u; i++)
            {
                DRY_CONTACT_NAME_FB[i + 1u] = new StringOutput(DRY_CONTACT_NAME_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(DRY_CONTACT_NAME_FB__AnalogSerialOutput__ + i, DRY_CONTACT_NAME_FB[i + 1u]);
            }
            // Log columns are 10 wide, matching the 1-to-10 loops in RESETALLINFO and
            // ONLOGENTRIESLISTCHANGE. LOG_ENTRY_NUMBER_FB[10] is join 128.
            LOG_ENTRY_NUMBER_FB = new InOutArray<StringOutput>(10u, this);
            for (uint i = 0u; i < 10u; i++)
            {
                LOG_ENTRY_NUMBER_FB[i + 1u] = new StringOutput(LOG_ENTRY_NUMBER_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(LOG_ENTRY_NUMBER_FB__AnalogSerialOutput__ + i, LOG_ENTRY_NUMBER_FB[i + 1u]);
            }
            LOG_ENTRY_CATEGORY_FB = new InOutArray<StringOutput>(10u, this);
            for (uint i = 0u; i < 10u; i++)
            {
                LOG_ENTRY_CATEGORY_FB[i + 1u] = new StringOutput(LOG_ENTRY_CATEGORY_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(LOG_ENTRY_CATEGORY_FB__AnalogSerialOutput__ + i, LOG_ENTRY_CATEGORY_FB[i + 1u]);
            }
            LOG_ENTRY_DATE_FB = new InOutArray<StringOutput>(10u, this);
            for (uint i = 0u; i < 10u; i++)
            {
                LOG_ENTRY_DATE_FB[i + 1u] = new StringOutput(LOG_ENTRY_DATE_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(LOG_ENTRY_DATE_FB__AnalogSerialOutput__ + i, LOG_ENTRY_DATE_FB[i + 1u]);
            }
            LOG_ENTRY_TIME_FB = new InOutArray<StringOutput>(10u, this);
            for (uint i = 0u; i < 10u; i++)
            {
                LOG_ENTRY_TIME_FB[i + 1u] = new StringOutput(LOG_ENTRY_TIME_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(LOG_ENTRY_TIME_FB__AnalogSerialOutput__ + i, LOG_ENTRY_TIME_FB[i + 1u]);
            }
            LOG_ENTRY_MESSAGE_FB = new InOutArray<StringOutput>(10u, this);
            for (uint i = 0u; i < 10u; i++)
            {
                LOG_ENTRY_MESSAGE_FB[i + 1u] = new StringOutput(LOG_ENTRY_MESSAGE_FB__AnalogSerialOutput__ + i, this);
                m_StringOutputList.Add(LOG_ENTRY_MESSAGE_FB__AnalogSerialOutput__ + i, LOG_ENTRY_MESSAGE_FB[i + 1u]);
            }

            // Parameters are registered by number; the two numeric ones come before the three
            // strings.
            COMMAND_PROCESSOR = new UShortParameter(COMMAND_PROCESSOR__Parameter__, this);
            m_ParameterList.Add(COMMAND_PROCESSOR__Parameter__, COMMAND_PROCESSOR);
            LOG_ENTRIES_PER_PAGE = new UShortParameter(LOG_ENTRIES_PER_PAGE__Parameter__, this);
            m_ParameterList.Add(LOG_ENTRIES_PER_PAGE__Parameter__, LOG_ENTRIES_PER_PAGE);
            IP_ADDRESS = new StringParameter(IP_ADDRESS__Parameter__, this);
            m_ParameterList.Add(IP_ADDRESS__Parameter__, IP_ADDRESS);
            USERNAME = new StringParameter(USERNAME__Parameter__, this);
            m_ParameterList.Add(USERNAME__Parameter__, USERNAME);
            PASSWORD = new StringParameter(PASSWORD__Parameter__, this);
            m_ParameterList.Add(PASSWORD__Parameter__, PASSWORD);

            // REINITIALIZE and the other command inputs get only push handlers, so releasing them
            // does nothing. ENABLE_DEBUG and the four ENABLE_POLLING_* inputs also get release
            // handlers, so DEVICE receives the 0 when they drop.
            REINITIALIZE.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(REINITIALIZE_OnPush_0), true));
            ENABLE_DEBUG.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_DEBUG_OnPush_1), true));
            ENABLE_DEBUG.OnDigitalRelease.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_DEBUG_OnRelease_2), true));
            ENABLE_POLLING_PDU.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_POLLING_PDU_OnPush_3), true));
            ENABLE_POLLING_PDU.OnDigitalRelease.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_POLLING_PDU_OnRelease_4), true));
            ENABLE_POLLING_OUTLETS_STATE.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_POLLING_OUTLETS_STATE_OnPush_5), true));
            ENABLE_POLLING_OUTLETS_STATE.OnDigitalRelease.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_POLLING_OUTLETS_STATE_OnRelease_6), true));
            ENABLE_POLLING_OUTLETS_INFO.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_POLLING_OUTLETS_INFO_OnPush_7), true));
            ENABLE_POLLING_OUTLETS_INFO.OnDigitalRelease.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_POLLING_OUTLETS_INFO_OnRelease_8), true));
            ENABLE_POLLING_DRY_CONTACTS.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_POLLING_DRY_CONTACTS_OnPush_9), true));
            ENABLE_POLLING_DRY_CONTACTS.OnDigitalRelease.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(ENABLE_POLLING_DRY_CONTACTS_OnRelease_10), true));
            // Each of the 16 elements gets its own wrapper around the same method. The method
            // tells the elements apart with GetLastModifiedArrayIndex.
            for (uint i = 0u; i < 16u; i++)
            {
                SELECT_OUTLET[i + 1u].OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(SELECT_OUTLET_OnPush_11), true));
            }
            SELECT_ALL_OUTLETS.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(SELECT_ALL_OUTLETS_OnPush_12), true));
            CLEAR_ALL_OUTLETS.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(CLEAR_ALL_OUTLETS_OnPush_13), true));
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_POWER_ON[i + 1u].OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(OUTLET_POWER_ON_OnPush_14), true));
            }
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_POWER_OFF[i + 1u].OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(OUTLET_POWER_OFF_OnPush_15), true));
            }
            for (uint i = 0u; i < 16u; i++)
            {
                OUTLET_POWER_CYCLE[i + 1u].OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(OUTLET_POWER_CYCLE_OnPush_16), true));
            }
            // The selected-outlet commands are single inputs with push handlers only.
            OUTLETS_POWER_ON_SELECTED.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(OUTLETS_POWER_ON_SELECTED_OnPush_17), true));
            OUTLETS_POWER_OFF_SELECTED.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(OUTLETS_POWER_OFF_SELECTED_OnPush_18), true));
            OUTLETS_POWER_CYCLE_SELECTED.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(OUTLETS_POWER_CYCLE_SELECTED_OnPush_19), true));
            for (uint i = 0u; i < 16u; i++)
            {
                SELECT_DRY_CONTACT[i + 1u].OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(SELECT_DRY_CONTACT_OnPush_20), true));
            }
            SELECT_ALL_DRY_CONTACTS.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(SELECT_ALL_DRY_CONTACTS_OnPush_21), true));
            CLEAR_ALL_DRY_CONTACTS.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(CLEAR_ALL_DRY_CONTACTS_OnPush_22), true));
            for (uint i = 0u; i < 16u; i++)
            {
                DRY_CONTACT_POWER_ON[i + 1u].OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(DRY_CONTACT_POWER_ON_OnPush_23), true));
            }
            for (uint i = 0u; i < 16u; i++)
            {
                DRY_CONTACT_POWER_OFF[i + 1u].OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(DRY_CONTACT_POWER_OFF_OnPush_24), true));
            }
            for (uint i = 0u; i < 16u; i++)
            {
                DRY_CONTACT_POWER_CYCLE[i + 1u].OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(DRY_CONTACT_POWER_CYCLE_OnPush_25), true));
            }
            DRY_CONTACTS_POWER_ON_SELECTED.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(DRY_CONTACTS_POWER_ON_SELECTED_OnPush_26), true));
            DRY_CONTACTS_POWER_OFF_SELECTED.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(DRY_CONTACTS_POWER_OFF_SELECTED_OnPush_27), true));
            DRY_CONTACTS_POWER_CYCLE_SELECTED.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(DRY_CONTACTS_POWER_CYCLE_SELECTED_OnPush_28), true));
            // The log inputs are single inputs with push handlers only.
            REFRESH_LOG.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(REFRESH_LOG_OnPush_29), true));
            CLEAR_LOG.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(CLEAR_LOG_OnPush_30), true));
            LOG_PAGE_TOP.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(LOG_PAGE_TOP_OnPush_31), true));
            LOG_PAGE_UP.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(LOG_PAGE_UP_OnPush_32), true));
            LOG_PAGE_DOWN.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(LOG_PAGE_DOWN_OnPush_33), true));
            LOG_PAGE_BOTTOM.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(LOG_PAGE_BOTTOM_OnPush_34), true));

            // SplusNVRAM declares no fields. It is populated and assigned to NVRAM last, after all
            // joins exist.
            _SplusNVRAM.PopulateCustomAttributeList(true);
            NVRAM = _SplusNVRAM;
        }

        /// <summary>
        /// Creates the driver object. The push handlers and FunctionMain dereference DEVICE, so it
        /// has to exist before any of them run.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            DEVICE = new RackLinkPremium();
        }

        public UserModuleClass_VALRETIX_RACKLINK_PREMIUM_V1_0(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
            : base(InstanceName, ReferenceID, nEncodingType)
        {
        }

        /// <summary>
        /// Returns 1 for a null reference and 0 otherwise, an integer result rather than a bool.
        /// </summary>
        public int IsNull(object obj)
        {
            if (obj != null)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Static, so one lock is shared by every instance of this class in the program.
        /// FunctionMain holds it only while attaching a single event handler.
        /// </summary>
        private static Crestron.SimplSharp.CCriticalSection g_criticalSection = new Crestron.SimplSharp.CCriticalSection();

        /// <summary>
        /// Non-volatile structure with no members. The attribute arguments are passed to the
        /// runtime unchanged.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__)
            {
            }
        }

        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool. The members use
        /// new, not override, so they run only when called through a __CEvent__ reference. A call
        /// made through a CEvent reference goes to the base method.
        /// </summary>
        public class __CEvent__ : Crestron.SimplSharp.CEvent
        {
            public __CEvent__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new int Reset()
            {
                return base.Reset() ? 1 : 0;
            }

            public new int Set()
            {
                return base.Set() ? 1 : 0;
            }

            /// <summary>
            /// Returns 1 when base.Wait returns true for the given timeout and 0 when it returns
            /// false.
            /// </summary>
            public new int Wait(int timeOutInMs)
            {
                return base.Wait(timeOutInMs) ? 1 : 0;
            }
        }

        /// <summary>
        /// Same wrapping for CMutex: WaitForMutex gives 1 or 0, while Close and ReleaseMutex only
        /// forward. As with __CEvent__, these members hide the base ones rather than override them.
        /// </summary>
        public class __CMutex__ : Crestron.SimplSharp.CMutex
        {
            public __CMutex__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new void ReleaseMutex()
            {
                base.ReleaseMutex();
            }

            public new int WaitForMutex()
            {
                return base.WaitForMutex() ? 1 : 0;
            }
        }
    }
}

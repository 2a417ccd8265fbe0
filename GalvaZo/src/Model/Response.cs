/*
 * Defines plain data classes that Newtonsoft.Json fills from, and writes back to, JSON-RPC 2.0
 * replies. Every reply type derives from Response, which carries the shared jsonrpc and id members
 * and turns the whole object back into JSON through GetPayload. Each success reply nests a result
 * object whose _ret_ member holds the actual payload, so a caller deserializes into the matching
 * response type and reads result._ret_. Property names are written exactly as the JSON keys, which
 * is why they are lower-case and why no name attributes are needed.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GalvaZo.Model
{
    /// <summary>
    /// Base for every reply; it has no result or error member, so a caller must deserialize into
    /// the subclass that matches the method it invoked to see any payload.
    /// </summary>
    public class Response
    {
        public string jsonrpc { get; set; }
        /// <summary>
        /// Left at 0 when the reply has no id key, so a missing id cannot be told apart from an id
        /// of 0, which every sample here uses.
        /// </summary>
        public int id {get; set; }

        /// <summary>
        /// The public parameterless constructor, repeated in every class below, lets Json.NET
        /// create an instance before it sets the properties one by one.
        /// </summary>
        public Response() { }

        /// <summary>
        /// SerializeObject looks at the runtime type, so calling this on a subclass also writes
        /// that subclass's result or error object, not just jsonrpc and id.
        /// </summary>
        public string GetPayload()
        {
            // With the default settings, properties that are null are written as JSON null rather
            // than left out.
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// {"jsonrpc":"2.0","error":{"code":-32601,"message":"Method Not Found"},"id":0}
    /// </summary>
    public class ErrorResponse : Response
    {
        public ErrorResponse() { }
        /// <summary>
        /// Stays null when the reply carries a result instead, so in this type a non-null error is
        /// what marks a failed call.
        /// </summary>
        public Error error { get; set; }
    }

    /// <summary>
    /// Holds the numeric code and text found under the error key; both are copied as-is, with no
    /// mapping to known codes.
    /// </summary>
    public class Error
    {
        public Error() { }
        public int code {get; set; }
        public string message {get; set; }
    }

    #region pdu

    /// <summary>
    /// {"jsonrpc":"2.0","result":{"_ret_":{"nameplate":{"model":"RLNK-115","manufactureDate":{"year":2017,"month":7},"serialNumber":"0"},"cntlBoardSerial":"00-000000","hwRevision":"1.2.0","fwRevision":"1.6.1 (20170629-110239)","macAddress":"00-00-00-00-00-00","hasSwitchableOutlets":false,"hasMeteredOutlets":false,"hasLatchingOutletRelays":false,"isInlineMeter":false,"isEnergyPulseSupported":false}},"id":0}
    /// </summary>
    public class PduMetaDataResponse : Response
    {
        public PduMetaDataResponse() { }
        public PduMetaDataResult result { get; set; }
    }

    /// <summary>
    /// Exists only because the device wraps its payload in an extra object; the same result then
    /// _ret_ nesting repeats for nearly every reply type below.
    /// </summary>
    public class PduMetaDataResult
    {
        public PduMetaDataResult() { }
        /// <summary>
        /// The member name must stay exactly _ret_ so it lines up with the key in the reply.
        /// </summary>
        public PduMetaDataReturn _ret_ { get; set; }
    }

    /// <summary>
    /// The revision, serial and MAC values are kept as text and never parsed, so a string like a
    /// firmware build stamp passes through unchanged.
    /// </summary>
    public class PduMetaDataReturn
    {
        public PduMetaDataReturn() { }
        public NamePlate nameplate { get; set; }
        public string cntlBoardSerial { get; set; }
        public string hwRevision { get; set; }
        public string fwRevision { get; set; }
        public string macAddress { get; set; }
        /// <summary>
        /// Each capability flag defaults to false when its key is missing, so an absent flag reads
        /// the same as a reported false.
        /// </summary>
        public bool hasSwitchableOutlets { get; set; }
        public bool hasMeteredOutlets { get; set; }
        public bool hasLatchingOutletRelays { get; set; }
        public bool isInlineMeter { get; set; }
        public bool isEnergyPulseSupported { get; set; }
    }

    /// <summary>
    /// {"jsonrpc":"2.0","result":{"_ret_":{"name":"REDRACTED","startupState":0,"cycleDelay":8000,"inRushGuardDelay":500,"outletPowerStateSequence":[],"powerOnDelay":100,"latchingRelays":true,"energyPulseEnabled":false,"energyPulsesPerKWh":1}},"id":0}
    /// </summary>
    public class PduSettingsResponse : Response
    {
        public PduSettingsResponse() { }
        public PduSettingsResult result { get; set; }
    }

    public class PduSettingsResult
    {
        public PduSettingsResult() { }
        public PduSettingsReturn _ret_ { get; set; }
    }

    public class PduSettingsReturn
    {
        public PduSettingsReturn() { }
        public string name { get; set; }
        public int startupState { get; set; }
        /// <summary>
        /// The delays are plain integers in whatever unit the device sends; the sample gives 8000,
        /// 500 and 100 for cycleDelay, inRushGuardDelay and powerOnDelay.
        /// </summary>
        public int cycleDelay { get; set; }
        public int inRushGuardDelay { get; set; }
        /// <summary>
        /// Typed as a list of object, so each element keeps whatever generic form Json.NET
        /// produces; the empty array in the sample gives an empty list, not null.
        /// </summary>
        public List<object> outletPowerStateSequence { get; set; }
        public int powerOnDelay { get; set; }
        public bool latchingRelays { get; set; }
        public bool energyPulseEnabled { get; set; }
        public int energyPulsesPerKWh { get; set; }
    }

    /// <summary>
    /// {"jsonrpc":"2.0","result":{"_ret_":["DeviceSettings","OutletSettings","Outlets","SystemSettings"]},"id":0}
    /// </summary>
    public class PduOutletsResponse : Response
    {
        public PduOutletsResponse() { }

        public PduOutletsResult result { get; set; }
    }

    public class PduOutletsResult
    {
        public PduOutletsResult() { }

        /// <summary>
        /// In the sample these are names such as DeviceSettings and SystemSettings, so they are
        /// kept as plain strings rather than outlet objects.
        /// </summary>
        public List<string> _ret_ { get; set; }
    }

    #endregion

    #region outlets

    /// <summary>
    /// {"jsonrpc":"2.0","result":{"_ret_":{"label":"03-01","receptacleType":"NEMA_5_15R","namePlate":{"model":null,"manufactureDate":{"year":2017,"month":7},"serialNumber":null},"rating":{"nominalVoltage":null,"maximumVoltage":null,"minimumVoltage":null,"nominalFrequency":null,"frequencyMargin":null,"nominalCurrent":null,"maximumCurrent":null,"powerReserveTimeCoefficient1":null,"powerReserveTimeCoefficient2":null,"nominalActivePower":null,"maximumActivePower":1800,"nominalApparentPower":null,"nominalRecurrentPeakVoltage":null,"powerFactorCorrection":null,"switchingTechnology":null},"isSwitchable":false,"isLatching":false,"maxRelayCycleCnt":0}},"id":0}
    /// </summary>
    public class OutletMetaDataResponse : Response
    {
        public OutletMetaDataResponse() { }
        public OutletMetaDataResult result { get; set; }
    }

    public class OutletMetaDataResult
    {
        public OutletMetaDataResult() { }
        public OutletMetaDataReturn _ret_ { get; set; }
    }

    public class OutletMetaDataReturn
    {
        public OutletMetaDataReturn() { }
        public string label { get; set; }
        /// <summary>
        /// A string rather than an enum, so any receptacle code the device sends still
        /// deserializes.
        /// </summary>
        public string receptacleType { get; set; }
        /// <summary>
        /// The key here is namePlate while the PDU metadata uses nameplate; both land in the same
        /// NamePlate type.
        /// </summary>
        public NamePlate namePlate { get; set; }
        public OutletRating rating { get; set; }
        public bool isSwitchable { get; set; }
        public bool isLatching { get; set; }
        /// <summary>
        /// Zero in the sample, where the outlet is neither switchable nor latching.
        /// </summary>
        public int maxRelayCycleCnt { get; set; }
    }


    /// <summary>
    /// {"jsonrpc":"2.0","result":{"_ret_":{"name":null,"startupState":0,"usePduCycleDelay":true,"cycleDelay":0,"nonCritical":false,"sequenceDelay":0}},"id":0}
    /// </summary>
    public class OutletSettingsResponse : Response
    {
        public OutletSettingsResponse() { }
        public OutletSettingsResult result { get; set; }
    }

    public class OutletSettingsResult
    {
        public OutletSettingsResult() { }
        public OutletSettingsReturn _ret_ { get; set; }
    }

    public class OutletSettingsReturn
    {
        public OutletSettingsReturn() { }
        /// <summary>
        /// Null in the sample, which a string accepts without error.
        /// </summary>
        public string name { get; set; }
        public int startupState { get; set; }
        /// <summary>
        /// The flag and the outlet's own cycleDelay are stored side by side; nothing in this type
        /// chooses between them.
        /// </summary>
        public bool usePduCycleDelay { get; set; }
        public int cycleDelay { get; set; }
        public bool nonCritical { get; set; }
        public int sequenceDelay { get; set; }
    }

    /// <summary>
    /// {"jsonrpc":"2.0","result":{"_ret_":{"voltage":{...},"current":{...},"peakCurrent":.{...},"maximumCurrent":{...},"unbalancedCurrent": {..} 
    /// ,"activePower":{...},"reactivePower":{...},"apparentPower":{...},"powerFactor":{...},"displacementPowerFactor":{...}
    /// ,"activeEnergy":{...},"apparentEnergy":{...},"phaseAngle":{...},"LineFrequency":{...},"outletState":{...}
    /// },
    /// 
    /// These are supposed to be arrays but when there is only one element the PDU presents it as an object - WRONG!
    /// 
    /// {"jsonrpc":"2.0","result":{"_ret_":{"voltage":{"available":true,"value":117.10032317636194,"valid":true,"timestamp":1512444847},
    /// "current":{"available":false,"valid":false,"timestamp":1512444847},
    /// "peakCurrent":{"available":false,"valid":false,"timestamp":1512444847},
    /// "maximumCurrent":{"available":true,"value":50,"valid":true,"timestamp":1512444847},
    /// "unbalancedCurrent":{"available":false,"valid":false,"timestamp":1512444847},
    /// "activePower":{"available":true,"value":0,"valid":true,"timestamp":1512444847},
    /// "reactivePower":{"available":false,"valid":false,"timestamp":1512444847},
    /// "apparentPower":{"available":false,"valid":false,"timestamp":1512444847},
    /// "powerFactor":{"available":false,"valid":false,"timestamp":1512444847},
    /// "displacementPowerFactor":{"available":false,"valid":false,"timestamp":1512444847},
    /// "activeEnergy":{"available":false,"valid":false,"timestamp":1512444847},
    /// "apparentEnergy":{"available":false,"valid":false,"timestamp":1512444847},
    /// "phaseAngle":{"available":false,"valid":false,"timestamp":1512444847},
    /// "lineFrequency":{"available":false,"valid":false,"timestamp":1512444847},
    /// "outletState":{"available":true,"value":1,"timestamp":1512444847}}},"id":0}
    /// </summary>
    public class OutletSensorsResponse : Response
    {
        public OutletSensorsResponse() { }
        public OutletSensorsResult result { get; set; }
    }

    public class OutletSensorsResult
    {
        public OutletSensorsResult() { }
        public OutletSensorsReturn _ret_ { get; set; }
    }

    /// <summary>
    /// Every reading, outletState included, is read into the same ListInfo type, so all fifteen
    /// keys share one shape.
    /// </summary>
    public class OutletSensorsReturn
    {
        public OutletSensorsReturn() { }
        public ListInfo voltage { get; set; }
        public ListInfo current { get; set; }
        public ListInfo peakCurrent { get; set; }
        public ListInfo maximumCurrent { get; set; }
        public ListInfo unbalancedCurrent { get; set; }
        public ListInfo activePower { get; set; }
        public ListInfo reactivePower { get; set; }
        public ListInfo apparentPower { get; set; }
        public ListInfo powerFactor { get; set; }
        public ListInfo displacementPowerFactor { get; set; }
        public ListInfo activeEnergy { get; set; }
        public ListInfo apparentEnergy { get; set; }
        public ListInfo phaseAngle { get; set; }
        /// <summary>
        /// Json.NET matches keys case-insensitively on read, so this also picks up the
        /// LineFrequency spelling.
        /// </summary>
        public ListInfo lineFrequency { get; set; }
        public ListInfo outletState { get; set; }
    }

    /// <summary>
    /// {"jsonrpc":"2.0","result":{"_ret_":{"timestamp":1512447433,"available":true,"value":0}},"id":0}
    /// </summary>
    public class OutletGetStateResponse : Response
    {
        public OutletGetStateResponse() { }
        public OutletGetStateResult result { get; set; }
    }

    public class OutletGetStateResult
    {
        public OutletGetStateResult() { }
        public OutletGetStateReturn _ret_ { get; set; }
    }

    public class OutletGetStateReturn
    {
        public OutletGetStateReturn() { }
        /// <summary>
        /// Whole seconds held in an int, matching the integer timestamp in the sample.
        /// </summary>
        public int timestamp { get; set; }
        public bool available { get; set; }
        /// <summary>
        /// An int state code, 0 in the sample; a reply without the key also yields 0.
        /// </summary>
        public int value { get; set; }
    }

    /// <summary>
    /// {"jsonrpc":"2.0","method":"Outlet.SetState","params":[...],"id":...}
    /// 
    /// context, value, [outletState] <- parameters
    /// context: string (API user's context string, optional)
    /// value: bool
    /// outletState: string (A valid outlet state string, optional)
    /// 
    /// {"jsonrpc":"2.0","result":{"_ret_":0},"id":0}
    /// </summary>
    public class OutletSetStateResponse : Response
    {
        public OutletSetStateResponse() { }
        public OutletSetStateResult result { get; set; }
    }

    public class OutletSetStateResult
    {
        public OutletSetStateResult() { }
        /// <summary>
        /// A bare integer rather than an object, so unlike the other results there is no inner
        /// return class.
        /// </summary>
        public int _ret_ { get; set; }
    }

    #endregion

    #region sensor

    /// <summary>
    /// {"jsonrpc":"2.0","result":{"_ret_":{"timestamp":1512447433,"available":true,"status":{...},"valid":true,"value":117.33066014079134}},"id":0}
    /// </summary>
    public class SensorReadingResponse : Response
    {
        public SensorReadingResponse() { }
        public SensorReadingResult result { get; set; }
    }

    public class SensorReadingResult
    {
        public SensorReadingResult() { }
        public SensorReadingReturn _ret_ { get; set; }
    }

    public class SensorReadingReturn
    {
        public SensorReadingReturn() { }
        /// <summary>
        /// Same whole-second int timestamp as the outlet state reply.
        /// </summary>
        public int timestamp { get; set; }
        public bool available { get; set; }
        public SensorReadingStatus status { get; set; }
        /// <summary>
        /// valid is kept separate from available, so a present reading can still be flagged as not
        /// valid.
        /// </summary>
        public bool valid { get; set; }
        /// <summary>
        /// A double, unlike the int value in OutletGetStateReturn, so fractional readings such as
        /// 117.33 keep their decimals.
        /// </summary>
        public double value { get; set; }
    }

    /// <summary>
    /// {"aboveUpperCritical":false,"aboveUpperWarning":false,"belowLowerWarning":false,"belowLowerCritical":false}
    /// </summary>
    public class SensorReadingStatus
    {
        /// <summary>
        /// Any flag missing from the status object reads as false.
        /// </summary>
        public SensorReadingStatus() { }
        public bool aboveUpperCritical { get; set; }
        public bool aboveUpperWarning { get; set; }
        public bool belowLowerWarning { get; set; }
        public bool belowLowerCritical { get; set; }
    }

    /// <summary>
    /// {"jsonrpc":"2.0","result":{"_ret_":{...}},"id":0}
    /// </summary>
    public class SensorThresholdResponse : Response
    {
        public SensorThresholdResponse() { }
        public SensorThresholdResult result { get; set; }
    }

    public class SensorThresholdResult
    {
        public SensorThresholdResult() { }
        /// <summary>
        /// Follows the same result then _ret_ nesting, with the payload read into
        /// SensorThresholdReturn.
        /// </summary>
        public SensorThresholdReturn _ret_ { get; set; }
    }
    
    #endregion
}

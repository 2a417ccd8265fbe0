/*
 * Unit tests for how PduState, OutletState and TemperatureState turn reading text into display
 * text. Numbers are rounded to two decimals with trailing zeros dropped, text that doesn't parse
 * is kept as it is, and some combinations of the two flags show "N/A". The tests also pin down
 * which calls make each class report itself initialized.
 */
using GalvaZo.State;
using Xunit;

namespace GalvaZo.Tests
{
    public class ReadingTextTests
    {
        [Fact]
        public void PduReadingsRoundOrKeepRawTextOrShowNotAvailable()
        {
            PduState pdu = new PduState();
            // With both flags true, "229.876" rounds to 229.88 and "high" is kept. With the second
            // flag false the reading is "N/A" even though it parses.
            pdu.SetCurrentRmsVoltage("229.876", true, true);
            Assert.Equal("229.88", pdu.GetCurrentRmsVoltage());
            pdu.SetCurrentRmsVoltage("high", true, true);
            Assert.Equal("high", pdu.GetCurrentRmsVoltage());
            pdu.SetCurrentRmsVoltage("229.876", true, false);
            Assert.Equal("N/A", pdu.GetCurrentRmsVoltage());
            // A null reading with the first flag false also shows "N/A".
            pdu.SetCurrentRmsLoad(null, false, true);
            Assert.Equal("N/A", pdu.GetCurrentRmsLoad());
        }

        [Fact]
        public void ThresholdPairFallsBackToRawTextWhenEitherBoundFails()
        {
            PduState pdu = new PduState();
            // 94.456 and 132 both parse, so the low bound rounds to 94.46. With "none" as the high
            // bound, the low bound 0.123 is kept unrounded as raw text as well.
            pdu.SetThresholdVoltage("94.456", "132");
            Assert.Equal("94.46", pdu.GetThresholdVoltageLow());
            Assert.Equal("132", pdu.GetThresholdVoltageHigh());
            pdu.SetThresholdCurrent("0.123", "none");
            Assert.Equal("0.123", pdu.GetThresholdCurrentLow());
            Assert.Equal("none", pdu.GetThresholdCurrentHigh());
        }

        [Fact]
        public void PduIsInitializedOnlyWhenEveryFieldIsSet()
        {
            PduState pdu = new PduState();
            pdu.SetModel("RLNK");
            pdu.SetIPAddress("pdu");
            pdu.SetMACAddress("00-00");
            pdu.SetRatingVoltage("120V");
            pdu.SetRatingCurrent("15A");
            pdu.SetRatingFrequency("60Hz");
            pdu.SetRatingPower("1.8kVA");
            pdu.SetCurrentRmsVoltage("120", true, true);
            // A reading set with both flags false still counts as set. The power factor is the
            // only field left, and setting it flips IsInitialized.
            pdu.SetCurrentRmsLoad("1", false, false);
            pdu.SetCurrentWattage("100", true, true);
            pdu.SetThresholdVoltage("94", "132");
            pdu.SetThresholdCurrent("0", "16");
            Assert.False(pdu.IsInitialized());
            pdu.SetCurrentPowerFactor("0.9", true, true);
            Assert.True(pdu.IsInitialized());
        }

        [Fact]
        public void OutletReadingsFollowTheSameRulesAndStateMustBeRead()
        {
            OutletState outlet = new OutletState(1, "Outlet 1");
            // "120.004" shows as 120 and "0.955" as 0.96. "lots" is kept as it is, and "60" with
            // the first flag false shows "N/A".
            outlet.SetCurrentRmsVoltage("120.004", true, true);
            outlet.SetCurrentRmsLoad("lots", true, true);
            outlet.SetCurrentWattage("60", false, true);
            outlet.SetCurrentPowerFactor("0.955", true, true);
            Assert.Equal("120", outlet.GetCurrentRmsVoltage());
            Assert.Equal("lots", outlet.GetCurrentRmsLoad());
            Assert.Equal("N/A", outlet.GetCurrentWattage());
            Assert.Equal("0.96", outlet.GetCurrentPowerFactor());

            // ToggleState before any SetState leaves the state false and the outlet uninitialized.
            // After SetState(false), a toggle gives true and completes initialization.
            outlet.ToggleState();
            Assert.False(outlet.GetState());
            Assert.False(outlet.IsInitialized());
            outlet.SetState(false);
            outlet.ToggleState();
            Assert.True(outlet.GetState());
            Assert.True(outlet.IsInitialized());
        }

        [Fact]
        public void TemperatureRoundsValueAndThresholds()
        {
            TemperatureState temperature = new TemperatureState();
            temperature.SetPath("/sensor");
            // "23.456" rounds to 23.46, while the threshold pair keeps "10" and "cold" as given. A
            // null value reads as an empty string, not "N/A", and makes the sensor uninitialized
            // again.
            temperature.SetValue("23.456");
            Assert.Equal("23.46", temperature.GetValue());
            temperature.SetThreshold("10", "cold");
            Assert.Equal("10", temperature.GetThresholdLow());
            Assert.Equal("cold", temperature.GetThresholdHigh());
            Assert.True(temperature.IsInitialized());
            temperature.SetValue(null);
            Assert.Equal(string.Empty, temperature.GetValue());
            Assert.False(temperature.IsInitialized());
        }
    }
}

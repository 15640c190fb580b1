using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FP22_Series_v3._2._0;
using Xunit;

namespace FP22_Series.Tests
{
    /// <summary>Each instrument type watched, configured, calibrated and switched, with the device stand-in playing it.</summary>
    public class InstrumentTests
    {
        /// <summary>
        /// Accepts text that has a decimal comma and no minus sign, so dash placeholders such as
        /// ----.- and whole numbers both fail.
        /// </summary>
        static bool IsNumber(string text)
        {
            return text.Contains(',') && !text.Contains('-');
        }

        /// <summary>A shot stores the voltage of that moment; the live voltage moves meanwhile.</summary>
        static void AssertNear(float expected, float actual, float tolerance)
        {
            // The tolerance is absolute, in the units of the boxes compared; callers pass 60 for
            // shot voltages, 2 for a computed voltage and 130 for an ADC count.
            Assert.True(Math.Abs(expected - actual) <= tolerance, actual + " is not near " + expected);
        }

        [Fact]
        public void Fp22ShowsTkPpPumpAndAlarms()
        {
            // Type 22 with sensor 14 brings up TK, PP and pump readings at once, each checked only
            // for looking like a number.
            Ui.Connected("22", "14", (form, device) =>
            {
                form.WaitText("FP22_Sensor.CurrentConcentration_value", IsNumber, "a concentration");
                form.WaitText("FP22_Sensor.CurrentVotageTK_value", IsNumber, "a TK voltage");
                form.WaitText("FP22_Sensor.CurrentVotagePP_value", IsNumber, "a PP voltage");
                Assert.Equal("CH₄", form.Text("FP22_Sensor.SensorType_label"));
                var points = form.Get<Chart>("FP22_Sensor.SensorVoltPP_chart").Series[0].Points;
                Ui.Until(() => points.Count > 3, "the PP chart to move");

                form.WaitText("FPxx_Pump.PumpCurrent_value", IsNumber, "a pump current");
                // Pump amplitude and frequency show as whole numbers, so they are matched as exact
                // text.
                Assert.Equal("100", form.Text("FPxx_Pump.PumpAmplitude_value"));
                Assert.Equal("50", form.Text("FPxx_Pump.PumpFrequency_value"));

                // The concentration swings across threshold 1 (0,50 %) and back.
                form.WaitText("FP22_Sensor.ThresholdValues_label", t => t == "Превышение порога 1", "threshold 1");
                // Waiting for the alarm text and then for an empty label shows that the label
                // clears once the concentration falls back.
                form.WaitText("FP22_Sensor.ThresholdValues_label", t => t == "", "no alarm");
            });
        }

        [Fact]
        public void Fd09ShowsPressureVoltageAndStatus()
        {
            Ui.Connected("09", "11", (form, device) =>
            {
                Assert.Equal("ФД09-М", form.Get<TabControl>("tabControl1").SelectedTab.Text);
                form.WaitText("FD09_Sensor.CurrentPressure_value", t => t.Contains(','), "a pressure");
                form.WaitText("FD09_Sensor.CurrentVotage_value", IsNumber, "a voltage");
                form.WaitText("FD09_Sensor.StateExchange_label", "Обмен данными с блоком датчика");
                Assert.Equal("Рабочий режим", form.Text("FD09_Sensor.OperationMode_label"));
                form.WaitText("ChangeStateTKSensor_button", "Отключить сенсор давления");
                // FD09 shows its stored voltage with two decimals, 1000,00, where the FP11 boxes
                // use one.
                form.WaitText("FD09_Sensor.NullVoltage_value", "1000,00");
                form.WaitText("FD09_Sensor.SettingPressure_value", "2,00");
            });
        }

        [Fact]
        public void Fp12ShowsVoltageGasAndTheThresholdReadInSetupMode()
        {
            Ui.Connected("12", "08", (form, device) =>
            {
                form.WaitText("FP12_Sensor.CurrentVotagePP_value", IsNumber, "a voltage");
                Assert.Equal("CH₄", form.Text("FP12_Sensor.SensorType_label"));
                // With the box cleared first, 2000 can appear only through the read made on
                // entering setup mode.
                form.Get<TextBox>("FP12_Sensor.ThresholdPP_ADC_value").Text = "";

                form.Press("ChangeOperationMode_button");
                form.WaitText("FP12_Sensor.OperationMode_label", "Режим настройки");
                form.WaitText("FP12_Sensor.ThresholdPP_ADC_value", "2000");
                // The threshold count in mV through the live voltage and ADC count:
                // 2000 × 3300 / 4095.
                AssertNear(1611.7f, form.Number("FP12_Sensor.ThresholdPP_Voltage_value"), 2);
                form.WaitText("ChangeOperationMode_button", "Возврат в рабочий режим");
            });
        }

        [Fact]
        public void ConfigurationIsWrittenAndANewConnectionIdentifiesWithIt_TestsReachTheInstrument()
        {
            Ui.Connected("22", "14", (form, device) =>
            {
                // Press waits for a visible button with an enabled parent, so the tab holding the
                // test buttons is selected first.
                form.SelectTab("Конфигурация");
                // These buttons do not lock the others while their command is pending.
                form.Press("TestLED_button");
                Ui.Until(() => device.Lines.Contains("LED test"), "the LED test");
                // With no button lock to watch, the end of each test is read from the form's
                // UserButtonPress field through reflection.
                Ui.Until(() => !form.Field<bool>("UserButtonPress"), "the LED test to end");
                form.Press("TestSound_button");
                Ui.Until(() => device.Lines.Contains("sound test"), "the sound test");
                Ui.Until(() => !form.Field<bool>("UserButtonPress"), "the sound test to end");

                form.Get<ComboBox>("DeviceType_comboBox").SelectedIndex = 3;
                form.Get<ComboBox>("SensorType_comboBox").SelectedIndex = 3;
                form.Press("WriteConfiguration_button");
                Ui.Until(() => device.Requests("0d 04 08 09 11 0f").Any(), "the configuration");
                form.Quit();

                form = Ui.Connect(device);
                // Identification now lands on the ФД09-М tab, and a new window shows both combos
                // at index 3.
                Assert.Equal("ФД09-М", form.Get<TabControl>("tabControl1").SelectedTab.Text);
                Assert.Equal(3, form.Get<ComboBox>("DeviceType_comboBox").SelectedIndex);
                Assert.Equal(3, form.Get<ComboBox>("SensorType_comboBox").SelectedIndex);
            });
        }

        [Fact]
        public void TkModuleCalibration()
        {
            Ui.Connected("22", "14", (form, device) =>
            {
                const string tk = "FP22_Sensor.";
                // Blanking threshold 3 and reading it in working mode confirms the starting
                // threshold, 2,00, before calibration changes anything.
                form.Get<TextBox>(tk + "Threshold3TK_value").Text = "";
                form.Press("ReadSetting_button");
                form.WaitText(tk + "Threshold3TK_value", "2,00");

                form.Press("ChangeOperationMode_button");
                form.WaitText(tk + "OperationMode_label", "Режим настройки");
                form.WaitEnabled("SetNullVoltage_button");

                // Each shot follows the same steps: read the live voltage, press, find the request
                // in the log, wait for the next button to enable, then compare the stored box
                // within 60.
                float volts = form.Number(tk + "CurrentVotageTK_value");
                form.Press("SetNullVoltage_button");
                Ui.Until(() => device.Requests("0d 05 10 0f").Any(), "the zero shot");
                form.WaitEnabled("SetConcVoltage_button");
                AssertNear(volts, form.Number(tk + "NullVoltageTK_value"), 60);

                volts = form.Number(tk + "CurrentVotageTK_value");
                form.Press("SetConcVoltage_button");
                Ui.Until(() => device.Requests("0d 05 10 0e").Any(), "the concentration shot");
                form.WaitEnabled("WriteSetting_button");
                AssertNear(volts, form.Number(tk + "ConcentrationVoltageTK_value"), 60);

                string[] boxes = { "SettingConcentrationTK_value", "Threshold1TK_value", "Threshold2TK_value", "Threshold3TK_value" };
                // 0,53 × 100 as a float lands just below 53: the setting still goes out as 53.
                string[] values = { "4,50", "0,53", "1,75", "3,00" };
                for (int i = 0; i < 4; i++) form.Get<TextBox>(tk + boxes[i]).Text = values[i];
                form.Press("WriteSetting_button");
                // The read button enables only once the write command is done, so the boxes are
                // blanked after the write completes.
                form.WaitEnabled("ReadSetting_button");
                foreach (string box in boxes) form.Get<TextBox>(tk + box).Text = "";
                form.Press("ReadSetting_button");
                for (int i = 0; i < 4; i++) form.WaitText(tk + boxes[i], values[i]);

                form.Press("ChangeOperationMode_button");
                form.WaitText(tk + "OperationMode_label", "Рабочий режим");

                // Zero adjustment is followed by the return to working mode.
                form.WaitEnabled("SetNullValue_button");
                volts = form.Number(tk + "CurrentVotageTK_value");
                form.Press("SetNullValue_button");
                Ui.Until(() => device.Requests("0d 05 10 05").Any(), "the zero adjustment");
                form.WaitEnabled("ChangeMeasurementSource_button");
                AssertNear(volts, form.Number(tk + "NullVoltageTK_value"), 60);
                Assert.Equal(2, device.Requests("0d 05 10 07").Count());

                form.Press("ChangeMeasurementSource_button");
                // Switching the measurement source changes the gas shown from CH₄ to C₃H₈.
                form.WaitText(tk + "SensorType_label", "C₃H₈");
            });
        }

        [Fact]
        public void PressureModuleCalibration()
        {
            Ui.Connected("09", "11", (form, device) =>
            {
                const string fd = "FD09_Sensor.";
                // The pressure module uses the same buttons as the TK module, with its own boxes,
                // requests beginning 0d 0b 10, and a pressure shot button.
                form.Press("ChangeOperationMode_button");
                form.WaitText(fd + "OperationMode_label", "Режим настройки");
                form.WaitEnabled("SetNullVoltage_button");

                float volts = form.Number(fd + "CurrentVotage_value");
                form.Press("SetNullVoltage_button");
                Ui.Until(() => device.Requests("0d 0b 10 0f").Any(), "the zero shot");
                form.WaitEnabled("SetConcVoltage_button");
                AssertNear(volts, form.Number(fd + "NullVoltage_value"), 60);

                volts = form.Number(fd + "CurrentVotage_value");
                Assert.Equal("Отстрел давления", form.Text("SetConcVoltage_button"));
                form.Press("SetConcVoltage_button");
                Ui.Until(() => device.Requests("0d 0b 10 0e").Any(), "the pressure shot");
                form.WaitEnabled("WriteSetting_button");
                AssertNear(volts, form.Number(fd + "PressureVoltage_value"), 60);

                // 1,50 and 0,75 travel ×100, low byte first, as 96 00 and 4b 00 in one request.
                form.Get<TextBox>(fd + "SettingPressure_value").Text = "1,50";
                form.Get<TextBox>(fd + "Threshold_value").Text = "0,75";
                form.Press("WriteSetting_button");
                Ui.Until(() => device.Requests("0d 0b 10 0a 96 00 4b 00").Any(), "the settings");
                form.WaitEnabled("ReadSetting_button");
                form.Get<TextBox>(fd + "SettingPressure_value").Text = "";
                form.Get<TextBox>(fd + "Threshold_value").Text = "";
                form.Press("ReadSetting_button");
                form.WaitText(fd + "SettingPressure_value", "1,50");
                form.WaitText(fd + "Threshold_value", "0,75");

                // Here the zero adjustment is made while still in setup mode, and the read button
                // enabling again marks its end.
                volts = form.Number(fd + "CurrentVotage_value");
                form.Press("SetNullValue_button");
                Ui.Until(() => device.Requests("0d 0b 10 05").Any(), "the zero adjustment");
                form.WaitEnabled("ReadSetting_button");
                AssertNear(volts, form.Number(fd + "NullVoltage_value"), 60);
            });
        }

        [Fact]
        public void Fp12RemappedCalibrationCodes()
        {
            Ui.Connected("12", "08", (form, device) =>
            {
                const string pp = "FP12_Sensor.";
                form.Press("ChangeOperationMode_button");
                form.WaitText(pp + "OperationMode_label", "Режим настройки");

                // "Записать порог" (0x0E) goes out as 0x0A and stores the ADC count of the moment.
                Assert.Equal("Записать порог", form.Text("SetConcVoltage_button"));
                form.Press("SetConcVoltage_button");
                Ui.Until(() => device.Requests("0d 09 12 0a").Any(), "the threshold write");
                form.WaitText(pp + "ThresholdPP_ADC_value", t => t != "2000", "the new threshold");
                AssertNear(1862, float.Parse(form.Text(pp + "ThresholdPP_ADC_value")), 130);

                // The gas switch (0x01) is followed by a settings read, sent as 0x04.
                form.Press("ChangeMeasurementSource_button");
                form.WaitText(pp + "SensorType_label", "C₃H₈");
                // The bound counts every 0x04 read in the session, including the one after the
                // switch, and no read may go out as 0x02.
                Ui.Until(() => device.Requests("0d 09 12 04").Count() >= 3, "the read after the switch");
                Assert.Empty(device.Requests("0d 09 12 02"));

                form.Press("ChangeOperationMode_button");
                form.WaitText(pp + "OperationMode_label", "Рабочий режим");
            });
        }

        [Fact]
        public void SensorsAndPumpSwitchOffAndOn()
        {
            Ui.Connected("22", "14", (form, device) =>
            {
                // Each toggle is checked by the button text flipping and flipping back; Press
                // waits for the previous command before each press.
                form.WaitText("ChangeStateTKSensor_button", "Отключить ТК сенсор");
                form.Press("ChangeStateTKSensor_button");
                form.WaitText("ChangeStateTKSensor_button", "Включить ТК сенсор");
                Assert.Equal("Датчик выключен", form.Text("FP22_Sensor.StateExchange_label"));
                form.Press("ChangeStateTKSensor_button");
                form.WaitText("ChangeStateTKSensor_button", "Отключить ТК сенсор");
                form.WaitText("FP22_Sensor.StateExchange_label", "Обмен данными с блоком датчика");

                form.WaitText("ChangeStatePPSensor_button", "Отключить ПП сенсор");
                form.Press("ChangeStatePPSensor_button");
                form.WaitText("ChangeStatePPSensor_button", "Включить ПП сенсор");
                // A switched-off PP sensor shows the ----.- placeholder, which IsNumber rejects,
                // so the later wait proves that readings resumed.
                Assert.Equal("----.-", form.Text("FP22_Sensor.CurrentVotagePP_value"));
                form.Press("ChangeStatePPSensor_button");
                form.WaitText("ChangeStatePPSensor_button", "Отключить ПП сенсор");
                form.WaitText("FP22_Sensor.CurrentVotagePP_value", IsNumber, "a PP voltage");

                form.WaitText("ChangeStatePump_button", "Отключить насос");
                form.Press("ChangeStatePump_button");
                form.WaitText("ChangeStatePump_button", "Включить насос");
                Assert.Equal("Насос выключен", form.Text("FPxx_Pump.StateExchange_label"));
                // PumpFrequency_value here is the form's own box, not the pump control's box of
                // the same name; it shows --- while the pump is off.
                Assert.Equal("---", form.Text("PumpFrequency_value"));
                form.Press("ChangeStatePump_button");
                form.WaitText("ChangeStatePump_button", "Отключить насос");
                form.WaitText("FPxx_Pump.StateExchange_label", "Обмен данными с блоком насоса");
            });
        }

        [Fact]
        public void PumpSetupModeFrequencyAndAmplitudeSteps()
        {
            // Type 11 with sensor 14 still has the pump, handled on the Насос tab.
            Ui.Connected("11", "14", (form, device) =>
            {
                form.SelectTab("Насос");
                form.WaitText("PumpFrequency_value", "50");
                form.Press("ChangePumpOperationMode_button");
                form.WaitText("FPxx_Pump.OperationMode_label", "Режим настройки");
                form.WaitText("ChangePumpOperationMode_button", "Возврат в рабочий режим");

                // Each plus or minus press moves frequency or amplitude by 1.
                form.Press("PlusFrequencyPump_button");
                form.WaitText("PumpFrequency_value", "51");
                form.Press("MinusFrequencyPump_button");
                form.WaitText("PumpFrequency_value", "50");
                form.Press("PlusAmplitudePump_button");
                // After the plus step the amplitude shows in PumpAmplitude1_value and in the pump
                // control's box; after the step back it is read from PumpAmplitude2_value.
                form.WaitText("PumpAmplitude1_value", "101");
                Assert.Equal("101", form.Text("FPxx_Pump.PumpAmplitude_value"));
                form.Press("MinusAmplitudePump_button");
                form.WaitText("PumpAmplitude2_value", "100");

                form.Press("ChangePumpOperationMode_button");
                form.WaitText("FPxx_Pump.OperationMode_label", "Рабочий режим");
            });
        }
    }
}

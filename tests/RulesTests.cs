/*
 * Tests for the main form's packet builder, its XOR checksum, and the decoders of each sensor and
 * pump control. Every test opens the form inside Ui.Run and sets controls, text boxes or private
 * fields. It then calls the packer or a decoder and compares the packet bytes or the label text.
 * Pack and Reply build the inputs, and Live is the live-value block most replies share. Numbers
 * are typed with a decimal comma and go out as hundredths in two bytes, low byte first.
 */
using System.Windows.Forms;
using FP22_Series_v3._2._0;
using Xunit;

namespace FP22_Series.Tests
{
    /// <summary>The rules the program rests on: command packets, the checksum, the decoders' branches.</summary>
    public class RulesTests
    {
        /// <summary>
        /// Prefills a 64-byte buffer with the fill value, lets FormPackForDevice write into it, and
        /// returns the first eight bytes; a fill of 0x55 shows which bytes the packer leaves alone
        /// and which it clears.
        /// </summary>
        static byte[] Pack(Form1 form, byte module, byte command, byte fill = 0)
        {
            var data = new byte[64];
            for (int i = 0; i < data.Length; i++) data[i] = fill;
            form.Call("FormPackForDevice", module, command, data);
            // Only the first eight bytes are compared, so anything the packer writes past byte 7
            // goes unchecked here.
            return new[] { data[0], data[1], data[2], data[3], data[4], data[5], data[6], data[7] };
        }

        /// <summary>
        /// The path names a child control and a text box inside it, as in
        /// FP22_Sensor.Threshold1TK_value.
        /// </summary>
        static void Type(Form1 form, string path, string text)
        {
            form.Get<TextBox>(path).Text = text;
        }

        [Fact]
        public void FormPackForDevice_DeviceCommands()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                // Device type index 2 goes out as 0x11 in byte 3, and sensor type index 0 goes out
                // as 0x03 in byte 4.
                form.Get<ComboBox>("DeviceType_comboBox").SelectedIndex = 2;
                form.Get<ComboBox>("SensorType_comboBox").SelectedIndex = 0;
                form.Get<CheckBox>("PumpEnable_checkBox").Checked = true;
                form.Get<CheckBox>("ChangeSensorType_checkBox").Checked = true;
                // The pump check puts 0x0F in byte 5 and the sensor-change check puts 0x02 in byte
                // 6; byte 7 keeps the 0x55 fill.
                Assert.Equal(new byte[] { 0x0D, 0x04, 0x08, 0x11, 0x03, 0x0F, 0x02, 0x55 }, Pack(form, 0x00, 0x00, 0x55));

                form.Get<CheckBox>("ChangeSensorType_checkBox").Checked = false;
                form.Get<CheckBox>("PumpEnable_checkBox").Checked = false;
                // Clearing both checks writes zeros to bytes 5 and 6 rather than leaving the fill
                // there.
                Assert.Equal(new byte[] { 0x0D, 0x04, 0x08, 0x11, 0x03, 0x00, 0x00, 0x55 }, Pack(form, 0x00, 0x00, 0x55));

                // The lock byte belongs only to the types that switch gases; no type chosen is 0x22.
                form.Get<ComboBox>("DeviceType_comboBox").SelectedIndex = -1;
                form.Get<ComboBox>("SensorType_comboBox").SelectedIndex = 4;
                // Sensor index 4 goes out as 0x14, while byte 6 keeps the fill because no lock
                // byte is written.
                Assert.Equal(new byte[] { 0x0D, 0x04, 0x08, 0x22, 0x14, 0x00, 0x55, 0x55 }, Pack(form, 0x00, 0x00, 0x55));

                // Module 0 commands 0x10 and 0x11 both go out as command 0x10, told apart by 0x01
                // or 0x02 in byte 3.
                Assert.Equal(new byte[] { 0x0D, 0x10, 0x08, 0x01, 0x01, 0, 0, 0 }, Pack(form, 0x00, 0x10));
                Assert.Equal(new byte[] { 0x0D, 0x10, 0x08, 0x02, 0x01, 0, 0, 0 }, Pack(form, 0x00, 0x11));
            });
        }

        [Fact]
        public void FormPackForDevice_SensorAndPumpCommands()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                Type(form, "FP22_Sensor.SettingConcentrationTK_value", "2,50");
                Type(form, "FP22_Sensor.Threshold1TK_value", "0,50");
                Type(form, "FP11_Sensor_TK.SettingConcentrationTK_value", "1,25");
                Type(form, "FP11_Sensor_TK.Threshold1TK_value", "0,75");
                Type(form, "FP11_Sensor_TK.Threshold2TK_value", "1,50");
                Type(form, "FP11_Sensor_TK.Threshold3TK_value", "2,75");

                // The TK settings come from the tab of the connected type, and from none else.
                form.SetField("DeviceType", (byte)0x22);
                // 2,50 becomes 250 = 0xFA 0x00 and 0,50 becomes 50 = 0x32 0x00, both read from the
                // FP22 tab.
                Assert.Equal(new byte[] { 0x0D, 0x05, 0x10, 0x0A, 0xFA, 0x00, 0x32, 0x00 }, Pack(form, 0x01, 0x0A));
                // A setting that does not fit in its two bytes goes out as the largest they hold,
                // not wrapped round.
                Type(form, "FP22_Sensor.SettingConcentrationTK_value", "700");
                // 700 is 70000 hundredths, which is over 65535, so both bytes go out as 0xFF.
                Assert.Equal(new byte[] { 0x0D, 0x05, 0x10, 0x0A, 0xFF, 0xFF, 0x32, 0x00 }, Pack(form, 0x01, 0x0A));
                form.SetField("DeviceType", (byte)0x11);
                // With type 0x11 the FP11 TK tab is read instead: 1,25 becomes 0x7D and 0,75
                // becomes 0x4B.
                Assert.Equal(new byte[] { 0x0D, 0x05, 0x10, 0x0A, 0x7D, 0x00, 0x4B, 0x00 }, Pack(form, 0x01, 0x0A));
                // Command 0x0B carries thresholds 2 and 3: 1,50 is 0x96, and 2,75 is 275 = 0x0113,
                // sent as 0x13 0x01.
                Assert.Equal(new byte[] { 0x0D, 0x05, 0x10, 0x0B, 0x96, 0x00, 0x13, 0x01 }, Pack(form, 0x01, 0x0B));
                form.SetField("DeviceType", (byte)0x12);
                // Type 0x12 sends zeros for the TK settings.
                Assert.Equal(new byte[] { 0x0D, 0x05, 0x10, 0x0A, 0, 0, 0, 0 }, Pack(form, 0x01, 0x0A));
                // Command 0x06 zeroes the payload even over a 0x55 fill.
                Assert.Equal(new byte[] { 0x0D, 0x05, 0x10, 0x06, 0, 0, 0, 0 }, Pack(form, 0x01, 0x06, 0x55));

                // Modules 0x02, 0x03 and 0x05 go out as 0x06, 0x07 and 0x09 in byte 1; byte 2 is
                // 0x12 for module 0x05.
                Assert.Equal(new byte[] { 0x0D, 0x06, 0x10, 0x12, 0, 0, 0, 0 }, Pack(form, 0x02, 0x12, 0x55));
                Assert.Equal(new byte[] { 0x0D, 0x07, 0x10, 0x01, 0, 0, 0, 0 }, Pack(form, 0x03, 0x01, 0x55));
                Assert.Equal(new byte[] { 0x0D, 0x09, 0x12, 0x0A, 0, 0, 0, 0 }, Pack(form, 0x05, 0x0A, 0x55));

                Type(form, "FD09_Sensor.SettingPressure_value", "1,50");
                Type(form, "FD09_Sensor.Threshold_value", "0,75");
                // Module 0x04 goes out as 0x0B; 1,50 gives 0x96 and 0,75 gives 0x4B.
                Assert.Equal(new byte[] { 0x0D, 0x0B, 0x10, 0x0A, 0x96, 0x00, 0x4B, 0x00 }, Pack(form, 0x04, 0x0A));
                Assert.Equal(new byte[] { 0x0D, 0x0B, 0x10, 0x0F, 0, 0, 0, 0 }, Pack(form, 0x04, 0x0F, 0x55));
            });
        }

        [Fact]
        public void FormPackForDevice_OpticalCommands()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                Type(form, "FP11_Sensor_OPT.SettingConcentration1OPT_value", "3,50");
                Type(form, "FP11_Sensor_OPT.SettingConcentration2OPT_value", "6,25");
                Type(form, "FP11_Sensor_OPT.Threshold1OPT_value", "0,75");
                Type(form, "FP11_Sensor_OPT.Threshold2OPT_value", "1,25");
                Type(form, "FP11_Sensor_OPT.Threshold3OPT_value", "2,50");

                // Command 0x0A zeroes bytes 4 and 5 over the fill and sends threshold 1 (75) in
                // bytes 6 and 7.
                Assert.Equal(new byte[] { 0x0D, 0x0D, 0x12, 0x0A, 0x00, 0x00, 0x4B, 0x00 }, Pack(form, 0x06, 0x0A, 0x55));
                // 1,25 becomes 0x7D and 2,50 becomes 0xFA.
                Assert.Equal(new byte[] { 0x0D, 0x0D, 0x12, 0x0B, 0x7D, 0x00, 0xFA, 0x00 }, Pack(form, 0x06, 0x0B));
                // 3,50 is 350 = 0x015E, sent as 0x5E 0x01; bytes 6 and 7 keep the fill.
                Assert.Equal(new byte[] { 0x0D, 0x0D, 0x12, 0x0E, 0x5E, 0x01, 0x55, 0x55 }, Pack(form, 0x06, 0x0E, 0x55));
                // The second concentration shot goes out as 0x0E with concentration 2.
                Assert.Equal(new byte[] { 0x0D, 0x0D, 0x12, 0x0E, 0x71, 0x02, 0x55, 0x55 }, Pack(form, 0x06, 0x01, 0x55));
                // Command 0x02 carries no values and zeroes the payload.
                Assert.Equal(new byte[] { 0x0D, 0x0D, 0x12, 0x02, 0, 0, 0, 0 }, Pack(form, 0x06, 0x02, 0x55));
            });
        }

        [Fact]
        public void CalculationXoR_ChecksumOfTheBytesBeforeIt()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                // 0x0D ^ 0x01 = 0x0C, then 0x0C ^ 0x10 = 0x1C.
                Assert.Equal((byte)0x1C, form.Call("CalculationXoR", new byte[] { 0x0D, 0x01, 0x10 }, 3));
                // The count of 8 leaves out the ninth byte, 0x77. The fold runs 0x08, 0x18, 0x12,
                // 0xE8, 0xE8, 0xDA, 0xDA.
                Assert.Equal((byte)0xDA, form.Call("CalculationXoR", new byte[] { 0x0D, 0x05, 0x10, 0x0A, 0xFA, 0x00, 0x32, 0x00, 0x77 }, 8));
            });
        }

        /// <summary>A reply of a module: live values in 4-7, an answered command in 9, values from 11.</summary>
        static byte[] Reply(byte module, byte exchange, byte status, byte[] live, byte command = 0, params byte[] values)
        {
            // Bytes 0, 8 and 10 stay zero.
            var data = new byte[18];
            data[1] = module; data[2] = exchange; data[3] = status; data[9] = command;
            live.CopyTo(data, 4);
            // At most seven value bytes fit before the 18-byte end; more would make CopyTo throw.
            values.CopyTo(data, 11);
            return data;
        }

        /// <summary>
        /// The decoders show these as 2,50 concentration and 1234,5 voltage.
        /// </summary>
        static readonly byte[] Live = { 0xFA, 0x00, 0x39, 0x30 };   // 250, 12345

        [Theory]
        [InlineData("FP22_Sensor", "DecodeAnswerPackTK", 0x01, "CurrentVotageTK_value")]
        [InlineData("FP11_Sensor_TK", "DecodeAnswerPackTK", 0x01, "CurrentVotageTK_value")]
        [InlineData("FP11_Sensor_OPT", "DecodeAnswerPackOPT", 0x0C, "CurrentVoltageOPT_value")]
        public void TkAndOpticalDecoders_StatusByte(string control, string decode, byte module, string voltage)
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                var sensor = form.Get<UserControl>(control);
                string Label(string name) => form.Text(control + "." + name);
                // All cases use exchange 0x08, so live values are decoded. Status 0x94 lacks bit
                // 0x01, so it expects the sensor-off text and a blanked voltage. It is also the
                // only case here with bit 0x80, which expects setup mode.
                var cases = new[]
                {
                    new { Status = 0x01, Threshold = "", Exchange = "Обмен данными с блоком датчика", Mode = "Рабочий режим" },
                    new { Status = 0x11, Threshold = "Превышение порога 1", Exchange = "Обмен данными с блоком датчика", Mode = "Рабочий режим" },
                    new { Status = 0x31, Threshold = "Превышение порога 2", Exchange = "Обмен данными с блоком датчика", Mode = "Рабочий режим" },
                    new { Status = 0x51, Threshold = "Превышение порога отключения", Exchange = "Обмен данными с блоком датчика", Mode = "Рабочий режим" },
                    new { Status = 0x7D, Threshold = "Авария сенсора", Exchange = "Обмен данными с блоком датчика", Mode = "Рабочий режим" },
                    new { Status = 0x94, Threshold = "Ошибка настройки", Exchange = "Датчик выключен", Mode = "Режим настройки" },
                };
                foreach (var c in cases)
                {
                    sensor.Call(decode, Reply(module, 0x08, (byte)c.Status, Live));
                    Assert.Equal(c.Threshold, Label("ThresholdValues_label"));
                    Assert.Equal(c.Exchange, Label("StateExchange_label"));
                    Assert.Equal(c.Mode, Label("OperationMode_label"));
                    // 12345 is shown in tenths as 1234,5.
                    Assert.Equal((c.Status & 1) == 1 ? "1234,5" : "----.-", Label(voltage));
                    // The concentration, 250 hundredths, is shown in every case, even when the
                    // voltage is blanked.
                    Assert.Equal("2,50", Label("CurrentConcentration_value"));
                }

                // Without the live-values bit the last values stay.
                sensor.Call(decode, Reply(module, 0x00, 0x01, new byte[] { 1, 0, 1, 0 }));
                // The reply held 1 in the concentration bytes, but exchange 0x00 carries no live
                // values, so 2,50 remains.
                Assert.Equal("2,50", Label("CurrentConcentration_value"));
                // Another module's reply is not this decoder's.
                sensor.Call(decode, Reply(0x02, 0x08, 0x00, new byte[] { 1, 0, 1, 0 }));
                // The label keeps the text set from status 0x01 in the previous call, which had no
                // live bit. Status 0x00 from module 0x02 would otherwise have marked the sensor
                // off.
                Assert.Equal("Обмен данными с блоком датчика", Label("StateExchange_label"));
            });
        }

        [Theory]
        [InlineData("FP22_Sensor")]
        [InlineData("FP11_Sensor_TK")]
        public void TkDecoders_GasNameAndAnswers(string control)
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                var sensor = form.Get<UserControl>(control);
                string Label(string name) => form.Text(control + "." + name);

                // The gas name depends on SensorID together with the status byte: 0x14 with 0x03
                // gives C₃H₈, 0x03 with 0x01 gives CH₄, and 0x15 with 0x03 gives H2.
                sensor.SetField("SensorID", (byte)0x14);
                sensor.Call("DecodeAnswerPackTK", Reply(0x01, 0x08, 0x03, Live));
                Assert.Equal("C₃H₈", Label("SensorType_label"));
                sensor.SetField("SensorID", (byte)0x03);
                sensor.Call("DecodeAnswerPackTK", Reply(0x01, 0x08, 0x01, Live));
                Assert.Equal("CH₄", Label("SensorType_label"));
                sensor.SetField("SensorID", (byte)0x15);
                sensor.Call("DecodeAnswerPackTK", Reply(0x01, 0x08, 0x03, Live));
                Assert.Equal("H2", Label("SensorType_label"));

                // Command 0x0F answers two voltages in tenths: 0x2710 = 10000 gives 1000,0 and
                // 0x3A98 = 15000 gives 1500,0.
                sensor.Call("DecodeAnswerPackTK", Reply(0x01, 0x88, 0x01, Live, 0x0F, 0x10, 0x27, 0x98, 0x3A));
                Assert.Equal("1000,0", Label("NullVoltageTK_value"));
                Assert.Equal("1500,0", Label("ConcentrationVoltageTK_value"));
                // Exchange 0x80 alone is enough for an answer. Command 0x03 carries 250 and 50
                // hundredths.
                sensor.Call("DecodeAnswerPackTK", Reply(0x01, 0x80, 0x01, Live, 0x03, 0xFA, 0x00, 0x32, 0x00));
                Assert.Equal("2,50", Label("SettingConcentrationTK_value"));
                Assert.Equal("0,50", Label("Threshold1TK_value"));
                // Command 0x04 carries thresholds 2 and 3: 100 and 200 hundredths.
                sensor.Call("DecodeAnswerPackTK", Reply(0x01, 0x80, 0x01, Live, 0x04, 0x64, 0x00, 0xC8, 0x00));
                Assert.Equal("1,00", Label("Threshold2TK_value"));
                Assert.Equal("2,00", Label("Threshold3TK_value"));
                // Mode and write commands, and answers without bit 0x80, change no setting shown.
                sensor.Call("DecodeAnswerPackTK", Reply(0x01, 0x80, 0x01, Live, 0x07, 1, 1, 1, 1));
                sensor.Call("DecodeAnswerPackTK", Reply(0x01, 0x08, 0x01, Live, 0x02, 1, 1, 1, 1));
                Assert.Equal("1000,0", Label("NullVoltageTK_value"));
                Assert.Equal("2,50", Label("SettingConcentrationTK_value"));
            });
        }

        [Fact]
        public void PpDecoder_LiveValuesNeedBit0x20_OffBlanksTheVoltage()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                var fp22 = form.Get<FP22_Sensor>("FP22_Sensor");
                // Exchange 0x08 alone does not update the PP voltage, so the label keeps its
                // earlier 99999.
                fp22.DecodeAnswerPackPP(Reply(0x02, 0x08, 0x01, Live));
                Assert.Equal("99999", form.Text("FP22_Sensor.CurrentVotagePP_value"));
                fp22.DecodeAnswerPackPP(Reply(0x02, 0x20, 0x01, Live));
                // With bit 0x20 set, the first live pair, 250, is shown in tenths as 25,0.
                Assert.Equal("25,0", form.Text("FP22_Sensor.CurrentVotagePP_value"));
                fp22.DecodeAnswerPackPP(Reply(0x02, 0x20, 0x00, Live));
                // Status 0x00 blanks the voltage even with bit 0x20 set.
                Assert.Equal("----.-", form.Text("FP22_Sensor.CurrentVotagePP_value"));
            });
        }

        [Fact]
        public void Fp12Decoder_VoltageGasAndThresholdThroughTheAdcCount()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                var fp12 = form.Get<FP12_Sensor>("FP12_Sensor");
                string Label(string name) => form.Text("FP12_Sensor." + name);

                // 6000 quarters of a mV at ADC count 1862; the answered command is in byte 11.
                var reply = Reply(0x08, 0x88, 0x83, new byte[] { 0x70, 0x17, 0x46, 0x07 });
                // Bytes 15 and 16 give 0x07D0 = 2000 for command 0x04.
                reply[11] = 0x04; reply[15] = 0xD0; reply[16] = 0x07;
                fp12.DecodeAnswerPackPP(reply);
                // 0x1770 = 6000 quarters gives 1500,0 mV, and 0x0746 = 1862 is the ADC count.
                Assert.Equal("1500,0", Label("CurrentVotagePP_value"));
                Assert.Equal("C₃H₈", Label("SensorType_label"));
                Assert.Equal("Режим настройки", Label("OperationMode_label"));
                Assert.Equal("2000", Label("ThresholdPP_ADC_value"));
                // 2000 counts at 1500 mV per 1862 counts comes to about 1611.
                Assert.Equal("1611,0", Label("ThresholdPP_Voltage_value"));

                // Another command leaves the threshold; a zero ADC count leaves its voltage.
                reply[11] = 0x06; reply[15] = 0x01;
                // Command 0x06 does not touch the threshold, so 2000 remains.
                fp12.DecodeAnswerPackPP(reply);
                Assert.Equal("2000", Label("ThresholdPP_ADC_value"));
                var zero = Reply(0x08, 0x88, 0x00, new byte[] { 0x70, 0x17, 0, 0 });
                // Command 0x0A carries the threshold 0x03E8 = 1000.
                zero[11] = 0x0A; zero[15] = 0xE8; zero[16] = 0x03;
                fp12.DecodeAnswerPackPP(zero);
                Assert.Equal("1000", Label("ThresholdPP_ADC_value"));
                Assert.Equal("1611,0", Label("ThresholdPP_Voltage_value"));
                // Status 0x00 gives CH₄ and the sensor-off text, where 0x83 gave C₃H₈ and setup
                // mode.
                Assert.Equal("CH₄", Label("SensorType_label"));
                Assert.Equal("Датчик выключен", Label("StateExchange_label"));
            });
        }

        [Fact]
        public void Fd09Decoder_VoltagesInFortiethsValuesInHundredths()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                var fd09 = form.Get<FD09_Sensor>("FD09_Sensor");
                string Label(string name) => form.Text("FD09_Sensor." + name);

                // -2,00 at 40000 fortieths of a mV.
                fd09.DecodeAnswerPack(Reply(0x0A, 0x88, 0x81, new byte[] { 0x38, 0xFF, 0x40, 0x9C }, 0x0C, 0x40, 0x9C, 0x60, 0xEA));
                // 0xFF38 read as signed is -200 hundredths, giving -2,00, and 0x9C40 = 40000
                // fortieths gives 1000,0.
                Assert.Equal("-2,00", Label("CurrentPressure_value"));
                Assert.Equal("1000,0", Label("CurrentVotage_value"));
                // Command 0x0C values are also in fortieths, shown with two decimals: 40000 gives
                // 1000,00 and 0xEA60 = 60000 gives 1500,00.
                Assert.Equal("1000,00", Label("NullVoltage_value"));
                Assert.Equal("1500,00", Label("PressureVoltage_value"));
                Assert.Equal("Режим настройки", Label("OperationMode_label"));

                // Command 0x0A answers 150 and 75 hundredths. Status 0x00 blanks the voltage and
                // marks the sensor off, and the null voltage from command 0x0C stays.
                fd09.DecodeAnswerPack(Reply(0x0A, 0x80, 0x00, Live, 0x0A, 0x96, 0x00, 0x4B, 0x00));
                Assert.Equal("1,50", Label("SettingPressure_value"));
                Assert.Equal("0,75", Label("Threshold_value"));
                Assert.Equal("----.-", Label("CurrentVotage_value"));
                Assert.Equal("Датчик выключен", Label("StateExchange_label"));
                Assert.Equal("1000,00", Label("NullVoltage_value"));
            });
        }

        [Fact]
        public void PumpDecoder_LiveValuesAnswersOffAndEepromError()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                var pump = form.Get<FPxx_Pump>("FPxx_Pump");
                string Label(string name) => form.Text("FPxx_Pump." + name);

                // 0x012D = 301 halves gives 150,5 for the current; amplitude 100 and frequency 50
                // are shown as they are.
                pump.DecodeAnswerPack(Reply(0x03, 0x08, 0x01, new byte[] { 0x2D, 0x01, 100, 50 }));
                Assert.Equal(new[] { "150,5", "100", "50" }, new[] { Label("PumpCurrent_value"), Label("PumpAmplitude_value"), Label("PumpFrequency_value") });
                Assert.Equal("Нет ошибок EEPROM", Label("MemoryErrors_label"));

                // Command 0x03 carries 0x78 = 120 halves, giving 60,0, followed by amplitude and
                // frequency bytes. Status 0xC1 expects the EEPROM error and setup mode.
                pump.DecodeAnswerPack(Reply(0x03, 0x80, 0xC1, Live, 0x03, 0x78, 0x00, 101, 51));
                Assert.Equal(new[] { "60,0", "101", "51" }, new[] { Label("PumpCurrent_value"), Label("PumpAmplitude_value"), Label("PumpFrequency_value") });
                // GetFrequency returns the frequency byte of the last answer, 51.
                Assert.Equal((byte)51, pump.GetFrequency);
                Assert.Equal("Ошибка EEPROM", Label("MemoryErrors_label"));
                Assert.Equal("Режим настройки", Label("OperationMode_label"));

                // Command 0x07 changes none of the pump values shown.
                pump.DecodeAnswerPack(Reply(0x03, 0x80, 0x01, Live, 0x07, 1, 1, 1, 1));
                Assert.Equal("101", Label("PumpAmplitude_value"));

                // Status 0x00 marks the pump off and blanks all three values with dashes of their
                // own widths.
                pump.DecodeAnswerPack(Reply(0x03, 0x08, 0x00, Live));
                Assert.Equal("Насос выключен", Label("StateExchange_label"));
                Assert.Equal(new[] { "---.-", "---", "---" }, new[] { Label("PumpCurrent_value"), Label("PumpAmplitude_value"), Label("PumpFrequency_value") });
            });
        }
    }
}

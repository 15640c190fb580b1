using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FP22_Series_v3._2._0;
using Xunit;

namespace FP22_Series.Tests
{
    /// <summary>The 0x11 instrument with a TK or an optical sensor.</summary>
    public class Fp11Tests
    {
        [Fact]
        public void TkTabShowsLiveValuesAndStatus()
        {
            Ui.Connected("11", "03", (form, device) =>
            {
                // With sensor argument 03, the form opens on the ФП11.2к-М tab with the first
                // sensor type selected.
                Assert.Equal("ФП11.2к-М", form.Get<TabControl>("tabControl1").SelectedTab.Text);
                Assert.Equal(0, form.Get<ComboBox>("SensorType_comboBox").SelectedIndex);
                form.WaitText("FP11_Sensor_TK.StateExchange_label", "Обмен данными с блоком датчика");
                form.WaitText("FP11_Sensor_TK.CurrentVotageTK_value", t => t.Contains(','), "a voltage");
                Assert.Equal("Рабочий режим", form.Text("FP11_Sensor_TK.OperationMode_label"));
                Assert.Equal("CH₄", form.Text("FP11_Sensor_TK.SensorType_label"));
                // Identification starts with a settings read.
                form.WaitText("FP11_Sensor_TK.NullVoltageTK_value", "1000,0");
                form.WaitText("FP11_Sensor_TK.Threshold3TK_value", "2,00");
            });
        }

        [Fact]
        public void TkSettingsWrittenInSetupModeComeBackOnTheNextRead()
        {
            Ui.Connected("11", "03", (form, device) =>
            {
                form.Press("ChangeOperationMode_button");
                form.WaitText("FP11_Sensor_TK.OperationMode_label", "Режим настройки");
                form.WaitEnabled("WriteSetting_button");

                string[] boxes = { "SettingConcentrationTK_value", "Threshold1TK_value", "Threshold2TK_value", "Threshold3TK_value" };
                string[] values = { "3,25", "0,75", "1,50", "2,75" };
                // Each value travels ×100, low byte first: 3,25 is 325 = 0x0145 and 0,75 is 75,
                // giving 45 01 4b 00; 1,50 and 2,75 become 96 00 13 01.
                for (int i = 0; i < 4; i++) form.Get<TextBox>("FP11_Sensor_TK." + boxes[i]).Text = values[i];
                form.Press("WriteSetting_button");
                // The test first waits for the request carrying thresholds 2 and 3, then requires
                // exactly one request with the concentration and threshold 1; together these show
                // both went out and neither was repeated.
                Ui.Until(() => device.Requests("0d 05 10 0b 96 00 13 01").Any(), "thresholds 2 and 3 to be written");
                Assert.Single(device.Requests("0d 05 10 0a 45 01 4b 00"));

                foreach (string box in boxes) form.Get<TextBox>("FP11_Sensor_TK." + box).Text = "";
                form.Press("ReadSetting_button");
                for (int i = 0; i < 4; i++) form.WaitText("FP11_Sensor_TK." + boxes[i], values[i]);
            });
        }

        [Fact]
        public void OpticalTabShowsLiveValuesChartAndSettings()
        {
            Ui.Connected("11", "0b", (form, device) =>
            {
                // With sensor argument 0b, the optical page is chosen, matched here by Name, and
                // the sensor type combo moves to its third entry.
                Assert.Equal("tabPage5", form.Get<TabControl>("tabControl1").SelectedTab.Name);
                Assert.Equal(2, form.Get<ComboBox>("SensorType_comboBox").SelectedIndex);
                form.WaitText("FP11_Sensor_OPT.StateExchange_label", "Обмен данными с блоком датчика");
                form.WaitText("FP11_Sensor_OPT.CurrentConcentration_value", t => t.Contains(','), "a concentration");
                Assert.Equal("CH₄", form.Text("FP11_Sensor_OPT.SensorType_label"));

                var points = form.Get<Chart>("FP11_Sensor_OPT.SensorVoltOPT_chart").Series[0].Points;
                int before = points.Count;
                // Counting from the current point total shows that new points keep arriving,
                // whatever the connection drew first.
                Ui.Until(() => points.Count > before + 2, "the chart to move");

                string[] boxes = { "NullVoltageOPT_value", "ConcentrationVoltage1OPT_value", "ConcentrationVoltage2OPT_value",
                    "SettingConcentration1OPT_value", "Threshold1OPT_value", "SettingConcentration2OPT_value",
                    "Threshold2OPT_value", "Threshold3OPT_value" };
                string[] values = { "1000,0", "1500,0", "2000,0", "2,50", "0,50", "5,00", "1,00", "2,00" };
                // These values appear without Read being pressed, so they come from the read made
                // while connecting.
                for (int i = 0; i < boxes.Length; i++) form.WaitText("FP11_Sensor_OPT." + boxes[i], values[i]);
            });
        }

        [Fact]
        public void OpticalSettingsAndConcentrationShotsReachTheInstrument()
        {
            Ui.Connected("11", "0b", (form, device) =>
            {
                form.Press("ChangeOperationMode_button");
                form.WaitText("FP11_Sensor_OPT.OperationMode_label", "Режим настройки");
                form.WaitEnabled("WriteSetting_button");

                string[] boxes = { "Threshold1OPT_value", "Threshold2OPT_value", "Threshold3OPT_value", "SettingConcentration1OPT_value", "SettingConcentration2OPT_value" };
                string[] values = { "0,75", "1,25", "2,50", "3,50", "6,25" };
                // Written ×100, low byte first: 1,25 and 2,50 become 7d 00 fa 00, 0,75 becomes 4b
                // 00, 3,50 is 350 = 0x015E and 6,25 is 625 = 0x0271.
                for (int i = 0; i < boxes.Length; i++) form.Get<TextBox>("FP11_Sensor_OPT." + boxes[i]).Text = values[i];

                form.Press("WriteSetting_button");
                Ui.Until(() => device.Requests("0d 0d 12 0b 7d 00 fa 00").Any(), "thresholds 2 and 3 to be written");
                Assert.Single(device.Requests("0d 0d 12 0a 00 00 4b 00"));

                // The first shot carries 3,50 as 5e 01. Afterwards the measurement-source button
                // reads Отстрел концентрации 2, and pressing it sends 6,25 as 71 02.
                form.Press("SetConcVoltage_button");
                Ui.Until(() => device.Requests("0d 0d 12 0e 5e 01").Any(), "the shot with concentration 1");
                Assert.Equal("Отстрел концентрации 2", form.Text("ChangeMeasurementSource_button"));
                form.Press("ChangeMeasurementSource_button");
                Ui.Until(() => device.Requests("0d 0d 12 0e 71 02").Any(), "the shot with concentration 2");

                foreach (string box in boxes) form.Get<TextBox>("FP11_Sensor_OPT." + box).Text = "";
                form.Press("ReadSetting_button");
                for (int i = 0; i < boxes.Length; i++) form.WaitText("FP11_Sensor_OPT." + boxes[i], values[i]);
            });
        }

        /// <summary>
        /// Builds an 18-byte answer: 0x0C in byte 1, exchange in byte 2, status in byte 3 and
        /// command in byte 9. Fixed live readings sit in byte 4 (0xFA = 250) and bytes 6..7 (0x3039
        /// = 12345, low byte first). Values go low byte first from byte 11, so three values fill
        /// bytes 11 to 16.
        /// </summary>
        static byte[] Reply(byte exchange, byte status, byte command = 0, params ushort[] values)
        {
            var data = new byte[18];
            data[1] = 0x0C; data[2] = exchange; data[3] = status;
            data[4] = 0xFA; data[6] = 0x39; data[7] = 0x30;   // 2,50 %, 1234,5 mV
            data[9] = command;
            for (int i = 0; i < values.Length; i++)
            {
                data[11 + 2 * i] = (byte)values[i];
                data[12 + 2 * i] = (byte)(values[i] >> 8);
            }
            return data;
        }

        [Fact]
        public void OpticalDecoder_AnswersFillOnlyTheirOwnBoxes()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                var opt = form.Get<FP11_Sensor_OPT>("FP11_Sensor_OPT");
                opt.SetDefaultInterface();
                string Box(string name) => form.Text("FP11_Sensor_OPT." + name);

                // Command 0x02 fills the three voltage boxes at one decimal, 10000 showing as
                // 1000,0. The fixed readings show as 2,50 and 1234,5.
                opt.DecodeAnswerPackOPT(Reply(0x88, 0x01, 0x02, 10000, 15000, 20000));
                Assert.Equal(new[] { "1000,0", "1500,0", "2000,0" },
                    new[] { Box("NullVoltageOPT_value"), Box("ConcentrationVoltage1OPT_value"), Box("ConcentrationVoltage2OPT_value") });
                Assert.Equal("2,50", Box("CurrentConcentration_value"));
                Assert.Equal("1234,5", Box("CurrentVoltageOPT_value"));

                // Command 0x03 fills concentration 1, threshold 1 and concentration 2 at two
                // decimals, so 300 shows as 3,00.
                opt.DecodeAnswerPackOPT(Reply(0x80, 0x01, 0x03, 300, 60, 600));
                Assert.Equal(new[] { "3,00", "0,60", "6,00" },
                    new[] { Box("SettingConcentration1OPT_value"), Box("Threshold1OPT_value"), Box("SettingConcentration2OPT_value") });

                // Command 0x04 carries only two values, thresholds 2 and 3.
                opt.DecodeAnswerPackOPT(Reply(0x80, 0x01, 0x04, 120, 240));
                Assert.Equal(new[] { "1,20", "2,40" }, new[] { Box("Threshold2OPT_value"), Box("Threshold3OPT_value") });

                // Another command's answer, a reply without bit 0x80, and another module's reply
                // change no setting shown.
                opt.DecodeAnswerPackOPT(Reply(0x80, 0x01, 0x07, 1, 1, 1));
                opt.DecodeAnswerPackOPT(Reply(0x00, 0x01, 0x03, 1, 1, 1));
                // Changing byte 1 away from 0x0C makes this packet pose as another module's reply.
                var tk = Reply(0x88, 0x01, 0x02, 1, 1, 1);
                tk[1] = 0x01;
                opt.DecodeAnswerPackOPT(tk);
                // Each box still holds what its own command first set, so none of the three
                // packets above touched them.
                Assert.Equal("1000,0", Box("NullVoltageOPT_value"));
                Assert.Equal("3,00", Box("SettingConcentration1OPT_value"));
                Assert.Equal("1,20", Box("Threshold2OPT_value"));
            });
        }
    }
}

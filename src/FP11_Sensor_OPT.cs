/*
 * Shows live readings and stored settings of an optical gas sensor from reply packets that the
 * caller passes to DecodeAnswerPackOPT. Each accepted reply updates the status labels. When it
 * carries a measurement, it also refreshes the concentration, the voltage and a rolling chart of
 * up to 200 voltages; when it carries a command answer, it refreshes the matching setting boxes.
 * The Get properties turn the editable setting boxes back into hundredths for the caller.
 * SettingParam_keyPress limits what can be typed into those boxes, and SetDefaultInterface resets
 * both the boxes and the chart counter. Right-drag pans the chart and left-drag zooms it.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace FP22_Series_v3._2._0
{
    public partial class FP11_Sensor_OPT : UserControl
    {
        public FP11_Sensor_OPT()
        {
            InitializeComponent();

            // The series is emptied of any designer points and left holding the single point (0,
            // 0) until the first measurement replaces it.
            SensorVoltOPT_chart.Series[0].Points.Clear();
            SensorVoltOPT_chart.Series[0].Points.AddXY(0, 0);
        }

        #region Объявление типов

        /// <summary>
        /// A reply's data[9] is cast to this enum. The enum cast does not validate the value, so
        /// any code not listed here falls through the switch in DecodeAnswerPackOPT and leaves the
        /// setting boxes unchanged.
        /// </summary>
        private enum SensorOPT_CMD : int
        {
            READ_SETTING_VOLTAGE = 0x02,
            READ_SETTING_CONC_THRESHOLD1 = 0x03,
            READ_SETTING_THRESHOLD2_3 = 0x04,
            SETTING_NULL_VALUE = 0x05,
            SETTING_CONC_VOLTAGE = 0x0E,
            SETTING_NULL_VOLTAGE = 0x0F,
        }

        /// <summary>
        /// The fields hold raw integers as received. Voltages are in tenths of a millivolt (divided
        /// by 10 for display) and concentrations and thresholds in hundredths of a percent (divided
        /// by 100). CurrentConcentration alone is signed, so bytes 0x9C, 0xFF give -100, shown as
        /// -1.00.
        /// </summary>
        private struct SensorOPT_DataPack
        {
            public byte StateExchange;
            public byte StatusByte;
            public short CurrentConcentration;
            public ushort CurrentVoltage;
            public ushort NullVoltage;
            public ushort ConcentrationVoltage1;
            public ushort ConcentrationVoltage2;
            public ushort ConcentrationValue1;
            public ushort ConcentrationValue2;
            public ushort ThresholdValue1;
            public ushort ThresholdValue2;
            public ushort ThresholdValue3;
        }
        #endregion

        #region Объявление переменных
        /// <summary>
        /// Fields keep their last decoded values between replies, so values a reply does not carry
        /// stay as they were.
        /// </summary>
        private SensorOPT_DataPack SensorOPT;
        #endregion

        #region Объявление свойств
        /// <summary>
        /// Each box is read as a percentage and returned in hundredths: "1,25" gives 125, as the TK
        /// control reads its own boxes.
        /// </summary>
        public ushort GetSettingConcentration1
        {
            // Text is capped before the cast, so "700" gives 70000, which becomes 65535 instead of
            // wrapping. A dot typed into the box arrives as a comma and is turned back into a dot
            // here for the invariant parse.
            get { return (ushort)Math.Min(Math.Round(float.Parse(SettingConcentration1OPT_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100), ushort.MaxValue); }
        }

        public ushort GetSettingConcentration2
        {
            get { return (ushort)Math.Min(Math.Round(float.Parse(SettingConcentration2OPT_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100), ushort.MaxValue); }
        }

        /// <summary>
        /// Same parsing and cap as the concentration getters, applied to the threshold boxes.
        /// </summary>
        public ushort GetThershold1
        {
            get { return (ushort)Math.Min(Math.Round(float.Parse(Threshold1OPT_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100), ushort.MaxValue); }
        }

        public ushort GetThershold2
        {
            get { return (ushort)Math.Min(Math.Round(float.Parse(Threshold2OPT_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100), ushort.MaxValue); }
        }

        public ushort GetThershold3
        {
            get { return (ushort)Math.Min(Math.Round(float.Parse(Threshold3OPT_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture) * 100), ushort.MaxValue); }
        }
        #endregion

        #region Объявление методов
        /// <summary>
        /// Setting countOPT to -1 makes the next measurement land at chart index 0. The chart
        /// points themselves stay until that next measurement rebuilds the series.
        /// </summary>
        public void SetDefaultInterface()
        {
            this.SensorType_label.Text = "---";
            this.CurrentConcentration_value.Text = "-.--";
            this.CurrentVoltageOPT_value.Text = "----.-";
            this.NullVoltageOPT_value.Text = "----.-";
            this.ConcentrationVoltage1OPT_value.Text = "----.-";
            this.ConcentrationVoltage2OPT_value.Text = "----.-";
            this.SettingConcentration1OPT_value.Text = "-.--";
            this.SettingConcentration2OPT_value.Text = "-.--";
            this.Threshold1OPT_value.Text = "-.--";
            this.Threshold2OPT_value.Text = "-.--";
            this.Threshold3OPT_value.Text = "-.--";
            countOPT = -1;
        }

        /// <summary>
        /// Decodes one reply of the optical sensor (data[1] == 0x0C) with the TK control's rules.
        /// With bit 0x80 of data[2], data[9] names the answered command and its values follow in
        /// data[11..16], which needs the 18-byte reply.
        /// </summary>
        public void DecodeAnswerPackOPT(byte[] data)
        {
            // Replies with any other data[1] are ignored entirely. An accepted reply is always
            // read through data[7].
            if (data[1] == 0x0C)
            {
                this.SensorOPT.StateExchange = data[2];
                // Bit 0x08 of data[2] marks a measurement. Values are little-endian: data[4] =
                // 0x7D and data[5] = 0x00 give 125, shown as 1.25.
                if ((SensorOPT.StateExchange & 0x08) == 0x08)
                {
                    SensorOPT.CurrentConcentration = (short)((data[4]) | (data[5] << 8));
                    this.CurrentConcentration_value.Text = String.Format("{0:F2}", this.SensorOPT.CurrentConcentration / 100.0F);

                    // For example, data[6] = 0x10 and data[7] = 0x27 give 10000, shown as 1000.0
                    // mV.
                    SensorOPT.CurrentVoltage = (ushort)((data[6]) | (data[7] << 8));
                    this.CurrentVoltageOPT_value.Text = String.Format("{0:F1}", this.SensorOPT.CurrentVoltage / 10.0F);

                    // Rolling buffer of the last 200 voltages, as on the TK tab.
                    countOPT++;
                    // On the 201st reading, countOPT reaches 200 and is pulled back to 199.
                    // Entries 1..199 shift to 0..198, dropping the oldest, and the new value goes
                    // into slot 199.
                    if (countOPT > 199)
                    {
                        countOPT = 199;
                        for (int i = 0; i < countOPT; i++)
                        {
                            chartOPT[i] = chartOPT[i + 1];
                        }
                    }
                    chartOPT[countOPT] = SensorOPT.CurrentVoltage / 10.0F;

                    // The series is rebuilt from index 0 to countOPT each time, so X runs from 0
                    // to 199 within the default X axis of 0 to 200.
                    this.SensorVoltOPT_chart.Series[0].Points.Clear();
                    for (int i = 0; i <= countOPT; i++)
                    {
                        this.SensorVoltOPT_chart.Series[0].Points.AddXY(i, chartOPT[i]);
                    }
                }

                this.SensorOPT.StatusByte = data[3];
                // This runs after the measurement block, so with bit 0x01 clear the voltage box
                // shows the placeholder even when this same reply just set a value.
                if ((SensorOPT.StatusByte & 0x01) == 0x00)
                {
                    this.CurrentVoltageOPT_value.Text = "----.-";
                    this.StateExchange_label.Text = "Датчик выключен";
                    this.StateExchange_label.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    this.StateExchange_label.Text = "Обмен данными с блоком датчика";
                    this.StateExchange_label.BackColor = System.Drawing.Color.LightGreen;
                }

                // Bit 0x80 of the status byte selects which mode label is shown.
                if ((SensorOPT.StatusByte & 0x80) == 0x80)
                {
                    this.OperationMode_label.Text = "Режим настройки";
                    this.OperationMode_label.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    this.OperationMode_label.Text = "Рабочий режим";
                    this.OperationMode_label.BackColor = System.Drawing.Color.LightGreen;
                }

                // Fault bits 0x0C take priority over the threshold bits 0x70, of which the highest
                // set bit wins.
                if ((SensorOPT.StatusByte & 0x0C) == 0x00)
                {
                    switch (SensorOPT.StatusByte & 0x70)
                    {
                        case 0x00:
                            this.ThresholdValues_label.Text = "";
                            this.ThresholdValues_label.BackColor = System.Drawing.Color.LightGreen;
                            break;
                        case 0x10:
                            this.ThresholdValues_label.Text = "Превышение порога 1";
                            this.ThresholdValues_label.BackColor = System.Drawing.Color.OrangeRed;
                            break;
                        case 0x20:
                        case 0x30:
                            this.ThresholdValues_label.Text = "Превышение порога 2";
                            this.ThresholdValues_label.BackColor = System.Drawing.Color.Red;
                            break;
                        default:
                            this.ThresholdValues_label.Text = "Превышение порога отключения";
                            this.ThresholdValues_label.BackColor = System.Drawing.Color.Red;
                            break;
                    }
                }
                else if ((SensorOPT.StatusByte & 0x08) != 0x00)
                {
                    this.ThresholdValues_label.Text = "Авария сенсора";
                    this.ThresholdValues_label.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.ThresholdValues_label.Text = "Ошибка настройки";
                    this.ThresholdValues_label.BackColor = System.Drawing.Color.Red;
                }

                // The optical sensor measures methane only.
                this.SensorType_label.Text = "CH₄";

                if ((SensorOPT.StateExchange & 0x80) == 0x80)
                {
                    switch ((SensorOPT_CMD)data[9])
                    {
                        // These four commands share one reply layout: three ushort voltages from
                        // data[11] to data[16], each in tenths of a millivolt.
                        case SensorOPT_CMD.READ_SETTING_VOLTAGE:
                        case SensorOPT_CMD.SETTING_NULL_VALUE:
                        case SensorOPT_CMD.SETTING_CONC_VOLTAGE:
                        case SensorOPT_CMD.SETTING_NULL_VOLTAGE:
                            SensorOPT.NullVoltage = (ushort)((data[11]) | (data[12] << 8));
                            this.NullVoltageOPT_value.Text = String.Format("{0:F1}", SensorOPT.NullVoltage / 10.0F);

                            SensorOPT.ConcentrationVoltage1 = (ushort)((data[13]) | (data[14] << 8));
                            this.ConcentrationVoltage1OPT_value.Text = String.Format("{0:F1}", SensorOPT.ConcentrationVoltage1 / 10.0F);

                            SensorOPT.ConcentrationVoltage2 = (ushort)((data[15]) | (data[16] << 8));
                            this.ConcentrationVoltage2OPT_value.Text = String.Format("{0:F1}", SensorOPT.ConcentrationVoltage2 / 10.0F);
                            break;
                        // The reply order here is concentration 1, threshold 1, concentration 2,
                        // which differs from the order of the boxes on screen.
                        case SensorOPT_CMD.READ_SETTING_CONC_THRESHOLD1:
                            SensorOPT.ConcentrationValue1 = (ushort)((data[11]) | (data[12] << 8));
                            this.SettingConcentration1OPT_value.Text = String.Format("{0:F2}", SensorOPT.ConcentrationValue1 / 100.0F);

                            SensorOPT.ThresholdValue1 = (ushort)((data[13]) | (data[14] << 8));
                            this.Threshold1OPT_value.Text = String.Format("{0:F2}", SensorOPT.ThresholdValue1 / 100.0F);

                            SensorOPT.ConcentrationValue2 = (ushort)((data[15]) | (data[16] << 8));
                            this.SettingConcentration2OPT_value.Text = String.Format("{0:F2}", SensorOPT.ConcentrationValue2 / 100.0F);
                            break;
                        // Only data[11] to data[14] are read for this command.
                        case SensorOPT_CMD.READ_SETTING_THRESHOLD2_3:
                            SensorOPT.ThresholdValue2 = (ushort)((data[11]) | (data[12] << 8));
                            this.Threshold2OPT_value.Text = String.Format("{0:F2}", SensorOPT.ThresholdValue2 / 100.0F);

                            SensorOPT.ThresholdValue3 = (ushort)((data[13]) | (data[14] << 8));
                            this.Threshold3OPT_value.Text = String.Format("{0:F2}", SensorOPT.ThresholdValue3 / 100.0F);
                            break;
                    }
                }
            }
        }
        #endregion

        #region Работа с графиком
        /// <summary>
        /// chartOPT holds the voltages in mV that are plotted; countOPT is the index of the newest
        /// one, or -1 when no measurement has arrived since the last reset.
        /// </summary>
        float[] chartOPT = new float[200];
        int countOPT = -1;

        /// <summary>
        /// DownX and DownY are the press position relative to the plot area's top-left corner.
        /// startX, startY, valX and valY are the axis minimums and spans captured at a right-button
        /// press.
        /// </summary>
        int DownX = 0, DownY = 0, UpX = 0, UpY = 0;
        double valX, valY, startX, startY;

        // Same plot frame as the TK tab: 70 and 20 px offsets, a 425 by 275 px plot area.
        private void SensorVoltOPT_chart_MouseMove(object sender, MouseEventArgs e)
        {
            // Panning keeps the spans fixed and shifts both minimums by whole units. With valX =
            // 200, moving 85 px left of the press point gives deltaX = 85 * 200 / 425 = 40, so X
            // becomes 40..240. Moving down raises the Y range.
            if (e.Button == MouseButtons.Right)
            {
                double deltaX = ((DownX - (e.X - 70)) * valX) / 425.0;
                double deltaY = (((e.Y - 20) - DownY) * valY) / 275.0;

                this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Minimum = startX + Math.Round(deltaX);
                this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Maximum = startX + Math.Round(deltaX) + valX;
                this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Minimum = startY + Math.Round(deltaY);
                this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Maximum = startY + Math.Round(deltaY) + valY;
            }
        }

        private void SensorVoltOPT_chart_MouseDown(object sender, MouseEventArgs e)
        {
            // Other buttons are ignored. Press positions left of or above the plot area clamp to
            // 0, but positions past its right or bottom edge are not clamped here.
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right) return;
            if (e.X > 70) DownX = e.X - 70; else DownX = 0;
            if (e.Y > 20) DownY = e.Y - 20; else DownY = 0;

            // The axis state is snapped at the press so each MouseMove pans relative to where the
            // drag began, not cumulatively.
            if (e.Button == MouseButtons.Right)
            {
                this.startX = this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Minimum;
                this.startY = this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Minimum;
                this.valX = this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Maximum - startX;
                this.valY = this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Maximum - startY;
            }
        }

        private void SensorVoltOPT_chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The release point is clamped to the plot area: 0..425 px across and 0..275 px
                // down.
                if (e.X > 70 && e.X < 495) UpX = e.X - 70;
                else if (e.X >= 495) UpX = 425;
                else UpX = 0;
                if (e.Y > 20 && e.Y < 295) UpY = e.Y - 20;
                else if (e.Y >= 295) UpY = 275;
                else UpY = 0;

                // Dragging down-right zooms into the selected rectangle; dragging up-left restores
                // X from 0 to 200 and Y from 500 to 2000.
                if (DownX < UpX && DownY < UpY)
                {
                    double xMin = this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Minimum;
                    double xMax = this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Maximum;
                    double yMin = this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Minimum;
                    double yMax = this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Maximum;

                    // Screen Y grows downward, so the new minimum comes from UpY and the new
                    // maximum from DownY. With Y at 500..2000, DownY = 55 and UpY = 165 give 500 +
                    // 600 = 1100 up to 500 + 1200 = 1700. With X at 0..200, DownX = 85 and UpX =
                    // 170 give 40 to 80.
                    this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Minimum = yMin + Math.Floor(((275 - UpY) * (yMax - yMin) / 275.0));
                    this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Maximum = yMin + Math.Ceiling(((275 - DownY) * (yMax - yMin) / 275.0));
                    this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Minimum = xMin + Math.Floor(DownX * (xMax - xMin) / 425.0);
                    this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Maximum = xMin + Math.Ceiling(UpX * (xMax - xMin) / 425.0);
                }

                // Both coordinates must move strictly up and left. Mixed directions, or a click
                // without movement, leave the axes unchanged.
                if (DownX > UpX && DownY > UpY)
                {
                    this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Maximum = 200.0;
                    this.SensorVoltOPT_chart.ChartAreas[0].AxisX.Minimum = 0.0;
                    this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Maximum = 2000.0;
                    this.SensorVoltOPT_chart.ChartAreas[0].AxisY.Minimum = 500.0;
                }
            }
        }
        #endregion

        #region Обработка событий в TextBox
        private void SettingParam_keyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            // Only digits, '.', ',' and Backspace pass; a dot is turned into a comma.
            if ((ch < '0' || ch > '9') && (ch != '.') && (ch != ',') && (ch != (char)Keys.Back))
            {
                // Marking the key handled drops it, while Backspace still reaches the box so it
                // can be edited.
                e.Handled = true;
            }

            // The getters turn this comma back into a dot before parsing.
            if (ch == '.') e.KeyChar = ',';
        }
        #endregion
    }
}

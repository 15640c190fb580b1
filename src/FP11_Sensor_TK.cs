/*
 * A user control that turns answer packets from a sensor unit into on-screen readings, status
 * banners and a rolling voltage chart, and turns the operator's typed settings back into integer
 * hundredths. DecodeAnswerPackTK is the entry point for incoming bytes. It stores raw words in the
 * SensorTK struct, formats them into the boxes, and appends each voltage sample to the chartTK
 * buffer, which then redraws the chart. SensorTypeID should be set before packets arrive, because
 * the decoder reads it to pick the gas label. SetDefaultInterface blanks every field and restarts
 * the chart buffer. The mouse handlers share the Down, Up, start and range fields to zoom and pan
 * the chart's axes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace FP22_Series_v3._2._0
{
    public partial class FP11_Sensor_TK : UserControl
    {
        public FP11_Sensor_TK()
        {
            InitializeComponent();

            // Replaces the designer's empty series with a single point at the origin; the first
            // decoded sample clears it again.
            SensorVoltTK_chart.Series[0].Points.Clear();
            SensorVoltTK_chart.Series[0].Points.AddXY(0, 0);
        }

        #region Объявление типов

        /// <summary>
        /// Command codes read from byte 9 of an answer packet. DecodeAnswerPackTK gives payload
        /// handling only to the read and voltage-setting codes, so any other code leaves the stored
        /// settings unchanged.
        /// </summary>
        private enum SensorTK_CMD : int
        {
            CHANGE_SENSOR_TYPE = 0x01,
            READ_SETTING_VOLTAGE = 0x02,
            READ_SETTING_CONC_THRESHOLD1 = 0x03,
            READ_SETTING_THRESHOLD2_3 = 0x04,
            SETTING_NULL_VALUE = 0x05,
            SETTING_MODE = 0x06,
            OPERATION_MODE_WITH_SAVE = 0x07,
            DISABLE_SENSOR_TK = 0x08,
            ENABLE_SENSOR_TK = 0x09,
            WRITE_SETTING_CONC_THRESHOLD1 = 0x0A,
            WRITE_SETTING_THRESHOLD2_3 = 0x0B,
            GET_CONC_VOLTAGE_VALUES = 0x0C,
            SETTING_NULL_VOLTAGE = 0x0E,
            SETTING_CONC_VOLTAGE = 0x0F,
            ENABLE_SENSOR_PP = 0x12,
            DISABLE_SENSOR_PP = 0x14,
            GET_VOLTAGE_VALUE = 0x15,
        }

        /// <summary>
        /// Holds the last decoded raw values, still in device units: voltages in tenths of a
        /// millivolt and concentrations and thresholds in hundredths.
        /// </summary>
        private struct SensorTK_DataPack
        {
            public byte StateExchange;
            public byte StatusByte;
            public short CurrentConcentration;
            public ushort CurrentVoltage;
            public ushort NullVoltage;
            public ushort ConcentrationVoltage;
            public ushort ConcentrationValue;
            public ushort ThresholdValue1;
            public ushort ThresholdValue2;
            public ushort ThresholdValue3;
        }
        #endregion

        #region Объявление переменных
        private SensorTK_DataPack SensorTK;

        private byte SensorID = 0;
        #endregion

        #region Объявление свойств
        /// <summary>
        /// Write-only. DecodeAnswerPackTK reads the stored ID to decide which gas name goes into
        /// the type label.
        /// </summary>
        public byte SensorTypeID
        {
            set
            {
                this.SensorID = value;
            }
        }

        /// <summary>
        /// Reads the box as a percentage and returns hundredths, rounded: "1,25" gives 125. ',' and
        /// '.' are both the decimal point, and a value above 655.35 gives 655.35. float.Parse throws
        /// on an empty box or on the "-.--" placeholder.
        /// </summary>
        public ushort GetSettingConcentration
        {
            get
            {
                float val_flt = float.Parse(SettingConcentrationTK_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                return (ushort)Math.Min(Math.Round(val_flt * 100), ushort.MaxValue);
            }
        }

        /// <summary>
        /// Same conversion as GetSettingConcentration, applied to the threshold 1 box: "0.5" gives
        /// 50.
        /// </summary>
        public ushort GetThershold1
        {
            get
            {
                float val_flt = float.Parse(Threshold1TK_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                return (ushort)Math.Min(Math.Round(val_flt * 100), ushort.MaxValue);
            }
        }

        /// <summary>
        /// Same hundredths conversion for the threshold 2 box.
        /// </summary>
        public ushort GetThershold2
        {
            get
            {
                float val_flt = float.Parse(Threshold2TK_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                return (ushort)Math.Min(Math.Round(val_flt * 100), ushort.MaxValue);
            }
        }

        /// <summary>
        /// Same hundredths conversion for the shutdown threshold box.
        /// </summary>
        public ushort GetThershold3
        {
            get
            {
                float val_flt = float.Parse(Threshold3TK_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                return (ushort)Math.Min(Math.Round(val_flt * 100), ushort.MaxValue);
            }
        }
        #endregion

        #region Объявление методов
        /// <summary>
        /// The placeholders written here make the threshold and concentration getters throw until a
        /// read packet fills the boxes again.
        /// </summary>
        public void SetDefaultInterface()
        {
            this.SensorType_label.Text = "---";
            this.CurrentConcentration_value.Text = "-.--";
            this.CurrentVotageTK_value.Text = "----.-";
            this.NullVoltageTK_value.Text = "----.-";
            this.ConcentrationVoltageTK_value.Text = "----.-";
            this.SettingConcentrationTK_value.Text = "-.--";
            this.Threshold1TK_value.Text = "-.--";
            this.Threshold2TK_value.Text = "-.--";
            this.Threshold3TK_value.Text = "-.--";
            // Restarts the chart buffer on reset: countTK is the index of the newest sample. Old
            // samples stay in the array until they are overwritten.
            countTK = -1;
        }

        /// <summary>
        /// Reads little-endian 16-bit words at fixed offsets: bytes 4–7 carry live values and bytes
        /// 11–14 carry a command payload. Which groups are applied depends on flag bits in bytes 2
        /// and 3.
        /// </summary>
        public void DecodeAnswerPackTK(byte[] data)
        {
            // A packet whose byte 1 is not 1 is ignored entirely, and the display stays as it was.
            if (data[1] == 1)
            {
                this.SensorTK.StateExchange = data[2];
                // Bit 0x08 of the exchange byte gates the live reading; without it the
                // concentration, voltage and chart keep their previous contents.
                if ((SensorTK.StateExchange & 0x08) == 0x08)
                {
                    // Считывание концентрации и напряжения 
                    SensorTK.CurrentConcentration = (short)((data[4]) | (data[5] << 8));
                    // The concentration is signed hundredths: raw 250 shows as 2.50, and 0xFFF6
                    // becomes -10 and shows as -0.10.
                    this.CurrentConcentration_value.Text = String.Format("{0:F2}", this.SensorTK.CurrentConcentration / 100.0F);

                    SensorTK.CurrentVoltage = (ushort)((data[6]) | (data[7] << 8));
                    // Raw tenths of a millivolt: 12345 displays as 1234.5.
                    this.CurrentVotageTK_value.Text = String.Format("{0:F1}", this.SensorTK.CurrentVoltage / 10.0F);

                    // Once 200 samples are held, countTK stays at 199 and each new sample shifts
                    // the buffer left by one. On the 201st sample, entries 1..199 move to 0..198
                    // and the new value lands at 199.
                    countTK++;
                    if (countTK > 199)
                    {
                        countTK = 199;
                        for (int i = 0; i < countTK; i++)
                        {
                            chartTK[i] = chartTK[i + 1];
                        }
                    }
                    chartTK[countTK] = SensorTK.CurrentVoltage / 10.0F;

                    this.SensorVoltTK_chart.Series[0].Points.Clear();

                    // The loop plots up to the value just stored. The chart shows at most 200
                    // points, indexed 0..199 on the X axis.
                    for (int i = 0; i <= countTK; i++)
                    {
                        this.SensorVoltTK_chart.Series[0].Points.AddXY(i, chartTK[i]);
                    }
                }

                this.SensorTK.StatusByte = data[3];
                // With bit 0x01 clear, the voltage box is blanked even if a reading was just
                // written above, because this step runs after it.
                if ((SensorTK.StatusByte & 0x01) == 0x00)
                {
                    this.CurrentVotageTK_value.Text = "----.-";
                    this.StateExchange_label.Text = "Датчик выключен";
                    this.StateExchange_label.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    this.StateExchange_label.Text = "Обмен данными с блоком датчика";
                    this.StateExchange_label.BackColor = System.Drawing.Color.LightGreen;
                }

                // Bit 0x80 selects the setup-mode banner; when it is clear, the normal-mode banner
                // is shown.
                if ((SensorTK.StatusByte & 0x80) == 0x80)
                {
                    this.OperationMode_label.Text = "Режим настройки";
                    this.OperationMode_label.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    this.OperationMode_label.Text = "Рабочий режим";
                    this.OperationMode_label.BackColor = System.Drawing.Color.LightGreen;
                }

                // Bits 0x08 and 0x04 are fault flags and take precedence over the threshold
                // levels; the level banner is shown only when both are clear.
                if ((SensorTK.StatusByte & 0x0C) == 0x00)
                {
                    // Bits 4–6 are mapped by their highest set bit, so 0x30 reads as threshold 2
                    // and any value with 0x40 reads as the shutdown threshold.
                    switch (SensorTK.StatusByte & 0x70)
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
                        case 0x40:
                        case 0x50:
                        case 0x60:
                        case 0x70:
                            this.ThresholdValues_label.Text = "Превышение порога отключения";
                            this.ThresholdValues_label.BackColor = System.Drawing.Color.Red;
                            break;
                    }
                }
                else
                {
                    // If both fault bits are set, 0x08 wins and only the sensor-fault text is
                    // shown.
                    if ((SensorTK.StatusByte & 0x08) != 0x00)
                    {
                        this.ThresholdValues_label.Text = "Авария сенсора";
                        this.ThresholdValues_label.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        if ((SensorTK.StatusByte & 0x04) != 0x00)
                        {
                            this.ThresholdValues_label.Text = "Ошибка настройки";
                            this.ThresholdValues_label.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }


                // For IDs 20 and 3, bit 0x02 chooses between the two hydrocarbon labels. ID 21
                // always shows H2, and any other ID leaves the label as it was.
                if ((SensorID == 20) || (SensorID == 3))
                {
                    if ((SensorTK.StatusByte & 0x02) == 0x02)
                    {
                        this.SensorType_label.Text = "C₃H₈";
                    }
                    else
                    {
                        this.SensorType_label.Text = "CH₄";
                    }
                }
                else if (SensorID == 21)
                {
                    this.SensorType_label.Text = "H2";
                }

                // The command payload is applied only when bit 0x80 of the exchange byte is set;
                // otherwise byte 9 is not read.
                if ((SensorTK.StateExchange & 0x80) == 0x80)
                {
                    switch ((SensorTK_CMD)data[9])
                    {
                        case SensorTK_CMD.CHANGE_SENSOR_TYPE:
                        case SensorTK_CMD.OPERATION_MODE_WITH_SAVE:
                        case SensorTK_CMD.GET_CONC_VOLTAGE_VALUES:
                            break;
                        case SensorTK_CMD.READ_SETTING_VOLTAGE:
                        case SensorTK_CMD.SETTING_NULL_VALUE:
                        case SensorTK_CMD.SETTING_NULL_VOLTAGE:
                        case SensorTK_CMD.SETTING_CONC_VOLTAGE:
                            {
                                // Both voltage answers share one layout: the null voltage comes
                                // first, then the concentration voltage, each in tenths of a
                                // millivolt.
                                SensorTK.NullVoltage = (ushort)((data[11]) | (data[12] << 8));
                                this.NullVoltageTK_value.Text = String.Format("{0:F1}", this.SensorTK.NullVoltage / 10.0F);

                                SensorTK.ConcentrationVoltage = (ushort)((data[13]) | (data[14] << 8));
                                this.ConcentrationVoltageTK_value.Text = String.Format("{0:F1}", this.SensorTK.ConcentrationVoltage / 10.0F);
                            }; break;
                        case SensorTK_CMD.READ_SETTING_CONC_THRESHOLD1:
                            {
                                // Concentration and threshold values are unsigned hundredths, so
                                // 125 is written into the box as 1.25.
                                SensorTK.ConcentrationValue = (ushort)((data[11]) | (data[12] << 8));
                                this.SettingConcentrationTK_value.Text = String.Format("{0:F2}", SensorTK.ConcentrationValue / 100.0F);

                                SensorTK.ThresholdValue1 = (ushort)((data[13]) | (data[14] << 8));
                                this.Threshold1TK_value.Text = String.Format("{0:F2}", SensorTK.ThresholdValue1 / 100.0F);
                            }; break;
                        case SensorTK_CMD.READ_SETTING_THRESHOLD2_3:
                            {
                                SensorTK.ThresholdValue2 = (ushort)((data[11]) | (data[12] << 8));
                                this.Threshold2TK_value.Text = String.Format("{0:F2}", SensorTK.ThresholdValue2 / 100.0F);

                                SensorTK.ThresholdValue3 = (ushort)((data[13]) | (data[14] << 8));
                                this.Threshold3TK_value.Text = String.Format("{0:F2}", SensorTK.ThresholdValue3 / 100.0F);
                            }; break;
                    }
                }
            }
        }
        #endregion

        #region Работа с графиком
        /// <summary>
        /// A fixed 200-slot history; countTK is -1 when empty and otherwise indexes the newest
        /// valid entry.
        /// </summary>
        float[] chartTK = new float[200];
        int countTK = -1;

        /// <summary>
        /// The Down and Up pixel positions are relative to the plot's top-left corner, which the
        /// handlers take as 70 px right of and 20 px below the chart's origin. valX, valY, startX
        /// and startY capture the axis ranges at the moment of a right-button press.
        /// </summary>
        int DownX = 0, DownY = 0, UpX = 0, UpY = 0;
        double valX, valY, startX, startY;

        private void SensorVoltTK_chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int x = e.X - 70;
                int y = e.Y - 20;

                // Dragging pans the view by the fraction of the 425 by 275 plot the cursor has
                // moved. With valX 200, a drag from DownX 100 to 185 gives deltaX of -40, so the X
                // axis becomes startX-40 to startX+160. The Y term has the opposite sign, because
                // screen Y grows downward.
                double deltaX = ((DownX - x) * valX) / 425.0;
                double deltaY = ((y - DownY) * valY) / 275.0;

                this.SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum = startX + Math.Round(deltaX);
                this.SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum = startX + Math.Round(deltaX) + valX;
                this.SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum = startY + Math.Round(deltaY);
                this.SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum = startY + Math.Round(deltaY) + valY;
            }
        }

        /// <summary>
        /// A left press records only the zoom start. A right press also snapshots the axes, so that
        /// MouseMove pans from a fixed base instead of compounding on each move.
        /// </summary>
        private void SensorVoltTK_chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (e.X > 70) DownX = e.X - 70; else DownX = 0;
                if (e.Y > 20) DownY = e.Y - 20; else DownY = 0;
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A press left of or above the plot area counts as its edge.
                if (e.X > 70) DownX = e.X - 70; else DownX = 0;
                if (e.Y > 20) DownY = e.Y - 20; else DownY = 0;

                double xMin = this.SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum;
                double xMax = this.SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum;
                double yMin = this.SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum;
                double yMax = this.SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum;

                this.valX = xMax - xMin;
                this.valY = yMax - yMin;
                this.startX = xMin;
                this.startY = yMin;
            }
        }

        private void SensorVoltTK_chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The release point is clamped to the 425 by 275 plot area on every edge.
                if (e.X > 70 && e.X < 495) UpX = e.X - 70;
                else if (e.X >= 495) UpX = 425;
                else UpX = 0;
                if (e.Y > 20 && e.Y < 295) UpY = e.Y - 20;
                else if (e.Y >= 295) UpY = 275;
                else UpY = 0;

                // A drag down and to the right zooms into the selected rectangle. Y is inverted,
                // because pixel 0 is the top of the plot.
                if (DownX < UpX && DownY < UpY)
                {
                    double xMin = this.SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum;
                    double xMax = this.SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum;
                    double yMin = this.SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum;
                    double yMax = this.SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum;

                    // Example with Y 500..2000 and X 0..200: DownY 55 and UpY 110 give Y
                    // 1400..1700, while DownX 85 and UpX 170 give X 40..80. Floor and ceiling keep
                    // the whole selection inside the new range.
                    this.SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum = yMin + Math.Floor(((275 - UpY) * (yMax - yMin) / 275.0));
                    this.SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum = yMin + Math.Ceiling(((275 - DownY) * (yMax - yMin) / 275.0));
                    this.SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum = xMin + Math.Floor(DownX * (xMax - xMin) / 425.0);
                    this.SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum = xMin + Math.Ceiling(UpX * (xMax - xMin) / 425.0);
                }

                // A drag up and to the left restores the designer's default ranges. Drags with
                // mixed directions change nothing.
                if (DownX > UpX && DownY > UpY)
                {
                    this.SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum = 200.0;
                    this.SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum = 0.0;

                    this.SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum = 2000.0;
                    this.SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum = 500.0;
                }
            }
        }
        #endregion

        #region Обработка событий в TextBox
        private void SettingParam_keyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;

            // Suppresses every character except digits, '.', ',' and Backspace. A character that
            // is suppressed still goes through the dot replacement below.
            if
            ((ch < '0' || ch > '9')
              && (ch != '.')
              && (ch != ',')
              && (ch != (char)Keys.Back))
            {
                e.Handled = true;
            }

            // A typed dot is turned into a comma, which the getters read as the decimal point.
            if (ch == '.') e.KeyChar = ',';
        }
        #endregion
    }
}

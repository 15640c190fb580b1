using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FP22_Series_v3._2._0
{
    public partial class FD09_Sensor : UserControl
    {

        #region Данные полученные из ответного пакета

        private struct Pressure_DataPack
        {
            public byte StateExchange;                  //Байт состояния обмена
            public byte StatusByte;                     //Байт состояния датчика
            public Int16 CurrentPressure;               //Текущее значение давления
            public UInt16 CurrentVoltage;               //Текущее значение напряжения
            public UInt16 NullVoltage;                  //Значение напряжения нуля
            public UInt16 PressureVoltage;              //Значение напряжения давления
            public UInt16 PressureValue;                //Настроечное значение давления
            public UInt16 ThresholdValue;               //Настроечное пороговое значение
        }

        #endregion

        // доступ к значениям порога устновки давления
        public UInt16 GetPressureValue { get { float val = float.Parse(this.SettingPressure_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture); return (UInt16)Math.Min(Math.Round(val * 100), UInt16.MaxValue);} }
        /// <summary>
        /// The fields are stored in hundredths, rounded: the text "1,25" gives 125. Both ',' (the
        /// key filter in SettingParam_keyPress types it for '.') and '.' are read as the decimal
        /// point, whatever the culture, and a value above 655.35 gives 655.35. A field still
        /// holding "-.--" makes float.Parse throw.
        /// </summary>
        public UInt16 GetThresholdValue { get { float val = float.Parse(this.Threshold_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture); return (UInt16)Math.Min(Math.Round(val * 100), UInt16.MaxValue);} }

        //Команды датчика давления
        private enum PressureSensor_CMD
        {
            READ_SETTING_VOLTAGE = 0x02,            //чтение настроечных напряжений давления (впомогат.ф-ция)
            READ_SETTING_VALUES = 0x03,             //чтение настроечных значений давления
            SETTING_NULL_VALUE = 0x05,              //установка датчика на 0 (впомогат.ф-ция)
            SETTING_MODE = 0x06,                    //установка датчика в режим настройки
            OPERATION_MODE_WITH_SAVE = 0x07,        //установка датчика в рабочий режим с сохранением настроек
            DISABLE_SENSOR_TK = 0x08,               //отключение встроенного RS485
            ENABLE_SENSOR_TK = 0x09,                //подключение встроенного RS485
            WRITE_SETTING_PRESSURE_THRESHOLD = 0x0A,//настройка порогов давления
            GET_PRESSURE_VOLTAGE = 0x0C,            //получить напряжение давления в режиме настройки
            SET_PRESSURE_VOLTAGE = 0x0E,            //установить значение давления в режиме настройки
            SET_NULL_VOLTAGE = 0x0F              //установка нулевых показаний датчика
        }


        //Структура
        private Pressure_DataPack Pressure = new Pressure_DataPack();
        float[] chart = new float[200];
        int count = -1;

        #region Конструктор

        public FD09_Sensor()
        {
            InitializeComponent();

            // The series starts with a single point at (0,0). The first decoded packet clears it.
            SensorVolt_chart.Series[0].Points.Clear();
            SensorVolt_chart.Series[0].Points.AddXY(0, 0);
        }

        public void SetDefaultInterface()
        {
            NullVoltage_value.Text = "---";                 //Напряжение нуля
            PressureVoltage_value.Text = "----.-";          //Напряжение давления
            SettingPressure_value.Text = "-.--";            //Настроечное значение
            Threshold_value.Text = "-.--";                  //Пороговое значение

            // count is the index of the newest sample, so -1 empties the plot history logically.
            // The old values stay in the array until they are overwritten.
            this.count = -1;
        }

        #endregion

        #region Обработка принятого массива данных

        public void DecodeAnswerPack(byte[] data)
        {
            // Only packets with 0x0A in data[1] are decoded, and all others are ignored. The
            // method indexes up to data[14] without checking the length, so it expects a full
            // packet.
            if (data[1] == 0x0A)
            {
                #region Распаковка байтов и декодирование информации

                Pressure.StateExchange = data[2];                                           //StateByte
                if ((Pressure.StateExchange & 0x08) == 0x08)                                   //Есть данные по давлению и напряжению
                {
                    // Multi-byte fields arrive low byte first: data[4] is the low byte, data[5]
                    // the high. The cast to Int16 keeps the sign, so 0xFF38 reads as -200 and
                    // shows as -2.00.
                    Pressure.CurrentPressure = (Int16)((data[5] << 8) | data[4]);           //Jlo, Jhi
                    CurrentPressure_value.Text = string.Format("{0:F2}", (float)(Pressure.CurrentPressure / 100.0));//Отображаем

                    Pressure.CurrentVoltage = (UInt16)((data[7] << 8) | data[6]);           //Jlo, Jhi
                    // Raw voltage counts are divided by 40 for display, so a raw 40000 shows as
                    // 1000.0.
                    CurrentVotage_value.Text = string.Format("{0:F1}", (float)(Pressure.CurrentVoltage / 40.0));//Отображаем

                    // The first sample goes to index 0, and the loop below draws indices 0 to
                    // count, the newest sample included.
                    count++;
                    // When the buffer is full, count is held at 199 and every value moves one
                    // place left, so the plot scrolls and keeps the last 200 points.
                    if (count > 199)
                    {
                        count = 199;
                        for (int i = 0; i < count; i++)
                        {
                            chart[i] = chart[i + 1];
                        }
                    }
                    // The chart buffer holds the scaled voltage, not the raw counts, which is why
                    // the Y axis defaults to the range 500 to 2000.
                    chart[count] = (float)(Pressure.CurrentVoltage / 40.0);

                    SensorVolt_chart.Series[0].Points.Clear();
                    for (int i = 0; i <= count; i++)
                    {
                        SensorVolt_chart.Series[0].Points.AddXY(i, chart[i]);
                    }
                }

                //----------------
                Pressure.StatusByte = data[3];
                //----------------
                if ((Pressure.StatusByte & 0x01) == 0x00)                                   //Сервисный бит -> данные некорректны!
                {
                    //Прочерки под измерениями
                    CurrentVotage_value.Text = "----.-";
                    StateExchange_label.Text = "Датчик выключен";
                    StateExchange_label.BackColor = Color.Yellow;
                }
                else                                                                        //Сервисный бит -> данные корректны!
                {
                    StateExchange_label.Text = "Обмен данными с блоком датчика";
                    StateExchange_label.BackColor = Color.LightGreen;
                }

                if ((Pressure.StatusByte & 0x80) == 0x80)
                {
                    OperationMode_label.Text = "Режим настройки";
                    OperationMode_label.BackColor = Color.Yellow;
                }
                else
                {
                    OperationMode_label.Text = "Рабочий режим";
                    OperationMode_label.BackColor = Color.LightGreen;
                }

                ThresholdValues_label.Visible = false;

                //----------------
                //Если мы находимся режиме настройки
                //----------------
                if ((Pressure.StateExchange & 0x80) == 0x80)                                //Датчик в обмене
                {
                    // The command echoed in data[9] decides how data[11..14] are read. Voltage
                    // replies are scaled by 40, and value replies by 100.
                    switch ((PressureSensor_CMD)data[9])
                    {
                        //Вытащить данные по настроечным напряжениям
                        case PressureSensor_CMD.READ_SETTING_VOLTAGE:
                        case PressureSensor_CMD.SETTING_NULL_VALUE:
                        case PressureSensor_CMD.GET_PRESSURE_VOLTAGE:
                        case PressureSensor_CMD.SET_PRESSURE_VOLTAGE:
                        case PressureSensor_CMD.SET_NULL_VOLTAGE:

                        //Пишем в структуру
                            Pressure.NullVoltage = (UInt16)((data[12] << 8) | data[11]);        //Jlo, Jhi
                            NullVoltage_value.Text = string.Format("{0:F2}", (float)(Pressure.NullVoltage / 40.0));//Отображаем

                            Pressure.PressureVoltage = (UInt16)((data[14] << 8) | data[13]);    //Jlo, Jhi
                            PressureVoltage_value.Text = string.Format("{0:F2}", (float)(Pressure.PressureVoltage / 40.0));//Отображаем
                            break;

                        //Вытащить данные по настроечным значениям давлений и порогов
                        case PressureSensor_CMD.READ_SETTING_VALUES:
                        case PressureSensor_CMD.WRITE_SETTING_PRESSURE_THRESHOLD:
                            Pressure.PressureValue = (UInt16)((data[12] << 8) | data[11]);      //Jlo, Jhi
                            SettingPressure_value.Text = string.Format("{0:F2}", (float)(Pressure.PressureValue / 100.0));//Отображаем

                            Pressure.ThresholdValue = (UInt16)((data[14] << 8) | data[13]);     //Jlo, Jhi
                            Threshold_value.Text = string.Format("{0:F2}", (float)(Pressure.ThresholdValue / 100.0));//Отображаем
                            break;

                        case PressureSensor_CMD.SETTING_MODE:
                            break;
                        case PressureSensor_CMD.OPERATION_MODE_WITH_SAVE:
                            break;
                        case PressureSensor_CMD.DISABLE_SENSOR_TK:
                            break;
                        case PressureSensor_CMD.ENABLE_SENSOR_TK:
                            break;
                    }

                }
                #endregion
            }
        }

        #endregion
        private void SensorVolt_chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) {
                // The offsets 70 and 20 move the mouse position from control pixels to plot
                // pixels. The drag code takes the plot area as 425 by 275 pixels.
                int X = e.X - 70;
                int Y = e.Y - 20;

                // Dragging with the right button pans the view. The pixel distance is converted
                // into axis units using the span saved on MouseDown. For example, dragging 85 px
                // left over a 200-wide X span moves the view by 40. Y is inverted because screen Y
                // grows downward.
                double valueX = ((this.DownX - X) / 425.0) * valX;
                double valueY = ((Y - this.DownY) / 275.0) * valY;

                SensorVolt_chart.ChartAreas[0].AxisX.Minimum = startX + Math.Round(valueX);
                SensorVolt_chart.ChartAreas[0].AxisX.Maximum = (startX + Math.Round(valueX)) + valX;

                SensorVolt_chart.ChartAreas[0].AxisY.Minimum = startY + Math.Round(valueY);
                SensorVolt_chart.ChartAreas[0].AxisY.Maximum = (startY + Math.Round(valueY)) + valY;
            }
        }

        private double valX;
        private double valY;
        private double startX;
        private double startY;
        private int DownX = 0;
        private int DownY = 0;
        private int UpX = 0;
        private int UpY = 0;


        /// <summary>
        /// A press inside the plot stores the start corner. The right button also saves the current
        /// axis spans and origin for panning.
        /// </summary>
        private void SensorVolt_chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                if (e.X > 70) {
                    DownX = (e.X-70);
                } else {
                    DownX = 0;
                }
                if (e.Y > 20) {
                    DownY = (e.Y-20);
                } else {
                    DownY = 0;
                }
            } else if (e.Button == MouseButtons.Right) {
                if (e.X > 70) {
                    DownX = (e.X-70);
                } else {
                    DownX = 0;
                }
                if (e.Y > 20) {
                    DownY = (e.Y-20);
                } else {
                    DownY = 0;
                }

                double minX = SensorVolt_chart.ChartAreas[0].AxisX.Minimum;
                double maxX = SensorVolt_chart.ChartAreas[0].AxisX.Maximum;

                double minY = SensorVolt_chart.ChartAreas[0].AxisY.Minimum;
                double maxY = SensorVolt_chart.ChartAreas[0].AxisY.Maximum;

                valX = maxX - minX;
                valY = maxY - minY;

                startX = minX;
                startY = minY;
            }
        }
        private void SensorVolt_chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                // The release point is clamped to the edges of the plot.
                if ((e.X > 70) && (e.X < 495)) {
                    UpX = (e.X - 70);
                } else if (e.X >= 495) {
                    UpX = 425;
                } else {
                    UpX = 0;
                }

                if ((e.Y > 20) && (e.Y < 295)) {
                    UpY = (e.Y - 20);
                } else if (e.Y >= 295) {
                    UpY = 275;
                } else {
                    UpY = 0;
                }

                // A left-button drag down and to the right zooms to the selected rectangle. Pixel
                // rows are turned around so the top of the box becomes the Y maximum.
                if ((DownX < UpX) && (DownY < UpY)) {
                    double minX = SensorVolt_chart.ChartAreas[0].AxisX.Minimum;
                    double maxX = SensorVolt_chart.ChartAreas[0].AxisX.Maximum;

                    double minY = SensorVolt_chart.ChartAreas[0].AxisY.Minimum;
                    double maxY = SensorVolt_chart.ChartAreas[0].AxisY.Maximum;

                    // For example, on a 500..2000 Y axis, a box from DownY 0 to UpY 275 keeps the
                    // range 500..2000.
                    SensorVolt_chart.ChartAreas[0].AxisY.Minimum = minY + Math.Floor((275 - UpY) * (maxY - minY) / 275);
                    SensorVolt_chart.ChartAreas[0].AxisY.Maximum = minY + Math.Ceiling((275 - DownY) * (maxY - minY) / 275);
                    SensorVolt_chart.ChartAreas[0].AxisX.Minimum = minX + Math.Floor(DownX * (maxX - minX) / 425);
                    SensorVolt_chart.ChartAreas[0].AxisX.Maximum = minX + Math.Ceiling(UpX * (maxX - minX) / 425);
                }

                // A left-button drag up and to the left resets the axes to the default view of
                // 0..200 by 500..2000, the same as the designer values.
                if ((DownX > UpX) && (DownY > UpY)) {
                    SensorVolt_chart.ChartAreas[0].AxisX.Maximum = 200;
                    SensorVolt_chart.ChartAreas[0].AxisX.Minimum = 0;
                    SensorVolt_chart.ChartAreas[0].AxisY.Maximum = 2000;
                    SensorVolt_chart.ChartAreas[0].AxisY.Minimum = 500;
                }
            }
        }

        private void SettingParam_keyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            // Only digits, comma, point and Backspace are allowed. Any other key is swallowed.
            if ((ch < '0' || ch > '9') && ch != ',' && ch != '.' && ch != (char)Keys.Back)
                e.Handled = true;
            // The point is replaced with a comma; GetPressureValue and GetThresholdValue read
            // either as the decimal point.
            if (ch == '.') e.KeyChar = ',';
        }
    }
}

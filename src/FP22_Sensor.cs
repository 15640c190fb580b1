using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace FP22_Series_v3._2._0
{
    public partial class FP22_Sensor : UserControl
    {
        // Структура пакета-ответа о датчиках типа "ТК" FP22 (семейство ГЛАЙДЕР, ПИОН)
        private struct SensorTK_DataPack
        {
            public byte StateExchange;               // Байт состояния: изменения в датчике
            public byte StatusByte;                  // Байт состояния
            public short CurrentConcentration;       // Текущее значение концентрации, об.д.%
            public ushort CurrentVoltage;            // Текущее напряжение на датчике, мВ
            public ushort NullVoltage;               // Напряжение нуля, мВ
            public ushort ConcentrationVoltage;      // Напряжение концентрации, мВ
            public ushort ConcentrationValue;        // Значение концентрации, об.д.%
            public ushort ThresholdValue1;           // Пороговое значение 1, об.д.%
            public ushort ThresholdValue2;           // Пороговое значение 2, об.д.%
            public ushort ThresholdValue3;           // Порог отключения, об.д.%
        }
        // Команды управления датчиком ТК:
        private enum SensorTK_CMD
        {
            CHANGE_SENSOR_TYPE = 0x01,      // Смена вида датчика на данный разъем
            READ_SETTING_VOLTAGE = 0x02,    // Чтение параметров настройки по напряжениям
            READ_SETTING_CONC_THRESHOLD1 = 0x03,    // Чтение параметров настройки по конц. и порогу 1
            READ_SETTING_THRESHOLD2_3 = 0x04,       // Чтение параметров порогов 2 и 3 датчика
            SETTING_NULL_VALUE = 0x05,              // Настройка на нижнюю точку характеристики 
            SETTING_MODE = 0x06,                    // Переход в режим настройки 
            OPERATION_MODE_WITH_SAVE = 0x07,        // Перевод датчика в рабочий режим с сохранением параметро
            DISABLE_SENSOR_TK = 0x08,               // Отключение датчика от блока датчика 
            ENABLE_SENSOR_TK = 0x09,                // Подключение блока датчика к БУ
            WRITE_SETTING_CONC_THRESHOLD1 = 0x0A,   // Запись настроечных параметров концентрации и порога 1
            WRITE_SETTING_THRESHOLD2_3 = 0x0B,      // Запись настроечных параметров пороговых значений 2 и 3
            GET_CONC_VOLTAGE_VALUES = 0x0C,         // Получение всех данных настройки, запрос
            SETTING_NULL_VOLTAGE = 0x0E,            // Настройка на напряжение нуля
            SETTING_CONC_VOLTAGE = 0x0F,            // Установка напряжения концентрации
            ENABLE_SENSOR_PP = 0x12,                // Подключение блока датчика ПП
            DISABLE_SENSOR_PP = 0x14,               // Отключение блока датчика ПП
            GET_VOLTAGE_VALUE = 0x15,               // Получение информации о текущем напряжении
        }

        // Структура пакета-ответа о датчиках типа "ПП" FP22 (семейство ГЛАЙДЕР, ПИОН)
        private struct SensorPP_DataPack
        {
           public byte StateExchange;            // Байт состояния: изменения в датчике
           public ushort CurrentVoltage;         // Текущее напряжение на датчике, мВ
           public ushort VoltageBack;            // Напряжение обратной связи 
        }

        private SensorTK_DataPack SensorTK; // Структура для хранения данных о сенсоре ТК
        private SensorPP_DataPack SensorPP; // Структура для хранения данных о сенсоре ПП

        private byte SensorID = 0;      // Ид типа датчика

        // Массив и счетчик точек показаний напряжения на сенсоре ТК
        private float[] chartTK = new float[200];
        private int countTK = -1;

        // Массив и счетчик точек показаний напряжения на сенсоре ПП
        private float[] chartPP = new float[200];
        private int countPP = -1;


        // Конструктор UserControl
        public FP22_Sensor()
        {
            InitializeComponent();

            // This replaces any designer points with a single point at (0,0), so the series is
            // never empty before the first packet.
            SensorVoltTK_chart.Series[0].Points.Clear();
            SensorVoltTK_chart.Series[0].Points.AddXY(0, 0);

            SensorVoltPP_chart.Series[0].Points.Clear();
            SensorVoltPP_chart.Series[0].Points.AddXY(0, 0);
        }

        // Установка типа датчика:
        // Установка ID
        public byte SensorTypeID
        {
            set { SensorID = value; }
        }

        // Получить значение концентрации ТК
        public ushort GetSettingConcentration
        {
            get
            {
                // The key filter turns '.' into ',', and a value read from the device shows the
                // current culture's separator, so either is read as the decimal point.
                float concentration = float.Parse(SettingConcentrationTK_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                // Scaled by 100 and rounded, so "1,25" becomes 125 even where the float product
                // lands just below it. A value above 655.35 does not fit in a ushort and is sent
                // as 655.35.
                return (ushort)Math.Min(Math.Round(concentration * 100), ushort.MaxValue);
            }
        }

        // Получить значение порога 1 ТК
        public ushort GetThershold1
        {
            get
            {
                float concentration = float.Parse(Threshold1TK_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                return (ushort)Math.Min(Math.Round(concentration * 100), ushort.MaxValue);
            }
        }

        // Получить значение порога 2 ТК 
        public ushort GetThershold2
        {
            get
            {
                float concentration = float.Parse(Threshold2TK_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                return (ushort)Math.Min(Math.Round(concentration * 100), ushort.MaxValue);
            }
        }

        // Получить значение порога 3 ТК
        public ushort GetThershold3
        {
            get
            {
                float concentration = float.Parse(Threshold3TK_value.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                return (ushort)Math.Min(Math.Round(concentration * 100), ushort.MaxValue);
            }
        }

        // Установка первоначального состояния
        public void SetDefaultInterface()
        {
            SensorType_label.Text = "---";
            CurrentConcentration_value.Text = "-.--";
            CurrentVotageTK_value.Text = "----.-";
            CurrentVotagePP_value.Text = "----.-";

            NullVoltageTK_value.Text = "----.-";
            ConcentrationVoltageTK_value.Text = "----.-";
            SettingConcentrationTK_value.Text = "-.--";
            Threshold1TK_value.Text = "-.--";
            Threshold2TK_value.Text = "-.--";
            Threshold3TK_value.Text = "-.--";

            // Resetting the counters (the index of the newest sample) restarts both histories. Old
            // array values stay in place until they are overwritten.
            countTK = -1;
            countPP = -1;
        }

        // Функция расшифровки пакета-ответа по данному сенсору ТК
        public void DecodeAnswerPackTK(byte[] data)
        {
            // Byte 1 identifies the packet kind. Only kind 0x01 is decoded here, and anything else
            // is ignored.
            if (data[1] == 0x01)
            {
                SensorTK.StateExchange = data[2];           // Первый байт состояния сенсора

                // Concentration, voltage and the chart update only when state bit 0x08 is set.
                // Otherwise the last shown values stay.
                if ((SensorTK.StateExchange & 0x08) == 0x08)
                {
                    // Fields are little-endian, low byte first. Concentration is signed and scaled
                    // by 100: bytes 0x2C, 0x01 give 300, shown as "3.00".
                    SensorTK.CurrentConcentration = (short)(data[4] | (data[5]<<8));    // Текущий уровень концентрации ТК СС
                    CurrentConcentration_value.Text = String.Format("{0:F2}", SensorTK.CurrentConcentration/100f);
                
                    // Voltage is sent in tenths of a millivolt: 12345 is shown as "1234.5".
                    SensorTK.CurrentVoltage = (ushort)(data[6] | (data[7] << 8));       // Текущий уровень напряжения ТК, мВ
                    CurrentVotageTK_value.Text = String.Format("{0:F1}", SensorTK.CurrentVoltage/10f);

                    // Once 200 samples exist, the counter stays at 199 and the history shifts left
                    // by one, so the oldest sample drops out and the newest always lands in the
                    // last slot. Before that, the first sample goes to index 0, because the
                    // counter starts at -1 and is incremented before it is used.
                    if (++countTK > 199)
                    {
                        countTK = 199;
                        for (int count = 0; count < countTK; count++ )
                        {
                            chartTK[count] = chartTK[count + 1];
                        }
                    }
                    chartTK[countTK] = SensorTK.CurrentVoltage / 10f;

                    // The series is rebuilt from the array on every packet. Indices up to countTK
                    // are plotted, and X is the array index, which matches the designer's fixed
                    // 0..200 X axis.
                    SensorVoltTK_chart.Series[0].Points.Clear();
                    for (int count = 0; count <= countTK; count++)
                    {
                        SensorVoltTK_chart.Series[0].Points.AddXY(count, chartTK[count]);
                    }
                }

                SensorTK.StatusByte = data[3];

                // When bit 0x01 is clear, the voltage field is blanked. This overrides the value
                // written above from the same packet.
                if ((SensorTK.StatusByte & 0x01) == 0)
                {
                    CurrentVotageTK_value.Text = "----.-";
                    StateExchange_label.Text = "Датчик выключен";
                    StateExchange_label.BackColor = Color.Yellow;
                }
                else
                {
                    StateExchange_label.Text = "Обмен данными с блоком датчика";
                    StateExchange_label.BackColor = Color.LightGreen;
                }

                if ((SensorTK.StatusByte & 0x80) == 0x80)
                {
                    OperationMode_label.Text = "Режим настройки";
                    OperationMode_label.BackColor = Color.Yellow;
                }
                else
                {
                    OperationMode_label.Text = "Рабочий режим";
                    OperationMode_label.BackColor = Color.LightGreen;
                }

                // Fault bits 0x0C take precedence over the threshold bits 0x70. A sensor fault
                // (0x08) wins over a setting error (0x04), and both show on red.
                if ((SensorTK.StatusByte & 0x0C) == 0)
                {
                    // The highest set threshold bit decides the message: 0x30 shows threshold 2,
                    // and any value with 0x40 set shows the cut-off threshold.
                    switch (SensorTK.StatusByte & 0x70)
                    {
                        case 0x00:  
                            ThresholdValues_label.Text = "";
                            ThresholdValues_label.BackColor = Color.LightGreen;
                            break;

                        case 0x10:
                            ThresholdValues_label.Text = "Превышение порога 1";
                            ThresholdValues_label.BackColor = Color.OrangeRed;
                            break;

                        case 0x20:
                        case 0x30:
                            ThresholdValues_label.Text = "Превышение порога 2";
                            ThresholdValues_label.BackColor = Color.Red;
                            break;

                        case 0x40:
                        case 0x50:
                        case 0x60:
                        case 0x70:
                            ThresholdValues_label.Text = "Превышение порога отключения";
                            ThresholdValues_label.BackColor = Color.Red;
                            break;
                    }
                }
                else
                {
                    if ((SensorTK.StatusByte & 0x08) != 0)
                    {
                        ThresholdValues_label.Text = "Авария сенсора";
                        ThresholdValues_label.BackColor = Color.Red;
                    }
                    else
                        if ((SensorTK.StatusByte & 0x04) != 0)
                        {
                            ThresholdValues_label.Text = "Ошибка настройки";
                            ThresholdValues_label.BackColor = Color.Red;
                        }
                }

                // IDs 20 and 3 share a detector, and status bit 0x02 picks C₃H₈ over CH₄. Any
                // other ID leaves the label unchanged.
                if (SensorID == 20 || SensorID == 3)
                {
                    if ((SensorTK.StatusByte & 0x02) == 0x02)
                    {
                        SensorType_label.Text = "C₃H₈";
                    }
                    else
                    {
                        SensorType_label.Text = "CH₄";
                    }
                }
                else
                    if (SensorID == 21)
                    {
                        SensorType_label.Text = "H2";
                    }

                // Settings in bytes 11..14 are read only when state bit 0x80 is set. Byte 9 then
                // names the command this packet answers. Codes not listed are ignored.
                if ((SensorTK.StateExchange & 0x80) == 0x80)
                {
                    switch ((SensorTK_CMD)data[9])      // Анализ кода команды пакета-ответа
                    {
                        case SensorTK_CMD.READ_SETTING_VOLTAGE:
                        case SensorTK_CMD.SETTING_NULL_VALUE:
                        case SensorTK_CMD.SETTING_NULL_VOLTAGE:
                        case SensorTK_CMD.SETTING_CONC_VOLTAGE:
                            // Both setting voltages use the same 0.1 mV scaling as the live
                            // voltage.
                            SensorTK.NullVoltage = (ushort)(data[11] | (data[12] << 8));    // Напряжение нуля ТК, мВ
                            NullVoltageTK_value.Text = string.Format("{0:F1}", SensorTK.NullVoltage/10f);
                            SensorTK.ConcentrationVoltage = (ushort)(data[13] | (data[14] << 8));   // Напряжение концентрации ТК, мВ
                            ConcentrationVoltageTK_value.Text = string.Format("{0:F1}", SensorTK.ConcentrationVoltage/10f);
                            break;

                        case SensorTK_CMD.READ_SETTING_CONC_THRESHOLD1:
                            // Concentration and thresholds use the same ×100 scaling as the
                            // setting getters: 250 is shown as "2.50".
                            SensorTK.ConcentrationValue = (ushort)(data[11] | (data[12] << 8));
                            SettingConcentrationTK_value.Text = String.Format("{0:F2}", SensorTK.ConcentrationValue / 100f);

                            SensorTK.ThresholdValue1 = (ushort)(data[13] | (data[14] << 8));
                            Threshold1TK_value.Text = String.Format("{0:F2}", SensorTK.ThresholdValue1 / 100f);
                            break;

                        case SensorTK_CMD.READ_SETTING_THRESHOLD2_3:
                            SensorTK.ThresholdValue2 = (ushort)(data[11] | (data[12] << 8));
                            Threshold2TK_value.Text = String.Format("{0:F2}", SensorTK.ThresholdValue2 / 100f);

                            SensorTK.ThresholdValue3 = (ushort)(data[13] | (data[14] << 8));
                            Threshold3TK_value.Text = String.Format("{0:F2}", SensorTK.ThresholdValue3 / 100f);
                            break;

                        case SensorTK_CMD.CHANGE_SENSOR_TYPE:
                        case SensorTK_CMD.OPERATION_MODE_WITH_SAVE:
                        case SensorTK_CMD.GET_CONC_VOLTAGE_VALUES:
                            break;
                    }
                }
            }
        }

        // Функция расшифровки пакета-ответа по данному сенсору ПП
        public void DecodeAnswerPackPP(byte[] data)
        {
            // Only packets of kind 0x02 are decoded here. The live data is gated by state bit 0x20
            // rather than the 0x08 used by the TK decoder.
            if (data[1] == 0x02)
            {
                SensorPP.StateExchange = data[2];       // Первый байт состояния сенсора
                if ((SensorPP.StateExchange & 0x20) == 0x20)
                {
                    SensorPP.CurrentVoltage = (ushort)(data[4] | (data[5] << 8));   // Текущее данные напряжения
                    CurrentVotagePP_value.Text = String.Format("{0:F1}", SensorPP.CurrentVoltage/10f);

                    SensorPP.VoltageBack = (ushort)(data[6] | (data[7] << 8));      // Напряжение обратной связи

                    // Same rolling 200-sample history as the TK chart.
                    if (++countPP > 199)
                    {
                        countPP = 199;
                        for (int count = 0; count < countPP; count++)
                        {
                            chartPP[count] = chartPP[count + 1];
                        }
                    }
                    chartPP[countPP] = SensorPP.CurrentVoltage / 10f;

                    SensorVoltPP_chart.Series[0].Points.Clear();
                    for (int count = 0; count <= countPP; count++)
                    {
                        SensorVoltPP_chart.Series[0].Points.AddXY(count, chartPP[count]);
                    }
                }

                // The PP packet's status byte is stored in the TK structure. Only its bit 0x01 is
                // used here, to blank the PP voltage.
                SensorTK.StatusByte = data[3];
                if ((SensorTK.StatusByte & 0x01) == 0)
                {
                    CurrentVotagePP_value.Text = "----.-";
                }
            }
        }

        double valX;
        double valY;
        double startX;
        double startY;

        /// <summary>
        /// The anchor and release points are in plot-area pixels, after the 70/20 px offsets are
        /// removed. Both charts share them.
        /// </summary>
        int DownX = 0;
        int DownY = 0;
        int UpX = 0;
        int UpY = 0;

        private void SensorVoltTK_chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
             int UserX = e.X - 70;
             int UserY = e.Y - 20;
             // Panning maps the mouse offset onto a 425×275 pixel plot area that starts 70 px from
             // the left and 20 px from the top. For example, with a 200-wide X range, dragging 85
             // px to the right moves the view 40 units toward lower X. Y moves the other way,
             // because screen Y grows downward.
             double ScrollX = (DownX - UserX) / 425.0 * valX;
             double ScrollY = (UserY - DownY) / 275.0 * valY;
             // The window width valX and height valY are kept from the right-button press, so
             // panning shifts the view without changing its size.
             SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum = startX + Math.Round(ScrollX);
             SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum = startX + Math.Round(ScrollX) + valX;
             SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum = startY + Math.Round(ScrollY);
             SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum = startY + Math.Round(ScrollY) + valY;
            }
        }

        private void SensorVoltTK_chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A press inside the left or top margin counts as the plot's edge.
                if (e.X > 70) DownX = e.X - 70; else DownX = 0;
                if (e.Y > 20) DownY = e.Y - 20; else DownY = 0;
            }
            else if (e.Button == MouseButtons.Right) 
            {
             // The pan anchor and the starting axis range are captured on the press. MouseMove
             // relies on them being set first.
             if (e.X > 70) DownX = e.X - 70; else DownX = 0;
             if (e.Y > 20) DownY = e.Y - 20; else DownY = 0;
             double Xmin = SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum;
             double Xmax = SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum;
             double Ymin = SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum;
             double Ymax = SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum;
             valX = Xmax - Xmin;
             valY = Ymax - Ymin;
             startX = Xmin;
             startY = Ymin;
            }
        }

        private void SensorVoltTK_chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
             // The release point is clamped to the edges of the plot area.
             if (e.X > 70 && e.X < 495) UpX = e.X - 70;  else if (e.X >= 495) UpX = 425; else UpX = 0;
             if (e.Y > 20 && e.Y < 295 ) UpY = e.Y - 20; else if (e.Y >= 295) UpY = 275; else UpY = 0;
             // Dragging down and to the right zooms into the box. Because screen Y is inverted,
             // the lower pixel edge becomes the new Y minimum. For example, with Y 500..2000 and a
             // box from y 0 to 275, the full 500..2000 range is kept.
             if (DownX < UpX && DownY < UpY)
             {
              double Xmin =   SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum;
              double Xmax =   SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum;
              double Ymin =   SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum;
              double Ymax =   SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum;
              SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum = Ymin + Math.Floor((275-UpY) * (Ymax - Ymin)/275.0);
              SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum = Ymin + Math.Ceiling((275-DownY) * (Ymax - Ymin)/275.0);
              SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum = Xmin + Math.Floor(DownX * (Xmax - Xmin)/425.0);
              SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum = Xmin + Math.Ceiling(UpX * (Xmax - Xmin)/425.0);
             } if (DownX > UpX && DownY > UpY) 
             {
              SensorVoltTK_chart.ChartAreas[0].AxisX.Maximum = 200;
              SensorVoltTK_chart.ChartAreas[0].AxisX.Minimum = 0;
              SensorVoltTK_chart.ChartAreas[0].AxisY.Maximum = 2000;
              SensorVoltTK_chart.ChartAreas[0].AxisY.Minimum = 500;
            }
           }
        }

        private void SensorVoltPP_chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int UserX = e.X - 70;
                int UserY = e.Y - 20;
                // Uses the same 70/20 px offsets and 425×275 plot area as the TK chart.
                double ScrollX = (DownX - UserX) / 425.0 * valX;
                double ScrollY = (UserY - DownY) / 275.0 * valY;
                SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum = startX + Math.Round(ScrollX);
                SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum = startX + Math.Round(ScrollX) + valX;
                SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum = startY + Math.Round(ScrollY);
                SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum = startY + Math.Round(ScrollY) + valY;
            }
        }

        private void SensorVoltPP_chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.X > 70) DownX = e.X - 70; else DownX = 0;
                if (e.Y > 20) DownY = e.Y - 20; else DownY = 0;
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (e.X > 70) DownX = e.X - 70; else DownX = 0;
                if (e.Y > 20) DownY = e.Y - 20; else DownY = 0;
                double Xmin = SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum;
                double Xmax = SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum;
                double Ymin = SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum;
                double Ymax = SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum;
                valX = Xmax - Xmin;
                valY = Ymax - Ymin;
                startX = Xmin;
                startY = Ymin;
            }
        }

        private void SensorVoltPP_chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.X > 70 && e.X < 495) UpX = e.X - 70; else if (e.X >= 495) UpX = 425; else UpX = 0;
                if (e.Y > 20 && e.Y < 295) UpY = e.Y - 20; else if (e.Y >= 295) UpY = 275; else UpY = 0;
                // Dragging down and to the right zooms into the dragged box, with the Y axis
                // inverted to match screen coordinates.
                if (DownX < UpX && DownY < UpY)
                {
                    double Xmin = SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum;
                    double Xmax = SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum;
                    double Ymin = SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum;
                    double Ymax = SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum;
                    SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum = Ymin + Math.Floor((275 - UpY) * (Ymax - Ymin) / 275.0);
                    SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum = Ymin + Math.Ceiling((275 - DownY) * (Ymax - Ymin) / 275.0);
                    SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum = Xmin + Math.Floor(DownX * (Xmax - Xmin) / 425.0);
                    SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum = Xmin + Math.Ceiling(UpX * (Xmax - Xmin) / 425.0);

                }
                // Dragging up and to the left restores the designer's default view of X 0..200 and
                // Y 500..2000.
                if (DownX > UpX && DownY > UpY)
                {
                    SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum = 200;
                    SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum = 0;
                    SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum = 2000;
                    SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum = 500;
                }
            }
        }

        private void SettingParam_keyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, both decimal separators and Backspace are allowed. Every other key is
            // swallowed.
            if ((("0123456789.,".IndexOf(e.KeyChar) < 0) && (e.KeyChar != (char)Keys.Back)))
            {
                e.Handled = true;
            }

            // The key is replaced before it reaches the box, so both separators are entered as
            // ','.
            if (e.KeyChar == '.')
            {
                e.KeyChar = ',';
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace FP22_Series_v3._2._0
{
    public partial class FPxx_Pump : UserControl
    {
        private struct Pump_DataPack
        {
            public byte StateExchange;   //Байт состояния обмена данными
            public byte StatusByte;      //Байт состояния блока питания насоса
            public UInt16 Current;       //Текущий ток через насос
            public byte Amplitude;       //Текущая амплитуда
            public byte Frequency;       //Текущая частота
        };

        /// <summary>
        /// Holds the values from the last accepted reply; read by GetFrequency and GetAmplitude.
        /// </summary>
        private Pump_DataPack Pump;  //Данные в последнем сеансе экмена по насосу
        private float[] chartPump = new float[200];
        private int countPump=-1;

        public FPxx_Pump()
        {
            InitializeComponent();
            //Отображение графика при старте программы
            //Стираем все точки содержащиеся в 1 серии
            PumpCurrent_chart.Series[0].Points.Clear();
            //Пока нет реальных значений, показываем 0
            PumpCurrent_chart.Series[0].Points.AddXY(0, 0);            
        }

        //Коды команд управления от блока насосов
        private enum Pump_CMD
        {
            AMPLITUDE_STEP_UP = 0x01,    //Увеличить амплитуду на 1 шаг
            FREQUENCY_STEP_UP = 0x03,    //Увеличить частоту на 1 шаг
            FREQUENCY_STEP_DOWN = 0x04,  //Снизить частоту на 1 шаг 
            SETTING_MODE = 0x06,         //Режим юстировки
            OPERATION_MODE = 0x07,       //Рабочий режим
            DISABLE_PUMP = 0x08,         //Выключить насос
            ENABLE_PUMP = 0x09,          //Включить насос  
            AMPLITUDE_STEP_DOWN = 0x0D,  //Снизить амплитуду на 1 шаг
            READ_PUMP_DATA = 0x0C        //Считать статус и регулируемые параметры
        };

        public byte GetFrequency
        {
            get
            {
                return Pump.Frequency;
            }
        }
        public byte GetAmplitude
        {
            get
            {
                return Pump.Amplitude;
            }
        }

        //------------------------------------------------------------------------
        //  Обработка событий графика тока насоса
        //  движение мыши
        //------------------------------------------------------------------------
        double valX; double valY;
        double startX; double startY;
        private void PumpCurrent_chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Pixel offsets 60 and 20 are taken as the plot origin inside the chart control;
                // 435 by 275 pixels is taken as the plot size.
                int mouseX = e.X - 60;
                int mouseY = e.Y - 20;

                // Converts the drag distance to axis units: dragging 87 pixels left over a
                // 200-wide X range moves the view 40 units right.
                double OffsetX = (DownX - mouseX) / 435.0 * valX;
                // Y grows downward on screen, so the sign is reversed relative to X to make the
                // curve follow the pointer.
                double OffsetY = ((mouseY - DownY)) / 275.0 * valY;

                // Offsets are rounded so the axis limits stay on whole units; the span valX is
                // kept, so dragging pans without zooming.
                PumpCurrent_chart.ChartAreas[0].AxisX.Minimum = startX + Math.Round(OffsetX);
                PumpCurrent_chart.ChartAreas[0].AxisX.Maximum = startX + Math.Round(OffsetX) + valX;

                PumpCurrent_chart.ChartAreas[0].AxisY.Minimum = startY + Math.Round(OffsetY);
                PumpCurrent_chart.ChartAreas[0].AxisY.Maximum = startY + Math.Round(OffsetY) + valY;
            }
        }
        //Переменные для реализации сдвига и масштабирования графика
        int DownX = 0;  //Координаты мыши при нажатии кнопки X
        int DownY = 0;  //Координаты мыши при нажатии кнопки Y
        int UpX = 0;    //Координаты мыши при отпускании кнопки X
        int UpY = 0;    //Координаты мыши при отпускании кнопки Y

        /// <summary>
        /// Left button records the corner of a zoom box; right button records the pan anchor and
        /// the axis limits at that moment.
        /// </summary>
        private void PumpCurrent_chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Presses left of or above the plot origin count as the plot's edge.
                if (e.X > 60)
                {
                    DownX = e.X - 60;
                }
                else
                {
                    DownX = 0;
                }
                if (e.Y > 20)
                {
                    DownY = e.Y - 20;
                }
                else
                {
                    DownY = 0;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (e.X > 60)
                {
                    DownX = e.X - 60;
                }
                else
                {
                    DownX = 0;
                }
                if (e.Y > 20)
                {
                    DownY = e.Y - 20;
                }
                else
                {
                    DownY = 0;
                }

                double minX = PumpCurrent_chart.ChartAreas[0].AxisX.Minimum;
                double maxX = PumpCurrent_chart.ChartAreas[0].AxisX.Maximum;
                double minY = PumpCurrent_chart.ChartAreas[0].AxisY.Minimum;
                double maxY = PumpCurrent_chart.ChartAreas[0].AxisY.Maximum;
                valX = maxX-minX;
                valY = maxY-minY;
                startX = minX;
                startY = minY;
            }

        }

        /// <summary>
        /// A left drag from top-left to bottom-right zooms into the box; a drag from bottom-right
        /// to top-left restores the full 0..200 by 0..150 view.
        /// </summary>
        private void PumpCurrent_chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Release points past any edge are clamped to the plot edge.
                if (e.X > 60 && e.X < 495)
                {
                    UpX = e.X - 60;
                }
                else if (e.X >= 495)
                {
                    UpX = 435;
                }
                else
                {
                    UpX = 0;
                }

                if (e.Y > 20 && e.Y < 295)
                {
                    UpY = e.Y - 20;
                }
                else if (e.Y >= 295)
                {
                    UpY = 274;
                }
                else
                {
                    UpY = 0;
                }

                if (DownX < UpX && DownY < UpY)
                {
                    double minX = PumpCurrent_chart.ChartAreas[0].AxisX.Minimum;
                    double maxX = PumpCurrent_chart.ChartAreas[0].AxisX.Maximum;
                    double minY = PumpCurrent_chart.ChartAreas[0].AxisY.Minimum;
                    double maxY = PumpCurrent_chart.ChartAreas[0].AxisY.Maximum;

                    // The screen Y of the lower edge (UpY) gives the new axis minimum because
                    // screen Y is inverted: with a 0..150 range, UpY 220 gives minimum
                    // floor(55*150/275) = 30.
                    PumpCurrent_chart.ChartAreas[0].AxisY.Minimum = minY + Math.Floor((275 - UpY) * (maxY - minY) / 275);
                    PumpCurrent_chart.ChartAreas[0].AxisY.Maximum = minY + Math.Ceiling((275 - DownY) * (maxY - minY) / 275);

                    PumpCurrent_chart.ChartAreas[0].AxisX.Minimum = minX + Math.Floor(DownX * (maxX - minX) / 435);
                    PumpCurrent_chart.ChartAreas[0].AxisX.Maximum = minX + Math.Ceiling(UpX * (maxX - minX) / 435);
                }

                // Reset values match the axis limits set in the designer.
                if ((DownX > UpX) && (DownY > UpY))
                {
                    PumpCurrent_chart.ChartAreas[0].AxisX.Maximum = 200;
                    PumpCurrent_chart.ChartAreas[0].AxisX.Minimum = 0;
                    PumpCurrent_chart.ChartAreas[0].AxisY.Maximum = 150;
                    PumpCurrent_chart.ChartAreas[0].AxisY.Minimum = 0;
                }
            }
        }


        //------------------------------------------------------------------------
        //  Отображение параметром насоса в интерфейсе
        //------------------------------------------------------------------------
        public void SetDefaultInterface()
        {
            //Сброс интерфейса
            PumpCurrent_value.Text = "---.-";
            PumpAmplitude_value.Text = "---";
            PumpFrequency_value.Text = "---";
            PumpCurrent_chart.Series[0].Points.Clear();
            PumpCurrent_chart.Series[0].Points.AddXY(0, 0);
            // Resetting the counter restarts the chart from the left edge on the next valid reply.
            countPump = -1;
        }

        //------------------------------------------------------------------------
        //  Декодирование ответных посылок от протокола управления насосом
        //  Перечень обрабатываемых ответов:
        //      StateExchange - байт состояния обмена по контроллеру насоса (0002)
        //      StatusByte - байт состояния насоса  (0003)
        //      Current[0]
        //      Current[1]
        //      Amplitude
        //      Frequency
        //------------------------------------------------------------------------
        public void DecodeAnswerPack(byte[] data)
        {          
            if (data[1] == 0x03)
            {
                //-------------------------------------------------------------------------------
                // Общие параметры
                //-------------------------------------------------------------------------------
                Pump.StateExchange = data[2];
                // Bit 0x08 of the exchange byte gates the main current, amplitude and frequency
                // fields at bytes 4..7.
                if ((Pump.StateExchange & 0x08) == 0x08)
                {
                    //Параметры насоса отображаются при успешном чтении байта состояния из блока насоса
                    Pump.Current = (UInt16)(data[4] | (data[5] << 8));                 
                    // The raw current is in half-units: a raw value of 301 is shown as 150.5.
                    PumpCurrent_value.Text = string.Format("{0:F1}", Pump.Current / 2.0f);
                    Pump.Amplitude = data[6];
                    PumpAmplitude_value.Text = Pump.Amplitude.ToString();
                    Pump.Frequency = data[7];
                    PumpFrequency_value.Text = Pump.Frequency.ToString();
                    //Заполняем график  
                    countPump++;
                    // Keeps at most 200 points; once full, every reply shifts the history left by
                    // one and writes the newest value at index 199.
                    if (countPump > 199)
                    {
                        countPump = 199;
                        //Сдвигаем элементы графика в обратном направлении
                        for (int i = 0; i < countPump; i++)
                        {
                            chartPump[i] = chartPump[i + 1];
                        }
                    }
                    // countPump starts at -1, so the first value goes to index 0.
                    chartPump[countPump] = (Pump.Current / 2.0f);
                    //Стираем все точки содержащиеся в 1 серии
                    PumpCurrent_chart.Series[0].Points.Clear();
                    // Plots indices 0..countPump, the value just stored included.
                    for (int i = 0; i <= countPump; i++)
                    {
                        //Графики отображаются сразу от начала
                        PumpCurrent_chart.Series[0].Points.AddXY(i, chartPump[i]);
                    }
                }
                //-------------------------------------------------------------------------------
                // Байт состояния блока насоса
                //-------------------------------------------------------------------------------
                Pump.StatusByte = data[3];
                // Bit 0x01 clear also clears the fields and the chart, so a current plotted just
                // above is erased within the same call.
                if ((Pump.StatusByte & 0x01) == 0x01)
                {
                    StateExchange_label.Text = "Обмен данными с блоком насоса";
                    StateExchange_label.BackColor = Color.LightGreen;
                }
                else
                {
                    StateExchange_label.Text = "Насос выключен";
                    StateExchange_label.BackColor = Color.Yellow;
                    SetDefaultInterface();
                }

                if ((Pump.StatusByte & 0x80) == 0x80)
                {
                    OperationMode_label.Text = "Режим настройки";
                    OperationMode_label.BackColor = Color.Yellow;
                }
                else
                {
                    OperationMode_label.Text = "Рабочий режим";
                    OperationMode_label.BackColor = Color.LightGreen;
                }

                if ((Pump.StatusByte & 0x40) == 0x40)
                {
                    MemoryErrors_label.Text = "Ошибка EEPROM";
                    MemoryErrors_label.BackColor = Color.Red;
                }
                else
                {
                    MemoryErrors_label.Text = "Нет ошибок EEPROM";
                    MemoryErrors_label.BackColor = Color.LightGreen;
                }

                // Bit 0x80 marks an attached command reply; its code at data[9] selects whether
                // bytes 11..14 overwrite the values shown above.
                if ((Pump.StateExchange & 0x80) == 0x80)
                {
                    // Codes not listed here, including mode and on/off commands, update nothing.
                    switch ((Pump_CMD)data[9])
                    {
                        case Pump_CMD.AMPLITUDE_STEP_UP:
                        case Pump_CMD.AMPLITUDE_STEP_DOWN:
                        case Pump_CMD.FREQUENCY_STEP_UP:
                        case Pump_CMD.FREQUENCY_STEP_DOWN:
                        case Pump_CMD.READ_PUMP_DATA:
                            Pump.Current = (UInt16)(data[11] | (data[12] << 8));
                            PumpCurrent_value.Text = string.Format("{0:F1}", Pump.Current / 2.0f);
                            Pump.Amplitude = data[13];
                            PumpAmplitude_value.Text = Pump.Amplitude.ToString();
                            Pump.Frequency = data[14];
                            PumpFrequency_value.Text = Pump.Frequency.ToString();
                            break;
                    }
                }
            }
        }
    }
}

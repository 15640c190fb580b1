/*
 * A Windows Forms user control that shows one sensor unit's state from raw reply packets and plots
 * its voltage history. DecodeAnswerPackPP takes a byte array and, when byte 1 is 8, does three
 * things: it updates the voltage readout and a rolling 200-sample chart, it sets the status labels
 * from a status byte, and for threshold commands it shows the threshold. SetDefaultInterface puts
 * placeholder text back and restarts the history. The three chart mouse handlers share DownX/DownY
 * and the captured axis range. A left drag toward the lower right zooms to the box, a left drag
 * toward the upper left restores the default axes, and a right drag pans. In these handlers, 70
 * and 20 are the pixel offsets of the plot box, and 425 and 275 are its width and height.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace FP22_Series_v3._2._0
{
    public class FP12_Sensor : UserControl
    {
        /// <summary>
        /// Holds the fields decoded from the latest reply. In StateExchange, bit 0x08 marks voltage
        /// data in bytes 4 to 7, and bit 0x80 marks a command code in byte 11. StatusByte bits
        /// 0x01, 0x02 and 0x80 drive the status labels.
        /// </summary>
        private struct SensorPP_DataPack
        {
            public byte StateExchange;
            public byte StatusByte;
            public ushort CurrentVoltage;
            public ushort CurrentADC;
            public ushort Threshold;
        }
        private SensorPP_DataPack SensorPP;

        /// <summary>
        /// These codes are matched against data[11] only when StateExchange bit 0x80 is set. Only
        /// the three threshold codes change the display; every other listed code falls into an
        /// empty case.
        /// </summary>
        enum SensorPP_FP12_CMD
        {
            CHANGE_SENSOR_TYPE = 1,
            READ_SETTING_THRESHOLD_VALUES = 4,
            SETTING_MODE = 6,
            OPERATION_MODE_WITH_SAVE = 7,
            DISABLE_SENSOR_PP = 8,
            ENABLE_SENSOR_PP = 9,
            WRITE_SETTING_THRESHOLD2 = 10,
            WRITE_SETTING_THRESHOLD1 = 11,
            GET_VOLTAGE_VALUES = 12,
            RESET_SENSOR = 0x10,
            GET_CURRENT_AND_POWER = 17,
            SET_POWER_TO_EEPROM = 18,
            GET_POWER_FROM_EEPROM = 19,
            GET_GLOBAL_ERRORS = 0x20,
        }

        private byte SensorID = 0;
        public byte SensorTypeID
        {
            set
            {
                SensorID = value;
            }
        }

        /// <summary>
        /// chartPP is a fixed 200-slot history, and countPP is the index of the newest sample. A
        /// value of -1 means no sample has been stored yet.
        /// </summary>
        float[] chartPP = new float[200];
        int countPP = -1;
        public FP12_Sensor()
        {
            InitializeComponent();

            // Replaces the chart's series points with a single (0,0) point until the first voltage
            // reply arrives.
            SensorVoltPP_chart.Series[0].Points.Clear();
            SensorVoltPP_chart.Series[0].Points.AddXY(0, 0);
        }

        public void SetDefaultInterface()
        {
            SensorType_label.Text = "---";
            CurrentADC_value.Text = "---";
            CurrentVotagePP_value.Text = "----.-";
            ThresholdPP_ADC_value.Text = "-.--";
            ThresholdPP_Voltage_value.Text = "-.--";

            // Resetting the count makes the next reply restart the chart from slot 0; old samples
            // stay in the array until overwritten.
            countPP = -1;
        }

        public void DecodeAnswerPackPP(byte[] data)
        {
            // Replies whose byte 1 is not 8 are ignored. The array must hold at least 12 bytes
            // when bit 0x80 is set, and at least 17 for the threshold commands.
            if (data[1] == 8)
            {
                SensorPP.StateExchange = data[2];
                if ((SensorPP.StateExchange & 8) == 8)
                {
                    // Little-endian 16-bit value. For example, data[4]=0x10 and data[5]=0x17 give
                    // 0x1710 = 5904, which is shown as 5904/4 = "1476.0".
                    SensorPP.CurrentVoltage = (ushort)(data[4] | (data[5] << 8));
                    CurrentVotagePP_value.Text = String.Format("{0:F1}", (float)(SensorPP.CurrentVoltage / 4.0));
                    // CurrentADC is kept only for the threshold-to-voltage conversion below. The
                    // CurrentADC_value label gets the same voltage text.
                    SensorPP.CurrentADC = (ushort)(data[6] | (data[7] << 8));
                    CurrentADC_value.Text = CurrentVotagePP_value.Text;

                    // Once the history is full, the window rolls. Example: after 200 samples
                    // countPP is 199. The 201st sample increments it to 200, it is clamped back to
                    // 199, slots 1..199 shift down by one, and the new value goes into slot 199.
                    if (++countPP > 199)
                    {
                        countPP = 199;
                        for (int i = 0; i < countPP; i++)
                        {
                            chartPP[i] = chartPP[i + 1];
                        }
                    }
                    chartPP[countPP] = (float)(SensorPP.CurrentVoltage/ 4.0);

                    // The series is rebuilt from the array on every voltage reply, with the slot
                    // index as X, so the newest point sits at the right end.
                    SensorVoltPP_chart.Series[0].Points.Clear();
                    // Plots indices up to countPP, the sample just written included; before any
                    // reply the chart holds the single point (0,0) added in the constructor.
                    for (int i = 0; i <= countPP; i++)
                    {
                        SensorVoltPP_chart.Series[0].Points.AddXY(i, chartPP[i]);
                    }

                }

                // The status byte is read whether or not bit 0x08 was set. This runs after the
                // voltage update, so with bit 0x01 clear the dashes overwrite the voltage just
                // written.
                SensorPP.StatusByte = data[3];
                if ((SensorPP.StatusByte & 0x01) == 0x00)
                {
                    CurrentVotagePP_value.Text = "----.-";
                    StateExchange_label.Text = "Датчик выключен";
                    StateExchange_label.BackColor = Color.Yellow;
                }
                else
                {
                    StateExchange_label.Text = "Обмен данными с блоком датчика";
                    StateExchange_label.BackColor = Color.LightGreen;
                }

                if ((SensorPP.StatusByte & 0x80) == 0x80)
                {
                    OperationMode_label.Text = "Режим настройки";
                    OperationMode_label.BackColor = Color.Yellow;
                }
                else
                {
                    OperationMode_label.Text = "Рабочий режим";
                    OperationMode_label.BackColor = Color.LightGreen;
                }

                if ((SensorPP.StatusByte & 0x02) == 0x02)
                {
                    SensorType_label.Text = "C₃H₈";
                }
                else
                {
                    SensorType_label.Text = "CH₄";
                }

                // When set, bit 0x80 means byte 11 carries the code of the command being answered.
                if ((SensorPP.StateExchange & 0x80) == 0x80)
                {
                    switch ((SensorPP_FP12_CMD)data[11])
                    {
                        case SensorPP_FP12_CMD.CHANGE_SENSOR_TYPE:
                            break;
                        case SensorPP_FP12_CMD.READ_SETTING_THRESHOLD_VALUES:
                        case SensorPP_FP12_CMD.WRITE_SETTING_THRESHOLD2:
                        case SensorPP_FP12_CMD.WRITE_SETTING_THRESHOLD1:
                            // Example: Threshold 1000, CurrentVoltage 5904 and CurrentADC 2952
                            // give the integer product 5904000. Integer division by 2952 gives
                            // 2000, and dividing by 4.0f gives "500.0". CurrentADC stays 0 until a
                            // voltage reply arrives, and until then the voltage box keeps its old
                            // text.
                            SensorPP.Threshold = (ushort)(data[15] | (data[16] << 8));
                            ThresholdPP_ADC_value.Text = SensorPP.Threshold.ToString();
                            if (SensorPP.CurrentADC != 0)
                                ThresholdPP_Voltage_value.Text = String.Format("{0:F1}", SensorPP.Threshold * SensorPP.CurrentVoltage / SensorPP.CurrentADC / 4.0f);
                            break;
                        case SensorPP_FP12_CMD.SETTING_MODE:
                            break;
                        case SensorPP_FP12_CMD.OPERATION_MODE_WITH_SAVE:
                            break;
                        case SensorPP_FP12_CMD.DISABLE_SENSOR_PP:
                            break;
                        case SensorPP_FP12_CMD.ENABLE_SENSOR_PP:
                            break;
                        case SensorPP_FP12_CMD.GET_VOLTAGE_VALUES:
                            break;
                        case SensorPP_FP12_CMD.RESET_SENSOR:
                            break;
                        case SensorPP_FP12_CMD.GET_CURRENT_AND_POWER:
                            break;
                        case SensorPP_FP12_CMD.GET_GLOBAL_ERRORS:
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Pans while the right button is held, using DownX/DownY, startX/startY and valX/valY
        /// captured on the right press. The view moves with the mouse. Example: X range 0..200, and
        /// a drag 85 px to the left gives 85/425*200 = 40, so the axis becomes 40..240. A 55 px
        /// drag down on a 1500-wide Y range raises Y by 300.
        /// </summary>
        private void SensorVoltPP_chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int colMove = e.Location.X - 70;
                int rowMove = e.Location.Y - 20;

                double valXshift = (DownX - colMove) / 425.0 * valX;
                double valYshift = (rowMove - DownY) / 275.0 * valY;

                SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum = startX + Math.Round(valXshift);
                SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum = startX + Math.Round(valXshift) + valX;
                SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum = startY + Math.Round(valYshift);
                SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum = startY + Math.Round(valYshift) + valY;
            }
        }

        double valX = 0;
        double valY = 0;
        double startX;
        double startY;
        /// <summary>
        /// A left press only records the zoom box corner. A right press also snapshots the current
        /// axis limits so MouseMove can offset from them.
        /// </summary>
        private void SensorVoltPP_chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A press at or left of the plot edge counts as the edge; the same holds for DownY
                // above the top edge.
                if (e.X > 70) DownX = e.X - 70; else DownX = 0;
                if (e.Y > 20) DownY = e.Y - 20; else DownY = 0;
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (e.X > 70) DownX = e.X - 70; else DownX = 0;
                if (e.Y > 20) DownY = e.Y - 20; else DownY = 0;

                double minX = SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum;
                double maxX = SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum;
                double minY = SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum;
                double maxY = SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum;

                valX = maxX - minX;
                valY = maxY - minY;

                startX = minX;
                startY = minY;
            }
        }

        int DownX = 0, DownY = 0, UpX = 0, UpY = 0;
        /// <summary>
        /// Compares the left-button release point with the corner from MouseDown to choose zoom,
        /// reset or nothing.
        /// </summary>
        private void SensorVoltPP_chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Clamps the release point to the plot box so a drag past any edge zooms to the
                // edge.
                if (e.X > 70 && e.X < 495) UpX = e.X - 70; else if (e.X >= 495) UpX = 425; else UpX = 0;
                if (e.Y > 20 && e.Y < 295) UpY = e.Y - 20; else if (e.Y >= 295) UpY = 275; else UpY = 0;

                // Y is inverted because screen Y grows downward. Example on Y 500..2000 with
                // DownY=55 and UpY=110: min = 500+floor(165*1500/275) = 1400 and max =
                // 500+ceil(220*1500/275) = 1700. On X 0..200, DownX=85 and UpX=170 give 40..80.
                if (DownX < UpX && DownY < UpY)
                {
                    double minX = SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum;
                    double maxX = SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum;
                    double minY = SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum;
                    double maxY = SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum;

                    // The new limits snap outward to whole axis units, so even a box narrower than
                    // one unit keeps the minimum below the maximum.
                    SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum = minY + Math.Floor((275 - UpY) * (maxY - minY) / 275.0);
                    SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum = minY + Math.Ceiling((275 - DownY) * (maxY - minY) / 275.0);

                    SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum = minX + Math.Floor(DownX * (maxX - minX) / 425.0);
                    SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum = minX + Math.Ceiling(UpX * (maxX - minX) / 425.0);
                }
                else if (DownX > UpX && DownY > UpY)
                {
                    SensorVoltPP_chart.ChartAreas[0].AxisX.Maximum = 200;
                    SensorVoltPP_chart.ChartAreas[0].AxisX.Minimum = 0;
                    SensorVoltPP_chart.ChartAreas[0].AxisY.Maximum = 2000;
                    SensorVoltPP_chart.ChartAreas[0].AxisY.Minimum = 500;
                }
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container and then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the three chart mouse handlers. The chart's single line
        /// series "V" is the Series[0] that the code above fills.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            this.ThresholdValues_label = new Label();
            this.OperationMode_label = new Label();
            this.StateExchange_label = new Label();
            this.CurrentVotagePP_value = new TextBox();
            this.label11 = new Label();
            this.SensorVoltPP_chart = new Chart();
            this.label9 = new Label();
            this.CurrentADC_value = new Label();
            this.SensorType_label = new Label();
            this.groupBox1 = new GroupBox();
            this.ThresholdPP_Voltage_value = new TextBox();
            this.label5 = new Label();
            this.ThresholdPP_ADC_value = new TextBox();
            this.label4 = new Label();
            ((ISupportInitialize)(this.SensorVoltPP_chart)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThresholdValues_label
            // 
            this.ThresholdValues_label.BorderStyle = BorderStyle.FixedSingle;
            this.ThresholdValues_label.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ThresholdValues_label.Location = new Point(10, 162);
            this.ThresholdValues_label.Name = "ThresholdValues_label";
            this.ThresholdValues_label.Size = new Size(285, 22);
            this.ThresholdValues_label.TabIndex = 33;
            this.ThresholdValues_label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // OperationMode_label
            // 
            this.OperationMode_label.BorderStyle = BorderStyle.FixedSingle;
            this.OperationMode_label.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.OperationMode_label.Location = new Point(10, 141);
            this.OperationMode_label.Name = "OperationMode_label";
            this.OperationMode_label.Size = new Size(285, 22);
            this.OperationMode_label.TabIndex = 32;
            this.OperationMode_label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // StateExchange_label
            // 
            this.StateExchange_label.BorderStyle = BorderStyle.FixedSingle;
            this.StateExchange_label.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.StateExchange_label.Location = new Point(10, 120);
            this.StateExchange_label.Name = "StateExchange_label";
            this.StateExchange_label.Size = new Size(285, 22);
            this.StateExchange_label.TabIndex = 31;
            this.StateExchange_label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // CurrentVotagePP_value
            // 
            this.CurrentVotagePP_value.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.CurrentVotagePP_value.Location = new Point(830, 140);
            this.CurrentVotagePP_value.Name = "CurrentVotagePP_value";
            this.CurrentVotagePP_value.ReadOnly = true;
            this.CurrentVotagePP_value.Size = new Size(100, 22);
            this.CurrentVotagePP_value.TabIndex = 30;
            this.CurrentVotagePP_value.Text = "99999";
            this.CurrentVotagePP_value.TextAlign = HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.BorderStyle = BorderStyle.FixedSingle;
            this.label11.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new Point(830, 80);
            this.label11.Name = "label11";
            this.label11.Size = new Size(100, 61);
            this.label11.TabIndex = 29;
            this.label11.Text = "Напряжение на сенсоре, мВ:";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SensorVoltPP_chart
            // 
            this.SensorVoltPP_chart.BackColor = SystemColors.Control;
            chartArea1.AxisX.Maximum = 200D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.Maximum = 2000D;
            chartArea1.AxisY.Minimum = 500D;
            chartArea1.Name = "ChartArea1";
            this.SensorVoltPP_chart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.SensorVoltPP_chart.Legends.Add(legend1);
            this.SensorVoltPP_chart.Location = new Point(305, 5);
            this.SensorVoltPP_chart.Name = "SensorVoltPP_chart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Line;
            series1.Color = Color.Red;
            series1.Legend = "Legend1";
            series1.Name = "V";
            this.SensorVoltPP_chart.Series.Add(series1);
            this.SensorVoltPP_chart.Size = new Size(625, 335);
            this.SensorVoltPP_chart.TabIndex = 28;
            this.SensorVoltPP_chart.Text = "chart1";
            this.SensorVoltPP_chart.MouseDown += new MouseEventHandler(this.SensorVoltPP_chart_MouseDown);
            this.SensorVoltPP_chart.MouseMove += new MouseEventHandler(this.SensorVoltPP_chart_MouseMove);
            this.SensorVoltPP_chart.MouseUp += new MouseEventHandler(this.SensorVoltPP_chart_MouseUp);
            // 
            // label9
            // 
            this.label9.BorderStyle = BorderStyle.FixedSingle;
            this.label9.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new Point(245, 5);
            this.label9.Name = "label9";
            this.label9.Size = new Size(50, 36);
            this.label9.TabIndex = 27;
            this.label9.Text = ", мВ";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CurrentADC_value
            // 
            this.CurrentADC_value.BorderStyle = BorderStyle.FixedSingle;
            this.CurrentADC_value.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.CurrentADC_value.Location = new Point(160, 5);
            this.CurrentADC_value.Name = "CurrentADC_value";
            this.CurrentADC_value.Size = new Size(86, 36);
            this.CurrentADC_value.TabIndex = 26;
            this.CurrentADC_value.Text = "--.--";
            this.CurrentADC_value.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SensorType_label
            // 
            this.SensorType_label.BorderStyle = BorderStyle.FixedSingle;
            this.SensorType_label.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.SensorType_label.Location = new Point(10, 5);
            this.SensorType_label.Name = "SensorType_label";
            this.SensorType_label.Size = new Size(151, 36);
            this.SensorType_label.TabIndex = 25;
            this.SensorType_label.Text = "C₃H₈";
            this.SensorType_label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ThresholdPP_Voltage_value);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ThresholdPP_ADC_value);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new Point(5, 45);
            this.groupBox1.Margin = new Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4);
            this.groupBox1.Size = new Size(295, 70);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Параметры настройки на газ:";
            // 
            // ThresholdPP_Voltage_value
            // 
            this.ThresholdPP_Voltage_value.Location = new Point(230, 41);
            this.ThresholdPP_Voltage_value.Name = "ThresholdPP_Voltage_value";
            this.ThresholdPP_Voltage_value.Size = new Size(60, 22);
            this.ThresholdPP_Voltage_value.TabIndex = 9;
            this.ThresholdPP_Voltage_value.Text = "99999";
            this.ThresholdPP_Voltage_value.TextAlign = HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Location = new Point(5, 41);
            this.label5.Name = "label5";
            this.label5.Size = new Size(226, 22);
            this.label5.TabIndex = 8;
            this.label5.Text = "Пороговое значение, мВ:";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ThresholdPP_ADC_value
            // 
            this.ThresholdPP_ADC_value.Location = new Point(230, 20);
            this.ThresholdPP_ADC_value.Name = "ThresholdPP_ADC_value";
            this.ThresholdPP_ADC_value.Size = new Size(60, 22);
            this.ThresholdPP_ADC_value.TabIndex = 7;
            this.ThresholdPP_ADC_value.Text = "99999";
            this.ThresholdPP_ADC_value.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Location = new Point(5, 20);
            this.label4.Name = "label4";
            this.label4.Size = new Size(226, 22);
            this.label4.TabIndex = 6;
            this.label4.Text = "Пороговое значение, ед.:";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FP12_Sensor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ThresholdValues_label);
            this.Controls.Add(this.OperationMode_label);
            this.Controls.Add(this.StateExchange_label);
            this.Controls.Add(this.CurrentVotagePP_value);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.SensorVoltPP_chart);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CurrentADC_value);
            this.Controls.Add(this.SensorType_label);
            this.Controls.Add(this.groupBox1);
            this.Name = "FP12_Sensor";
            this.Size = new Size(935, 685);
            ((ISupportInitialize)(this.SensorVoltPP_chart)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label ThresholdValues_label;
        private Label OperationMode_label;
        private Label StateExchange_label;
        private TextBox CurrentVotagePP_value;
        private Label label11;
        private Chart SensorVoltPP_chart;
        private Label label9;
        private Label CurrentADC_value;
        private Label SensorType_label;
        private GroupBox groupBox1;
        private TextBox ThresholdPP_Voltage_value;
        private Label label5;
        private TextBox ThresholdPP_ADC_value;
        private Label label4;
    }
}

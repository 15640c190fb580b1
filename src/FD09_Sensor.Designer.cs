namespace FP22_Series_v3._2._0
{
    partial class FD09_Sensor
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.ThresholdValues_label = new System.Windows.Forms.Label();
            this.OperationMode_label = new System.Windows.Forms.Label();
            this.StateExchange_label = new System.Windows.Forms.Label();
            this.CurrentVotage_value = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SensorVolt_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label9 = new System.Windows.Forms.Label();
            this.CurrentPressure_value = new System.Windows.Forms.Label();
            this.SensorType_label = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Threshold_value = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SettingPressure_value = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PressureVoltage_value = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NullVoltage_value = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SensorVolt_chart)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThresholdValues_label
            // 
            this.ThresholdValues_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ThresholdValues_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ThresholdValues_label.Location = new System.Drawing.Point(10, 202);
            this.ThresholdValues_label.Name = "ThresholdValues_label";
            this.ThresholdValues_label.Size = new System.Drawing.Size(285, 22);
            this.ThresholdValues_label.TabIndex = 34;
            this.ThresholdValues_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OperationMode_label
            // 
            this.OperationMode_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OperationMode_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OperationMode_label.Location = new System.Drawing.Point(10, 181);
            this.OperationMode_label.Name = "OperationMode_label";
            this.OperationMode_label.Size = new System.Drawing.Size(285, 22);
            this.OperationMode_label.TabIndex = 33;
            this.OperationMode_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StateExchange_label
            // 
            this.StateExchange_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StateExchange_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.StateExchange_label.Location = new System.Drawing.Point(10, 160);
            this.StateExchange_label.Name = "StateExchange_label";
            this.StateExchange_label.Size = new System.Drawing.Size(285, 22);
            this.StateExchange_label.TabIndex = 32;
            this.StateExchange_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CurrentVotage_value
            // 
            this.CurrentVotage_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CurrentVotage_value.Location = new System.Drawing.Point(830, 140);
            this.CurrentVotage_value.Name = "CurrentVotage_value";
            this.CurrentVotage_value.ReadOnly = true;
            this.CurrentVotage_value.Size = new System.Drawing.Size(100, 22);
            this.CurrentVotage_value.TabIndex = 31;
            this.CurrentVotage_value.Text = "99999";
            this.CurrentVotage_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(830, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 61);
            this.label10.TabIndex = 30;
            this.label10.Text = "Напряжение на сенсоре, мВ:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SensorVolt_chart
            // 
            this.SensorVolt_chart.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.AxisX.Maximum = 200D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.Maximum = 2000D;
            chartArea1.AxisY.Minimum = 500D;
            chartArea1.Name = "ChartArea1";
            this.SensorVolt_chart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.SensorVolt_chart.Legends.Add(legend1);
            this.SensorVolt_chart.Location = new System.Drawing.Point(305, 5);
            this.SensorVolt_chart.Name = "SensorVolt_chart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Legend = "Legend1";
            series1.Name = "V";
            this.SensorVolt_chart.Series.Add(series1);
            this.SensorVolt_chart.Size = new System.Drawing.Size(625, 335);
            this.SensorVolt_chart.TabIndex = 28;
            this.SensorVolt_chart.Text = "chart1";
            this.SensorVolt_chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SensorVolt_chart_MouseDown);
            this.SensorVolt_chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SensorVolt_chart_MouseMove);
            this.SensorVolt_chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SensorVolt_chart_MouseUp);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(235, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 36);
            this.label9.TabIndex = 27;
            this.label9.Text = ", кПа";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CurrentPressure_value
            // 
            this.CurrentPressure_value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CurrentPressure_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CurrentPressure_value.Location = new System.Drawing.Point(160, 5);
            this.CurrentPressure_value.Name = "CurrentPressure_value";
            this.CurrentPressure_value.Size = new System.Drawing.Size(76, 36);
            this.CurrentPressure_value.TabIndex = 26;
            this.CurrentPressure_value.Text = "--.--";
            this.CurrentPressure_value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SensorType_label
            // 
            this.SensorType_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SensorType_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SensorType_label.Location = new System.Drawing.Point(10, 5);
            this.SensorType_label.Name = "SensorType_label";
            this.SensorType_label.Size = new System.Drawing.Size(151, 36);
            this.SensorType_label.TabIndex = 25;
            this.SensorType_label.Text = "Давление";
            this.SensorType_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Threshold_value);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.SettingPressure_value);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.PressureVoltage_value);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.NullVoltage_value);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(5, 45);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(295, 110);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Параметры настройки на газ:";
            // 
            // Threshold_value
            // 
            this.Threshold_value.Location = new System.Drawing.Point(230, 83);
            this.Threshold_value.Name = "Threshold_value";
            this.Threshold_value.Size = new System.Drawing.Size(60, 22);
            this.Threshold_value.TabIndex = 7;
            this.Threshold_value.Text = "99999";
            this.Threshold_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Threshold_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SettingParam_keyPress);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(5, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(226, 22);
            this.label4.TabIndex = 6;
            this.label4.Text = "Предел измерения, кПа:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SettingPressure_value
            // 
            this.SettingPressure_value.Location = new System.Drawing.Point(230, 62);
            this.SettingPressure_value.Name = "SettingPressure_value";
            this.SettingPressure_value.Size = new System.Drawing.Size(60, 22);
            this.SettingPressure_value.TabIndex = 5;
            this.SettingPressure_value.Text = "99999";
            this.SettingPressure_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SettingPressure_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SettingParam_keyPress);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(5, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(226, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "Значение давления, кПа:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PressureVoltage_value
            // 
            this.PressureVoltage_value.Location = new System.Drawing.Point(230, 41);
            this.PressureVoltage_value.Name = "PressureVoltage_value";
            this.PressureVoltage_value.ReadOnly = true;
            this.PressureVoltage_value.Size = new System.Drawing.Size(60, 22);
            this.PressureVoltage_value.TabIndex = 3;
            this.PressureVoltage_value.Text = "99999";
            this.PressureVoltage_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(5, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(226, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "Напряжение давления, мВ:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NullVoltage_value
            // 
            this.NullVoltage_value.Location = new System.Drawing.Point(230, 20);
            this.NullVoltage_value.Name = "NullVoltage_value";
            this.NullVoltage_value.ReadOnly = true;
            this.NullVoltage_value.Size = new System.Drawing.Size(60, 22);
            this.NullVoltage_value.TabIndex = 1;
            this.NullVoltage_value.Text = "99999";
            this.NullVoltage_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(5, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Напряжение нуля, мВ:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FD09_Sensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ThresholdValues_label);
            this.Controls.Add(this.OperationMode_label);
            this.Controls.Add(this.StateExchange_label);
            this.Controls.Add(this.CurrentVotage_value);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.SensorVolt_chart);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CurrentPressure_value);
            this.Controls.Add(this.SensorType_label);
            this.Controls.Add(this.groupBox1);
            this.Name = "FD09_Sensor";
            this.Size = new System.Drawing.Size(935, 685);
            ((System.ComponentModel.ISupportInitialize)(this.SensorVolt_chart)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label ThresholdValues_label;
        private System.Windows.Forms.Label OperationMode_label;
        private System.Windows.Forms.Label StateExchange_label;
        private System.Windows.Forms.TextBox CurrentVotage_value;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataVisualization.Charting.Chart SensorVolt_chart;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label CurrentPressure_value;
        private System.Windows.Forms.Label SensorType_label;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox Threshold_value;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox SettingPressure_value;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox PressureVoltage_value;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NullVoltage_value;
        private System.Windows.Forms.Label label1;
    }
}

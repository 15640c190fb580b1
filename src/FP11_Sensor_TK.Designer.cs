namespace FP22_Series_v3._2._0
{
    partial class FP11_Sensor_TK
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.ThresholdValues_label = new System.Windows.Forms.Label();
            this.OperationMode_label = new System.Windows.Forms.Label();
            this.StateExchange_label = new System.Windows.Forms.Label();
            this.CurrentVotageTK_value = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SensorVoltTK_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label9 = new System.Windows.Forms.Label();
            this.CurrentConcentration_value = new System.Windows.Forms.Label();
            this.SensorType_label = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Threshold3TK_value = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Threshold2TK_value = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Threshold1TK_value = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SettingConcentrationTK_value = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ConcentrationVoltageTK_value = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NullVoltageTK_value = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SensorVoltTK_chart)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThresholdValues_label
            // 
            this.ThresholdValues_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ThresholdValues_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ThresholdValues_label.Location = new System.Drawing.Point(10, 247);
            this.ThresholdValues_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ThresholdValues_label.Name = "ThresholdValues_label";
            this.ThresholdValues_label.Size = new System.Drawing.Size(285, 22);
            this.ThresholdValues_label.TabIndex = 33;
            this.ThresholdValues_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OperationMode_label
            // 
            this.OperationMode_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OperationMode_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OperationMode_label.Location = new System.Drawing.Point(10, 226);
            this.OperationMode_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OperationMode_label.Name = "OperationMode_label";
            this.OperationMode_label.Size = new System.Drawing.Size(285, 22);
            this.OperationMode_label.TabIndex = 32;
            this.OperationMode_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StateExchange_label
            // 
            this.StateExchange_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StateExchange_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.StateExchange_label.Location = new System.Drawing.Point(10, 205);
            this.StateExchange_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.StateExchange_label.Name = "StateExchange_label";
            this.StateExchange_label.Size = new System.Drawing.Size(285, 22);
            this.StateExchange_label.TabIndex = 31;
            this.StateExchange_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CurrentVotageTK_value
            // 
            this.CurrentVotageTK_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CurrentVotageTK_value.Location = new System.Drawing.Point(830, 140);
            this.CurrentVotageTK_value.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CurrentVotageTK_value.Name = "CurrentVotageTK_value";
            this.CurrentVotageTK_value.ReadOnly = true;
            this.CurrentVotageTK_value.Size = new System.Drawing.Size(100, 22);
            this.CurrentVotageTK_value.TabIndex = 30;
            this.CurrentVotageTK_value.Text = "99999";
            this.CurrentVotageTK_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(830, 80);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 61);
            this.label10.TabIndex = 29;
            this.label10.Text = "Напряжение на сенсоре, мВ:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SensorVoltTK_chart
            // 
            this.SensorVoltTK_chart.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.AxisX.Maximum = 200D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.Maximum = 2000D;
            chartArea1.AxisY.Minimum = 500D;
            chartArea1.Name = "ChartArea1";
            this.SensorVoltTK_chart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.SensorVoltTK_chart.Legends.Add(legend1);
            this.SensorVoltTK_chart.Location = new System.Drawing.Point(305, 5);
            this.SensorVoltTK_chart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SensorVoltTK_chart.Name = "SensorVoltTK_chart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Legend = "Legend1";
            series1.Name = "V";
            this.SensorVoltTK_chart.Series.Add(series1);
            this.SensorVoltTK_chart.Size = new System.Drawing.Size(625, 335);
            this.SensorVoltTK_chart.TabIndex = 28;
            this.SensorVoltTK_chart.Text = "chart1";
            this.SensorVoltTK_chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SensorVoltTK_chart_MouseDown);
            this.SensorVoltTK_chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SensorVoltTK_chart_MouseMove);
            this.SensorVoltTK_chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SensorVoltTK_chart_MouseUp);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(235, 5);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 36);
            this.label9.TabIndex = 27;
            this.label9.Text = ", об.д.%";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CurrentConcentration_value
            // 
            this.CurrentConcentration_value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CurrentConcentration_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CurrentConcentration_value.Location = new System.Drawing.Point(170, 5);
            this.CurrentConcentration_value.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CurrentConcentration_value.Name = "CurrentConcentration_value";
            this.CurrentConcentration_value.Size = new System.Drawing.Size(66, 36);
            this.CurrentConcentration_value.TabIndex = 26;
            this.CurrentConcentration_value.Text = "--.--";
            this.CurrentConcentration_value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SensorType_label
            // 
            this.SensorType_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SensorType_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SensorType_label.Location = new System.Drawing.Point(10, 5);
            this.SensorType_label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SensorType_label.Name = "SensorType_label";
            this.SensorType_label.Size = new System.Drawing.Size(162, 36);
            this.SensorType_label.TabIndex = 25;
            this.SensorType_label.Text = "C₃H₈";
            this.SensorType_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Threshold3TK_value);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.Threshold2TK_value);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.Threshold1TK_value);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.SettingConcentrationTK_value);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ConcentrationVoltageTK_value);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.NullVoltageTK_value);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(5, 45);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(295, 155);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Параметры настройки на газ:";
            // 
            // Threshold3TK_value
            // 
            this.Threshold3TK_value.Location = new System.Drawing.Point(230, 125);
            this.Threshold3TK_value.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Threshold3TK_value.Name = "Threshold3TK_value";
            this.Threshold3TK_value.Size = new System.Drawing.Size(60, 22);
            this.Threshold3TK_value.TabIndex = 11;
            this.Threshold3TK_value.Text = "99999";
            this.Threshold3TK_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Threshold3TK_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SettingParam_keyPress);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(5, 125);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(226, 22);
            this.label6.TabIndex = 10;
            this.label6.Text = "Порог отключения, об.д.%:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Threshold2TK_value
            // 
            this.Threshold2TK_value.Location = new System.Drawing.Point(230, 104);
            this.Threshold2TK_value.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Threshold2TK_value.Name = "Threshold2TK_value";
            this.Threshold2TK_value.Size = new System.Drawing.Size(60, 22);
            this.Threshold2TK_value.TabIndex = 9;
            this.Threshold2TK_value.Text = "99999";
            this.Threshold2TK_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Threshold2TK_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SettingParam_keyPress);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(5, 104);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(226, 22);
            this.label5.TabIndex = 8;
            this.label5.Text = "Пороговое значение 2, об.д.%:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Threshold1TK_value
            // 
            this.Threshold1TK_value.Location = new System.Drawing.Point(230, 83);
            this.Threshold1TK_value.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Threshold1TK_value.Name = "Threshold1TK_value";
            this.Threshold1TK_value.Size = new System.Drawing.Size(60, 22);
            this.Threshold1TK_value.TabIndex = 7;
            this.Threshold1TK_value.Text = "99999";
            this.Threshold1TK_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Threshold1TK_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SettingParam_keyPress);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(5, 83);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(226, 22);
            this.label4.TabIndex = 6;
            this.label4.Text = "Пороговое значение 1, об.д.%:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SettingConcentrationTK_value
            // 
            this.SettingConcentrationTK_value.Location = new System.Drawing.Point(230, 62);
            this.SettingConcentrationTK_value.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SettingConcentrationTK_value.Name = "SettingConcentrationTK_value";
            this.SettingConcentrationTK_value.Size = new System.Drawing.Size(60, 22);
            this.SettingConcentrationTK_value.TabIndex = 5;
            this.SettingConcentrationTK_value.Text = "99999";
            this.SettingConcentrationTK_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SettingConcentrationTK_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SettingParam_keyPress);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(5, 62);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(226, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "Значение концентрации, об.д.%:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ConcentrationVoltageTK_value
            // 
            this.ConcentrationVoltageTK_value.Location = new System.Drawing.Point(230, 41);
            this.ConcentrationVoltageTK_value.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ConcentrationVoltageTK_value.Name = "ConcentrationVoltageTK_value";
            this.ConcentrationVoltageTK_value.ReadOnly = true;
            this.ConcentrationVoltageTK_value.Size = new System.Drawing.Size(60, 22);
            this.ConcentrationVoltageTK_value.TabIndex = 3;
            this.ConcentrationVoltageTK_value.Text = "99999";
            this.ConcentrationVoltageTK_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(5, 41);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(226, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "Напряжение концентрации, мВ:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NullVoltageTK_value
            // 
            this.NullVoltageTK_value.Location = new System.Drawing.Point(230, 20);
            this.NullVoltageTK_value.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.NullVoltageTK_value.Name = "NullVoltageTK_value";
            this.NullVoltageTK_value.ReadOnly = true;
            this.NullVoltageTK_value.Size = new System.Drawing.Size(60, 22);
            this.NullVoltageTK_value.TabIndex = 1;
            this.NullVoltageTK_value.Text = "99999";
            this.NullVoltageTK_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(5, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Напряжение нуля, мВ:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FP11_Sensor_TK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ThresholdValues_label);
            this.Controls.Add(this.OperationMode_label);
            this.Controls.Add(this.StateExchange_label);
            this.Controls.Add(this.CurrentVotageTK_value);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.SensorVoltTK_chart);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CurrentConcentration_value);
            this.Controls.Add(this.SensorType_label);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FP11_Sensor_TK";
            this.Size = new System.Drawing.Size(935, 685);
            ((System.ComponentModel.ISupportInitialize)(this.SensorVoltTK_chart)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label ThresholdValues_label;
        private System.Windows.Forms.Label OperationMode_label;
        private System.Windows.Forms.Label StateExchange_label;
        private System.Windows.Forms.TextBox CurrentVotageTK_value;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataVisualization.Charting.Chart SensorVoltTK_chart;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label CurrentConcentration_value;
        private System.Windows.Forms.Label SensorType_label;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox Threshold3TK_value;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Threshold2TK_value;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Threshold1TK_value;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox SettingConcentrationTK_value;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ConcentrationVoltageTK_value;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NullVoltageTK_value;
        private System.Windows.Forms.Label label1;
    }
}

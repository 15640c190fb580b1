namespace FP22_Series_v3._2._0
{
    partial class FPxx_Pump
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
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

        #region Код, автоматически созданный компонентом Windows Forms

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PumpFrequency_value = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PumpAmplitude_value = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PumpCurrent_value = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MemoryErrors_label = new System.Windows.Forms.Label();
            this.OperationMode_label = new System.Windows.Forms.Label();
            this.StateExchange_label = new System.Windows.Forms.Label();
            this.PumpCurrent_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PumpCurrent_chart)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PumpFrequency_value);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.PumpAmplitude_value);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.PumpCurrent_value);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(295, 90);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Параметры насоса";
            // 
            // PumpFrequency_value
            // 
            this.PumpFrequency_value.Location = new System.Drawing.Point(230, 62);
            this.PumpFrequency_value.Name = "PumpFrequency_value";
            this.PumpFrequency_value.ReadOnly = true;
            this.PumpFrequency_value.Size = new System.Drawing.Size(60, 22);
            this.PumpFrequency_value.TabIndex = 5;
            this.PumpFrequency_value.Text = "99999";
            this.PumpFrequency_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(5, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(226, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "Частота:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PumpAmplitude_value
            // 
            this.PumpAmplitude_value.Location = new System.Drawing.Point(230, 41);
            this.PumpAmplitude_value.Name = "PumpAmplitude_value";
            this.PumpAmplitude_value.ReadOnly = true;
            this.PumpAmplitude_value.Size = new System.Drawing.Size(60, 22);
            this.PumpAmplitude_value.TabIndex = 3;
            this.PumpAmplitude_value.Text = "99999";
            this.PumpAmplitude_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(5, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(226, 22);
            this.label2.TabIndex = 2;
            this.label2.Text = "Амплитуда:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PumpCurrent_value
            // 
            this.PumpCurrent_value.Location = new System.Drawing.Point(230, 20);
            this.PumpCurrent_value.Name = "PumpCurrent_value";
            this.PumpCurrent_value.ReadOnly = true;
            this.PumpCurrent_value.Size = new System.Drawing.Size(60, 22);
            this.PumpCurrent_value.TabIndex = 1;
            this.PumpCurrent_value.Text = "99999";
            this.PumpCurrent_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(5, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Ток насоса, мА:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MemoryErrors_label
            // 
            this.MemoryErrors_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MemoryErrors_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MemoryErrors_label.Location = new System.Drawing.Point(10, 142);
            this.MemoryErrors_label.Name = "MemoryErrors_label";
            this.MemoryErrors_label.Size = new System.Drawing.Size(285, 22);
            this.MemoryErrors_label.TabIndex = 26;
            this.MemoryErrors_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OperationMode_label
            // 
            this.OperationMode_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OperationMode_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OperationMode_label.Location = new System.Drawing.Point(10, 121);
            this.OperationMode_label.Name = "OperationMode_label";
            this.OperationMode_label.Size = new System.Drawing.Size(285, 22);
            this.OperationMode_label.TabIndex = 25;
            this.OperationMode_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StateExchange_label
            // 
            this.StateExchange_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StateExchange_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.StateExchange_label.Location = new System.Drawing.Point(10, 100);
            this.StateExchange_label.Name = "StateExchange_label";
            this.StateExchange_label.Size = new System.Drawing.Size(285, 22);
            this.StateExchange_label.TabIndex = 24;
            this.StateExchange_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PumpCurrent_chart
            // 
            this.PumpCurrent_chart.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.AxisX.Maximum = 200D;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.Maximum = 150D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.Name = "ChartArea1";
            this.PumpCurrent_chart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.PumpCurrent_chart.Legends.Add(legend1);
            this.PumpCurrent_chart.Location = new System.Drawing.Point(305, 5);
            this.PumpCurrent_chart.Name = "PumpCurrent_chart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Legend = "Legend1";
            series1.Name = "I";
            this.PumpCurrent_chart.Series.Add(series1);
            this.PumpCurrent_chart.Size = new System.Drawing.Size(625, 335);
            this.PumpCurrent_chart.TabIndex = 27;
            this.PumpCurrent_chart.Text = "chart1";
            this.PumpCurrent_chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PumpCurrent_chart_MouseDown);
            this.PumpCurrent_chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PumpCurrent_chart_MouseMove);
            this.PumpCurrent_chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PumpCurrent_chart_MouseUp);
            // 
            // FPxx_Pump
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PumpCurrent_chart);
            this.Controls.Add(this.MemoryErrors_label);
            this.Controls.Add(this.OperationMode_label);
            this.Controls.Add(this.StateExchange_label);
            this.Controls.Add(this.groupBox1);
            this.Name = "FPxx_Pump";
            this.Size = new System.Drawing.Size(935, 685);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PumpCurrent_chart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox PumpFrequency_value;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox PumpAmplitude_value;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox PumpCurrent_value;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label MemoryErrors_label;
        private System.Windows.Forms.Label OperationMode_label;
        private System.Windows.Forms.Label StateExchange_label;
        private System.Windows.Forms.DataVisualization.Charting.Chart PumpCurrent_chart;
    }
}

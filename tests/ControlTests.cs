using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FP22_Series_v3._2._0;
using Xunit;

namespace FP22_Series.Tests
{
    /// <summary>Chart zoom and pan, setting boxes, tab change.</summary>
    public class ControlTests
    {
        /// <summary>
        /// Uses the same button for all three events; the move carries zero clicks and lands on the
        /// end point, so the chart sees one straight drag from (fromX, fromY) to (toX, toY).
        /// </summary>
        static void Drag(Chart chart, MouseButtons button, int fromX, int fromY, int toX, int toY)
        {
            chart.Raise("OnMouseDown", new MouseEventArgs(button, 1, fromX, fromY, 0));
            chart.Raise("OnMouseMove", new MouseEventArgs(button, 0, toX, toY, 0));
            chart.Raise("OnMouseUp", new MouseEventArgs(button, 1, toX, toY, 0));
        }

        /// <summary>
        /// Returns X minimum, X maximum, Y minimum and Y maximum, the order every expected array
        /// below uses.
        /// </summary>
        static double[] Axes(Chart chart)
        {
            var area = chart.ChartAreas[0];
            return new[] { area.AxisX.Minimum, area.AxisX.Maximum, area.AxisY.Minimum, area.AxisY.Maximum };
        }

        [Fact]
        public void LeftDragZoomsUpLeftDragRestoresRightDragPans()
        {
            Ui.Run(() =>
            {
                var chart = Ui.ShowForm().Get<Chart>("FP22_Sensor.SensorVoltTK_chart");

                // Plot pixels 100..300 × 100..250 of the 425 × 275 plot.
                Drag(chart, MouseButtons.Left, 170, 120, 370, 270);
                // Over X 0..200 the pixels map to 47,06..141,18, and over Y 500..2000, counted
                // from the top, to 636,4..1454,5; the expected bounds are these with minima
                // rounded down and maxima rounded up.
                Assert.Equal(new double[] { 47, 142, 636, 1455 }, Axes(chart));

                // Dragging from lower right back to upper left does not zoom in but returns both
                // axes to their full ranges.
                Drag(chart, MouseButtons.Left, 370, 270, 170, 120);
                Assert.Equal(new double[] { 0, 200, 500, 2000 }, Axes(chart));

                // 85 px to the right moves a 200-wide X range 40 down; 55 px down moves Y 300 up.
                Drag(chart, MouseButtons.Right, 200, 100, 285, 155);
                // Both shifts scale pixels by the full range over the plot size: 85 × 200 / 425 =
                // 40 and 55 × 1500 / 275 = 300.
                Assert.Equal(new double[] { -40, 160, 800, 2300 }, Axes(chart));
            });
        }

        [Theory]
        [InlineData("FP22_Sensor.SensorVoltPP_chart", 500, 2000)]
        [InlineData("FP12_Sensor.SensorVoltPP_chart", 500, 2000)]
        [InlineData("FP11_Sensor_TK.SensorVoltTK_chart", 500, 2000)]
        [InlineData("FP11_Sensor_OPT.SensorVoltOPT_chart", 500, 2000)]
        [InlineData("FD09_Sensor.SensorVolt_chart", 500, 2000)]
        [InlineData("FPxx_Pump.PumpCurrent_chart", 0, 150)]
        public void EveryChartZoomsAndRestores(string path, double yMin, double yMax)
        {
            Ui.Run(() =>
            {
                var chart = Ui.ShowForm().Get<Chart>(path);

                Drag(chart, MouseButtons.Left, 170, 120, 370, 270);
                double[] zoomed = Axes(chart);
                // Charts differ in Y range, so only a shrink inside X 0..200 and the given Y range
                // is checked; on failure the message lists the four bounds.
                Assert.True(zoomed[0] > 0 && zoomed[1] < 200 && zoomed[2] > yMin && zoomed[3] < yMax, string.Join(" ", zoomed));

                Drag(chart, MouseButtons.Left, 370, 270, 170, 120);
                // The restore must give back exactly the full range passed in for that chart,
                // which for the pump chart is Y 0..150.
                Assert.Equal(new[] { 0, 200, yMin, yMax }, Axes(chart));
            });
        }

        [Theory]
        [InlineData("FP22_Sensor.Threshold1TK_value")]
        [InlineData("FP11_Sensor_TK.Threshold1TK_value")]
        [InlineData("FP11_Sensor_OPT.Threshold1OPT_value")]
        [InlineData("FD09_Sensor.Threshold_value")]
        public void SettingBoxTakesDigitsSeparatorsAndBackspaceAndTurnsDotIntoComma(string path)
        {
            Ui.Run(() =>
            {
                var box = Ui.ShowForm().Get<TextBox>(path);
                // Handled set to true means the box drops the key: a letter, both signs and a
                // space.
                foreach (char key in "a-+ ")
                {
                    var press = new KeyPressEventArgs(key);
                    box.Raise("OnKeyPress", press);
                    Assert.True(press.Handled, "'" + key + "' should be dropped");
                }
                foreach (char key in "09,\b")
                {
                    var press = new KeyPressEventArgs(key);
                    box.Raise("OnKeyPress", press);
                    Assert.False(press.Handled, "'" + key + "' should pass");
                    Assert.Equal(key, press.KeyChar);
                }
                // A dot also passes, but it is rewritten to a comma, the decimal separator of the
                // ru-RU culture that Ui.Run gives the thread.
                var dot = new KeyPressEventArgs('.');
                box.Raise("OnKeyPress", dot);
                Assert.False(dot.Handled);
                Assert.Equal(',', dot.KeyChar);
            });
        }

        [Fact]
        public void TabChangeShowsTheMatchingButtonGroups()
        {
            Ui.Connected("22", "14", (form, device) =>
            {
                var sensor = form.Get<GroupBox>("UserButtons1_group");
                var onOff = form.Get<GroupBox>("UserButtons2_group");
                var pump = form.Get<GroupBox>("UserButtons3_group");

                // SelectTab finds each page by its visible text; the configuration tab hides all
                // three groups.
                form.SelectTab("Конфигурация");
                Assert.False(sensor.Visible || onOff.Visible || pump.Visible);

                form.SelectTab("Насос");
                Assert.True(onOff.Visible && pump.Visible);
                Assert.False(sensor.Visible);

                form.SelectTab("ФП22-М");
                Assert.True(sensor.Visible && onOff.Visible);
                Assert.False(pump.Visible);
            });
        }
    }
}

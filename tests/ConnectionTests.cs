using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FP22_Series_v3._2._0;
using Xunit;

namespace FP22_Series.Tests
{
    /// <summary>Jobs 1, 2, 3, 9 and 17: finding, opening, identifying and losing the instrument.</summary>
    public class ConnectionTests
    {
        [Fact]
        public void Job1_PluggedInPortAppearsInTheList()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                using (var device = new Device("22", "14"))
                {
                    form.WaitForPort(device.Port);
                    Assert.Equal(2500, form.Get<Timer>("FindDevices_timer").Interval);
                }
            });
        }

        [Fact]
        public void Job2_DoubleClickOnThePortOpensIt_DoubleClickOnEmptySpaceDoesNothing()
        {
            Ui.Run(() =>
            {
                using (var device = new Device("22", "14"))
                {
                    var form = Ui.ShowForm();
                    form.WaitForPort(device.Port);

                    form.DoubleClickPort(null);
                    Assert.True(form.Get<ListBox>("DeviceList_listBox").Enabled);
                    Assert.Null(form.Field<object>("Device"));

                    form.DoubleClickPort(device.Port);
                    Assert.False(form.Get<ListBox>("DeviceList_listBox").Enabled);
                    Ui.Until(() => device.Requests("0d 00 08").Any(), "the identification request");
                }
            });
        }

        [Fact]
        public void Job2_PortThatCannotBeOpenedGivesTheMessageAndScanningRestarts()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                string message = null;
                var closer = new Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Ошибка обмена");
                    if (box == null) return;
                    message = string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                    box.Close();
                };

                string port;
                using (var device = new Device("22", "14"))
                {
                    port = device.Port;
                    form.WaitForPort(port);
                }
                // The device is gone before the list is scanned again.
                closer.Start();
                form.DoubleClickPort(port);
                closer.Stop();

                Assert.Contains("Проверьте подключенное устройство", message);
                Assert.True(form.Get<ListBox>("DeviceList_listBox").Enabled);
                Assert.Null(form.Field<object>("Device"));
                Assert.True(form.Get<Timer>("FindDevices_timer").Enabled);
                Assert.Equal(100, form.Get<Timer>("FindDevices_timer").Interval);
            });
        }

        [Fact]
        public void Job3_IdentifiedInstrumentGetsItsTabsComboBoxesVersionAndCrc()
        {
            Ui.Connected("22", "14", (form, device) =>
            {
                var tabs = form.Get<TabControl>("tabControl1");
                Assert.Equal(new[] { "Конфигурация", "ФП22-М", "Насос" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("ФП22-М", tabs.SelectedTab.Text);
                Assert.Equal(0, form.Get<ComboBox>("DeviceType_comboBox").SelectedIndex);
                Assert.Equal(4, form.Get<ComboBox>("SensorType_comboBox").SelectedIndex);
                Assert.Equal("Версия ПО: 3.2", form.Text("AppVer_label"));
                Assert.Equal("CRC: 0xABCD", form.Text("AppCRC_label"));
                // The 0x22 block polls the TK sensor, the PP sensor, the pump and the battery.
                Ui.Until(() => device.Requests("0d 1b 32").Any(), "the battery poll");
                Assert.True(device.Requests("0d 02 10").Any() && device.Requests("0d 03 10").Any());
            });
        }

        [Fact]
        public void Job3_UnknownTypeIsAskedAgain()
        {
            Ui.Run(() =>
            {
                using (var device = new Device("33", "01"))
                {
                    var form = Ui.ShowForm();
                    form.WaitForPort(device.Port);
                    form.DoubleClickPort(device.Port);
                    Ui.Until(() => device.Requests("0d 00 08").Count() >= 3, "the identification to be asked again");
                    Assert.False(form.Get<TabControl>("tabControl1").Visible);
                    Assert.True(form.Field<ushort>("State") <= 1);
                }
            });
        }

        [Fact]
        public void Job9_BatteryBlockShowsTheInstrumentsBattery()
        {
            Ui.Connected("09", "11", (form, device) =>
            {
                form.WaitText("BatteryCurrentTemperature_value", "25,34");
                Assert.Equal("3950", form.Text("BatteryCurrentVoltage_value"));
                Assert.Equal("1800", form.Text("BatteryRemainingCapacity_value"));
                Assert.Equal("80", form.Text("BatteryStateOfCharge_value"));
                Assert.Equal("97", form.Text("BatteryStateOfHealth_value"));
            });
        }

        [Fact]
        public void Job17_LostDeviceReturnsTheWindowToScanning()
        {
            Ui.Connected("12", "08", (form, device) =>
            {
                device.Unplug();
                Ui.Until(() => form.Get<ListBox>("DeviceList_listBox").Enabled, "the port list to come back");
                Assert.False(form.Get<TabControl>("tabControl1").Visible);
                Assert.Null(form.Field<object>("Device"));
                Assert.True(form.Get<Timer>("FindDevices_timer").Enabled);
                Assert.Empty(form.Get<ListBox>("DeviceList_listBox").Items);
            });
        }
    }
}

/*
 * xUnit tests that drive the main window by control names, and read or set its private fields and
 * call its private methods through reflection. They cover how it lists serial ports, opens one on
 * a double-click, identifies the instrument, drops a reply cut short, and goes back to scanning
 * when a device is lost. Each Device gives a port name and records what the window writes to it.
 * Requests picks out those writes by their leading bytes, so the tests see identification, polls
 * and commands go out without reading the window's code.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using FP22_Series_v3._2._0;
using Xunit;

namespace FP22_Series.Tests
{
    /// <summary>Finding, opening, identifying, reading and losing the instrument.</summary>
    public class ConnectionTests
    {
        /// <summary>
        /// While nothing is open the scan timer ticks every 2500 ms; a failed open, tested below,
        /// sets it to 100 ms instead.
        /// </summary>
        [Fact]
        public void PluggedInPortAppearsInTheList()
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
        public void DoubleClickOnThePortOpensIt_DoubleClickOnEmptySpaceDoesNothing()
        {
            Ui.Run(() =>
            {
                using (var device = new Device("22", "14"))
                {
                    var form = Ui.ShowForm();
                    form.WaitForPort(device.Port);

                    // A double-click that hits no item must leave the list usable and open
                    // nothing.
                    form.DoubleClickPort(null);
                    Assert.True(form.Get<ListBox>("DeviceList_listBox").Enabled);
                    Assert.Null(form.Field<object>("Device"));

                    // Opening disables the list, so no second port can be picked while the first
                    // one is in use.
                    form.DoubleClickPort(device.Port);
                    Assert.False(form.Get<ListBox>("DeviceList_listBox").Enabled);
                    Ui.Until(() => device.Requests("0d 00 08").Any(), "the identification request");
                }
            });
        }

        [Fact]
        public void PortThatCannotBeOpenedGivesTheMessageAndScanningRestarts()
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowForm();
                string message = null;
                // DoubleClickPort does not return while the error box is shown modally, but the
                // box runs its own message loop, so this 50 ms timer still ticks and can read and
                // close it.
                var closer = new Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Ошибка обмена");
                    if (box == null) return;
                    // The box's text is not exposed, so every private string field is joined with
                    // "|" and the assertion looks for the phrase in any of them.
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
                // After the failure the scan runs again at 100 ms rather than the 2500 ms of the
                // first test.
                Assert.True(form.Get<Timer>("FindDevices_timer").Enabled);
                Assert.Equal(100, form.Get<Timer>("FindDevices_timer").Interval);
            });
        }

        [Fact]
        public void IdentifiedInstrumentGetsItsTabsComboBoxesVersionAndCrc()
        {
            Ui.Connected("22", "14", (form, device) =>
            {
                var tabs = form.Get<TabControl>("tabControl1");
                Assert.Equal(new[] { "Конфигурация", "ФП22-М", "Насос" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("ФП22-М", tabs.SelectedTab.Text);
                Assert.Equal(0, form.Get<ComboBox>("DeviceType_comboBox").SelectedIndex);
                // Type 22 selects the first device type and the fifth sensor type, and the version
                // and CRC labels take their values from the identification reply.
                Assert.Equal(4, form.Get<ComboBox>("SensorType_comboBox").SelectedIndex);
                Assert.Equal("Версия ПО: 3.2", form.Text("AppVer_label"));
                Assert.Equal("CRC: 0xABCD", form.Text("AppCRC_label"));
                // The 0x22 block polls the TK sensor, the PP sensor, the pump and the battery.
                Ui.Until(() => device.Requests("0d 1b 32").Any(), "the battery poll");
                Assert.True(device.Requests("0d 02 10").Any() && device.Requests("0d 03 10").Any());
            });
        }

        [Fact]
        public void UnknownTypeIsAskedAgain()
        {
            Ui.Run(() =>
            {
                using (var device = new Device("33", "01"))
                {
                    var form = Ui.ShowForm();
                    form.WaitForPort(device.Port);
                    form.DoubleClickPort(device.Port);
                    // An unknown type code opens no tabs; the window keeps repeating the
                    // identification request, and three or more of them show it is not stuck
                    // waiting.
                    Ui.Until(() => device.Requests("0d 00 08").Count() >= 3, "the identification to be asked again");
                    Assert.False(form.Get<TabControl>("tabControl1").Visible);
                    // State stays in its first two values, so the exchange never goes past
                    // identification.
                    Assert.True(form.Field<ushort>("State") <= 1);
                }
            });
        }

        [Fact]
        public void BatteryBlockShowsTheInstrumentsBattery()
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
        public void AReplyCutShortIsDropped_APortClosedUnderTheReaderEndsTheReadQuietly()
        {
            Ui.Connected("22", "14", (form, device) =>
            {
                // The exchange timer is stopped and 300 ms of messages are pumped so that no
                // request of the window's own is in flight while the reply is staged by hand.
                form.Get<Timer>("ExchangeWithDevice_timer").Stop();
                Ui.Pump(() => false, 300);
                object port = form.Field<object>("Device");
                var threshold = port.GetType().GetProperty("ReceivedBytesThreshold");
                var args = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                    BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);

                // The 8-byte identification reply comes while 16 bytes are awaited.
                threshold.SetValue(port, 64);
                port.Call("Write", new byte[] { 0x0D, 0x00, 0x08, 0x05 }, 0, 4);
                Ui.Until(() => (int)port.GetType().GetProperty("BytesToRead").GetValue(port) == 8, "the reply");
                threshold.SetValue(port, 16);
                form.SetField("isReceived", false);
                // ReceivedData runs on a worker task so that a read that blocks fails the test
                // after 3 s instead of hanging the UI thread.
                var read = Task.Run(() => form.Call("ReceivedData", port, args));
                Assert.True(read.Wait(3000), "The read waited for the rest of the reply.");
                Assert.False(form.Field<bool>("isReceived"));

                // With Device cleared and the port closed, a late call of the handler must return
                // without an exception and without marking a reply as received.
                form.SetField("Device", null);
                port.Call("Close");
                form.Call("ReceivedData", port, args);
                Assert.False(form.Field<bool>("isReceived"));
            });
        }

        [Fact]
        public void LostDeviceReturnsTheWindowToScanning_TheNextOneIsIdentifiedAfresh()
        {
            Ui.Connected("12", "08", (form, device) =>
            {
                // The device is lost on the write of a pending command, which leaves State inside
                // the 0x12 block.
                var exchange = form.Get<Timer>("ExchangeWithDevice_timer");
                // The window is caught on the command step and held there by stopping the timer,
                // so the unplug happens before the command is written.
                Ui.Until(() => form.Field<ushort>("State") == 42, "the command step");
                exchange.Stop();
                device.Unplug();
                form.SelectTab("Конфигурация");
                // The LED test queues a command; once the timer restarts, writing it to the
                // vanished device is what fails.
                form.Press("TestLED_button");
                exchange.Start();

                Ui.Until(() => form.Get<ListBox>("DeviceList_listBox").Enabled, "the port list to come back");
                Assert.False(form.Get<TabControl>("tabControl1").Visible);
                Assert.Null(form.Field<object>("Device"));
                Assert.True(form.Get<Timer>("FindDevices_timer").Enabled);
                // The list is empty because the unplugged port no longer exists when the scan runs
                // again.
                Assert.Empty(form.Get<ListBox>("DeviceList_listBox").Items);

                using (var other = new Device("09", "11"))
                {
                    form.WaitForPort(other.Port);
                    form.DoubleClickPort(other.Port);
                    Ui.Until(() => form.Get<TabControl>("tabControl1").Visible, "the new instrument to be identified");
                    // A different type code gives the ФД09-М tab, which shows the second
                    // instrument is identified from its own reply and not from what was kept of
                    // the first.
                    Assert.Equal("ФД09-М", form.Get<TabControl>("tabControl1").SelectedTab.Text);
                }
            });
        }
    }
}

/*
 * Finds serial ports of USB devices whose registry entry matches one vendor and product ID, opens
 * the port the user double-clicks, and then drives the device from a 10 ms timer state machine on
 * the UI thread. The serial port's worker thread only fills RcBuf and raises isReceived, and the
 * state machine sends requests, waits on that flag and hands replies to the sensor and pump tab
 * controls. An identification reply picks one of five state blocks. Each block first runs any
 * command that the button handlers queued through DeviceID, CommandCode and UserButtonPress, then
 * polls module status and battery data in a loop. Button texts written from status replies decide
 * which on/off or mode command the next click sends.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Linq;
using Microsoft.Win32;

namespace FP22_Series_v3._2._0
{
	/// <summary>
	/// Apart from the port's worker thread writing RcBuf and isReceived, every field here is read
	/// and written on the UI thread, since the timers and click handlers all run there.
	/// </summary>
	public class Form1 : Form
	{
		/// <summary>
		/// Null while nothing is connected. It is set by the double-click handler and dropped by
		/// both failure paths, and the exchange tick stops itself when it finds it null.
		/// </summary>
		private SerialPort Device;
		/// <summary>
		/// Request buffer reused for every send: a status request fills bytes 0 to 2 plus the XOR
		/// byte, and a command pack fills bytes 0 to 7 plus the XOR byte at index 8.
		/// </summary>
		private byte[] TrBuf = new byte[64];
		/// <summary>
		/// Written only by ReceivedData on the port's thread. Replies here are 8, 16, 18 or 50
		/// bytes, so 64 bytes holds the largest.
		/// </summary>
		private byte[] RcBuf = new byte[64];
		/// <summary>
		/// Handshake between threads: TransmitData clears it just before each write, ReceivedData
		/// sets it once a full reply is in RcBuf, and every wait state of the state machine polls
		/// it.
		/// </summary>
		private bool isReceived = false;
		
		/// <summary>
		/// Byte 2 of the identification reply (0x22, 0x09, 0x12 or 0x11). FormPackForDevice reads
		/// it to choose which tab control's values go into threshold and concentration packs.
		/// </summary>
		private byte DeviceType = 0;
		/// <summary>
		/// Module addressed by the pending command: 0 for configuration and tests, 1 for the main
		/// sensor, 2 for the PP sensor, 3 for the pump. After a command it also selects which
		/// status request confirms it.
		/// </summary>
		private byte DeviceID = 0;
		/// <summary>
		/// Pending command code. Several cases of the state machine overwrite it after sending,
		/// which chains a follow-up command through the same block start.
		/// </summary>
		private byte CommandCode = 0;
		private byte[] DataForDevice = new byte[4];
		
		public Form1()
		{
			// Only builds the controls; the reset and the device search begin in Form1_Load.
			InitializeComponent();
		}
		
		void Form1_Load(object sender, EventArgs e)
		{
			// Puts the form into its unconnected state once it has loaded, which also starts the
			// port search.
			DefaultStateOfUserInterface();
		}
		
		/// <summary>
		/// Returns the form to the no-device state. It runs at load and again when a write fails,
		/// so every flag that could carry a stale command or an old state into the next connection
		/// is cleared here.
		/// </summary>
		private void DefaultStateOfUserInterface()
		{
			isReceived = false;
			
			State = 0;
			Timeout = 0;
			
			// Without this a command queued before a lost connection would be sent to the next
			// device on its first pass.
			UserButtonPress = false;
			
			// Only tabPage1 stays in the tab control. State 1 adds the pages for the identified
			// device, so page indexes depend on the device type.
			tabControl1.Visible = false;
			tabControl1.SelectTab(0);
			tabControl1.TabPages.Remove(tabPage2);
			tabControl1.TabPages.Remove(tabPage3);
			tabControl1.TabPages.Remove(tabPage4);
			tabControl1.TabPages.Remove(tabPage5);
			tabControl1.TabPages.Remove(tabPage6);
			tabControl1.TabPages.Remove(tabPage7);
			
			UserButtons1_group.Visible = false;
			UserButtons2_group.Visible = false;
			UserButtons3_group.Visible = false;
			// Moves the pump group onto the spot where UserButtons1_group sits, so that on the
			// pump tab it takes that group's place instead of showing beside it.
			UserButtons3_group.Location = new Point(945, 110);
			
			// Ends any automatic amplitude stepping, which otherwise keeps re-sending pump
			// commands.
			StopAutoChangeAmplitude_button.Enabled = false;
			AutoChangingPump = false;
			
			ChangeStateTKSensor_button.Enabled = false;
			ChangeStateTKSensor_button.Text = "Управление ТК сенсором";
			
			ChangeStatePPSensor_button.Enabled = false;
			ChangeStatePPSensor_button.Text = "Управление ПП сенсором";
			
			ChangeStatePump_button.Enabled = false;
			ChangeStatePump_button.Text = "Управление насосом";
			
			// Empties and re-enables the list, which the double-click handler disables while a
			// port is open.
			DeviceList_listBox.Items.Clear();
			DeviceList_listBox.Enabled = true;
			
			// The search starts at the fast 100 ms rate until a port turns up.
			FindDevices_timer.Interval = 100;
			FindDevices_timer.Start();
		}
		
		
		/*
		 * 
		 * 
		 * 
		 * 
		 * 
		 * 		Функции для поиска и инициализации подключенных устройств
		 * 
		 * 
		 * 
		 * 
		 * 
		 */
		void FindDevices_timer_Tick(object sender, EventArgs e)
		{
			// Runs on each search tick. The list is cleared and refilled from the scan every time,
			// so it always shows only the ports found by the latest registry walk.
			List<string> sdevlist = GetComPortNames("0483", "5740");
			
			if(sdevlist.Count != 0)
			{
				DeviceList_listBox.Items.Clear();
				DeviceList_listBox.Items.AddRange(sdevlist.ToArray());
				
				// Once at least one port is listed, the scan slows to every 2.5 seconds. With none
				// it stays at 100 ms so a plugged-in device appears quickly.
				FindDevices_timer.Interval = 2500;
			}
			else
			{
				DeviceList_listBox.Items.Clear();
				
				FindDevices_timer.Interval = 100;
			}
		}
		
		/// <summary>
		/// Walks three levels of HKLM\SYSTEM\CurrentControlSet\Enum (bus, device ID, instance) and
		/// collects the PortName under each matching instance's "Device Parameters" key.
		/// </summary>
		private static List<string> GetComPortNames(String VID, String PID)
		{
			// The regex is anchored only at the start and '.' matches any single character, so
			// "VID_0483&PID_5740" and longer names with a suffix after the product ID both match.
			// IgnoreCase accepts lower-case hex.
			String pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
			Regex _rx = new Regex(pattern, RegexOptions.IgnoreCase);
			
			List<string> comports = new List<string>();
			
			RegistryKey rk1 = Registry.LocalMachine;
			RegistryKey rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
			// The outer loop goes over every bus key. Only device-ID keys that match the pattern
			// are opened further.
			foreach(String s3 in rk2.GetSubKeyNames())
			{
				RegistryKey rk3 = rk2.OpenSubKey(s3);
				foreach(String s in rk3.GetSubKeyNames())
				{
					if(_rx.Match(s).Success)
					{
						RegistryKey rk4 = rk3.OpenSubKey(s);
						foreach(String s2 in rk4.GetSubKeyNames())
						{
							RegistryKey rk5 = rk4.OpenSubKey(s2);
							RegistryKey rk6 = rk5.OpenSubKey("Device Parameters");
							String portName = (String)rk6.GetValue("PortName");
							// Windows keeps registry entries for devices that were plugged in
							// before. Keeping only names that SerialPort.GetPortNames lists right
							// now drops ports that are absent.
							if (!String.IsNullOrEmpty(portName) && SerialPort.GetPortNames().Contains(portName))
							{
								comports.Add((String)rk6.GetValue("PortName"));
							}
							// Keys are closed from the innermost out once their values have been
							// read.
							rk6.Close();
							rk5.Close();
						}//(foreach(String s2 ...)
						rk4.Close();
					}//(if(_rx(.Match(s).Success))
				}//(foreach(String s ...)
				rk3.Close();
			}//(foreach(String s3 ...)
			rk2.Close();
			return comports;
		}
		
		
		/// <summary>
		/// Opens the double-clicked port and hands control from the search timer to the exchange
		/// timer.
		/// </summary>
		void DeviceList_listBox_DoubleClick(object sender, EventArgs e)
		{
			// A double-click on empty space selects nothing, which gives index -1.
			if(DeviceList_listBox.SelectedIndex < 0) return;
			
			// Disabled so a second double-click cannot open another port over the first. The
			// failure path here and DefaultStateOfUserInterface enable it again.
			DeviceList_listBox.Enabled = false;
			
			// 250000 baud, no parity, 8 data bits, one stop bit.
			Device = new SerialPort(DeviceList_listBox.SelectedItem.ToString(),250000,Parity.None,8,StopBits.One);
			// A reply that is not all there within one 10 ms exchange tick is dropped, so the read
			// does not wait for ever and take the next reply's bytes as its own.
			Device.ReadTimeout = 10;
			
			try
			{
				// Open throws when the port is gone or already in use, and that lands in the catch
				// below.
				Device.Open();
				
				// The handler is attached only once the port is open, and both teardown paths
				// detach it before closing.
				Device.DataReceived += new SerialDataReceivedEventHandler(ReceivedData);
				
				// Scanning pauses while connected. DefaultStateOfUserInterface restarts it after a
				// failed write.
				FindDevices_timer.Stop();
				
				// A lost device leaves State wherever its last step put it, so every connection
				// starts again from the identification.
				State = 0;
				// Each wait state counts these 10 ms ticks in Timeout, so 50 ticks give a reply
				// about half a second.
				ExchangeWithDevice_timer.Interval = 10;
				ExchangeWithDevice_timer.Start();
			}
			catch
			{
				// The inner try ignores errors from detaching or closing a port that never opened,
				// so the cleanup always reaches Device = null.
				if(Device != null)
				{
					try
					{
						Device.DataReceived -= new SerialDataReceivedEventHandler(ReceivedData);
						Device.Close();
						Device.Dispose();
					}catch{}
					
					Device = null;
				}
				
				// Clears the list, reports the failure and goes back to fast scanning, as at
				// start-up.
				DeviceList_listBox.Items.Clear();
				MessageBox.Show("Проверьте подключенное устройство", "Ошибка обмена", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				DeviceList_listBox.Enabled = true;
				FindDevices_timer.Interval = 100;
				FindDevices_timer.Start();
			}
		}
		
		
		/// <summary>
		/// Runs on the serial port's worker thread. It reads exactly ReceivedBytesThreshold bytes,
		/// waiting at most ReadTimeout for each, then sets isReceived for the UI-thread state
		/// machine. The flag is set last so RcBuf is full when the UI sees it.
		/// </summary>
		void ReceivedData(object sender, SerialDataReceivedEventArgs e)
		{
			// Only a Chars event starts a read.
			if(e.EventType == SerialData.Eof) return;
			
			// The UI thread may close and drop Device meanwhile, so the port that raised the event
			// is read. A port closed or unplugged under the read, or a reply cut short, leaves
			// isReceived clear and the state machine's timeout asks again.
			SerialPort port = (SerialPort)sender;
			try
			{
				// The threshold is set by the UI thread before each send, and in this code it is
				// at most 50, which fits RcBuf.
				for(int i = 0; i < port.ReceivedBytesThreshold; i++)
				{
					RcBuf[i] = (byte)port.ReadByte();
				}
			}
			catch
			{
				return;
			}
			
			isReceived = true;
		}
		
		
		/// <summary>
		/// Appends an XOR check byte at Data[Length] and writes Length + 1 bytes, so Data must have
		/// room for one byte past Length. For the status request 0x0D 0x01 0x10, the XOR is 0x1C
		/// and four bytes go out.
		/// </summary>
		private void TransmitData(byte[] Data, int Length)
		{
			try
			{
				Data[Length] = CalculationXoR(Data, Length);
				
				// The flag is cleared before Write and not after, because a quick reply could
				// otherwise set it and then be wiped, and the wait state would never see it.
				isReceived = false;
				
				Device.Write(Data, 0, (Length+1));
			}
			catch
			{
				// Any write failure, such as a port that vanished, tears the connection down and
				// returns to scanning. The calling tick still finishes its case and restarts the
				// timer, but the next tick finds Device null and returns without restarting it.
				ExchangeWithDevice_timer.Stop();
				
				if(Device != null)
				{
					try
					{
						Device.DataReceived -= new SerialDataReceivedEventHandler(ReceivedData);
						Device.Close();
						Device.Dispose();
					}catch{}
					
					Device = null;
				}
				
				DefaultStateOfUserInterface();
			}
		}
		
		/// <summary>
		/// XORs Data[0] to Data[Length - 1] into one byte. Example: 0x0D ^ 0x01 = 0x0C, then 0x0C ^
		/// 0x10 = 0x1C.
		/// </summary>
		private byte CalculationXoR(byte[] Data, int Length)
		{
			byte XoR = Data[0];
			for(int i = 1; i < Length; i++)
			{
				XoR ^= Data[i];
			}
			
			return XoR;
		}
		
		
		
		
		/*
		 * 
		 * 
		 * 
		 * 
		 * 
		 * 		Параметры и функция для работы с загрузочным модулем ДГС
		 * 
		 * 
		 * 
		 * 
		 * 
		 */
		UInt16 State = 0;
		/// <summary>
		/// Counts ticks spent in a wait state. At 50 the state either asks again or gives up the
		/// wait. Each send sets it back to 0.
		/// </summary>
		UInt16 Timeout = 0;
		/// <summary>
		/// Counts status replies without bit 7 of byte 2 in the confirmation loops. At 50 the block
		/// stops waiting and returns to its start.
		/// </summary>
		UInt16 ErrorCount = 0;
		
		/// <summary>
		/// Runs one step per tick. States 0 and 1 identify the device. The FP22_Sensor device uses
		/// states 2 to 0x0E, FD09_Sensor 22 to 30, FP12_Sensor 42 to 52, FP11_Sensor_TK 62 to 72
		/// and FP11_Sensor_OPT 82 to 92. Each block's first state either sends the queued command
		/// or starts a round of status, pump and battery reads that ends back at that first state.
		/// A command is followed by a wait for its reply and a status poll that repeats until the
		/// device sets bit 7 of byte 2.
		/// </summary>
		void ExchangeWithDevice_timer_Tick(object sender, EventArgs e)
		{
			// Stopping first and starting again at the end means a long step never has the next
			// tick queued behind it. A Windows Forms timer ticks on the UI thread, so steps and
			// click handlers never overlap.
			ExchangeWithDevice_timer.Stop();
			
			// With no port, the tick returns before the restart at the end, which ends the tick
			// chain.
			if(Device == null) return;
			
			switch(State)
			{
				case 0:		
					
					// The identification reply is 8 bytes. The threshold is set before the send
					// because ReceivedData reads it when the reply arrives.
					Device.ReceivedBytesThreshold = 8;
					
					// Every status request has the same form: 0x0D, a request code, and the reply
					// length equal to ReceivedBytesThreshold. TransmitData then adds the XOR byte.
					TrBuf[0] = 0x0D; TrBuf[1] = 0x00;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case 1:
					
					if(isReceived)
					{
						// Byte 2 holds the device type code and byte 3 the sensor type code. The
						// chosen case sets the tabs, the button texts and the first block state.
						switch(RcBuf[2])
						{
							case	0x22:
								
								DeviceType = RcBuf[2];
								// Combo indexes mirror the tables in FormPackForDevice, so "Write
								// configuration" sends back the identified type and sensor unless
								// the user changes them. A sensor code with no entry leaves the
								// sensor combo at -1.
								DeviceType_comboBox.SelectedIndex = 0;
								FP22_Sensor.SetDefaultInterface();
								
								FP22_Sensor.SensorTypeID = RcBuf[3];
								
								if(RcBuf[3] == 0x14) SensorType_comboBox.SelectedIndex = 4;
								else if(RcBuf[3] == 0x15) SensorType_comboBox.SelectedIndex = 5;
								else SensorType_comboBox.SelectedIndex = -1;
								
								// Pages go in as tabPage1, tabPage2, tabPage7, so the pump page is
								// at index 2, which tabControl1_SelectedIndexChanged relies on.
								tabControl1.TabPages.Add(tabPage2);
								tabControl1.TabPages.Add(tabPage7);
								tabControl1.SelectTab(tabPage2);
								tabControl1.Visible = true;
								
								SetNullVoltage_button.Text = "Отстрел нуля";
								SetNullVoltage_button.Enabled = false;
								
								SetConcVoltage_button.Text = "Отстрел концентрации";
								SetConcVoltage_button.Enabled = false;
								
								WriteSetting_button.Text = "Записать настройки";
								WriteSetting_button.Enabled = false;
								
								SetNullValue_button.Text = "Подстройка нуля";
								SetNullValue_button.Enabled = true;
								
								ChangeMeasurementSource_button.Text = "Переключение измеряемого газа";
								ChangeMeasurementSource_button.Enabled = true;
								
								// The groups are visible but disabled. The first pass through the
								// block start with no pending command enables them.
								UserButtons1_group.Visible = true;
								UserButtons2_group.Visible = true;
								UserButtons1_group.Enabled = false;
								UserButtons2_group.Enabled = false;
								UserButtons3_group.Enabled = false;
								
								ChangeStateTKSensor_button.Enabled = true;
								ChangeStatePPSensor_button.Enabled = true;
								ChangeStatePump_button.Enabled = true;
								
								// The pump checkbox is forced on and locked for this device type.
								PumpEnable_checkBox.Enabled = false;
								PumpEnable_checkBox.Checked = true;
								
								// Queues the settings read as if ReadSetting_button were pressed.
								// In block 2 command 0x02 steps to 0x03 and then 0x04, so three
								// settings commands run before polling starts.
								DeviceID = 0x01;
								CommandCode = 0x02;
								UserButtonPress = true;
								State = 0x02;
								break;
								
							case	0x09:
								
								// Only tabPage6 is added and there is no pump page, so index 2
								// never exists and the PP and pump buttons stay disabled.
								DeviceType = RcBuf[2];
								DeviceType_comboBox.SelectedIndex = 3;
								FD09_Sensor.SetDefaultInterface();
								
								if(RcBuf[3] == 0x11) SensorType_comboBox.SelectedIndex = 3;
								else SensorType_comboBox.SelectedIndex = -1;
								
								tabControl1.TabPages.Add(tabPage6);
								tabControl1.SelectTab(tabPage6);
								tabControl1.Visible = true;
								
								SetNullVoltage_button.Text = "Отстрел нуля";
								SetNullVoltage_button.Enabled = false;
								
								SetConcVoltage_button.Text = "Отстрел давления";
								SetConcVoltage_button.Enabled = false;
								
								WriteSetting_button.Text = "Записать настройки";
								WriteSetting_button.Enabled = false;
								
								SetNullValue_button.Text = "Подстройка нуля";
								SetNullValue_button.Enabled = true;
								
								ChangeMeasurementSource_button.Text = "";
								ChangeMeasurementSource_button.Enabled = false;
								
								UserButtons1_group.Visible = true;
								UserButtons2_group.Visible = true;
								UserButtons1_group.Enabled = false;
								UserButtons2_group.Enabled = false;
								UserButtons3_group.Enabled = false;
								
								ChangeStateTKSensor_button.Enabled = true;
								ChangeStatePPSensor_button.Enabled = false;
								ChangeStatePump_button.Enabled = false;
								
								// In block 22, command 0x02 steps to 0x03, which ends the chain,
								// so two commands run before polling. The start state 0x16 is 22.
								DeviceID = 0x01;
								CommandCode = 0x02;
								UserButtonPress = true;
								State = 0x16;
								break;
								
							case	0x12:
								
								// tabPage3 goes in before the pump page, so the pump page is at
								// index 2 again.
								DeviceType = RcBuf[2];
								DeviceType_comboBox.SelectedIndex = 1;
								FP12_Sensor.SetDefaultInterface();
								
								FP12_Sensor.SensorTypeID = RcBuf[3];
								
								if(RcBuf[3] == 0x08) SensorType_comboBox.SelectedIndex = 1;
								else SensorType_comboBox.SelectedIndex = -1;
								
								tabControl1.TabPages.Add(tabPage3);
								tabControl1.TabPages.Add(tabPage7);
								tabControl1.SelectTab(tabPage3);
								tabControl1.Visible = true;
								
								SetNullVoltage_button.Text = "Отстрел нуля";
								SetNullVoltage_button.Enabled = false;
								
								SetConcVoltage_button.Text = "Записать порог";
								SetConcVoltage_button.Enabled = false;
								
								WriteSetting_button.Text = "Записать настройки";
								WriteSetting_button.Enabled = false;
								
								SetNullValue_button.Text = "";
								SetNullValue_button.Enabled = false;
								
								ChangeMeasurementSource_button.Text = "Переключение измеряемого газа";
								ChangeMeasurementSource_button.Enabled = true;
								
								UserButtons1_group.Visible = true;
								UserButtons2_group.Visible = true;
								UserButtons1_group.Enabled = false;
								UserButtons2_group.Enabled = false;
								UserButtons3_group.Enabled = false;
								
								ChangeStateTKSensor_button.Enabled = false;
								ChangeStatePPSensor_button.Enabled = true;
								ChangeStatePump_button.Enabled = true;
								
								PumpEnable_checkBox.Enabled = false;
								PumpEnable_checkBox.Checked = true;
								
								// In block 42 command 0x02 is rewritten to 0x04 and sent once
								// before polling.
								DeviceID = 0x01;
								CommandCode = 0x02;
								UserButtonPress = true;
								State = 42;
								break;
								
							case	0x11:
								
								// Sensor byte 0x03 or 0x14 selects the TK page and block 62, and
								// 0x0B or 0x0C selects the optical page and block 82. The common
								// set-up after the if runs for both.
								DeviceType = RcBuf[2];
								DeviceType_comboBox.SelectedIndex = 2;
								
								if((RcBuf[3] == 0x03) || (RcBuf[3] == 0x14))
								{
									tabControl1.TabPages.Add(tabPage4);
									tabControl1.SelectTab(tabPage4);
									FP11_Sensor_TK.SetDefaultInterface();
									
									FP11_Sensor_TK.SensorTypeID = RcBuf[3];
									
									if(RcBuf[3] == 0x03) SensorType_comboBox.SelectedIndex = 0;
									else SensorType_comboBox.SelectedIndex = -1;
									
									SetNullVoltage_button.Text = "Отстрел нуля";
									SetNullVoltage_button.Enabled = false;
									
									SetConcVoltage_button.Text = "Отстрел концентрации";
									SetConcVoltage_button.Enabled = false;
									
									WriteSetting_button.Text = "Записать настройки";
									WriteSetting_button.Enabled = false;
									
									SetNullValue_button.Text = "Подстройка нуля";
									SetNullValue_button.Enabled = true;
									
									ChangeMeasurementSource_button.Text = "Переключение измеряемого газа";
									ChangeMeasurementSource_button.Enabled = true;
									
									ChangeSensorType_checkBox.Checked = false;
									
									// In block 62 the queued 0x02 steps through 0x03 to 0x04, as
									// in block 2.
									State = 62;
									
								}
								else if((RcBuf[3] == 0x0B) || (RcBuf[3] == 0x0C))
								{
									tabControl1.TabPages.Add(tabPage5);
									tabControl1.SelectTab(tabPage5);
									FP11_Sensor_OPT.SetDefaultInterface();
									
									if((RcBuf[3] == 0x0B) || (RcBuf[3] == 0x0C)) SensorType_comboBox.SelectedIndex = 2;
									else SensorType_comboBox.SelectedIndex = -1;
									
									SetNullVoltage_button.Text = "Отстрел нуля";
									SetNullVoltage_button.Enabled = false;
									
									SetConcVoltage_button.Text = "Отстрел концентрации";
									SetConcVoltage_button.Enabled = false;
									
									WriteSetting_button.Text = "Записать настройки";
									WriteSetting_button.Enabled = false;
									
									SetNullValue_button.Text = "Подстройка нуля";
									SetNullValue_button.Enabled = true;
									
									ChangeMeasurementSource_button.Text = "Отстрел концентрации 2";
									ChangeMeasurementSource_button.Enabled = false;
									
									// In block 82 the queued 0x02 runs 0x02, 0x03, 0x04, 0x05 and
									// then 0x0D before polling.
									State = 82;
								}
								else
								{
									// Any other sensor has no block, so it is asked again, as an
									// unknown type is.
									State--;
									break;
								}
								
								// Added after the sensor page so the pump page lands at index 2.
								tabControl1.TabPages.Add(tabPage7);
								tabControl1.Visible = true;
								
								UserButtons1_group.Visible = true;
								UserButtons2_group.Visible = true;
								UserButtons1_group.Enabled = false;
								UserButtons2_group.Enabled = false;
								UserButtons3_group.Enabled = false;
								
								ChangeStateTKSensor_button.Enabled = true;
								ChangeStatePPSensor_button.Enabled = false;
								ChangeStatePump_button.Enabled = true;
								
								PumpEnable_checkBox.Enabled = false;
								PumpEnable_checkBox.Checked = true;
								
								DeviceID = 0x01;
								CommandCode = 0x02;
								UserButtonPress = true;
								break;
								
							default:
								
								// Drains whatever is left in the port buffer so the next
								// identification reply starts clean, then falls back to state 0 to
								// ask again.
								if(Device.BytesToRead > 0) Device.Read(RcBuf, 0, Device.BytesToRead);
								
								State--;
								break;
						}
						
						// The version byte splits into nibbles and the CRC is little-endian, shown
						// high byte first. Example: RcBuf[5] = 0x32 shows "3.2", and RcBuf[6] =
						// 0x2B with RcBuf[7] = 0x1A shows "0x1A2B". The labels are written for
						// every reply, including types that lead to asking again.
						AppVer_label.Text = String.Format("Версия ПО: {0:D1}.{1:D}", ((RcBuf[5] >> 4) & 0x0F), (RcBuf[5] & 0x0F));
						AppCRC_label.Text = String.Format("CRC: 0x{0:X2}{1:X2}", RcBuf[7], RcBuf[6]);
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				case (0x02):
					
					// A click handler or state 1 queued a command. Any DeviceID and CommandCode
					// pair with no case below sends nothing and leaves State and the flag
					// unchanged, so the next tick meets the same pair.
					if(UserButtonPress)
					{
						switch(DeviceID)
						{
							// Module 0 covers configuration and test commands with 8-byte replies.
							// They go to state 0x0B, which keeps UserButtonPress set until a reply
							// comes, so a timeout sends the same command again.
							case	0x00:
								
								switch(CommandCode)
								{
										
									case	0x00:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x0B;
										break;
										
										
									case	0x10:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x0B;
										break;
										
										
									case	0x11:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x0B;
										break;
								}//(switch(CommandCode))
								break;
								
							// Main-sensor commands take one of three paths: 0x06 sends and then
							// queues 0x02; 0x01, 0x02, 0x03 and 0x0A queue the next code; 0x05
							// queues 0x07; the others clear the flag. Traces: mode change 0x06
							// runs 0x06, 0x02, 0x03, 0x04; WriteSetting 0x0A runs 0x0A then 0x0B;
							// SetNullValue 0x05 runs 0x05 then 0x07.
							case	0x01:
								
								switch(CommandCode)
								{
									case	0x06:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x01, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										// UserButtonPress stays true, so after the confirmation
										// states bring State back to 2 the queued follow-up
										// command is sent.
										CommandCode = 0x02;
										State = 0x0C;
										break;
										
									case	0x01:
									case	0x02:
									case	0x03:
									case	0x0A:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x01, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode++;
										State = 0x0C;
										break;
										
									case	0x04:
									case	0x07:
									case	0x08:
									case	0x09:
									case	0x0B:
									case	0x0E:
									case	0x0F:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x01, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x0C;
										break;
										
									case	0x05:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x01, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode = 0x07;
										State = 0x0C;
										break;
								}//(switch(CommandCode))
								break;
								
								
							// PP sensor on or off: 0x12 or 0x14, chosen from the button text by
							// UserButtons2_click.
							case	0x02:
								
								switch(CommandCode)
								{
									case	0x12:
									case	0x14:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x02, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x0C;
										break;
								}//(switch(CommandCode))
								break;
								
								
							// Pump commands use module 3 packs with no payload.
							case	0x03:
								
								switch(CommandCode)
								{
									case	0x03:
									case	0x04:
									case	0x06:
									case	0x07:
									case	0x08:
									case	0x09:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x03, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x0C;
										break;
										
										
									case	0x01:
									case	0x0D:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x03, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										// While AutoChangingPump is set the flag stays true, so
										// each confirmed amplitude step sends the same step again
										// until the stop button clears it.
										if(AutoChangingPump == false) UserButtonPress = false;
										State = 0x0C;
										break;
								}//(switch(CommandCode))
								break;
						}//(switch(DeviceID))
					}//(if(UserButtonPress))
					else
					{
						// This is the only place the groups are enabled, and only when nothing is
						// queued. The click handlers disable them, so only one command is in
						// progress at a time.
						UserButtons1_group.Enabled = true;
						UserButtons2_group.Enabled = true;
						UserButtons3_group.Enabled = true;
						
						State++;
					}
					break;
					
				case (0x03):
					
					// First read of the polling round: TK sensor status, 16-byte reply.
					Device.ReceivedBytesThreshold = 16;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x01;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (0x04):
					
					if(isReceived)
					{
						// Decoded into the FP22 tab, then the reply's module code and flags update
						// the button texts and enabled states.
						FP22_Sensor.DecodeAnswerPackTK(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				case (0x05):
					
					// PP sensor status, request code 0x02.
					Device.ReceivedBytesThreshold = 16;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x02;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (0x06):
					
					if(isReceived)
					{
						FP22_Sensor.DecodeAnswerPackPP(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				case (0x07):
					
					// Pump status, request code 0x03.
					Device.ReceivedBytesThreshold = 16;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x03;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (0x08):
					
					if(isReceived)
					{
						FPxx_Pump.DecodeAnswerPack(RcBuf);
						
						// Frequency and amplitude are copied from the pump tab to the labels in
						// the pump button group. Both amplitude labels show the same value.
						PumpFrequency_value.Text = FPxx_Pump.GetFrequency.ToString();
						PumpAmplitude1_value.Text = PumpAmplitude2_value.Text = FPxx_Pump.GetAmplitude.ToString();
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
				case (0x09):
					
					// Battery data, request code 0x1B, 50-byte reply decoded by
					// FillingBatteryData.
					Device.ReceivedBytesThreshold = 50;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x1B;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (0x0A):
					
					if(isReceived)
					{
						FillingBatteryData(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						// Back to the block start, which closes the round of four request and
						// reply pairs, or lets a command queued during it go out first.
						State = 0x02;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				// Waits for the reply to a module-0 command. The content is not inspected, and
				// only an arrived reply clears the queued flag.
				case (0x0B):
					
					if(isReceived)
					{
						UserButtonPress = false;
						State = 0x02;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 0x02;
					break;
					
					
				case (0x0C):
					
					if(isReceived)
					{
						// The reply to a module command is decoded into the FP22 tab, whatever
						// DeviceID was addressed. A timeout goes straight back to the block start
						// without the status check.
						FP22_Sensor.DecodeAnswerPackTK(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 0x02;
					break;
					
					
				case (0x0D):
					
					Device.ReceivedBytesThreshold = 16;
					
					// DeviceID 1, 2 and 3 match the status request codes 0x01, 0x02 and 0x03 used
					// in polling, so this asks the module that just got the command.
					TrBuf[0] = 0x0D; TrBuf[1] = DeviceID;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (0x0E):
					
					if(isReceived)
					{
						switch(DeviceID)
						{
							case	0x01:
								
								FP22_Sensor.DecodeAnswerPackTK(RcBuf);
								break;
								
							case	0x02:
								
								FP22_Sensor.DecodeAnswerPackPP(RcBuf);
								break;
								
							case	0x03:
								
								FPxx_Pump.DecodeAnswerPack(RcBuf);
								
								PumpFrequency_value.Text = FPxx_Pump.GetFrequency.ToString();
								PumpAmplitude1_value.Text = PumpAmplitude2_value.Text = FPxx_Pump.GetAmplitude.ToString();
								
								break;
						}//(switch(DeviceID))
						
						// Bit 7 of byte 2 ends the wait. Otherwise the status is asked again, and
						// the 50th reply without the bit also gives up. Either way ErrorCount is
						// reset for the next command.
						if((RcBuf[0x02] & 0x80) == 0x80)
						{
							ErrorCount = 0;
							State = 0x02;
						}
						else if((++ErrorCount) >= 50)
						{
							ErrorCount = 0;
							State = 0x02;
						}
						else State--;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
					
					/*
					 * 
					 * 
					 * 
					 * 
					 * 
					 * 		Управление работой модуля ИП68.4Э
					 * 
					 * 
					 * 
					 * 
					 * 
					 */
				case (22):
					
					// FD09_Sensor block. Only module 0 and main-sensor commands have cases, and
					// sensor commands use module 4 packs with 16-byte replies.
					if(UserButtonPress)
					{
						switch(DeviceID)
						{
							case	0x00:
								
								switch(CommandCode)
								{
									case	0x00:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x1B;
										break;
										
										
									case	0x10:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x1B;
										break;
										
										
									case	0x11:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x1B;
										break;
								}//(switch(CommandCode))
								break;
								
							case	0x01:
								
								switch(CommandCode)
								{
									// 0x06 sends and queues 0x02, and 0x02 queues 0x03, so a mode
									// change runs 0x06, 0x02, 0x03.
									case	0x06:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x04, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode = 0x02;
										State = 0x1C;
										break;
										
									case	0x02:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x04, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode++;
										State = 0x1C;
										break;
										
									case	0x03:
									case	0x04:
									case	0x05:
									case	0x07:
									case	0x08:
									case	0x09:
									case	0x0A:
									case	0x0B:
									case	0x0E:
									case	0x0F:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x04, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x1C;
										break;
								}//(switch(CommandCode))
								break;
								
						}//(switch(DeviceID))
					}//(if(UserButtonPress))
					else
					{
						// As in block 2, the groups are enabled only when nothing is queued, and
						// then polling starts.
						UserButtons1_group.Enabled = true;
						UserButtons2_group.Enabled = true;
						UserButtons3_group.Enabled = true;
						
						State++;
					}//(if(UserButtonPress))
					break;
					
				case (23):
					
					// Pressure-sensor status, request code 0x0A. There are no PP or pump reads in
					// this block's round.
					Device.ReceivedBytesThreshold = 16;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x0A;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (24):
					
					if(isReceived)
					{
						FD09_Sensor.DecodeAnswerPack(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				case (25):
					
					// Battery data, as in the other blocks.
					Device.ReceivedBytesThreshold = 50;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x1B;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (26):
					
					if(isReceived)
					{
						FillingBatteryData(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State = 22;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				// Acknowledgement wait for module-0 commands, with the same retry rule as state
				// 0x0B.
				case (27):
					
					if(isReceived)
					{
						UserButtonPress = false;
						State = 22;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 22;
					break;
					
					
					
				case (28):
					
					if(isReceived)
					{
						// Command replies in this block always go to the FD09 tab.
						FD09_Sensor.DecodeAnswerPack(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 22;
					break;
					
					
				case (29):
					
					Device.ReceivedBytesThreshold = 16;
					
					// The confirmation status request is always 0x0A, because only DeviceID 1 has
					// commands in this block.
					TrBuf[0] = 0x0D; TrBuf[1] = 0x0A;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (30):
					
					if(isReceived)
					{
						FD09_Sensor.DecodeAnswerPack(RcBuf);
						
						// Same rule as state 0x0E: bit 7 of byte 2 or 50 replies without it return
						// to 22.
						if((RcBuf[0x02] & 0x80) == 0x80)
						{
							ErrorCount = 0;
							State = 22;
						}
						else if((++ErrorCount) >= 50)
						{
							ErrorCount = 0;
							State = 22;
						}
						else State--;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
					
					
					
					
					
					
					
					/*
					 * 
					 * 
					 * 
					 * 
					 * 
					 * 		Управление работой модуля ИП68.3 || ИП68.5 || ИП34.5
					 * 
					 * 
					 * 
					 * 
					 * 
					 */
				case (42):
					
					// FP12_Sensor block. Button command codes are translated to this device's
					// codes before packing with module 5, whose packs carry no payload and ask for
					// 18-byte replies.
					if(UserButtonPress)
					{
						switch(DeviceID)
						{
							case	0x00:
								
								switch(CommandCode)
								{
									case	0x00:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x31;
										break;
										
										
									case	0x10:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x31;
										break;
										
										
									case	0x11:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x31;
										break;
								}//(switch(CommandCode))
								break;
								
							case	0x01:
								
								switch(CommandCode)
								{
									// A mode change sends 0x06 and then reads with 0x04.
									case	0x06:
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode = 0x04;
										State = 0x32;
										break;
										
									case	0x02:
										
										// ReadSetting's 0x02 becomes 0x04 and is sent once. State
										// 1 also queues 0x02 here, so the first read is 0x04.
										CommandCode = 0x04;
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x32;
										break;
										
									case	0x04:
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x32;
										break;
										
									case	0x0F:
										
										// The zero-shot button code 0x0F goes out as 0x0B, the
										// concentration button's 0x0E as 0x0A, and WriteSetting's
										// 0x0A as 0x12.
										CommandCode = 0x0B;
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x32;
										break;
										
									case	0x0E:
										
										CommandCode = 0x0A;
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x32;
										break;
										
									case	0x0A:
										
										CommandCode = 0x12;
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x32;
										break;
										
									case	0x01:
										
										// 0x01 sends and queues 0x02, which the case above turns
										// into 0x04, so the measurement-source button runs 0x01
										// then 0x04.
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode = 0x02;
										State = 0x32;
										break;
										
									case	0x07:
									case	0x13:
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x32;
										break;
								}//(switch(CommandCode))
								break;
								
							case	0x02:
								
								switch(CommandCode)
								{
									case	0x12:
										
										// PP on (0x12) goes out as 0x09 and PP off (0x14) as 0x08,
										// both under DeviceID 1, so state 51 then asks for the
										// 0x08 status. State 51 has no branch for DeviceID 2.
										CommandCode = 0x09;
										DeviceID = 0x01;
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x32;
										break;
										
									case	0x14:
										
										CommandCode = 0x08;
										DeviceID = 0x01;
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x05, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x32;
										break;
								}//(switch(CommandCode))
								break;
								
								
							case	0x03:
								
								switch(CommandCode)
								{
									case	0x03:
									case	0x04:
									case	0x06:
									case	0x07:
									case	0x08:
									case	0x09:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x03, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x32;
										break;
										
										
									case	0x01:
									case	0x0D:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x03, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										// Same automatic amplitude rule as in block 2.
										if(AutoChangingPump == false) UserButtonPress = false;
										State = 0x32;
										break;
								}//(switch(CommandCode))
								break;
						}//(switch(DeviceID))
					}//(if(UserButtonPress))
					else
					{
						UserButtons1_group.Enabled = true;
						UserButtons2_group.Enabled = true;
						UserButtons3_group.Enabled = true;
						
						State++;
					}//(if(UserButtonPress))
					break;
					
				case (43):
					
					// FP12 status, request code 0x08 with an 18-byte reply, decoded by the PP
					// decoder.
					Device.ReceivedBytesThreshold = 18;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x08;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (44):
					
					if(isReceived)
					{
						FP12_Sensor.DecodeAnswerPackPP(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				case (45):
					
					// Pump status.
					Device.ReceivedBytesThreshold = 16;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x03;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (46):
					
					if(isReceived)
					{
						FPxx_Pump.DecodeAnswerPack(RcBuf);
						
						PumpFrequency_value.Text = FPxx_Pump.GetFrequency.ToString();
						PumpAmplitude1_value.Text = PumpAmplitude2_value.Text = FPxx_Pump.GetAmplitude.ToString();
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
				case (47):
					
					// Battery data.
					Device.ReceivedBytesThreshold = 50;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x1B;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (48):
					
					if(isReceived)
					{
						FillingBatteryData(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State = 42;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				// Acknowledgement wait for module-0 commands.
				case (49):
					
					if(isReceived)
					{
						UserButtonPress = false;
						State = 42;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 42;
					break;
					
				case (50):
					
					if(isReceived)
					{
						// Command replies in this block always go through the FP12 PP decoder.
						FP12_Sensor.DecodeAnswerPackPP(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 42;
					break;
					
					
				case (51):
					
					Device.ReceivedBytesThreshold = 16;
					
					TrBuf[0] = 0x0D;
					// The request code and reply length follow DeviceID: 0x08 with 18 bytes for
					// the sensor, 0x03 with 16 for the pump.
					if(DeviceID == 0x01)
					{
						Device.ReceivedBytesThreshold = 18;
						TrBuf[1] = 0x08;
					}
					else if(DeviceID == 0x03)
					{
						Device.ReceivedBytesThreshold = 16;
						TrBuf[1] = 0x03;
					}
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (52):
					
					if(isReceived)
					{
						switch(DeviceID)
						{
							case	0x01:
								
								FP12_Sensor.DecodeAnswerPackPP(RcBuf);
								break;
								
							case	0x03:
								
								FPxx_Pump.DecodeAnswerPack(RcBuf);
								
								PumpFrequency_value.Text = FPxx_Pump.GetFrequency.ToString();
								PumpAmplitude1_value.Text = PumpAmplitude2_value.Text = FPxx_Pump.GetAmplitude.ToString();
								
								break;
						}//(switch(DeviceID))
						
						// Same rule as state 0x0E, returning to 42.
						if((RcBuf[0x02] & 0x80) == 0x80)
						{
							ErrorCount = 0;
							State = 42;
						}
						else if((++ErrorCount) >= 50)
						{
							ErrorCount = 0;
							State = 42;
						}
						else State--;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
					
					/*
					 * 
					 * 
					 * 
					 * 
					 * 
					 * 		Управление работой модуля ИП68.2
					 * 
					 * 
					 * 
					 * 
					 * 
					 */
				case (62):
					
					// FP11_Sensor_TK block. The sensor and pump command tables match block 2's,
					// and there is no PP module.
					if(UserButtonPress)
					{
						switch(DeviceID)
						{
							case	0x00:
								
								switch(CommandCode)
								{
									case	0x00:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x45;
										break;
										
										
									case	0x10:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x45;
										break;
										
										
									case	0x11:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x45;
										break;
								}//(switch(CommandCode))
								break;
								
							case	0x01:
								
								switch(CommandCode)
								{
									case	0x06:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x01, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode = 0x02;
										State = 0x46;
										break;
										
									case	0x01:
									case	0x02:
									case	0x03:
									case	0x0A:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x01, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode++;
										State = 0x46;
										break;
										
									case	0x04:
									case	0x07:
									case	0x08:
									case	0x09:
									case	0x0B:
									case	0x0E:
									case	0x0F:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x01, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x46;
										break;
										
									case	0x05:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x01, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode = 0x07;
										State = 0x46;
										break;
								}//(switch(CommandCode))
								break;
								
							case	0x03:
								
								switch(CommandCode)
								{
									case	0x03:
									case	0x04:
									case	0x06:
									case	0x07:
									case	0x08:
									case	0x09:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x03, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x46;
										break;
										
										
									case	0x01:
									case	0x0D:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x03, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										if(AutoChangingPump == false) UserButtonPress = false;
										State = 0x46;
										break;
								}//(switch(CommandCode))
								break;
						}//(switch(DeviceID))
					}//(if(UserButtonPress))
					else
					{
						UserButtons1_group.Enabled = true;
						UserButtons2_group.Enabled = true;
						UserButtons3_group.Enabled = true;
						
						State++;
					}
					break;
					
				case (63):
					
					// TK sensor status, request code 0x01, decoded into the FP11 TK tab.
					Device.ReceivedBytesThreshold = 16;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x01;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (64):
					
					if(isReceived)
					{
						FP11_Sensor_TK.DecodeAnswerPackTK(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				case (65):
					
					// Pump status.
					Device.ReceivedBytesThreshold = 16;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x03;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (66):
					
					if(isReceived)
					{
						FPxx_Pump.DecodeAnswerPack(RcBuf);
						
						PumpFrequency_value.Text = FPxx_Pump.GetFrequency.ToString();
						PumpAmplitude1_value.Text = PumpAmplitude2_value.Text = FPxx_Pump.GetAmplitude.ToString();
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
				case (67):
					
					// Battery data.
					Device.ReceivedBytesThreshold = 50;
					
					TrBuf[0] = 0x0D; TrBuf[1] = 0x1B;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (68):
					
					if(isReceived)
					{
						FillingBatteryData(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State = 62;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				// Acknowledgement wait for module-0 commands.
				case (69):
					
					if(isReceived)
					{
						UserButtonPress = false;
						State = 62;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 62;
					break;
					
				case (70):
					
					if(isReceived)
					{
						// Command replies in this block go to the FP11 TK decoder.
						FP11_Sensor_TK.DecodeAnswerPackTK(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 62;
					break;
					
					
				case (71):
					
					Device.ReceivedBytesThreshold = 16;
					
					// DeviceID is the status request code here: 0x01 for the sensor, 0x03 for the
					// pump.
					TrBuf[0] = 0x0D; TrBuf[1] = DeviceID;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (72):
					
					if(isReceived)
					{
						switch(DeviceID)
						{
							case	0x01:
								
								FP11_Sensor_TK.DecodeAnswerPackTK(RcBuf);
								break;
								
							case	0x03:
								
								FPxx_Pump.DecodeAnswerPack(RcBuf);
								
								PumpFrequency_value.Text = FPxx_Pump.GetFrequency.ToString();
								PumpAmplitude1_value.Text = PumpAmplitude2_value.Text = FPxx_Pump.GetAmplitude.ToString();
								
								break;
						}//(switch(DeviceID))
						
						// In this block any reply without bit 7 asks again. ErrorCount is never
						// counted here, so only bit 7 ends the loop, and a missing reply just
						// re-sends the request.
						if((RcBuf[0x02] & 0x80) == 0x80)
						{
							ErrorCount = 0;
							State = 62;
						}
						else
						{
							State--;
						}
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
					
					
					
					/*
					 * 
					 * 
					 * 
					 * 
					 * 
					 * 		Управление работой модуля ИП68.2 (оптический)
					 * 
					 * 
					 * 
					 * 
					 * 
					 */
				case (82):
					
					// FP11_Sensor_OPT block. Sensor commands use module 6 packs with 18-byte
					// replies.
					if(UserButtonPress)
					{
						switch(DeviceID)
						{
							case	0x00:
								
								switch(CommandCode)
								{
									case	0x00:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x59;
										break;
										
										
									case	0x10:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x59;
										break;
										
										
									case	0x11:
										
										Device.ReceivedBytesThreshold = 8;
										
										FormPackForDevice(0x00, CommandCode, ref TrBuf);
										
										TransmitData(TrBuf, 8);
										
										Timeout = 0;
										State = 0x59;
										break;
								}//(switch(CommandCode))
								break;
								
							case	0x01:
								
								// Traces: ReadSetting runs 0x02, 0x03, 0x04, 0x05, then 0x0D;
								// WriteSetting runs 0x0A then 0x0B; a mode change 0x06 runs 0x06
								// and then the read chain from 0x02.
								switch(CommandCode)
								{
									case	0x02:
									case	0x03:
									case	0x04:
									case	0x0A:
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x06, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode++;
										State = 0x5A;
										break;
										
									case	0x05:
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x06, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										// After 0x05 the chain continues with 0x0D, which is in
										// the terminal list below.
										CommandCode = 0x0D;
										State = 0x5A;
										break;
										
									case	0x06:
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x06, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										CommandCode = 0x02;
										State = 0x5A;
										break;
										
									// 0x01 is packed as device command 0x0E carrying the second
									// concentration, while the button code 0x0E carries the first.
									case	0x01:
									case	0x07:
									case	0x08:
									case	0x09:
									case	0x0B:
									case	0x0D:
									case	0x0E:
									case	0x0F:
										
										Device.ReceivedBytesThreshold = 18;
										FormPackForDevice(0x06, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x5A;
										break;
								}//(switch(CommandCode))
								break;
								
							case	0x03:
								
								switch(CommandCode)
								{
									case	0x03:
									case	0x04:
									case	0x06:
									case	0x07:
									case	0x08:
									case	0x09:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x03, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										UserButtonPress = false;
										State = 0x5A;
										break;
										
										
									case	0x01:
									case	0x0D:
										
										Device.ReceivedBytesThreshold = 16;
										FormPackForDevice(0x03, CommandCode, ref TrBuf);
										TransmitData(TrBuf, 8);
										Timeout = 0;
										if(AutoChangingPump == false) UserButtonPress = false;
										State = 0x5A;
										break;
								}//(switch(CommandCode))
								break;
						}//(switch(DeviceID))
					}//(if(UserButtonPress))
					else
					{
						UserButtons1_group.Enabled = true;
						UserButtons2_group.Enabled = true;
						UserButtons3_group.Enabled = true;
						
						State++;
					}
					break;
					
				case (83):
					
					Device.ReceivedBytesThreshold = 16;
					
					// Optical sensor status, request code 0x0C. In this polling round the reply is
					// 16 bytes.
					TrBuf[0] = 0x0D; TrBuf[1] = 0x0C;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (84):
					
					if(isReceived)
					{
						FP11_Sensor_OPT.DecodeAnswerPackOPT(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				case (85):
					
					Device.ReceivedBytesThreshold = 16;
					
					// Pump status.
					TrBuf[0] = 0x0D; TrBuf[1] = 0x03;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (86):
					
					if(isReceived)
					{
						FPxx_Pump.DecodeAnswerPack(RcBuf);
						
						PumpFrequency_value.Text = FPxx_Pump.GetFrequency.ToString();
						PumpAmplitude1_value.Text = PumpAmplitude2_value.Text = FPxx_Pump.GetAmplitude.ToString();
						
						ChangeStateOfUserInterface(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
				case (87):
					
					Device.ReceivedBytesThreshold = 50;
					
					// Battery data.
					TrBuf[0] = 0x0D; TrBuf[1] = 0x1B;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (88):
					
					if(isReceived)
					{
						FillingBatteryData(RcBuf);
						
						ChangeStateOfUserInterface(RcBuf);
						
						State = 82;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
					
					
				// Acknowledgement wait for module-0 commands.
				case (89):
					
					if(isReceived)
					{
						UserButtonPress = false;
						State = 82;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 82;
					break;
					
				case (90):
					
					if(isReceived)
					{
						// Command replies in this block go to the optical decoder.
						FP11_Sensor_OPT.DecodeAnswerPackOPT(RcBuf);
						
						State++;
					}//(isReceived)
					else if((++Timeout) >= 50) State = 82;
					break;
					
					
				case (91):
					
					Device.ReceivedBytesThreshold = 16;
					
					TrBuf[0] = 0x0D;
					// Sensor confirmation asks 0x0C with an 18-byte reply, while the pump uses its
					// DeviceID 0x03 with 16 bytes.
					if(DeviceID == 0x01)
					{
						Device.ReceivedBytesThreshold = 18;
						TrBuf[1] = 0x0C;
					}
					else TrBuf[1] = DeviceID;
					TrBuf[2] = (byte)(Device.ReceivedBytesThreshold);
					TransmitData(TrBuf, 3);
					Timeout = 0;
					State++;
					break;
					
				case (92):
					
					if(isReceived)
					{
						switch(DeviceID)
						{
							case	0x01:
								
								FP11_Sensor_OPT.DecodeAnswerPackOPT(RcBuf);
								break;
								
							case	0x03:
								
								FPxx_Pump.DecodeAnswerPack(RcBuf);
								
								PumpFrequency_value.Text = FPxx_Pump.GetFrequency.ToString();
								PumpAmplitude1_value.Text = PumpAmplitude2_value.Text = FPxx_Pump.GetAmplitude.ToString();
								
								break;
						}//(switch(DeviceID))
						
						// Same rule as state 0x0E, returning to 82.
						if((RcBuf[0x02] & 0x80) == 0x80)
						{
							ErrorCount = 0;
							State = 82;
						}
						else if((++ErrorCount) >= 50)
						{
							ErrorCount = 0;
							State = 82;
						}
						else State--;
					}//(isReceived)
					else if((++Timeout) >= 50) State--;
					break;
			}//(switch(State))
			
			ExchangeWithDevice_timer.Start();
		}
		
		
		
		
		/*
		 * 
		 * 
		 * 
		 * 
		 * 
		 * 		Функция заполнения интерфейса для отображения информации о батарее
		 * 
		 * 
		 * 
		 * 
		 * 
		 */
		void FillingBatteryData(byte[] data)
		{
			// Fields are little-endian byte pairs from the 50-byte battery reply, except state of
			// health, which is the single byte 30.
			UInt16 
				temperature = (UInt16)((data[9] << 8) | data[8]),
				voltage = (UInt16)((data[11] << 8) | data[10]),
				remaining_capacity = (UInt16)((data[19] << 8) | data[18]),
				state_of_health = (UInt16)(data[30] & 0xFF),
				state_of_charge = (UInt16)((data[35] << 8) | data[34]);
			
			// Temperature arrives in hundredths of a degree. Bytes 0xE6, 0x09 give 0x09E6 = 2534,
			// shown as "25.34", with the decimal separator of the current culture.
			BatteryCurrentTemperature_value.Text = String.Format("{0:F2}", ((float)(temperature) / 100));
			BatteryCurrentVoltage_value.Text = voltage.ToString();
			BatteryRemainingCapacity_value.Text = remaining_capacity.ToString();
			BatteryStateOfCharge_value.Text = state_of_charge.ToString();
			BatteryStateOfHealth_value.Text = state_of_health.ToString();
		}
		
		
		
		
		
		
		
		
		
		
		/*
		 * 
		 * 
		 * 
		 * 
		 * 
		 * 		Функция формирования данных для "передачи"
		 * 
		 * 
		 * 
		 * 
		 * 
		 */
		void FormPackForDevice(byte Module, byte Command, ref byte[] Data)
		{
			// Builds an 8-byte command: 0x0D, a module code, the reply length (equal to the
			// caller's ReceivedBytesThreshold), the command, and four payload bytes. TransmitData
			// adds the XOR as byte 8. Module codes are 0 to 0x04 (configuration) or 0x10 (tests),
			// 1 to 0x05, 2 to 0x06, 3 to 0x07, 4 to 0x0B, 5 to 0x09 and 6 to 0x0D.
			int Buffer = 0;
			
			switch(Module)
			{
				case	0x00:
					
					Data[0] = 0x0D;
					switch(Command)
					{
						// The configuration pack takes the device type from DeviceType_comboBox
						// and the sensor from SensorType_comboBox (the reverse of state 1's
						// tables), the pump flag from the checkbox, and a lock flag.
						case	0x00:
							
							Data[1] = 0x04;
							Data[2] = 0x08;
							
							// An unselected device combo (-1) falls to the default and sends 0x22.
							switch(DeviceType_comboBox.SelectedIndex)
							{
								case	0:			Data[3] = 0x22;		break;
									
								case	1:			Data[3] = 0x12;		break;
									
								case	2:			Data[3] = 0x11;		break;
									
								case	3:			Data[3] = 0x09;		break;
									
								default:			Data[3] = 0x22;		break;
							}
							
							switch(SensorType_comboBox.SelectedIndex)
							{
								case	0:			Data[4] = 0x03;		break;
									
								case	1:			Data[4] = 0x08;		break;
									
								case	2:			Data[4] = 0x0B;		break;
									
								case	3:			Data[4] = 0x11;		break;
									
								case	4:			Data[4] = 0x14;		break;
									
								case	5:			Data[4] = 0x15;		break;
							}//(switch(SensorType_comboBox.SelectedIndex))
							
							if(PumpEnable_checkBox.Checked) Data[5] = 0x0F;
							else Data[5] = 0x00;
							
							// The lock byte is written only for device and sensor pairs 0x11 with
							// 0x03 and 0x12 with 0x08.
							if(((Data[3] == 0x11) && (Data[4] == 0x03)) ||
							   ((Data[3] == 0x12) && (Data[4] == 0x08)))
							{
								if(ChangeSensorType_checkBox.Checked) Data[6] = 0x02;
								else Data[6] = 0x00;
							}
							break;
							
						// The two test packs differ only in byte 3: 1 for command 0x10 and 2 for
						// 0x11.
						case	0x10:
							
							Data[1] = 0x10;
							Data[2] = 0x08;
							Data[3] = 0x01;
							Data[4] = 0x01;
							break;
							
						case	0x11:
							
							Data[1] = 0x10;
							Data[2] = 0x08;
							Data[3] = 0x02;
							Data[4] = 0x01;
							break;
					}//(switch(Command))
					break;
					
				case	0x01:
					
					// Main-sensor pack. Only 0x0A and 0x0B carry values, and every other command
					// sends four zero bytes.
					Data[0] = 0x0D;
					Data[1] = 0x05;
					Data[2] = 0x10;
					Data[3] = Command;
					
					switch(Command)
					{
						case	0x0A:
							
							// The values come from the TK tab of the device type (0x22 or 0x11) and
							// go out low byte first: 1234 (0x04D2) becomes 0xD2, 0x04.
							if(DeviceType == 0x22) Buffer = FP22_Sensor.GetSettingConcentration;
							else if(DeviceType == 0x11) Buffer = FP11_Sensor_TK.GetSettingConcentration;
							Data[4] = (byte)(Buffer & 0xFF);
							Data[5] = (byte)((Buffer & 0xFF00) >> 8);
							
							if(DeviceType == 0x22) Buffer = FP22_Sensor.GetThershold1;
							else if(DeviceType == 0x11) Buffer = FP11_Sensor_TK.GetThershold1;
							Data[6] = (byte)(Buffer & 0xFF);
							Data[7] = (byte)((Buffer & 0xFF00) >> 8);
							break;
							
						case	0x0B:
							
							if(DeviceType == 0x22) Buffer = FP22_Sensor.GetThershold2;
							else if(DeviceType == 0x11) Buffer = FP11_Sensor_TK.GetThershold2;
							Data[4] = (byte)(Buffer & 0xFF);
							Data[5] = (byte)((Buffer & 0xFF00) >> 8);
							
							if(DeviceType == 0x22) Buffer = FP22_Sensor.GetThershold3;
							else if(DeviceType == 0x11) Buffer = FP11_Sensor_TK.GetThershold3;
							Data[6] = (byte)(Buffer & 0xFF);
							Data[7] = (byte)((Buffer & 0xFF00) >> 8);
							break;
							
						default:
							
							for(int i = 0; i < 4; i++) Data[4+i] = 0x00;
							break;
					}//(switch(Command))
					break;
					
				case	0x02:
					
					// PP sensor packs carry no payload.
					Data[0] = 0x0D;
					Data[1] = 0x06;
					Data[2] = 0x10;
					Data[3] = Command;
					
					for(int i = 0; i < 4; i++) Data[4+i] = 0x00;
					break;
					
					
				case	0x03:
					
					// Pump packs carry no payload. Step, mode and on/off all differ only in byte
					// 3.
					Data[0] = 0x0D;
					Data[1] = 0x07;
					Data[2] = 0x10;
					Data[3] = Command;
					
					for(int i = 0; i < 4; i++) Data[4+i] = 0x00;
					break;
					
				case	0x04:
					
					// FD09 pack. 0x0A carries the pressure value and threshold from the FD09 tab,
					// low byte first.
					Data[0] = 0x0D;
					Data[1] = 0x0B;
					Data[2] = 0x10;
					Data[3] = Command;
					
					switch(Command)
					{
						case	0x0A:
							
							Buffer = FD09_Sensor.GetPressureValue;
							Data[4] = (byte)(Buffer & 0xFF);
							Data[5] = (byte)((Buffer & 0xFF00) >> 8);
							
							Buffer = FD09_Sensor.GetThresholdValue;
							Data[6] = (byte)(Buffer & 0xFF);
							Data[7] = (byte)((Buffer & 0xFF00) >> 8);
							break;
							
						default:
							
							for(int i = 0; i < 4; i++) Data[4+i] = 0x00;
							break;
					}//(switch(Command))
					break;
					
				case	0x05:
					
					// FP12 packs carry no payload and ask for 18-byte replies.
					Data[0] = 0x0D;
					Data[1] = 0x09;
					Data[2] = 0x12;
					Data[3] = Command;
					
					for(int i = 0; i < 4; i++) Data[4+i] = 0x00;
					break;
					
				case	0x06:
					
					// Optical-sensor pack with 18-byte replies. Its values come from the FP11
					// optical tab, low byte first.
					Data[0] = 0x0D;
					Data[1] = 0x0D;
					Data[2] = 0x12;
					Data[3] = Command;
					
					switch(Command)
					{
						case	0x0A:
							
							// Bytes 4 and 5 stay zero, and only the first threshold travels, in
							// bytes 6 and 7.
							Data[4] = 0x00;
							Data[5] = 0x00;
							Buffer = FP11_Sensor_OPT.GetThershold1;
							Data[6] = (byte)(Buffer & 0xFF);
							Data[7] = (byte)((Buffer & 0xFF00) >> 8);
							break;
							
							
						case	0x0B:
							
							Buffer = FP11_Sensor_OPT.GetThershold2;
							Data[4] = (byte)(Buffer & 0xFF);
							Data[5] = (byte)((Buffer & 0xFF00) >> 8);
							
							Buffer = FP11_Sensor_OPT.GetThershold3;
							Data[6] = (byte)(Buffer & 0xFF);
							Data[7] = (byte)((Buffer & 0xFF00) >> 8);
							break;
							
						case	0x0E:
							
							Buffer = FP11_Sensor_OPT.GetSettingConcentration1;
							Data[4] = (byte)(Buffer & 0xFF);
							Data[5] = (byte)((Buffer & 0xFF00) >> 8);
							break;
							
						case	0x01:
							
							// Byte 3 is overwritten so that button code 0x01 reaches the device as
							// 0x0E.
							Data[3] = 0x0E;
							Buffer = FP11_Sensor_OPT.GetSettingConcentration2;
							Data[4] = (byte)(Buffer & 0xFF);
							Data[5] = (byte)((Buffer & 0xFF00) >> 8);
							break;
							
						default:
							
							for(int i = 0; i < 4; i++) Data[4+i] = 0x00;
							break;
					}//(switch(Command))
					break;
			}//(switch(Module))
		}//(void FormPackForDevice...)
		
		
		
		
		
		/*
		 * 
		 * 
		 * 
		 * 
		 * 
		 * 		Функция изменения состояния юзер-интерфейса
		 * 
		 * 
		 * 
		 * 
		 * 
		 */
		void ChangeStateOfUserInterface(byte[] data)
		{
			// Chooses on byte 1 of a status reply, which carries the status request code (0x01 TK,
			// 0x02 PP, 0x03 pump, 0x08 FP12, 0x0A FD09, 0x0C optical). Bit 0 of byte 3 means on
			// and bit 7 means setup mode. The click handlers compare the button texts set here, so
			// the strings must stay identical on both sides.
			switch(data[1])
			{
				case	0x01:
					
					if((data[3] & 0x01) == 0x01) ChangeStateTKSensor_button.Text = "Отключить ТК сенсор";
					else ChangeStateTKSensor_button.Text = "Включить ТК сенсор";
					
					// Setup mode enables the zero, concentration and write buttons, and leaving it
					// disables them again.
					if((data[3] & 0x80) == 0x80)
					{
						ChangeOperationMode_button.Text = "Возврат в рабочий режим";
						SetNullVoltage_button.Enabled = true;
						SetConcVoltage_button.Enabled = true;
						WriteSetting_button.Enabled = true;
					}
					else
					{
						ChangeOperationMode_button.Text = "Режим настройки";
						SetNullVoltage_button.Enabled = false;
						SetConcVoltage_button.Enabled = false;
						WriteSetting_button.Enabled = false;
					}
					break;
					
				case 	0x02:
					
					if((data[3] & 0x01) == 0x01) ChangeStatePPSensor_button.Text = "Отключить ПП сенсор";
					else ChangeStatePPSensor_button.Text = "Включить ПП сенсор";
					break;
					
				case 	0x03:
					
					// With the pump off its step and mode buttons are disabled and the value
					// labels show "---".
					if((data[3] & 0x01) == 0x01)
					{
						ChangeStatePump_button.Text = "Отключить насос";
						ChangePumpOperationMode_button.Enabled = true;
						MinusFrequencyPump_button.Enabled = true;
						MinusAmplitudePump_button.Enabled = true;
						PlusFrequencyPump_button.Enabled = true;
						PlusAmplitudePump_button.Enabled = true;
					}
					else
					{
						ChangeStatePump_button.Text = "Включить насос";
						ChangePumpOperationMode_button.Enabled = false;
						MinusFrequencyPump_button.Enabled = false;
						MinusAmplitudePump_button.Enabled = false;
						PlusFrequencyPump_button.Enabled = false;
						PlusAmplitudePump_button.Enabled = false;
						PumpAmplitude1_value.Text = PumpAmplitude2_value.Text = PumpFrequency_value.Text = "---";
					}
					
					if((data[3] & 0x80) == 0x80) ChangePumpOperationMode_button.Text = "Возврат в рабочий режим";
					else ChangePumpOperationMode_button.Text = "Режим настройки";
					break;
					
				case	0x08:
					
					if((data[3] & 0x01) == 0x01) ChangeStatePPSensor_button.Text = "Отключить ПП сенсор";
					else ChangeStatePPSensor_button.Text = "Включить ПП сенсор";
					
					// In setup mode only SetConcVoltage_button is enabled for this device.
					if((data[3] & 0x80) == 0x80)
					{
						ChangeOperationMode_button.Text = "Возврат в рабочий режим";
						SetConcVoltage_button.Enabled = true;
					}
					else
					{
						ChangeOperationMode_button.Text = "Режим настройки";
						SetNullVoltage_button.Enabled = false;
						SetConcVoltage_button.Enabled = false;
						WriteSetting_button.Enabled = false;
					}
					break;
					
				case	0x0A:
					
					if((data[3] & 0x01) == 0x01) ChangeStateTKSensor_button.Text = "Отключить сенсор давления";
					else ChangeStateTKSensor_button.Text = "Включить сенсор давления";
					
					if((data[3] & 0x80) == 0x80)
					{
						ChangeOperationMode_button.Text = "Возврат в рабочий режим";
						SetNullVoltage_button.Enabled = true;
						SetConcVoltage_button.Enabled = true;
						WriteSetting_button.Enabled = true;
					}
					else
					{
						ChangeOperationMode_button.Text = "Режим настройки";
						SetNullVoltage_button.Enabled = false;
						SetConcVoltage_button.Enabled = false;
						WriteSetting_button.Enabled = false;
					}
					break;
					
				case	0x0C:
					
					if((data[3] & 0x01) == 0x01) ChangeStateTKSensor_button.Text = "Отключить оптический сенсор";
					else ChangeStateTKSensor_button.Text = "Включить оптический сенсор";
					
					// The optical sensor also enables the measurement-source button, which sends
					// the second concentration, only in setup mode.
					if((data[3] & 0x80) == 0x80)
					{
						ChangeOperationMode_button.Text = "Возврат в рабочий режим";
						SetNullVoltage_button.Enabled = true;
						SetConcVoltage_button.Enabled = true;
						WriteSetting_button.Enabled = true;
						ChangeMeasurementSource_button.Enabled = true;
					}
					else
					{
						ChangeOperationMode_button.Text = "Режим настройки";
						SetNullVoltage_button.Enabled = false;
						SetConcVoltage_button.Enabled = false;
						WriteSetting_button.Enabled = false;
						ChangeMeasurementSource_button.Enabled = false;
					}
					break;
					
				// Any other code, for example battery replies, leaves the buttons as they are.
				default:	break;
			}//(switch(data[1]))
		}//(void ChangeStateOfUserInterface...)
		
		
		
		/*
		 * 
		 * 
		 * 
		 * 
		 * 
		 * 		Обработка нажатия кнопок для управления устройством
		 * 		
		 * 
		 * 
		 * 
		 * 
		 * 
		 */
		bool UserButtonPress = false;
		/// <summary>
		/// While true, pump amplitude steps keep UserButtonPress set, so the block start sends the
		/// same step again after each confirmation.
		/// </summary>
		bool AutoChangingPump = false;
		
		/// <summary>
		/// Configuration-tab buttons queue module-0 commands. They are not in the three groups, so
		/// nothing is disabled, and the block start sends the command on its next pass.
		/// </summary>
		void UserButtons0_click(object sender, EventArgs e)
		{
			switch(((Button)sender).Name)
			{
				case	"TestLED_button":
					
					DeviceID = 0x00;
					CommandCode = 0x10;
					UserButtonPress = true;
					break;
					
				case	"TestSound_button":
					
					DeviceID = 0x00;
					CommandCode = 0x11;
					UserButtonPress = true;
					break;
					
				case	"WriteConfiguration_button":
					
					DeviceID = 0x00;
					CommandCode = 0x00;
					UserButtonPress = true;
					break;
			}//(switch(((Button)sender).Name))
		}
		
		/// <summary>
		/// Main-sensor buttons, all under DeviceID 1. The block's own case turns the code into the
		/// device's command, or into a chain of commands.
		/// </summary>
		void UserButtons1_click(object sender, EventArgs e)
		{
			switch(((Button)sender).Name)
			{
				case	"ReadSetting_button":
					
					DeviceID = 0x01;
					CommandCode = 0x02;
					UserButtonPress = true;
					break;
					
				case	"ChangeOperationMode_button":
					
					DeviceID = 0x01;
					// The mode command follows the button text set by ChangeStateOfUserInterface:
					// the setup text sends 0x06 to enter setup, and any other text sends 0x07.
					if(ChangeOperationMode_button.Text == "Режим настройки") CommandCode = 0x06;
					else CommandCode = 0x07;
					UserButtonPress = true;
					break;
					
				case	"SetNullVoltage_button":
					
					DeviceID = 0x01;
					CommandCode = 0x0F;
					UserButtonPress = true;
					break;
					
				case	"SetConcVoltage_button":
					
					DeviceID = 0x01;
					CommandCode = 0x0E;
					UserButtonPress = true;
					break;
					
				case	"WriteSetting_button":
					
					DeviceID = 0x01;
					CommandCode = 0x0A;
					UserButtonPress = true;
					break;
					
				case	"SetNullValue_button":
					
					DeviceID = 0x01;
					CommandCode = 0x05;
					UserButtonPress = true;
					break;
					
				case	"ChangeMeasurementSource_button":
					
					DeviceID = 0x01;
					CommandCode = 0x01;
					UserButtonPress = true;
					break;
			}//(switch(((Button)sender).Name))
			
			// The groups stay disabled until the state machine reaches a block start with nothing
			// queued.
			UserButtons1_group.Enabled = false;
			UserButtons2_group.Enabled = false;
			UserButtons3_group.Enabled = false;
		}
		
		void UserButtons2_click(object sender, EventArgs e)
		{
			switch(((Button)sender).Name)
			{
				case	"ChangeStateTKSensor_button":
					
					DeviceID = 0x01;
					// One button serves three sensor kinds, so all three "switch off" texts map to
					// 0x08, and any other text sends 0x09.
					if((ChangeStateTKSensor_button.Text == "Отключить ТК сенсор") ||
					   (ChangeStateTKSensor_button.Text == "Отключить сенсор давления") ||
					   (ChangeStateTKSensor_button.Text == "Отключить оптический сенсор"))
						CommandCode = 0x08;
					else CommandCode = 0x09;
					UserButtonPress = true;
					break;
					
				case	"ChangeStatePPSensor_button":
					
					DeviceID = 0x02;
					// The PP button sends 0x14 to switch off and 0x12 to switch on. Block 42
					// translates both.
					if(ChangeStatePPSensor_button.Text == "Отключить ПП сенсор") CommandCode = 0x14;
					else CommandCode = 0x12;
					UserButtonPress = true;
					break;
					
				case	"ChangeStatePump_button":
					
					DeviceID = 0x03;
					// Pump off is 0x08 and pump on is 0x09, from the text set by the pump status.
					if(ChangeStatePump_button.Text == "Отключить насос") CommandCode = 0x08;
					else CommandCode = 0x09;
					UserButtonPress = true;
					break;
			}//(switch(((Button)sender).Name))
			
			UserButtons1_group.Enabled = false;
			UserButtons2_group.Enabled = false;
			UserButtons3_group.Enabled = false;
		}
		
		void UserButtons3_click(object sender, EventArgs e)
		{
			// Disabled before the switch, so the stop button also locks the groups until the next
			// block start.
			UserButtons1_group.Enabled = false;
			UserButtons2_group.Enabled = false;
			UserButtons3_group.Enabled = false;
			
			switch(((Button)sender).Name)
			{
				case	"ReadPumpSetting_button":
					
					DeviceID = 0x03;
					CommandCode = 0x0B;
					UserButtonPress = true;
					break;
					
				case	"ChangePumpOperationMode_button":
					
					DeviceID = 0x03;
					if(ChangePumpOperationMode_button.Text == "Режим настройки") CommandCode = 0x06;
					else CommandCode = 0x07;
					UserButtonPress = true;
					break;
					
				case	"WritePumpSetting_button":
					
					DeviceID = 0x03;
					CommandCode = 0x0A;
					UserButtonPress = true;
					break;
					
				case	"MinusFrequencyPump_button":
					
					DeviceID = 0x03;
					CommandCode = 0x04;
					UserButtonPress = true;
					break;
					
				case	"PlusFrequencyPump_button":
					
					DeviceID = 0x03;
					CommandCode = 0x03;
					UserButtonPress = true;
					break;
					
				case	"MinusAmplitudePump_button":
					
					DeviceID = 0x03;
					CommandCode = 0x0D;
					UserButtonPress = true;
					break;
					
				case	"PlusAmplitudePump_button":
					
					DeviceID = 0x03;
					CommandCode = 0x01;
					UserButtonPress = true;
					break;
					
				case	"AutoMinusAmplitudePump_button":
					
					DeviceID = 0x03;
					CommandCode = 0x0D;
					StopAutoChangeAmplitude_button.Enabled = true;
					// Starts automatic stepping. The block's pump case keeps re-sending 0x0D while
					// the flag is set.
					AutoChangingPump = true;
					UserButtonPress = true;
					break;
					
				case	"AutoPlusAmplitudePump_button":
					
					DeviceID = 0x03;
					CommandCode = 0x01;
					StopAutoChangeAmplitude_button.Enabled = true;
					AutoChangingPump = true;
					UserButtonPress = true;
					break;
					
				case	"StopAutoChangeAmplitude_button":
					
					// Only clears the flag and sends nothing. The step in progress then clears
					// UserButtonPress, and the block start enables the groups again.
					StopAutoChangeAmplitude_button.Enabled = false;
					AutoChangingPump = false;
					break;
			}//(switch(((Button)sender).Name))
		}
		
		
		
		
		/*
		 * 
		 * 
		 * 
		 * 
		 * 
		 * 		Функция выполнения алгоритма при смене вкладки Control
		 * 
		 * 
		 * 
		 * 
		 * 
		 */
		void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The first page, configuration, hides every button group.
			if(tabControl1.SelectedIndex == 0)
			{
				UserButtons1_group.Visible = false;
				UserButtons2_group.Visible = false;
				UserButtons3_group.Visible = false;
			}
			else
			{
				UserButtons2_group.Visible = true;
				// For every device type that has a pump page it is the third page, index 2. There
				// the pump group replaces the sensor group at the spot set in
				// DefaultStateOfUserInterface.
				if(tabControl1.SelectedIndex == 2)
				{
					UserButtons1_group.Visible = false;
					UserButtons3_group.Visible = true;
				}
				else
				{
					UserButtons1_group.Visible = true;
					UserButtons3_group.Visible = false;
				}
			}
		}//(void tabControl1_SelectedIndexChanged...)
		
		
		
		/// <summary>
		/// Holds the two timers, so they are disposed with the form.
		/// </summary>
		private IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer set-up. All seven pages are added here and DefaultStateOfUserInterface removes
		/// six of them at load. Button clicks are routed by group to the four UserButtons handlers,
		/// which tell the buttons apart by Name, so a renamed button needs its case renamed too.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.AppCRC_label = new Label();
			this.AppVer_label = new Label();
			this.groupBox2 = new GroupBox();
			this.ChangeSensorType_checkBox = new CheckBox();
			this.PumpEnable_checkBox = new CheckBox();
			this.SensorType_comboBox = new ComboBox();
			this.DeviceType_comboBox = new ComboBox();
			this.WriteConfiguration_button = new Button();
			this.label9 = new Label();
			this.label8 = new Label();
			this.label7 = new Label();
			this.label6 = new Label();
			this.TestSound_button = new Button();
			this.TestLED_button = new Button();
			this.groupBox1 = new GroupBox();
			this.BatteryStateOfHealth_value = new TextBox();
			this.label5 = new Label();
			this.BatteryStateOfCharge_value = new TextBox();
			this.label4 = new Label();
			this.BatteryRemainingCapacity_value = new TextBox();
			this.label3 = new Label();
			this.BatteryCurrentTemperature_value = new TextBox();
			this.label2 = new Label();
			this.BatteryCurrentVoltage_value = new TextBox();
			this.label1 = new Label();
			this.tabPage2 = new TabPage();
			this.tabPage3 = new TabPage();
			this.tabPage4 = new TabPage();
			this.tabPage5 = new TabPage();
			this.tabPage6 = new TabPage();
			this.tabPage7 = new TabPage();
			this.DeviceList_listBox = new ListBox();
			this.FindDevices_timer = new System.Windows.Forms.Timer(this.components);
			this.ExchangeWithDevice_timer = new System.Windows.Forms.Timer(this.components);
			this.UserButtons1_group = new GroupBox();
			this.ChangeMeasurementSource_button = new Button();
			this.WriteSetting_button = new Button();
			this.SetNullValue_button = new Button();
			this.SetConcVoltage_button = new Button();
			this.ChangeOperationMode_button = new Button();
			this.ReadSetting_button = new Button();
			this.SetNullVoltage_button = new Button();
			this.UserButtons2_group = new GroupBox();
			this.ChangeStatePump_button = new Button();
			this.ChangeStatePPSensor_button = new Button();
			this.ChangeStateTKSensor_button = new Button();
			this.UserButtons3_group = new GroupBox();
			this.StopAutoChangeAmplitude_button = new Button();
			this.AutoPlusAmplitudePump_button = new Button();
			this.PumpAmplitude2_value = new Label();
			this.AutoMinusAmplitudePump_button = new Button();
			this.PlusAmplitudePump_button = new Button();
			this.PumpAmplitude1_value = new Label();
			this.MinusAmplitudePump_button = new Button();
			this.PlusFrequencyPump_button = new Button();
			this.PumpFrequency_value = new Label();
			this.MinusFrequencyPump_button = new Button();
			this.WritePumpSetting_button = new Button();
			this.ChangePumpOperationMode_button = new Button();
			this.ReadPumpSetting_button = new Button();
			this.FP22_Sensor = new FP22_Sensor();
			this.FP12_Sensor = new FP12_Sensor();
			this.FP11_Sensor_TK = new FP11_Sensor_TK();
			this.FP11_Sensor_OPT = new FP11_Sensor_OPT();
			this.FD09_Sensor = new FD09_Sensor();
			this.FPxx_Pump = new FPxx_Pump();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.UserButtons1_group.SuspendLayout();
			this.UserButtons2_group.SuspendLayout();
			this.UserButtons3_group.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Location = new Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(943, 711);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = SystemColors.Control;
			this.tabPage1.Controls.Add(this.AppCRC_label);
			this.tabPage1.Controls.Add(this.AppVer_label);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.TestSound_button);
			this.tabPage1.Controls.Add(this.TestLED_button);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(935, 685);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Конфигурация";
			// 
			// AppCRC_label
			// 
			this.AppCRC_label.BorderStyle = BorderStyle.FixedSingle;
			this.AppCRC_label.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.AppCRC_label.Location = new Point(10, 251);
			this.AppCRC_label.Name = "AppCRC_label";
			this.AppCRC_label.Size = new Size(240, 22);
			this.AppCRC_label.TabIndex = 5;
			this.AppCRC_label.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// AppVer_label
			// 
			this.AppVer_label.BorderStyle = BorderStyle.FixedSingle;
			this.AppVer_label.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.AppVer_label.Location = new Point(10, 230);
			this.AppVer_label.Name = "AppVer_label";
			this.AppVer_label.Size = new Size(240, 22);
			this.AppVer_label.TabIndex = 4;
			this.AppVer_label.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ChangeSensorType_checkBox);
			this.groupBox2.Controls.Add(this.PumpEnable_checkBox);
			this.groupBox2.Controls.Add(this.SensorType_comboBox);
			this.groupBox2.Controls.Add(this.DeviceType_comboBox);
			this.groupBox2.Controls.Add(this.WriteConfiguration_button);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.groupBox2.Location = new Point(260, 5);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(505, 156);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Конфигурация устройства:";
			// 
			// ChangeSensorType_checkBox
			// 
			this.ChangeSensorType_checkBox.AutoSize = true;
			this.ChangeSensorType_checkBox.Location = new Point(232, 96);
			this.ChangeSensorType_checkBox.Name = "ChangeSensorType_checkBox";
			this.ChangeSensorType_checkBox.Size = new Size(15, 14);
			this.ChangeSensorType_checkBox.TabIndex = 9;
			this.ChangeSensorType_checkBox.UseVisualStyleBackColor = true;
			// 
			// PumpEnable_checkBox
			// 
			this.PumpEnable_checkBox.AutoSize = true;
			this.PumpEnable_checkBox.Location = new Point(232, 73);
			this.PumpEnable_checkBox.Name = "PumpEnable_checkBox";
			this.PumpEnable_checkBox.Size = new Size(15, 14);
			this.PumpEnable_checkBox.TabIndex = 8;
			this.PumpEnable_checkBox.UseVisualStyleBackColor = true;
			// 
			// SensorType_comboBox
			// 
			this.SensorType_comboBox.FormattingEnabled = true;
			this.SensorType_comboBox.Items.AddRange(new object[] {
				"0x03 CH4/C3H8 (термокаталитический)",
				"0x08 CH4/C3H8 (полупроводниковый)",
				"0x0B CH4 100% (оптический)",
				"0x11 Давление 2000 Па",
				"0x14 TKC CH4/C3H8 + ПГС",
				"0x15 TKC H2 + ПГС"});
			this.SensorType_comboBox.Location = new Point(225, 43);
			this.SensorType_comboBox.Name = "SensorType_comboBox";
			this.SensorType_comboBox.Size = new Size(275, 24);
			this.SensorType_comboBox.TabIndex = 7;
			// 
			// DeviceType_comboBox
			// 
			this.DeviceType_comboBox.FormattingEnabled = true;
			this.DeviceType_comboBox.Items.AddRange(new object[] {
				"ФП-22-М",
				"ФП-12-М",
				"ФП-11.2к-М",
				"ФД-09-М"});
			this.DeviceType_comboBox.Location = new Point(225, 20);
			this.DeviceType_comboBox.Name = "DeviceType_comboBox";
			this.DeviceType_comboBox.Size = new Size(275, 24);
			this.DeviceType_comboBox.TabIndex = 6;
			// 
			// WriteConfiguration_button
			// 
			this.WriteConfiguration_button.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.WriteConfiguration_button.Location = new Point(225, 120);
			this.WriteConfiguration_button.Name = "WriteConfiguration_button";
			this.WriteConfiguration_button.Size = new Size(275, 30);
			this.WriteConfiguration_button.TabIndex = 5;
			this.WriteConfiguration_button.Text = "Записать конфигурацию";
			this.WriteConfiguration_button.UseVisualStyleBackColor = true;
			this.WriteConfiguration_button.Click += new EventHandler(this.UserButtons0_click);
			// 
			// label9
			// 
			this.label9.BorderStyle = BorderStyle.FixedSingle;
			this.label9.Location = new Point(5, 66);
			this.label9.Name = "label9";
			this.label9.Size = new Size(221, 24);
			this.label9.TabIndex = 4;
			this.label9.Text = "Наличие насоса:";
			this.label9.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.BorderStyle = BorderStyle.FixedSingle;
			this.label8.Location = new Point(5, 43);
			this.label8.Name = "label8";
			this.label8.Size = new Size(221, 24);
			this.label8.TabIndex = 3;
			this.label8.Text = "Тип блока датчика:";
			this.label8.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.BorderStyle = BorderStyle.FixedSingle;
			this.label7.Location = new Point(5, 20);
			this.label7.Name = "label7";
			this.label7.Size = new Size(221, 24);
			this.label7.TabIndex = 2;
			this.label7.Text = "Тип прибора:";
			this.label7.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.BorderStyle = BorderStyle.FixedSingle;
			this.label6.Location = new Point(5, 89);
			this.label6.Name = "label6";
			this.label6.Size = new Size(221, 24);
			this.label6.TabIndex = 1;
			this.label6.Text = "Запрет переключения CH₄/C₃H₈:";
			this.label6.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// TestSound_button
			// 
			this.TestSound_button.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.TestSound_button.Location = new Point(10, 185);
			this.TestSound_button.Name = "TestSound_button";
			this.TestSound_button.Size = new Size(240, 30);
			this.TestSound_button.TabIndex = 2;
			this.TestSound_button.Text = "Тестирование звука";
			this.TestSound_button.UseVisualStyleBackColor = true;
			this.TestSound_button.Click += new EventHandler(this.UserButtons0_click);
			// 
			// TestLED_button
			// 
			this.TestLED_button.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.TestLED_button.Location = new Point(10, 150);
			this.TestLED_button.Name = "TestLED_button";
			this.TestLED_button.Size = new Size(240, 30);
			this.TestLED_button.TabIndex = 1;
			this.TestLED_button.Text = "Тестирование светодиодов";
			this.TestLED_button.UseVisualStyleBackColor = true;
			this.TestLED_button.Click += new EventHandler(this.UserButtons0_click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.BatteryStateOfHealth_value);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.BatteryStateOfCharge_value);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.BatteryRemainingCapacity_value);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.BatteryCurrentTemperature_value);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.BatteryCurrentVoltage_value);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.groupBox1.Location = new Point(5, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(250, 133);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Данные о батарее:";
			// 
			// BatteryStateOfHealth_value
			// 
			this.BatteryStateOfHealth_value.Location = new Point(195, 104);
			this.BatteryStateOfHealth_value.Name = "BatteryStateOfHealth_value";
			this.BatteryStateOfHealth_value.ReadOnly = true;
			this.BatteryStateOfHealth_value.Size = new Size(50, 22);
			this.BatteryStateOfHealth_value.TabIndex = 9;
			this.BatteryStateOfHealth_value.Text = "00000";
			this.BatteryStateOfHealth_value.TextAlign = HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.BorderStyle = BorderStyle.FixedSingle;
			this.label5.Location = new Point(5, 104);
			this.label5.Name = "label5";
			this.label5.Size = new Size(191, 22);
			this.label5.TabIndex = 8;
			this.label5.Text = "Состояние батареи, %:";
			this.label5.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// BatteryStateOfCharge_value
			// 
			this.BatteryStateOfCharge_value.Location = new Point(195, 83);
			this.BatteryStateOfCharge_value.Name = "BatteryStateOfCharge_value";
			this.BatteryStateOfCharge_value.ReadOnly = true;
			this.BatteryStateOfCharge_value.Size = new Size(50, 22);
			this.BatteryStateOfCharge_value.TabIndex = 7;
			this.BatteryStateOfCharge_value.Text = "00000";
			this.BatteryStateOfCharge_value.TextAlign = HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.BorderStyle = BorderStyle.FixedSingle;
			this.label4.Location = new Point(5, 83);
			this.label4.Name = "label4";
			this.label4.Size = new Size(191, 22);
			this.label4.TabIndex = 6;
			this.label4.Text = "Текущий заряд, %:";
			this.label4.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// BatteryRemainingCapacity_value
			// 
			this.BatteryRemainingCapacity_value.Location = new Point(195, 62);
			this.BatteryRemainingCapacity_value.Name = "BatteryRemainingCapacity_value";
			this.BatteryRemainingCapacity_value.ReadOnly = true;
			this.BatteryRemainingCapacity_value.Size = new Size(50, 22);
			this.BatteryRemainingCapacity_value.TabIndex = 5;
			this.BatteryRemainingCapacity_value.Text = "00000";
			this.BatteryRemainingCapacity_value.TextAlign = HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.BorderStyle = BorderStyle.FixedSingle;
			this.label3.Location = new Point(5, 62);
			this.label3.Name = "label3";
			this.label3.Size = new Size(191, 22);
			this.label3.TabIndex = 4;
			this.label3.Text = "Оставшаяся емкость, мА/ч:";
			this.label3.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// BatteryCurrentTemperature_value
			// 
			this.BatteryCurrentTemperature_value.Location = new Point(195, 41);
			this.BatteryCurrentTemperature_value.Name = "BatteryCurrentTemperature_value";
			this.BatteryCurrentTemperature_value.ReadOnly = true;
			this.BatteryCurrentTemperature_value.Size = new Size(50, 22);
			this.BatteryCurrentTemperature_value.TabIndex = 3;
			this.BatteryCurrentTemperature_value.Text = "00000";
			this.BatteryCurrentTemperature_value.TextAlign = HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.BorderStyle = BorderStyle.FixedSingle;
			this.label2.Location = new Point(5, 41);
			this.label2.Name = "label2";
			this.label2.Size = new Size(191, 22);
			this.label2.TabIndex = 2;
			this.label2.Text = "Текущая температура, °С:";
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// BatteryCurrentVoltage_value
			// 
			this.BatteryCurrentVoltage_value.Location = new Point(195, 20);
			this.BatteryCurrentVoltage_value.Name = "BatteryCurrentVoltage_value";
			this.BatteryCurrentVoltage_value.ReadOnly = true;
			this.BatteryCurrentVoltage_value.Size = new Size(50, 22);
			this.BatteryCurrentVoltage_value.TabIndex = 1;
			this.BatteryCurrentVoltage_value.Text = "00000";
			this.BatteryCurrentVoltage_value.TextAlign = HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.BorderStyle = BorderStyle.FixedSingle;
			this.label1.Location = new Point(5, 20);
			this.label1.Name = "label1";
			this.label1.Size = new Size(191, 22);
			this.label1.TabIndex = 0;
			this.label1.Text = "Текущее напряжение, мВ:";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = SystemColors.Control;
			this.tabPage2.Controls.Add(this.FP22_Sensor);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(935, 685);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "ФП22-М";
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = SystemColors.Control;
			this.tabPage3.Controls.Add(this.FP12_Sensor);
			this.tabPage3.Location = new Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new Size(935, 685);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "ФП12-М";
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = SystemColors.Control;
			this.tabPage4.Controls.Add(this.FP11_Sensor_TK);
			this.tabPage4.Location = new Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new Size(935, 685);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "ФП11.2к-М";
			// 
			// tabPage5
			// 
			this.tabPage5.BackColor = SystemColors.Control;
			this.tabPage5.Controls.Add(this.FP11_Sensor_OPT);
			this.tabPage5.Location = new Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new Size(935, 685);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "ФП11.2к-М";
			// 
			// tabPage6
			// 
			this.tabPage6.BackColor = SystemColors.Control;
			this.tabPage6.Controls.Add(this.FD09_Sensor);
			this.tabPage6.Location = new Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new Size(935, 685);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "ФД09-М";
			// 
			// tabPage7
			// 
			this.tabPage7.BackColor = SystemColors.Control;
			this.tabPage7.Controls.Add(this.FPxx_Pump);
			this.tabPage7.Location = new Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new Size(935, 685);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "Насос";
			// 
			// DeviceList_listBox
			// 
			this.DeviceList_listBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.DeviceList_listBox.FormattingEnabled = true;
			this.DeviceList_listBox.ItemHeight = 16;
			this.DeviceList_listBox.Location = new Point(945, 20);
			this.DeviceList_listBox.Name = "DeviceList_listBox";
			this.DeviceList_listBox.Size = new Size(240, 84);
			this.DeviceList_listBox.TabIndex = 1;
			this.DeviceList_listBox.DoubleClick += new EventHandler(this.DeviceList_listBox_DoubleClick);
			// 
			// FindDevices_timer
			// 
			this.FindDevices_timer.Tick += new EventHandler(this.FindDevices_timer_Tick);
			// 
			// ExchangeWithDevice_timer
			// 
			this.ExchangeWithDevice_timer.Tick += new EventHandler(this.ExchangeWithDevice_timer_Tick);
			// 
			// UserButtons1_group
			// 
			this.UserButtons1_group.Controls.Add(this.ChangeMeasurementSource_button);
			this.UserButtons1_group.Controls.Add(this.WriteSetting_button);
			this.UserButtons1_group.Controls.Add(this.SetNullValue_button);
			this.UserButtons1_group.Controls.Add(this.SetConcVoltage_button);
			this.UserButtons1_group.Controls.Add(this.ChangeOperationMode_button);
			this.UserButtons1_group.Controls.Add(this.ReadSetting_button);
			this.UserButtons1_group.Controls.Add(this.SetNullVoltage_button);
			this.UserButtons1_group.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.UserButtons1_group.Location = new Point(945, 110);
			this.UserButtons1_group.Name = "UserButtons1_group";
			this.UserButtons1_group.Size = new Size(240, 235);
			this.UserButtons1_group.TabIndex = 2;
			this.UserButtons1_group.TabStop = false;
			this.UserButtons1_group.Text = "Газовая настройка:";
			// 
			// ChangeMeasurementSource_button
			// 
			this.ChangeMeasurementSource_button.Location = new Point(5, 200);
			this.ChangeMeasurementSource_button.Name = "ChangeMeasurementSource_button";
			this.ChangeMeasurementSource_button.Size = new Size(230, 30);
			this.ChangeMeasurementSource_button.TabIndex = 6;
			this.ChangeMeasurementSource_button.Text = "Переключение имеряемого газа";
			this.ChangeMeasurementSource_button.UseVisualStyleBackColor = true;
			this.ChangeMeasurementSource_button.Click += new EventHandler(this.UserButtons1_click);
			// 
			// WriteSetting_button
			// 
			this.WriteSetting_button.Location = new Point(5, 140);
			this.WriteSetting_button.Name = "WriteSetting_button";
			this.WriteSetting_button.Size = new Size(230, 30);
			this.WriteSetting_button.TabIndex = 5;
			this.WriteSetting_button.Text = "Записать настройки";
			this.WriteSetting_button.UseVisualStyleBackColor = true;
			this.WriteSetting_button.Click += new EventHandler(this.UserButtons1_click);
			// 
			// SetNullValue_button
			// 
			this.SetNullValue_button.Location = new Point(5, 170);
			this.SetNullValue_button.Name = "SetNullValue_button";
			this.SetNullValue_button.Size = new Size(230, 30);
			this.SetNullValue_button.TabIndex = 4;
			this.SetNullValue_button.Text = "Подстройка нуля";
			this.SetNullValue_button.UseVisualStyleBackColor = true;
			this.SetNullValue_button.Click += new EventHandler(this.UserButtons1_click);
			// 
			// SetConcVoltage_button
			// 
			this.SetConcVoltage_button.Location = new Point(5, 110);
			this.SetConcVoltage_button.Name = "SetConcVoltage_button";
			this.SetConcVoltage_button.Size = new Size(230, 30);
			this.SetConcVoltage_button.TabIndex = 3;
			this.SetConcVoltage_button.Text = "Отстрел концентрации";
			this.SetConcVoltage_button.UseVisualStyleBackColor = true;
			this.SetConcVoltage_button.Click += new EventHandler(this.UserButtons1_click);
			// 
			// ChangeOperationMode_button
			// 
			this.ChangeOperationMode_button.Location = new Point(5, 50);
			this.ChangeOperationMode_button.Name = "ChangeOperationMode_button";
			this.ChangeOperationMode_button.Size = new Size(230, 30);
			this.ChangeOperationMode_button.TabIndex = 2;
			this.ChangeOperationMode_button.Text = "Режим настройки";
			this.ChangeOperationMode_button.UseVisualStyleBackColor = true;
			this.ChangeOperationMode_button.Click += new EventHandler(this.UserButtons1_click);
			// 
			// ReadSetting_button
			// 
			this.ReadSetting_button.Location = new Point(5, 20);
			this.ReadSetting_button.Name = "ReadSetting_button";
			this.ReadSetting_button.Size = new Size(230, 30);
			this.ReadSetting_button.TabIndex = 1;
			this.ReadSetting_button.Text = "Прочитать настройки";
			this.ReadSetting_button.UseVisualStyleBackColor = true;
			this.ReadSetting_button.Click += new EventHandler(this.UserButtons1_click);
			// 
			// SetNullVoltage_button
			// 
			this.SetNullVoltage_button.Location = new Point(5, 80);
			this.SetNullVoltage_button.Name = "SetNullVoltage_button";
			this.SetNullVoltage_button.Size = new Size(230, 30);
			this.SetNullVoltage_button.TabIndex = 0;
			this.SetNullVoltage_button.Text = "Отстрел нуля";
			this.SetNullVoltage_button.UseVisualStyleBackColor = true;
			this.SetNullVoltage_button.Click += new EventHandler(this.UserButtons1_click);
			// 
			// UserButtons2_group
			// 
			this.UserButtons2_group.Controls.Add(this.ChangeStatePump_button);
			this.UserButtons2_group.Controls.Add(this.ChangeStatePPSensor_button);
			this.UserButtons2_group.Controls.Add(this.ChangeStateTKSensor_button);
			this.UserButtons2_group.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.UserButtons2_group.Location = new Point(945, 350);
			this.UserButtons2_group.Name = "UserButtons2_group";
			this.UserButtons2_group.Size = new Size(240, 115);
			this.UserButtons2_group.TabIndex = 3;
			this.UserButtons2_group.TabStop = false;
			this.UserButtons2_group.Text = "Управление сенсорами и насосом:";
			// 
			// ChangeStatePump_button
			// 
			this.ChangeStatePump_button.Location = new Point(5, 80);
			this.ChangeStatePump_button.Name = "ChangeStatePump_button";
			this.ChangeStatePump_button.Size = new Size(230, 30);
			this.ChangeStatePump_button.TabIndex = 4;
			this.ChangeStatePump_button.Text = "Включить насос";
			this.ChangeStatePump_button.UseVisualStyleBackColor = true;
			this.ChangeStatePump_button.Click += new EventHandler(this.UserButtons2_click);
			// 
			// ChangeStatePPSensor_button
			// 
			this.ChangeStatePPSensor_button.Location = new Point(5, 50);
			this.ChangeStatePPSensor_button.Name = "ChangeStatePPSensor_button";
			this.ChangeStatePPSensor_button.Size = new Size(230, 30);
			this.ChangeStatePPSensor_button.TabIndex = 3;
			this.ChangeStatePPSensor_button.Text = "Включить ПП сенсор";
			this.ChangeStatePPSensor_button.UseVisualStyleBackColor = true;
			this.ChangeStatePPSensor_button.Click += new EventHandler(this.UserButtons2_click);
			// 
			// ChangeStateTKSensor_button
			// 
			this.ChangeStateTKSensor_button.Location = new Point(5, 20);
			this.ChangeStateTKSensor_button.Name = "ChangeStateTKSensor_button";
			this.ChangeStateTKSensor_button.Size = new Size(230, 30);
			this.ChangeStateTKSensor_button.TabIndex = 2;
			this.ChangeStateTKSensor_button.Text = "Включить ТК сенсор";
			this.ChangeStateTKSensor_button.UseVisualStyleBackColor = true;
			this.ChangeStateTKSensor_button.Click += new EventHandler(this.UserButtons2_click);
			// 
			// UserButtons3_group
			// 
			this.UserButtons3_group.Controls.Add(this.StopAutoChangeAmplitude_button);
			this.UserButtons3_group.Controls.Add(this.AutoPlusAmplitudePump_button);
			this.UserButtons3_group.Controls.Add(this.PumpAmplitude2_value);
			this.UserButtons3_group.Controls.Add(this.AutoMinusAmplitudePump_button);
			this.UserButtons3_group.Controls.Add(this.PlusAmplitudePump_button);
			this.UserButtons3_group.Controls.Add(this.PumpAmplitude1_value);
			this.UserButtons3_group.Controls.Add(this.MinusAmplitudePump_button);
			this.UserButtons3_group.Controls.Add(this.PlusFrequencyPump_button);
			this.UserButtons3_group.Controls.Add(this.PumpFrequency_value);
			this.UserButtons3_group.Controls.Add(this.MinusFrequencyPump_button);
			this.UserButtons3_group.Controls.Add(this.WritePumpSetting_button);
			this.UserButtons3_group.Controls.Add(this.ChangePumpOperationMode_button);
			this.UserButtons3_group.Controls.Add(this.ReadPumpSetting_button);
			this.UserButtons3_group.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.UserButtons3_group.Location = new Point(946, 470);
			this.UserButtons3_group.Name = "UserButtons3_group";
			this.UserButtons3_group.Size = new Size(240, 235);
			this.UserButtons3_group.TabIndex = 4;
			this.UserButtons3_group.TabStop = false;
			this.UserButtons3_group.Text = "Настройка насоса:";
			// 
			// StopAutoChangeAmplitude_button
			// 
			this.StopAutoChangeAmplitude_button.Location = new Point(5, 200);
			this.StopAutoChangeAmplitude_button.Name = "StopAutoChangeAmplitude_button";
			this.StopAutoChangeAmplitude_button.Size = new Size(230, 30);
			this.StopAutoChangeAmplitude_button.TabIndex = 18;
			this.StopAutoChangeAmplitude_button.Text = "Остановить";
			this.StopAutoChangeAmplitude_button.UseVisualStyleBackColor = true;
			this.StopAutoChangeAmplitude_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// AutoPlusAmplitudePump_button
			// 
			this.AutoPlusAmplitudePump_button.Enabled = false;
			this.AutoPlusAmplitudePump_button.Location = new Point(140, 170);
			this.AutoPlusAmplitudePump_button.Name = "AutoPlusAmplitudePump_button";
			this.AutoPlusAmplitudePump_button.Size = new Size(95, 30);
			this.AutoPlusAmplitudePump_button.TabIndex = 17;
			this.AutoPlusAmplitudePump_button.Text = "Амплитуда>>";
			this.AutoPlusAmplitudePump_button.UseVisualStyleBackColor = true;
			this.AutoPlusAmplitudePump_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// PumpAmplitude2_value
			// 
			this.PumpAmplitude2_value.BorderStyle = BorderStyle.FixedSingle;
			this.PumpAmplitude2_value.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.PumpAmplitude2_value.Location = new Point(100, 171);
			this.PumpAmplitude2_value.Name = "PumpAmplitude2_value";
			this.PumpAmplitude2_value.Size = new Size(40, 28);
			this.PumpAmplitude2_value.TabIndex = 16;
			this.PumpAmplitude2_value.Text = "000";
			this.PumpAmplitude2_value.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// AutoMinusAmplitudePump_button
			// 
			this.AutoMinusAmplitudePump_button.Enabled = false;
			this.AutoMinusAmplitudePump_button.Location = new Point(5, 170);
			this.AutoMinusAmplitudePump_button.Name = "AutoMinusAmplitudePump_button";
			this.AutoMinusAmplitudePump_button.Size = new Size(95, 30);
			this.AutoMinusAmplitudePump_button.TabIndex = 15;
			this.AutoMinusAmplitudePump_button.Text = "<<Амплитуда";
			this.AutoMinusAmplitudePump_button.UseVisualStyleBackColor = true;
			this.AutoMinusAmplitudePump_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// PlusAmplitudePump_button
			// 
			this.PlusAmplitudePump_button.Location = new Point(140, 140);
			this.PlusAmplitudePump_button.Name = "PlusAmplitudePump_button";
			this.PlusAmplitudePump_button.Size = new Size(95, 30);
			this.PlusAmplitudePump_button.TabIndex = 14;
			this.PlusAmplitudePump_button.Text = "Амплитуда >";
			this.PlusAmplitudePump_button.UseVisualStyleBackColor = true;
			this.PlusAmplitudePump_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// PumpAmplitude1_value
			// 
			this.PumpAmplitude1_value.BorderStyle = BorderStyle.FixedSingle;
			this.PumpAmplitude1_value.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.PumpAmplitude1_value.Location = new Point(100, 141);
			this.PumpAmplitude1_value.Name = "PumpAmplitude1_value";
			this.PumpAmplitude1_value.Size = new Size(40, 28);
			this.PumpAmplitude1_value.TabIndex = 13;
			this.PumpAmplitude1_value.Text = "000";
			this.PumpAmplitude1_value.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// MinusAmplitudePump_button
			// 
			this.MinusAmplitudePump_button.Location = new Point(5, 140);
			this.MinusAmplitudePump_button.Name = "MinusAmplitudePump_button";
			this.MinusAmplitudePump_button.Size = new Size(95, 30);
			this.MinusAmplitudePump_button.TabIndex = 12;
			this.MinusAmplitudePump_button.Text = "< Амплитуда";
			this.MinusAmplitudePump_button.UseVisualStyleBackColor = true;
			this.MinusAmplitudePump_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// PlusFrequencyPump_button
			// 
			this.PlusFrequencyPump_button.Location = new Point(140, 110);
			this.PlusFrequencyPump_button.Name = "PlusFrequencyPump_button";
			this.PlusFrequencyPump_button.Size = new Size(95, 30);
			this.PlusFrequencyPump_button.TabIndex = 11;
			this.PlusFrequencyPump_button.Text = "Частота >";
			this.PlusFrequencyPump_button.UseVisualStyleBackColor = true;
			this.PlusFrequencyPump_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// PumpFrequency_value
			// 
			this.PumpFrequency_value.BorderStyle = BorderStyle.FixedSingle;
			this.PumpFrequency_value.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.PumpFrequency_value.Location = new Point(100, 111);
			this.PumpFrequency_value.Name = "PumpFrequency_value";
			this.PumpFrequency_value.Size = new Size(40, 28);
			this.PumpFrequency_value.TabIndex = 10;
			this.PumpFrequency_value.Text = "000";
			this.PumpFrequency_value.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// MinusFrequencyPump_button
			// 
			this.MinusFrequencyPump_button.Location = new Point(5, 110);
			this.MinusFrequencyPump_button.Name = "MinusFrequencyPump_button";
			this.MinusFrequencyPump_button.Size = new Size(95, 30);
			this.MinusFrequencyPump_button.TabIndex = 9;
			this.MinusFrequencyPump_button.Text = "< Частота";
			this.MinusFrequencyPump_button.UseVisualStyleBackColor = true;
			this.MinusFrequencyPump_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// WritePumpSetting_button
			// 
			this.WritePumpSetting_button.Enabled = false;
			this.WritePumpSetting_button.Location = new Point(5, 80);
			this.WritePumpSetting_button.Name = "WritePumpSetting_button";
			this.WritePumpSetting_button.Size = new Size(230, 30);
			this.WritePumpSetting_button.TabIndex = 8;
			this.WritePumpSetting_button.Text = "Записать настройки";
			this.WritePumpSetting_button.UseVisualStyleBackColor = true;
			this.WritePumpSetting_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// ChangePumpOperationMode_button
			// 
			this.ChangePumpOperationMode_button.Location = new Point(5, 50);
			this.ChangePumpOperationMode_button.Name = "ChangePumpOperationMode_button";
			this.ChangePumpOperationMode_button.Size = new Size(230, 30);
			this.ChangePumpOperationMode_button.TabIndex = 7;
			this.ChangePumpOperationMode_button.Text = "Режим настройки";
			this.ChangePumpOperationMode_button.UseVisualStyleBackColor = true;
			this.ChangePumpOperationMode_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// ReadPumpSetting_button
			// 
			this.ReadPumpSetting_button.Enabled = false;
			this.ReadPumpSetting_button.Location = new Point(5, 20);
			this.ReadPumpSetting_button.Name = "ReadPumpSetting_button";
			this.ReadPumpSetting_button.Size = new Size(230, 30);
			this.ReadPumpSetting_button.TabIndex = 6;
			this.ReadPumpSetting_button.Text = "Прочитать настройки";
			this.ReadPumpSetting_button.UseVisualStyleBackColor = true;
			this.ReadPumpSetting_button.Click += new EventHandler(this.UserButtons3_click);
			// 
			// FP22_Sensor
			// 
			this.FP22_Sensor.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.FP22_Sensor.Location = new Point(0, 0);
			this.FP22_Sensor.Margin = new Padding(4);
			this.FP22_Sensor.Name = "FP22_Sensor";
			this.FP22_Sensor.Size = new Size(935, 685);
			this.FP22_Sensor.TabIndex = 0;
			// 
			// FP12_Sensor
			// 
			this.FP12_Sensor.Location = new Point(0, 0);
			this.FP12_Sensor.Name = "FP12_Sensor";
			this.FP12_Sensor.Size = new Size(935, 685);
			this.FP12_Sensor.TabIndex = 0;
			// 
			// FP11_Sensor_TK
			// 
			this.FP11_Sensor_TK.Location = new Point(0, 0);
			this.FP11_Sensor_TK.Margin = new Padding(4, 3, 4, 3);
			this.FP11_Sensor_TK.Name = "FP11_Sensor_TK";
			this.FP11_Sensor_TK.Size = new Size(935, 685);
			this.FP11_Sensor_TK.TabIndex = 0;
			// 
			// FP11_Sensor_OPT
			// 
			this.FP11_Sensor_OPT.Location = new Point(0, 0);
			this.FP11_Sensor_OPT.Name = "FP11_Sensor_OPT";
			this.FP11_Sensor_OPT.Size = new Size(935, 685);
			this.FP11_Sensor_OPT.TabIndex = 0;
			// 
			// FD09_Sensor
			// 
			this.FD09_Sensor.Location = new Point(0, 0);
			this.FD09_Sensor.Name = "FD09_Sensor";
			this.FD09_Sensor.Size = new Size(935, 685);
			this.FD09_Sensor.TabIndex = 0;
			// 
			// FPxx_Pump
			// 
			this.FPxx_Pump.Location = new Point(0, 0);
			this.FPxx_Pump.Name = "FPxx_Pump";
			this.FPxx_Pump.Size = new Size(935, 685);
			this.FPxx_Pump.TabIndex = 0;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1189, 710);
			this.Controls.Add(this.UserButtons3_group);
			this.Controls.Add(this.UserButtons2_group);
			this.Controls.Add(this.UserButtons1_group);
			this.Controls.Add(this.DeviceList_listBox);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FP22 Tools (ver.3.2)";
			this.Load += new EventHandler(this.Form1_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.UserButtons1_group.ResumeLayout(false);
			this.UserButtons2_group.ResumeLayout(false);
			this.UserButtons3_group.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private GroupBox groupBox1;
		private TextBox BatteryRemainingCapacity_value;
		private Label label3;
		private TextBox BatteryCurrentTemperature_value;
		private Label label2;
		private TextBox BatteryCurrentVoltage_value;
		private Label label1;
		private TextBox BatteryStateOfHealth_value;
		private Label label5;
		private TextBox BatteryStateOfCharge_value;
		private Label label4;
		private GroupBox groupBox2;
		private Label label6;
		private Button TestSound_button;
		private Button TestLED_button;
		private Button WriteConfiguration_button;
		private Label label9;
		private Label label8;
		private Label label7;
		private ComboBox DeviceType_comboBox;
		private CheckBox ChangeSensorType_checkBox;
		private CheckBox PumpEnable_checkBox;
		private ComboBox SensorType_comboBox;
		/// <summary>
		/// Tab control for the FP22 device. The state machine decodes replies into it, and
		/// FormPackForDevice reads its values for write packs.
		/// </summary>
		private FP22_Sensor FP22_Sensor;
		private ListBox DeviceList_listBox;
		/// <summary>
		/// Scans for ports while nothing is connected. The double-click handler stops it and the
		/// reset restarts it.
		/// </summary>
		private System.Windows.Forms.Timer FindDevices_timer;
		/// <summary>
		/// Drives the state machine. Each tick stops it and restarts it only while Device is set.
		/// </summary>
		private System.Windows.Forms.Timer ExchangeWithDevice_timer;
		private GroupBox UserButtons1_group;
		private Button ChangeOperationMode_button;
		private Button ReadSetting_button;
		private Button SetNullVoltage_button;
		private Button ChangeMeasurementSource_button;
		private Button WriteSetting_button;
		private Button SetNullValue_button;
		private Button SetConcVoltage_button;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private TabPage tabPage5;
		private TabPage tabPage6;
		private TabPage tabPage7;
		private GroupBox UserButtons2_group;
		private Button ChangeStatePump_button;
		private Button ChangeStatePPSensor_button;
		private Button ChangeStateTKSensor_button;
		private GroupBox UserButtons3_group;
		private Button PlusFrequencyPump_button;
		private Label PumpFrequency_value;
		private Button MinusFrequencyPump_button;
		private Button WritePumpSetting_button;
		private Button ChangePumpOperationMode_button;
		private Button ReadPumpSetting_button;
		private Button AutoPlusAmplitudePump_button;
		private Label PumpAmplitude2_value;
		private Button AutoMinusAmplitudePump_button;
		private Button PlusAmplitudePump_button;
		private Label PumpAmplitude1_value;
		private Button MinusAmplitudePump_button;
		private Button StopAutoChangeAmplitude_button;
		/// <summary>
		/// Pump tab shared by all device types that have a pump. Its decoded frequency and
		/// amplitude are also shown in the pump button group.
		/// </summary>
		private FPxx_Pump FPxx_Pump;
		private FP11_Sensor_TK FP11_Sensor_TK;
		private FP11_Sensor_OPT FP11_Sensor_OPT;
		private FP12_Sensor FP12_Sensor;
		private FD09_Sensor FD09_Sensor;
		private Label AppCRC_label;
		private Label AppVer_label;
	}//(class Form1 : Form)
}

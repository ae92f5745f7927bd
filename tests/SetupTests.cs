/*
 * Exercises the main form's Setup and Info pages, its saved configuration and window state, its
 * access levels and its event wiring, mostly by driving the running form through Tool and
 * sometimes by building fresh MainForm instances through Tool.On. Controls are reached by field
 * name through reflection. Fill and Read set and read them as a user would. PickPort puts back the
 * port and line settings that most tests depend on, and Run and Notice wait for the worker and
 * close any message box. Tests that change shared state (AppSettings, registry, drive registers,
 * access level) restore it in finally blocks, usually ending with PickPort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRHX_PC_Tool;
using LANNERIO.DRHX;
using LANNERIO.ModBus;
using Microsoft.Win32;
using Xunit;
using Level = DRHX_PC_Tool.MainForm.AccessLevel_t;
using Protocol = LANNERIO.DRHX.Coils_t.ProtocolAutodetect_t;

namespace DRHX.Tests
{
	/// <summary>Setup (PC and drive side, Modbus ID search), Info, the access levels and the form's wiring.</summary>
	[Collection("serial line")]
	public class SetupTests
	{
		/// <summary>
		/// Covers public and non-public, static and instance members, so one set of flags finds
		/// private form fields and framework internals alike.
		/// </summary>
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
		/// <summary>
		/// Subkey under HKEY_CURRENT_USER that AccessTextsResolveToUser writes or deletes; its
		/// finally removes only the AccessLevel value.
		/// </summary>
		const string RegistryKey = @"Software\Northwind Controls\Northwind DRHX PC Tool";
		const string PcId = "numericUpDownSetupSerialPortModBusId";
		/// <summary>
		/// Order matters: port, baud, parity, stop bits, ID. Fill and Read pair these names with
		/// values by position, e.g. PickPort skips the port and passes 38400, None, One, 79 to the
		/// other four.
		/// </summary>
		static readonly string[] PcSide = { "comboBoxSetupSerialComPort", "comboBoxSetupSerialBaudRate", "comboBoxSetupSerialParity", "comboBoxSetupSerialStopBits", PcId };
		/// <summary>
		/// Six entries: protocols, drive ID, baud, parity, stop bits, BACnet MAC; the drive tests
		/// compare six-element arrays, or the first five via Take(5).
		/// </summary>
		static readonly string[] DriveSide = { "comboBoxSetupActiveProtocols", "numericUpDownSetupDeviceComModbusID", "comboBoxSetupDeviceSerialBaudrate",
			"comboBoxSetupDeviceComParity", "comboBoxSetupDeviceComStopBits", "numericUpDownSetupBACnetMAC" };

		/// <summary>
		/// An unknown name makes GetField return null, so GetValue then throws a
		/// NullReferenceException.
		/// </summary>
		static object Field(object form, string name)
		{
			return typeof(MainForm).GetField(name, Any).GetValue(form);
		}

		/// <summary>Sets a form's controls as a user would (on its thread): list items, box values, texts.</summary>
		static void Fill(MainForm form, string[] names, params object[] values)
		{
			// Values pair with names by index, so there must be at least as many values as names.
			for (int i = 0; i < names.Length; i++)
			{
				var c = Field(form, names[i]);
				// A box takes any number through Convert.ToDecimal; a string goes to Text;
				// anything else (an enum, an int baud rate) becomes SelectedItem, which casts to
				// ComboBox and throws for other controls.
				if (c is NumericUpDown)
					((NumericUpDown)c).Value = Convert.ToDecimal(values[i]);
				else if (values[i] is string)
					((Control)c).Text = (string)values[i];
				else
					((ComboBox)c).SelectedItem = values[i];
			}
		}

		static object[] Read(MainForm form, params string[] names)
		{
			// Mirrors Fill: boxes give decimals (hence 33m and 79m in the assertions), drop-down
			// lists give their item objects, and editable combos and text boxes give Text.
			return names.Select(n => Field(form, n)).Select(c => c is NumericUpDown ? ((NumericUpDown)c).Value
				: c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList ? ((ComboBox)c).SelectedItem : ((Control)c).Text).ToArray();
		}

		/// <summary>
		/// These overloads run the form versions on Tool.Form through Tool.On, as every control
		/// access here does.
		/// </summary>
		static void Fill(string[] names, params object[] values)
		{
			Tool.On(() => Fill(Tool.Form, names, values));
		}

		static object[] Read(params string[] names)
		{
			return Tool.On(() => Read(Tool.Form, names));
		}

		static bool Busy()
		{
			// This one worker's IsBusy serves as the busy flag for every worker-started action
			// tested here: search, drive Get/Set, Info and product ID.
			return Tool.Get<BackgroundWorker>("backgroundWorkerGetVersion").IsBusy;
		}

		/// <summary>Runs a handler with its control as sender, checks it started the worker and waits until the work is done.</summary>
		static void Run(string button, string handler = "ButtonStartBackgroundWorkerClick")
		{
			// Raising the handler and checking IsBusy inside one Tool.On call means the check
			// comes before the worker's completion can be handled, so a fast worker still reads as
			// started.
			Assert.True(Tool.On(() =>
			{
				Tool.Raise(handler, button);
				return Busy();
			}));
			// The second argument raises the wait to 60000 ms.
			Assert.True(Tool.WaitFor(() => !Busy(), 60000));
		}

		/// <summary>What a user does first: pick the tool's end of the line on Setup, with the drive's settings.</summary>
		static void PickPort()
		{
			var box = Tool.Get<ComboBox>("comboBoxSetupSerialComPort");
			// The list is filled from the system's ports, so the test waits until the line's port
			// appears before selecting it.
			Assert.True(Tool.WaitFor(() => box.Items.Contains(Tool.Port)));
			Tool.On(() =>
			{
				// Clearing the selection first makes the next assignment a real change, so
				// SelectedIndexChanged fires even when the port was already selected.
				box.SelectedIndex = -1;
				box.SelectedItem = Tool.Port;
				// The broadcast case of ToolConfigLoadFallsBack leaves the box pinned to 0, so the
				// range is reset to 1..247 before 79 is filled in.
				Tool.Get<NumericUpDown>(PcId).Maximum = 247;
				Tool.Get<NumericUpDown>(PcId).Minimum = 1;
				Fill(Tool.Form, PcSide.Skip(1).ToArray(), 38400, Parity.None, StopBits.One, 79);
			});
		}

		/// <summary>Runs a step, closing the message box it may show (on any thread); true if one came.</summary>
		static bool Notice(Action step)
		{
			bool done = false;
			// The poller checks every 50 ms for an open form whose type name contains "MessageBox"
			// and closes it through Invoke on that form's thread. That lets step block on a modal
			// box shown from any thread.
			var closer = Task.Run(() =>
			{
				for (; !done; Thread.Sleep(50))
				{
					var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
					if (box != null)
					{
						box.Invoke((Action)box.Close);
						return true;
					}
				}
				return false;
			});
			step();
			// After step returns, the poller stops on its next pass and reports false if no box
			// came; a box shown later is not seen.
			done = true;
			return closer.Result;
		}

		/// <summary>Sets an AppSettings value of this run (Mono keeps them in its client configuration); returns the old one.</summary>
		static string Setting(string key, string value)
		{
			string old = ConfigurationManager.AppSettings[key];
			// Reaches the configuration system's cached Configuration object and edits the value
			// in memory, without saving it to a file. The key must already exist in AppSettings,
			// or Settings[key] is null and the assignment throws.
			var system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", Any).GetValue(null);
			((System.Configuration.Configuration)system.GetType().GetField("cfg", Any).GetValue(system)).AppSettings.Settings[key].Value = value;
			return old;
		}

		[Fact]
		public void SetupPortSettingsAreSavedAtCloseAndRestoredAtTheNextStart()
		{
			// the port list follows the system's ports while the Setup tab is shown
			var ports = Tool.Get<BindingList<string>>("ComportList");
			// A port the system doesn't have; one timer tick rebuilds the list without it.
			Tool.On(() => ports.Add("/dev/ttyGONE"));
			Tool.Call("TimerSetupTick", null, EventArgs.Empty);
			Assert.DoesNotContain("/dev/ttyGONE", Tool.On(() => ports.ToArray()));
			var timer = Tool.Get<System.Windows.Forms.Timer>("timerSetup");
			// Leaving Setup stops the refresh timer and entering starts it again, so the list is
			// only polled while the page is shown.
			Tool.Call("TabPageSetupLeave", null, EventArgs.Empty);
			Assert.False(Tool.On(() => timer.Enabled));
			Tool.Call("tabPageSetupEnter", null, EventArgs.Empty);
			Assert.True(Tool.On(() => timer.Enabled));
			try
			{
				Assert.Equal(new object[] { Tool.Port, 19200, Parity.Even, StopBits.Two, 33m }, Tool.On(() =>
				{
					// Closing the first form saves its settings; the second form's constructor
					// loads them, so Read must return exactly what was filled, with the ID as
					// decimal 33m.
					var first = new MainForm();
					first.Show();
					Fill(first, PcSide, Tool.Port, 19200, Parity.Even, StopBits.Two, 33);
					first.Close();
					using (var next = new MainForm())
						return Read(next, PcSide);
				}));
			}
			finally
			{
				// Puts the line's port and settings back and saves them, so later tests and the
				// next start use them.
				PickPort();
				Tool.Call("SaveConfig");
			}
		}

		[Theory]
		[InlineData(null, "COM1", 54, false)]        // no file: the defaults, silently
		[InlineData("250", "/dev/ttyS7", 79, false)] // an ID outside 1..247 falls back to 79
		[InlineData("0", "/dev/ttyS7", 0, true)]     // broadcast ID 0 pins the box to 0, with a notice
		[InlineData("x", "COM1", 54, true)]          // an unreadable file: the defaults, with a notice
		public void ToolConfigLoadFallsBack(string id, string port, int expectedId, bool notice)
		{
			// The config file path is the ConfigPath setting joined directly to the ToolConfigFile
			// name.
			string file = ConfigurationManager.AppSettings["ConfigPath"] + ConfigurationManager.AppSettings["ToolConfigFile"];
			try
			{
				// Deleted first, so the null case really starts without a file.
				File.Delete(file);
				if (id != null)
					File.WriteAllText(file, "<DRHX_Tool_Config_t><Port><ComPort>/dev/ttyS7</ComPort><BaudRate>38400</BaudRate><parity>None</parity><stopBits>One</stopBits>" +
						"<ModBusID>" + id + "</ModBusID></Port><LoggingEnable>true</LoggingEnable><LoggingLevel>Warning</LoggingLevel></DRHX_Tool_Config_t>");
				Assert.Equal(notice, Notice(() => Tool.Call("LoadConfig")));
				// Port and ID show which parts of the file were kept: for "250" the port is kept
				// and only the ID falls back to 79; for "x" nothing is kept and both are defaults.
				Assert.Equal(new object[] { port, (decimal)expectedId }, Read(PcSide[0], PcId));
				if (id == "x")
					Assert.StartsWith("Error: under deserialize", Tool.On(() => Tool.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text));
			}
			finally
			{
				PickPort();
				Tool.Call("SaveConfig");
			}
		}

		[Theory]
		[InlineData(120, "true", true)]
		[InlineData(5000, "true", false)] // a left edge beyond the screen is not restored
		[InlineData(-32000, "true", false)] // nor one left of it, as Windows gives a minimized window
		[InlineData(120, "no", false)]    // only "true" restores
		public void WindowPositionIsSavedAndRestored(int x, string setting, bool restored)
		{
			var form = Tool.Form;
			string old = Setting("RestoreWindowPosition", setting);
			try
			{
				Assert.Equal(restored ? new Point(x, 40) : new Point(10, 10), Tool.On(() =>
				{
					// The main form's position is saved and put back, so the test leaves the
					// window where it was.
					var before = form.Location;
					form.Location = new Point(x, 40);
					Tool.Call("SaveWindowsState");
					form.Location = new Point(10, 10);
					Tool.Call("RestoreWindowsState");
					var after = form.Location;
					form.Location = before;
					return after;
				}));
			}
			finally
			{
				// AppSettings are changed in memory for the whole run, so the old value must be
				// put back.
				Setting("RestoreWindowPosition", old);
			}
		}

		[Theory]
		[InlineData("{X=10,Y=-20}", true, 10, -20)]
		[InlineData("{x=10,y=20}", true, 10, 20)] // any case
		[InlineData("{Y=10,X=20}", false, 0, 0)]  // markers out of order
		[InlineData("{X=a,Y=20}", false, 0, 0)]
		[InlineData(null, false, 0, 0)]
		public void PointTextParses(string text, bool ok, int x, int y)
		{
			Point p;
			Assert.Equal(ok, MainForm.TryParsePoint(text, out p));
			Assert.Equal(new Point(x, y), p);
		}

		[Theory]
		[InlineData("{Width=800, Height=600}", true, 800, 600)]
		[InlineData("{Width=800,Height=600}", false, 0, 0)] // Size.ToString() writes a space after the comma
		[InlineData("{Width=800, Height=6x}", false, 800, 0)]
		[InlineData(null, false, 0, 0)]
		public void SizeTextParses(string text, bool ok, int w, int h)
		{
			// A failed parse can keep the parts read before the failure, as the "6x" case keeps
			// width 800, so callers must check the result, not the size.
			Size s;
			Assert.Equal(ok, MainForm.TryParseSize(text, out s));
			Assert.Equal(new Size(w, h), s);
		}

		[Fact]
		public void SearchFindsTheDriveFromAWrongId()
		{
			PickPort();
			// ID 5 is the wrong ID this test starts from.
			Fill(new[] { PcId }, 5);
			try
			{
				// clicked as a user does; the search tries the set ID, then 79, where the stand-in answers
				Assert.True(Tool.On(() =>
				{
					// PerformClick only clicks a button that can be selected, which needs it
					// shown, so Setup is selected first.
					Tool.Get<TabControl>("tabControlMain").SelectedTab = Tool.Get<TabPage>("tabPageSetup");
					Tool.Get<Button>("buttonSetupSearchModbusId").PerformClick();
					return Busy();
				}));
				Assert.True(Tool.WaitFor(() => !Busy(), 60000));
				// The found ID lands both in the box and in the config object, so the next
				// connection uses it.
				Assert.Equal(79m, Read(PcId)[0]);
				Assert.Equal(79, Tool.On(() => Tool.Get<DRHX_Tool_Config_t>("config").Port.ModBusID));
			}
			finally
			{
				PickPort();
			}
		}

		[Fact]
		public void SearchOnAPortThatCannotOpenKeepsTheId()
		{
			PickPort();
			Fill(new[] { PcSide[0], PcId }, "/dev/ttyNONE", 5);
			// The handler is raised with the port combo as sender, so the form takes up a port
			// that cannot be opened.
			Tool.Raise("SetupEventHandler", PcSide[0]);
			try
			{
				Run("buttonSetupSearchModbusId");
				Assert.Equal(5m, Read(PcId)[0]);
			}
			finally
			{
				PickPort();
			}
		}

		[Fact]
		public void DriveCommunicationIsSetAndRestored()
		{
			PickPort();
			// Service is the level that still offers the drive-side settings but, per the later
			// assertion, not the fixed ModbusOJ protocol.
			Tool.Set("AccessLevel", Level.Service);
			Run("buttonSetupDeviceComGet");
			var before = Read(DriveSide);
			Assert.Equal(new object[] { Protocol.ModbusOJ, 79m, 38400, Parity.None, StopBits.One }, before.Take(5));
			try
			{
				// The protocol item is a flags value, so the two protocols combined are one list
				// entry.
				Fill(DriveSide, Protocol.ModbusOJ | Protocol.BACnet, 80, 19200, Parity.Even, StopBits.Two, 9);
				Assert.False(Notice(() => Run("buttonSetupDeviceComSet")));
				// the Set reads the drive back at its new ID
				Assert.Equal(new object[] { Protocol.ModbusOJ | Protocol.BACnet, 80m, 19200, Parity.Even, StopBits.Two, 9m }, Read(DriveSide));
				// below OJINTERN the fixed protocol is not offered any more
				Assert.DoesNotContain(Protocol.ModbusOJ, Tool.On(() => Tool.Get<ComboBox>(DriveSide[0]).Items.Cast<object>().ToArray()));
			}
			finally
			{
				// follow the drive to ID 80 and set it back, as OJINTERN
				Tool.Set("AccessLevel", Level.OJINTERN);
				// The drive now answers at 80, so the tool's ID follows it before reading it.
				Fill(new[] { PcId }, 80);
				Run("buttonSetupDeviceComGet");
				// An object[] passed to a params parameter is used as the array itself, so the six
				// saved values line up with DriveSide again.
				Fill(DriveSide, before);
				// with the fixed protocol the tool notes which ID it uses
				Assert.True(Notice(() => Run("buttonSetupDeviceComSet")));
				PickPort();
				// These throwaway values are overwritten by the next Get, so the final comparison
				// checks freshly read values, not leftovers from Fill.
				Fill(DriveSide, Protocol.ModbusOJ | Protocol.BACnet, 1, 9600, Parity.Odd, StopBits.Two, 0);
				Run("buttonSetupDeviceComGet");
				Tool.Set("AccessLevel", Level.User);
			}
			Assert.Equal(before, Read(DriveSide));
		}

		[Fact]
		public void DriveCommunicationGetWithoutADriveChangesNothing()
		{
			PickPort();
			// No drive answers at ID 5, so the Get must fail and leave the drive-side ID 44 as
			// filled.
			Fill(new[] { PcId, DriveSide[1] }, 5, 44);
			try
			{
				Run("buttonSetupDeviceComGet");
				Assert.Equal(44m, Read(DriveSide[1])[0]);
				// the controls still answer the user
				Fill(new[] { DriveSide[1] }, 45);
				// The box change is written straight into the form's holding register copy under
				// ModbusID, without a worker.
				Assert.Equal(45, Tool.On(() => Tool.Get<HoldingRegister_t>("holdingRegister")[HoldingRegister.ModbusID]));
			}
			finally
			{
				PickPort();
			}
		}

		[Fact]
		public void InfoReadsTheDrive()
		{
			PickPort();
			// Info reads through the worker, so Run waits for it before the text boxes are read.
			Run("buttonInfoUpdate");
			// the stand-in's versions and variants; its firmware has no product ID
			Assert.Equal(new object[] { "2.53", "2.53", "1.10", "1.20", "300", "00300", "Not supported" }, Read("textBoxInfoMOC_SW_Version", "textBoxInfoAOC_SW_Version",
				"textBoxInfoAOC_Boot_SW_Version", "textBoxInfoMOC_Boot_SW_Version", "textBoxInfoAOC_SW_Variant", "textBoxInfoControllerConfigVariant", "textBoxInfoProductId"));
		}

		[Theory]
		[InlineData(1000, true)]
		[InlineData(999, false)] // a wrong password: the drive refuses
		[InlineData(0, false)]   // no password: a notice, nothing sent
		public void ProductIdIsSetWithItsPassword(int password, bool written)
		{
			PickPort();
			var config = Tool.On(() => Tool.Get<DRHX_Tool_Config_t>("config"));
			// Reads the product ID over a separate connection made from the tool's config, so the
			// check doesn't depend on what the form shows.
			Func<ProductID> read = () =>
			{
				var pid = default(ProductID);
				var drive = new LANNERIO.DRHX.DRHX(config, null);
				Assert.True(drive.GetProductId_OpenClose(out pid));
				return pid;
			};
			var before = read();
			// One above the current order number, so a successful write can be told apart from the
			// old value.
			int order = before.ProductionOrderNumber + 1;
			// The Set button is only shown at OJINTERN, as the level test below expects.
			Tool.Set("AccessLevel", Level.OJINTERN);
			try
			{
				Fill(new[] { "textBoxInfoProductIDName", "numericUpDownInfoProductIdProductOrderNumber", "numericUpDownInfoProductIdSerialOfBatch",
					"numericUpDownInfoProductIdWeek", "numericUpDownInfoProductIdYear", "numericUpDownInfoProductIDPassword" }, "DRHX-T", order, 7, 12, 24, password);
				Assert.Equal(password == 0, Notice(() =>
				{
					Tool.Raise("ButtonInfoProductIdSetClick", "buttonInfoProductIdSet");
					// The wait runs inside Notice, so a message box raised while the worker runs
					// is closed too.
					Assert.True(Tool.WaitFor(() => !Busy(), 60000));
				}));
			}
			finally
			{
				Tool.Set("AccessLevel", Level.User);
			}
			var after = read();
			Assert.Equal(written ? order : before.ProductionOrderNumber, after.ProductionOrderNumber);
			if (written)
				Assert.Equal("DRHX-T 7 12 24", after.ProductName + " " + after.SerialNumberOfBatch + " " + after.ProductionWeek + " " + after.ProductionYear);
		}

		[Theory]
		[InlineData("", "no", null)]
		[InlineData("some text", "no", null)]
		[InlineData("", "YES", "some text")] // the registry text replaces the setting
		[InlineData("", "yes", null)]        // no registry key at all
		public void AccessTextsResolveToUser(string text, string useRegistry, string registryText)
		{
			string oldText = Setting("AccessLevel", text), oldUse = Setting("AccessLevelUseRegistry", useRegistry);
			try
			{
				// Passing false to DeleteSubKeyTree makes it not throw when the key is already
				// gone.
				if (registryText == null)
					Registry.CurrentUser.DeleteSubKeyTree(RegistryKey, false);
				else
					using (var key = Registry.CurrentUser.CreateSubKey(RegistryKey))
						key.SetValue("AccessLevel", registryText);
				Assert.Equal(Level.User, Tool.Call("GetAccessLevel"));
			}
			finally
			{
				Setting("AccessLevel", oldText);
				Setting("AccessLevelUseRegistry", oldUse);
				// CreateSubKey opens or creates the key; only its AccessLevel value is removed,
				// and false keeps a missing value from throwing.
				using (var key = Registry.CurrentUser.CreateSubKey(RegistryKey))
					key.DeleteValue("AccessLevel", false);
			}
		}

		// one control per ApplyAccessLevel method; the product ID group is hidden at every level
		[Theory]
		[InlineData(Level.User, "Setup,Operate,Configure,Log,Info,About",
			"groupBoxInfoProductCode,groupBoxSetupDeviceMBusSettings,textBoxOperateTemp,labelConfigureBoostTime,groupBoxFirmwareMotorConfig,buttonLogClear,buttonInfoProductIdSet")]
		[InlineData(Level.Production, "Setup,Operate,Configure,Firmware/Config,Log,Info,Production,About",
			"groupBoxInfoProductCode,textBoxOperateTemp,labelConfigureBoostTime,groupBoxFirmwareMotorConfig,buttonLogClear,buttonInfoProductIdSet")]
		[InlineData(Level.Service, "Setup,Operate,Configure,Firmware/Config,Log,Info,About",
			"groupBoxInfoProductCode,textBoxOperateTemp,labelConfigureBoostTime,groupBoxFirmwareMotorConfig,buttonLogClear,buttonInfoProductIdSet")]
		[InlineData(Level.Engineer, "Setup,Operate,Configure,Motor/Rotor/User Config,Firmware/Config,Log,Info,About",
			"groupBoxInfoProductCode,textBoxOperateTemp,buttonMotorRotorConfigDescriptorSave,groupBoxFirmwareMotorConfig,buttonLogClear,buttonInfoProductIdSet")]
		[InlineData(Level.OJINTERN, "Setup,Operate,Configure,Motor/Rotor/Controller Config,Firmware/Config,Log,Info,Production,About", "groupBoxInfoProductCode")]
		public void EachLevelKeepsItsTabsAndControls(Level level, string tabs, string hidden)
		{
			var candidates = new[] { "groupBoxInfoProductCode", "groupBoxSetupDeviceMBusSettings", "textBoxOperateTemp", "labelConfigureBoostTime",
				"buttonMotorRotorConfigDescriptorSave", "groupBoxFirmwareMotorConfig", "buttonLogClear", "buttonInfoProductIdSet" };
			// Reads the control's own visibility flag; Visible would be false for every control of
			// a form that is never shown.
			var visible = typeof(Control).GetProperty("VisibleInternal", Any);
			Assert.Equal(new[] { tabs, hidden }, Tool.On(() =>
			{
				using (var form = new MainForm())
				{
					// the constructor applied the User level; a fresh set of controls takes the test's level
					typeof(MainForm).GetMethod("InitializeComponent", Any).Invoke(form, null);
					typeof(MainForm).GetField("AccessLevel", Any).SetValue(form, level);
					typeof(MainForm).GetMethod("ApplyAccessLevel", Any).Invoke(form, null);
					return new[] { string.Join(",", ((TabControl)Field(form, "tabControlMain")).TabPages.Cast<TabPage>().Select(p => p.Text)),
						string.Join(",", candidates.Where(n => !(bool)visible.GetValue(Field(form, n)))) };
				}
			}));
		}

		/// <summary>Every control a handler tells apart with X.Equals(sender) raises that handler.</summary>
		[Fact]
		public void EveryControlAHandlerTestsIsWiredToIt()
		{
			var tested = new List<Tuple<string, string>>();
			// The form's source files are found from the test binary's folder four levels up.
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../DRHX_PC_Tool"), "MainForm*.cs"))
			{
				string text = File.ReadAllText(file);
				// Every "void Name(...)" declaration with its parameter text, used to find which
				// method a match sits in.
				var methods = Regex.Matches(text, @"\bvoid\s+(\w+)\s*\(([^)]*)\)").Cast<Match>();
				// Matches both X.Equals(sender) and sender.Equals(X); only one group is filled per
				// match, so joining both gives the control's name.
				foreach (Match t in Regex.Matches(text, @"(?:this\.)?(\w+)\.Equals\s*\(\s*sender\s*\)|sender\.Equals\s*\(\s*(?:this\.)?(\w+)\s*\)"))
				{
					// The nearest void declaration before the match is taken as the enclosing
					// method; Last throws if a match comes before any declaration.
					var method = methods.Last(h => h.Index < t.Index);
					if (method.Groups[2].Value.Contains("EventArgs"))
						tested.Add(Tuple.Create(method.Groups[1].Value, t.Groups[1].Value + t.Groups[2].Value));
				}
			}
			// Guards against a wrong path or pattern that would find nothing and pass vacuously.
			Assert.NotEmpty(tested);
			// the drive-side Get/Set buttons reach SetupEventHandler through the worker's completion
			var viaWorker = new[] { "buttonSetupDeviceComGet", "buttonSetupDeviceComSet" };
			Assert.Empty(tested.Distinct().Where(t => !(t.Item1 == "SetupEventHandler" && viaWorker.Contains(t.Item2)))
				.Where(t => !Handlers(Tool.Get<Component>(t.Item2)).Contains(t.Item1)).Select(t => t.Item1 + "<-" + t.Item2));
		}

		/// <summary>The names of the methods a component's events call.</summary>
		static IEnumerable<string> Handlers(Component c)
		{
			// Component keeps most event handlers in this list, keyed by objects held in static
			// fields of the control classes.
			var events = (EventHandlerList)typeof(Component).GetProperty("Events", Any).GetValue(c);
			var delegates = new List<Delegate>();
			// Every static object field up the type chain is tried as a key; non-keys give null
			// and are dropped below. Instance delegate fields cover events stored directly on the
			// object.
			for (var t = c.GetType(); t != null; t = t.BaseType)
				foreach (var f in t.GetFields(Any | BindingFlags.DeclaredOnly))
					if (f.IsStatic && f.FieldType == typeof(object))
						delegates.Add(events[f.GetValue(null)]);
					else if (!f.IsStatic && typeof(Delegate).IsAssignableFrom(f.FieldType))
						delegates.Add((Delegate)f.GetValue(c));
			return delegates.Where(d => d != null).SelectMany(d => d.GetInvocationList()).Select(d => d.Method.Name);
		}
	}
}

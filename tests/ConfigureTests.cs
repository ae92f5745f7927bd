/*
 * Tests the Configure tab and the config editor tab of the running tool end to end against a drive
 * on a serial port, reaching controls, fields and handlers by name through Tool. The constructor
 * picks the test port and a Modbus id before each test, and Dispose sets the access level back to
 * User and removes the editor tab. Run raises a button handler and waits for the version worker,
 * Answer and WithDialog click through the dialogs a handler opens, and Load writes bytes to a file
 * in Dir and loads it as a config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRHX_PC_Tool;
using LANNERIO.DataTypes;
using LANNERIO.DRHX;
using LANNERIO.DV.Common;
using Xunit;

namespace DRHX.Tests
{
	/// <summary>
	/// Configure tab (read, edit, set, drive type, motor variants) and the config editor (config files through their
	/// descriptors, descriptors, get from and send to the drive), against the stand-in drive.
	/// </summary>
	[Collection("serial line")]
	public class ConfigureTests : IDisposable
	{
		/// <summary>
		/// One temporary directory per test run, made unique by a GUID and created once, when the
		/// class is first used.
		/// </summary>
		static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "drhx-configure-" + Guid.NewGuid().ToString("N"))).FullName;

		/// <summary>
		/// xUnit makes a new instance for each test, so this runs before every test; SelectedItem
		/// only takes an item the list holds, hence the wait for Tool.Port to appear.
		/// </summary>
		public ConfigureTests()
		{
			var combo = Tool.Get<ComboBox>("comboBoxSetupSerialComPort");
			Assert.True(Tool.WaitFor(() => combo.Items.Contains(Tool.Port)));
			Tool.On(() =>
			{
				combo.SelectedItem = Tool.Port;
				Tool.Get<NumericUpDown>("numericUpDownSetupSerialPortModBusId").Value = 79;
			});
		}

		/// <summary>The editor tab is gated: the test sets the level and shows the tab the level would keep.</summary>
		static void Editor()
		{
			Tool.Set("AccessLevel", MainForm.AccessLevel_t.OJINTERN);
			Tool.On(() =>
			{
				var tabs = Tool.Get<TabControl>("tabControlMain");
				// Dispose removes the page again, so calling this in several tests never leaves
				// two copies.
				tabs.TabPages.Add(Tool.Get<TabPage>("tabPageMotor_Rotor_ControllerConfigEditor"));
				tabs.SelectedTab = Tool.Get<TabPage>("tabPageMotor_Rotor_ControllerConfigEditor");
			});
		}

		/// <summary>
		/// Runs after every test; selecting the first tab keeps the next test from starting on the
		/// editor.
		/// </summary>
		public void Dispose()
		{
			Tool.Set("AccessLevel", MainForm.AccessLevel_t.User);
			Tool.On(() =>
			{
				var tabs = Tool.Get<TabControl>("tabControlMain");
				tabs.TabPages.Remove(Tool.Get<TabPage>("tabPageMotor_Rotor_ControllerConfigEditor"));
				tabs.SelectedIndex = 0;
			});
		}

		static Config_t Config
		{
			// Fetched by name on each use, so it is the config the form holds at that moment,
			// including a new one after Load or Open.
			get { return Tool.Get<Config_t>("ControllerMotorRotorUserConfig"); }
		}

		static HoldingRegister_t Registers
		{
			get { return Tool.Get<HoldingRegister_t>("holdingRegister"); }
		}

		static DataGridViewRow Row(int i)
		{
			return Tool.On(() => Tool.Get<DataGridView>("dataGridViewMotorRotorConfig").Rows[i]);
		}

		/// <summary>Clicks a control's handler and waits for the worker (and the reads it chains) to end.</summary>
		static string Run(string handler, string control)
		{
			Tool.Raise(handler, control);
			Assert.True(Tool.WaitFor(() => !Tool.Get<BackgroundWorker>("backgroundWorkerGetVersion").IsBusy));
			// The status text is read only once the worker is idle, e.g. "Ready" after a
			// successful get.
			return Tool.On(() => Tool.Get<ToolStripStatusLabel>("toolStripStatusLabelStatus").Text);
		}

		/// <summary>Answers the next dialog as a user: types the file name into a file dialog and clicks the
		/// button; returns the text of a message box.</summary>
		static string Answer(string button, string file = null)
		{
			Form d = null;
			// Answer may run off the dialog's thread, so the found form is handled inside its own
			// Invoke.
			Assert.True(Tool.WaitFor(() => (d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Tool.Form && f.Visible)) != null));
			return (string)d.Invoke((Func<string>)(() =>
			{
				var controls = new List<Control>();
				// Breadth-first walk over all nested controls, since the buttons and file-name box
				// need not be the form's direct children.
				for (var next = new Queue<Control>(new[] { (Control)d }); next.Count > 0; )
					foreach (Control c in next.Dequeue().Controls)
					{
						controls.Add(c);
						next.Enqueue(c);
					}
				if (file != null)
					controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				// The '&' mnemonic markers are stripped, so "Save" matches "&Save".
				controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
				// A dialog whose type has a private msgbox_text field gives that text; any other
				// gives its caption.
				var text = d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				return text == null ? d.Text : (string)text.GetValue(d);
			}));
		}

		/// <summary>Clicks a button whose handler opens a modal dialog, and answers it.</summary>
		static void WithDialog(string handler, string control, string button, string file)
		{
			// The answering task starts first because the handler does not return while its modal
			// dialog is open; Wait surfaces any assertion failure from Answer.
			var answer = Task.Run(() => Answer(button, file));
			Tool.Raise(handler, control);
			answer.Wait();
		}

		static string Load(string name, params byte[] data)
		{
			// The extension decides which config type and descriptor the file gets; the path is
			// returned for later checks.
			string file = Path.Combine(Dir, name);
			File.WriteAllBytes(file, data);
			Tool.Call("Configure_LoadConfig", file);
			return file;
		}

		static void Send()
		{
			Run("ButtonMotorRotorConfig_SendConfigToDRHXClick", "buttonMotorRotorConfigSendConfig");
		}

		[Fact]
		public void ConfigureGetEditSetAndDriveTypeReachTheDrive()
		{
			Assert.Equal("Ready", Run("ButtonStartBackgroundWorkerClick", "buttonConfigureGetConfig"));
			var up = Tool.Get<NumericUpDown>("numericUpDownConfigureRampTimeUp");
			var direction = Tool.Get<ComboBox>("comboBoxConfigureRotationDirection");
			var type = Tool.Get<NumericUpDown>("numericUpDownConfigureDRHX_Type");
			// The values before the edits are kept to restore the drive; 1 - turn switches between
			// the first two directions.
			decimal before = Tool.On(() => up.Value), typeBefore = Tool.On(() => type.Value);
			int turn = Tool.On(() => direction.SelectedIndex);
			Tool.On(() => { up.Value = before + 7; direction.SelectedIndex = 1 - turn; });
			var sent = Registers;
			Run("ButtonStartBackgroundWorkerClick", "buttonConfigureSet");
			// the set reads the drive back: new register images with the edited values
			Assert.NotSame(sent, Registers);
			Assert.Equal(before + 7, Registers[HoldingRegister.UpRamp]);
			// The combo items are RotationDirection_t values, so the chosen one must equal the
			// direction coil read back.
			Assert.Equal((Coils_t.RotationDirection_t)Tool.On(() => direction.Items[1 - turn]), Tool.Get<Coils_t>("coilsBits").RotationDirection);

			Tool.On(() => type.Value = 100);
			// Setting the type number alone moves the motor type combo, before anything is sent.
			Assert.Equal(4, Tool.On(() => Tool.Get<ComboBox>("comboBoxConfigureMotorType").SelectedIndex));
			Run("ButtonStartBackgroundWorkerClick", "buttonConfigureSetDRHX_Type");
			Assert.Equal(HoldingRegister_t.DriveTypeEnum.AC_MotorOpenLoop, Registers.DriveType);

			// each set reads the drive back into the controls: one edit per set
			Tool.On(() => type.Value = typeBefore);
			// The type goes back first; ramp and direction are edited only after its read-back.
			Run("ButtonStartBackgroundWorkerClick", "buttonConfigureSetDRHX_Type");
			Tool.On(() => { up.Value = before; direction.SelectedIndex = turn; });
			Run("ButtonStartBackgroundWorkerClick", "buttonConfigureSet");
			Assert.Equal(before, Registers[HoldingRegister.UpRamp]);
			Assert.Equal(typeBefore, Registers[HoldingRegister.DRHX_Type]);
		}

		[Fact]
		public void MotorVariantIsSavedDeletedAndAllDeleted()
		{
			Editor();
			// Each variant file is loaded and sent on its own, so the drive holds variants 5 and 6
			// before the get.
			Load("v5.mcf", 5, 0, 1, 0, 0xAA);
			Send();
			Load("v6.mcf", 6, 0, 2, 0, 0xBB);
			Send();
			Run("ButtonStartBackgroundWorkerClick", "buttonConfigureGetConfig");
			// Except leaves nothing only when both 5 and 6 are listed; other variants may be
			// present too.
			Assert.Empty(new ushort[] { 5, 6 }.Except(Tool.Get<VariantConfigInfo_t[]>("motorVarianter").Select(v => v.Variant)));
			Tool.On(() => Tool.Get<ComboBox>("comboBoxConfigureMotorVariant").SelectedValue = (ushort)5);
			Run("ButtonStartBackgroundWorkerClick", "buttonConfigureSet");
			Assert.Equal(5, Registers[HoldingRegister.MotorConfigVariant]);

			string file = Path.Combine(Dir, "saved.mcf");
			Run("ButtonStartBackgroundWorkerClick", "buttonConfigureMotorVariantSave");
			// Answer follows Run here because this handler returns before its save dialog appears;
			// the file is written after the click, hence the wait.
			Answer("Save", file);
			Assert.True(Tool.WaitFor(() => File.Exists(file)));
			// The saved bytes equal those of v5.mcf, so the variant came back from the drive
			// unchanged.
			Assert.Equal(new byte[] { 5, 0, 1, 0, 0xAA }, File.ReadAllBytes(file));

			// Delete removes only the selected variant 5; delete-all then empties the list and
			// MotorConfigVariant reads 0.
			Run("ButtonStartBackgroundWorkerClick", "buttonConfigureMotorVariantDelete");
			Assert.DoesNotContain((ushort)5, Tool.Get<VariantConfigInfo_t[]>("motorVarianter").Select(v => v.Variant));
			Assert.Contains((ushort)6, Tool.Get<VariantConfigInfo_t[]>("motorVarianter").Select(v => v.Variant));
			Run("ButtonStartBackgroundWorkerClick", "buttonConfigureMotorVariantDeleteAll");
			Assert.Empty(Tool.Get<VariantConfigInfo_t[]>("motorVarianter"));
			Assert.Equal(0, Registers[HoldingRegister.MotorConfigVariant]);
		}

		[Fact]
		public void EditorOpensEditsSendsGetsAndSavesAConfig()
		{
			Editor();
			string file = Path.Combine(Dir, "open.ccf");
			File.WriteAllBytes(file, new byte[] { 120, 0, 3, 0 });
			WithDialog("ButtonMotorRotorConfig_OpenConfigClick", "buttonMotorRotorConfigOpenConfig", "Open", file);
			Assert.Equal("CT Config Var", Row(0).Cells["ColumnName"].Value);
			// Row 1 shows 3, the value in bytes 2 and 3 of the file.
			Assert.Equal("3", Tool.On(() => Row(1).Cells["ColumnValue"].Value.ToString()));
			// Editing the cell writes straight into Config.Data: "4" changes byte 2 from 3 to 4.
			Tool.On(() => Row(1).Cells["ColumnValue"].Value = "4");
			Assert.Equal(new byte[] { 120, 0, 4, 0 }, Config.Data);
			Send();

			// Loading other.ccf replaces the editor's config, so finding 4 again after the get
			// proves the sent config was stored.
			Load("other.ccf", 7, 0, 7, 0);
			Run("ButtonMotorRotorConfig_GetConfigFromDRHXClick", "buttonMotorRotorConfigGetControllerConfig");
			Assert.Equal(new byte[] { 120, 0, 4, 0 }, Config.Data);
			Assert.Equal("4", Tool.On(() => Row(1).Cells["ColumnValue"].Value.ToString()));

			string saved = Path.Combine(Dir, "saved.ccf");
			WithDialog("ButtonMotorRotorConfig_SaveConfigClick", "buttonMotorRotorConfigSaveConfig", "Save", saved);
			Assert.Equal(new byte[] { 120, 0, 4, 0 }, File.ReadAllBytes(saved));
		}

		[Fact]
		public void EditedDescriptorIsSavedAndOpened()
		{
			Editor();
			// The rotor descriptor gives two lines here, so one Insert makes three.
			Load("d.rcf", 9, 0, 1, 0);
			Tool.Raise("ButtonMotorFanConfigDescriptorInsertLineClick", "buttonMotorFanConfigDescriptorInsertLine");
			Assert.Equal(3, Config.ContentDescriptions.Length);
			Tool.On(() => Row(1).Cells["ColumnName"].Value = "Rotor Version");
			string file = Path.Combine(Dir, "rotor.xml");
			WithDialog("ButtonMotorRotorConfig_DescriptorSaveClick", "buttonMotorRotorConfigDescriptorSave", "Save", file);
			// Loading e.mcf switches the editor to the motor type; opening the saved descriptor
			// must bring back the rotor type, three lines, the new name and the type combo text.
			Load("e.mcf", 1, 0, 1, 0);
			WithDialog("ButtonMotorRotorConfig_DescriptorOpenClick", "buttonMotorRotorConfigDescriptorOpen", "Open", file);
			Assert.Equal(ConfigType_t.RotorConfig, Config.ConfigType);
			Assert.Equal(3, Config.ContentDescriptions.Length);
			Assert.Equal("Rotor Version", Row(1).Cells["ColumnName"].Value);
			Assert.Equal("RotorConfig", Tool.On(() => Tool.Get<ComboBox>("comboBoxMotorRotorConfigConfigType").Text));
		}

		[Fact]
		public void EmptyDescriptorGetsALineInsertedAndEdited()
		{
			Editor();
			string file = Path.Combine(Dir, "empty.xml");
			// The descriptor is written with no lines, so after opening it the grid holds only its
			// blank new row.
			Config_t.SaveConfigDescription(file, new Config_t { ContentDescriptions = new Config_t.ContentDescription_t[0], ConfigType = ConfigType_t.MotorConfig });
			WithDialog("ButtonMotorRotorConfig_DescriptorOpenClick", "buttonMotorRotorConfigDescriptorOpen", "Open", file);
			// the user clicks the blank new row, then Insert
			Tool.On(() => Tool.Get<DataGridView>("dataGridViewMotorRotorConfig").CurrentCell = Row(0).Cells["ColumnName"]);
			// Insert on the new row adds one description; the grid then holds that line plus the
			// new row.
			Tool.Raise("ButtonMotorFanConfigDescriptorInsertLineClick", "buttonMotorFanConfigDescriptorInsertLine");
			Assert.Equal(1, Config.ContentDescriptions.Length);
			Assert.Equal(2, Tool.On(() => Tool.Get<DataGridView>("dataGridViewMotorRotorConfig").Rows.Count));
			Tool.On(() => Row(0).Cells["ColumnName"].Value = "Motor Config Var");
			Assert.Equal("Motor Config Var", Config.ContentDescriptions[0].Name);
		}

		[Theory]
		[InlineData("a.mcf", "MotorConfig", 0, "Motor Config Var")]
		[InlineData("a.rcf", "RotorConfig", 0, "Rotor Config Var")]
		[InlineData("a.ccf", "ControllerConfig", 0, "CT Config Var")]
		[InlineData("a.udf", "UserConfig", 1, "Variant")]
		[InlineData("b.udf", "UserConfig", 2, "Variant")]
		public void OpenedFileGetsTheDescriptorOfItsExtension(string name, string type, int version, string first)
		{
			Editor();
			// a.udf holds UDF version 150 (structure 1), b.udf 250 (structure 2)
			Load(name, 1, 0, name == "b.udf" ? (byte)250 : (byte)150, 0);
			// The type follows the extension, mcf, rcf and ccf give version 0, and row 0's name
			// differs per type.
			Assert.Equal(type, Config.ConfigType.ToString());
			Assert.Equal(version, Config.ConfigVersion);
			Assert.Equal(first, Row(0).Cells["ColumnName"].Value);
		}

		[Theory]
		[InlineData("ButtonMotorRotorConfig_SaveConfigClick", "buttonMotorRotorConfigSaveConfig", "no config present to save")]
		[InlineData("ButtonMotorRotorConfig_SendConfigToDRHXClick", "buttonMotorRotorConfigSendConfig", "no config present to send")]
		[InlineData("ButtonMotorRotorConfig_DescriptorSaveClick", "buttonMotorRotorConfigDescriptorSave", "no configdescriptor to save")]
		public void NothingLoadedIsNeitherSavedNorSent(string handler, string control, string message)
		{
			Editor();
			// default(Config_t) takes away the form's config; the answer task starts first because
			// the message box keeps the handler from returning, and Result waits for its text.
			Tool.Set("ControllerMotorRotorUserConfig", default(Config_t));
			var answer = Task.Run(() => Answer("OK"));
			Tool.Raise(handler, control);
			Assert.Contains(message, answer.Result);
		}

		[Fact]
		public void CancelledOpenLeavesTheEditorAsItWas()
		{
			Editor();
			// The loaded path is kept to check that a cancelled Open leaves the file name box and
			// config type unchanged.
			string file = Load("c.mcf", 4, 0, 1, 0);
			// the dialog gives an empty file name when it is cancelled
			WithDialog("ButtonMotorRotorConfig_OpenConfigClick", "buttonMotorRotorConfigOpenConfig", "Cancel", null);
			Assert.Equal(file, Tool.On(() => Tool.Get<TextBox>("textBoxMotorRotorConfigFileName").Text));
			Assert.Equal(ConfigType_t.MotorConfig, Config.ConfigType);
		}

		[Theory]
		[InlineData("z.mcf", new byte[] { 0, 0, 1, 0 }, "Variant or version to be zero")]
		[InlineData("z.rcf", new byte[] { 3, 0, 0, 0 }, "Variant or version to be zero")]
		[InlineData("z.ccf", new byte[] { 0, 0, 1, 0 }, "Variant or version to be zero")]
		[InlineData("z.udf", new byte[] { 0, 0, 0, 0 }, "empy")]
		[InlineData("y.udf", new byte[] { 2, 0, 250, 0 }, "between 200-299")]
		public void SendRefusesAnInvalidConfig(string name, byte[] data, string message)
		{
			Editor();
			Load(name, data);
			// y.udf: loaded as structure 2, then its version is edited into the structure 1 range
			if (name == "y.udf")
				Tool.On(() => Row(1).Cells["ColumnValue"].Value = "150");
			// The refusal box appears after Raise returns, so Answer follows it; the worker must
			// be idle again afterwards.
			Tool.Raise("ButtonMotorRotorConfig_SendConfigToDRHXClick", "buttonMotorRotorConfigSendConfig");
			Assert.Contains(message, Answer("OK"));
			Assert.True(Tool.WaitFor(() => !Tool.Get<BackgroundWorker>("backgroundWorkerGetVersion").IsBusy));
		}

		[Theory]
		[InlineData("", "7", 7, false)]
		[InlineData("10", "20", 20, true)]
		[InlineData("", "x", 0, false)]
		public void EditedValueIsParsedAndRangeChecked(string max, string text, int value, bool outOfRange)
		{
			Editor();
			// Row 1 is the value read as "Motor Config Ver": 20 over a Max of 10 is still stored
			// but the cell turns yellow, and text that is not a number stores 0.
			Load("r.mcf", 1, 0, 1, 0);
			if (max != "")
				Tool.On(() => Row(1).Cells["ColumnMax"].Value = max);
			Tool.On(() => Row(1).Cells["ColumnValue"].Value = text);
			Assert.Equal((ushort)value, Config.GetData<ushort>("Motor Config Ver"));
			Assert.Equal(outOfRange, Tool.On(() => Row(1).Cells["ColumnValue"].Style.BackColor == System.Drawing.Color.Yellow));
		}

		[Theory]
		[InlineData(205, 0, false, false, false)]
		[InlineData(206, 100, true, false, false)]
		[InlineData(252, 100, true, true, true)]
		public void ConfigureShowsControlsByVersionAndMotorType(int version, int type, bool speedCompensation, bool thermistor, bool ac)
		{
			// The tab's own read is awaited first so it cannot overwrite the register objects
			// swapped in below.
			Tool.On(() => Tool.Get<TabControl>("tabControlMain").SelectedTab = Tool.Get<TabPage>("tabPageConfigure"));
			Assert.True(Tool.WaitFor(() => !Tool.Get<BackgroundWorker>("backgroundWorkerGetVersion").IsBusy));
			var drive = new[] { "holdingRegister", "coilsBits", "inputRegister" }.Select(Tool.Get<object>).ToArray();
			// The form's three register objects are replaced by ones made for the row's version,
			// with DRHX_Type from the row, and tabPageConfigureUpdate shows the tab from them.
			var registers = new HoldingRegister_t((ushort)version);
			registers[HoldingRegister.DRHX_Type] = (ushort)type;
			Tool.Set("holdingRegister", registers);
			Tool.Set("coilsBits", new Coils_t((ushort)version));
			Tool.Set("inputRegister", new InputRegister_t((ushort)version));
			Tool.Call("tabPageConfigureUpdate", (object)null);
			Func<string, bool> shown = name => Tool.On(() => Tool.Get<Control>(name).Visible);
			Assert.Equal(speedCompensation, shown("comboBoxConfigureSpeedCompensation"));
			Assert.Equal(speedCompensation, shown("buttonConfigureSpeedCompensationHelp"));
			Assert.Equal(speedCompensation, shown("numericUpDownConfigurePurgingInterval"));
			Assert.Equal(thermistor, shown("numericUpDownConfigureThermistorThreshhold"));
			Assert.Equal(ac, shown("numericUpDownConfigureUminHz"));
			// the digital inputs offer the options of the version: above 2.51 the motor overheat input
			Assert.Equal(thermistor, Tool.On(() => Tool.Get<ComboBox>("comboBoxConfigureDigitalInput1").Items.Contains(HoldingRegister_t.DigitalInputConfig.MotorOverHeat)));
			// a changed speed control source shows the speed compensation again by the version
			Tool.On(() => Tool.Get<Control>("buttonConfigureSpeedCompensationHelp").Visible = !speedCompensation);
			// The help button was set to the opposite state; this handler, called with the speed
			// control source as sender, must set it back by the version.
			Tool.Call("ConfigureEventHandler", Tool.Get<object>("comboBoxConfigureSpeedControlSource"), EventArgs.Empty);
			Assert.Equal(speedCompensation, shown("buttonConfigureSpeedCompensationHelp"));
			// back to what the drive holds
			Tool.Set("holdingRegister", drive[0]);
			Tool.Set("coilsBits", drive[1]);
			Tool.Set("inputRegister", drive[2]);
			Tool.Call("tabPageConfigureUpdate", (object)null);
		}
	}
}

namespace DRHX_PC_Tool
{
	using log4net;
	using log4net.Appender;
	using log4net.Core;
	using log4net.Repository.Hierarchy;
	using NPlot;
	using LANNERIO;
	using LANNERIO.DataTypes;
	using LANNERIO.DRHX;
	using LANNERIO.DV;
	using LANNERIO.DV.Common;
	using LANNERIO.Forms;
	using LANNERIO.ModBus;
	using System;
	using System.ComponentModel;
	using System.Configuration;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.IO;
	using System.IO.Ports;
	using System.Security.Cryptography;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using Microsoft.Win32;

	public partial class MainForm : Form
	{
		private Coils_t coilsBits = new Coils_t();
		private StateBits_t stateBits = new StateBits_t();
		private HoldingRegister_t holdingRegister = new HoldingRegister_t();
		private InputRegister_t inputRegister = new InputRegister_t();
		private ProductID productID = default(ProductID);
		private BindingList<string> ComportList = new BindingList<string>();
		private BindingSource ComportListSource = new BindingSource();
		private VariantConfigInfo_t[] motorVarianter = new VariantConfigInfo_t[0];
		private VariantConfigInfo_t[] rotorVarianter = new VariantConfigInfo_t[0];
		private List<Coils_t.RotorGuardMode_t> rotorGuardMode_t_values = new List<Coils_t.RotorGuardMode_t>();
		private List<HoldingRegister_t.DigitalInputConfig>[] digitalinput_t_values = new List<HoldingRegister_t.DigitalInputConfig>[4];
		private List<HoldingRegister_t.AnalogInConfig> analogInConfig_t_values = new List<HoldingRegister_t.AnalogInConfig>();
		private readonly AutoResetEvent operateData_Start = new AutoResetEvent(false);
		private readonly AutoResetEvent operateData_Finish = new AutoResetEvent(false);
		private OperateData_t operateData = new OperateData_t(default(Version_t), false);
		private TimeSpan Operate_LoggingTimeSpanInRam = new TimeSpan(0, 1, 0);
		private TimeSpan Operate_LoggingTimeSpanInGraph = new TimeSpan(0, 1, 0);
		private TimeSpan Operate_LoggingTimeSpanLogToFile = new TimeSpan(0, 0, 1);
		private LogData logData = new LogData();
		private Config_t ControllerMotorRotorUserConfig = default(Config_t);

		public MainForm()
		{
			int buildNumber = CheckClickOnceVersion();
			// Scaling is turned off before InitializeComponent so the designer sizes are used as
			// laid out.
			AutoScale = false;
			this.AutoScaleMode = AutoScaleMode.None;
			this.DoubleBuffered = true;
			InitializeComponent();
#if RELEASE
			this.Text = "Northwind DRHXTM 3.3k v" + this.ApplicationProductVersion + " - " + buildNumber;
#endif
#if DEBUG
			this.Text = "Northwind DRHXTM 3.3k v" + this.ApplicationProductVersion + " - build " + buildNumber +" ***** DEBUG *****";
#endif
			// AccessLevel must be known before the tab init methods run. ApplyAccessLevel comes
			// last, after LoadConfig, because it may remove whole tab pages that the earlier steps
			// still set up.
			AccessLevel = GetAccessLevel();
			ApplicationLookAndFeel.UseTheme(this);
			tabPageSetupInit();
			tabPageOperateInit();
			tabPageConfigureInit();
			tabPageMotor_RotorConfigInit();
			tabPageAboutInit();
			ProductionInit();
			LoadConfig();
			ApplyAccessLevel();
		}

		private string GetToolConfigPathFile()
		{
			string configPath = ConfigurationManager.AppSettings["ConfigPath"];
			string toolConfigFile = ConfigurationManager.AppSettings["ToolConfigFile"];
			string useUserAppData = ConfigurationManager.AppSettings["ToolConfigFileUseUserAppData"];
			if (string.IsNullOrWhiteSpace(toolConfigFile))
			{
				toolConfigFile = Default_ToolConfigFileName;
			}
			// A "yes" (any case) here ignores ConfigPath and uses the roaming AppData folder plus
			// AppsettingsPath.
			if (useUserAppData != null && useUserAppData.ToLower() == "yes")
			{
				configPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + AppsettingsPath;
			}
			else if (configPath == null)
			{
				configPath = "";
			}
			// The parts are joined with no separator, so configPath must already end with a
			// backslash or be empty. An empty path resolves the file against the working
			// directory.
			return configPath + toolConfigFile;
		}

		private AccessLevel_t GetAccessLevel()
		{
			string accessLevelText = ConfigurationManager.AppSettings["AccessLevel"];
			string useRegistry = ConfigurationManager.AppSettings["AccessLevelUseRegistry"];
			string registryValue = "";
			// With AccessLevelUseRegistry set to "yes" (any case), the registry value overrides
			// the AccessLevel AppSettings entry.
			if (useRegistry != null && useRegistry.ToLower() == "yes")
			{
				try
				{
					registryValue = (string)Registry.GetValue(registryPath, "AccessLevel", "");
				}
				catch (Exception ex)
				{
					if (!(ex is System.Security.SecurityException) && !(ex is IOException) && !(ex is ArgumentException))
					{
						throw;
					}
				}
				// Registry.GetValue returns null when the key itself does not exist. The key is
				// then created with an empty value so an entry is there to edit. If the read threw
				// instead, registryValue stays "", which replaces the AppSettings text and yields
				// User.
				if (registryValue != null)
				{
					accessLevelText = registryValue;
				}
				else
				{
					try
					{
						Registry.SetValue(registryPath, "AccessLevel", "", RegistryValueKind.String);
					}
					catch (Exception ex)
					{
						if (!(ex is ArgumentNullException) && !(ex is ArgumentException) && !(ex is UnauthorizedAccessException) && !(ex is System.Security.SecurityException))
						{
							throw;
						}
					}
				}
			}
			byte[] hash;
			// An empty or missing access text skips hashing and uses the User hash directly, so it
			// always resolves to User.
			if (accessLevelText == null || accessLevelText == "")
			{
				hash = AccessLevel_User;
			}
			else
			{
				// Any non-empty access text is hashed with MD5 and compared against the stored
				// level hashes. Text that matches none of them falls through to User.
				hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(accessLevelText));
			}
			if (hash.SequenceEqual(AccessLevel_OJINTERN))
			{
				return AccessLevel_t.OJINTERN;
			}
			if (hash.SequenceEqual(AccessLevel_Engineer))
			{
				return AccessLevel_t.Engineer;
			}
			if (hash.SequenceEqual(AccessLevel_Service))
			{
				return AccessLevel_t.Service;
			}
			if (hash.SequenceEqual(AccessLevel_Production))
			{
				return AccessLevel_t.Production;
			}
			return AccessLevel_t.User;
		}

		private void ApplyAccessLevel()
		{
			SetupApplyAccessLevel();
			OperateApplyAccessLevel();
			ConfigureApplyAccesslevel();
			LogApplyAccessLevel();
			FirmwareConfigApplyAccessLevel();
			ConfigEdithApplyAccessLevel();
			InfoApplyAccessLevel();
			ProductionApplyAccessLevel();
		}

		private string GetAccessLevelName(AccessLevel_t accessLevel)
		{
			switch (accessLevel)
			{
				case AccessLevel_t.Production:
					return "Production";
				case AccessLevel_t.User:
					return "User";
				case AccessLevel_t.Service:
					return "Service";
				case AccessLevel_t.Engineer:
					return "Engineer";
				case AccessLevel_t.OJINTERN:
					return "LANNERIO internal";
				default:
					// Any value outside the five known levels throws instead of returning a name.
					throw new Exception("Invalid value for AccessLevel_t");
			}
		}

		private void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			if (timerOperate != null)
			{
				timerOperate.Stop();
			}
			if (backgroundWorkerGetVersion != null)
			{
				backgroundWorkerGetVersion.CancelAsync();
			}
			if (backgroundWorkerProgram != null)
			{
				backgroundWorkerProgram.CancelAsync();
			}
			if (backgroundWorkerOperate != null)
			{
				backgroundWorkerOperate.CancelAsync();
			}
			// The message pump is needed because a BackgroundWorker clears IsBusy and raises
			// RunWorkerCompleted through the UI thread. Without DoEvents this loop would never
			// end.
			while ((backgroundWorkerGetVersion != null && backgroundWorkerGetVersion.IsBusy) ||
				(backgroundWorkerProgram != null && backgroundWorkerProgram.IsBusy) ||
				(backgroundWorkerOperate != null && backgroundWorkerOperate.IsBusy))
			{
				toolStripStatusLabelStatus.Text = "Waiting on a exit of background worker";
				Application.DoEvents();
				Thread.Sleep(100);
			}
			// Settings and window state are saved only after every worker has stopped, so no
			// running job can change them mid-save.
			SaveConfig();
			SaveWindowsState();
		}

		private void MainFormLoad(object sender, EventArgs e)
		{
			RestoreWindowsState();
			LayoutAboutLogosAndHideToolTips();
		}

		private void SaveWindowsState()
		{
			try
			{
				// Values that are not strings are stored as their ToString() text. For example,
				// Location is stored as "{X=10,Y=20}" and Size as "{Width=800, Height=600}", and
				// TryParsePoint and TryParseSize read those exact shapes back. A minimized or
				// maximized window stores the bounds it has when restored.
				Registry.SetValue(registryPath, "WindowState", WindowState);
				Registry.SetValue(registryPath, "WindowLocation", WindowState == FormWindowState.Normal ? Location : RestoreBounds.Location);
				Registry.SetValue(registryPath, "WindowSize", WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size);
			}
			catch (Exception ex)
			{
				if (!(ex is System.Security.SecurityException) && !(ex is IOException) && !(ex is ArgumentException))
				{
					throw;
				}
			}
		}

		private void RestoreWindowsState()
		{
			string restoreSetting = ConfigurationManager.AppSettings["RestoreWindowPosition"];
			bool restore = false;
			if (!string.IsNullOrEmpty(restoreSetting))
			{
				// Only "true" or "false" (any case) are accepted. Any other text leaves restore
				// false.
				bool.TryParse(restoreSetting, out restore);
			}
			if (restore)
			{
				FormWindowState windowState;
				Point location = new Point(0, 0);
				Size size = default(Size);
				Rectangle workingArea = Screen.GetWorkingArea(this);
				try
				{
					// The defaults are returned only when the key exists but the value is missing.
					// A missing key gives null, and the parsers reject null.
					if (Enum.TryParse<FormWindowState>((string)Registry.GetValue(registryPath, "WindowState", FormWindowState.Normal.ToString()), out windowState))
					{
						WindowState = windowState;
					}
					if (TryParsePoint((string)Registry.GetValue(registryPath, "WindowLocation", location.ToString()), out location))
					{
						// Only the top-left corner is checked against the working area. With location
						// "{X=2000,Y=100}" on a 1920 wide area, or "{X=-32000,Y=-32000}", the window
						// falls back to the Windows default position.
						if (workingArea != Rectangle.Empty && workingArea.Contains(location))
						{
							StartPosition = FormStartPosition.Manual;
							Location = location;
						}
						else
						{
							StartPosition = FormStartPosition.WindowsDefaultLocation;
						}
					}
					if (TryParseSize((string)Registry.GetValue(registryPath, "WindowSize", Size.ToString()), out size))
					{
						Size = size;
					}
				}
				catch (Exception ex)
				{
					if (!(ex is System.Security.SecurityException) && !(ex is IOException) && !(ex is ArgumentException))
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Parses the Point.ToString() form "{X=..,Y=..}" case-insensitively. It returns false with
		/// p = (0,0) on null input, on markers out of order, or when either number is not an int.
		/// </summary>
		public static bool TryParsePoint(string s, out Point p)
		{
			p = default(Point);
			if (s == null)
			{
				return false;
			}
			string xText = "{X=";
			string yText = ",Y=";
			string endText = "}";
			int xIndex = s.IndexOf(xText, StringComparison.OrdinalIgnoreCase);
			int yIndex = s.IndexOf(yText, StringComparison.OrdinalIgnoreCase);
			int endIndex = s.IndexOf(endText, StringComparison.OrdinalIgnoreCase);
			// The markers must appear in the order X, Y, closing brace, otherwise the Substring
			// lengths below would be negative.
			if (xIndex < 0 || xIndex >= yIndex || yIndex >= endIndex)
			{
				return false;
			}
			xText = s.Substring(xIndex + xText.Length, yIndex - xIndex - xText.Length);
			yText = s.Substring(yIndex + yText.Length, endIndex - yIndex - yText.Length);
			int value = 0;
			if (!int.TryParse(xText, out value))
			{
				return false;
			}
			p.X = value;
			if (!int.TryParse(yText, out value))
			{
				return false;
			}
			p.Y = value;
			return true;
		}

		/// <summary>
		/// Parses the Size.ToString() form "{Width=.., Height=..}". The height marker includes the
		/// space that Size.ToString() writes after the comma.
		/// </summary>
		public static bool TryParseSize(string s, out Size size)
		{
			size = default(Size);
			if (s == null)
			{
				return false;
			}
			string widthText = "{Width=";
			string heightText = ", Height=";
			string endText = "}";
			int widthIndex = s.IndexOf(widthText, StringComparison.OrdinalIgnoreCase);
			int heightIndex = s.IndexOf(heightText, StringComparison.OrdinalIgnoreCase);
			int endIndex = s.IndexOf(endText, StringComparison.OrdinalIgnoreCase);
			if (widthIndex < 0 || widthIndex >= heightIndex || heightIndex >= endIndex)
			{
				return false;
			}
			widthText = s.Substring(widthIndex + widthText.Length, heightIndex - widthIndex - widthText.Length);
			heightText = s.Substring(heightIndex + heightText.Length, endIndex - heightIndex - heightText.Length);
			int value = 0;
			if (!int.TryParse(widthText, out value))
			{
				return false;
			}
			size.Width = value;
			if (!int.TryParse(heightText, out value))
			{
				return false;
			}
			size.Height = value;
			return true;
		}

		private void LoadConfig()
		{
			string filename = GetToolConfigPathFile();
			if (!File.Exists(filename))
			{
				// A missing file is not an error: the defaults are used without any message.
				config = DRHX_Tool_Config_t.GetDefault();
			}
			else
			{
				try
				{
					config = DRHX_Tool_Config_t.LoadConfig(filename);
				}
				catch (Exception ex)
				{
					log.Error(ex);
					if (ex is ArgumentException || ex is ArgumentNullException)
					{
						toolStripStatusLabelStatus.ForeColor = Color.Red;
						toolStripStatusLabelStatus.Text = "Error: ArgumentException: " + filename;
						MessageBox.Show(ex.Message);
					}
					else if (ex is FileNotFoundException || ex is DirectoryNotFoundException || ex is IOException)
					{
						toolStripStatusLabelStatus.ForeColor = Color.Red;
						toolStripStatusLabelStatus.Text = "Error: Wrong Volume/Path/Filename: " + filename;
						MessageBox.Show(ex.Message);
					}
					else if (ex is InvalidOperationException)
					{
						toolStripStatusLabelStatus.ForeColor = Color.Red;
						toolStripStatusLabelStatus.Text = "Error: under deserialize off config file: " + filename;
						MessageBox.Show(ex.Message);
					}
					else
					{
						throw;
					}
					// After a handled load error the defaults are used, so startup continues. Any
					// other exception type is rethrown.
					config = DRHX_Tool_Config_t.GetDefault();
				}
			}
			// If any one of the four assignments throws, all four fall back to the defaults below,
			// so a partial port setup is never left behind.
			try
			{
				comboBoxSetupSerialComPort.Text = config.Port.ComPort;
				comboBoxSetupSerialParity.SelectedItem = config.Port.parity;
				comboBoxSetupSerialStopBits.SelectedItem = config.Port.stopBits;
				comboBoxSetupSerialBaudRate.SelectedItem = config.Port.BaudRate;
			}
			catch (Exception)
			{
				comboBoxSetupSerialComPort.Text = "COM1";
				comboBoxSetupSerialParity.SelectedItem = Parity.None;
				comboBoxSetupSerialStopBits.SelectedItem = StopBits.One;
				comboBoxSetupSerialBaudRate.SelectedItem = 38400;
			}
			// Modbus ID 0 is the broadcast address. The ID box is pinned to 0 for this session so
			// no unicast ID can be chosen.
			if (config.Port.ModBusID == 0)
			{
				numericUpDownSetupSerialPortModBusId.Minimum = 0;
				numericUpDownSetupSerialPortModBusId.Maximum = 0;
				MessageBox.Show("ModBusID is 0. All other id are blocked until restart of the program");
			}
			else if (config.Port.ModBusID < numericUpDownSetupSerialPortModBusId.Minimum || config.Port.ModBusID > numericUpDownSetupSerialPortModBusId.Maximum)
			{
				// A stored ID outside the box's range falls back to 79.
				config.Port.ModBusID = (byte)ModBusAddress.DEFAULD_DRHX;
			}
			SetNumberBoxWithAutoLimit(numericUpDownSetupSerialPortModBusId, config.Port.ModBusID);

			// With ForceLogToAppData set to "yes", logging is forced on and only the first
			// RollingFileAppender is redirected. ActivateOptions makes log4net reopen the appender
			// on the new file.
			string forceLogToAppData = ConfigurationManager.AppSettings["ForceLogToAppData"];
			if (forceLogToAppData != null && forceLogToAppData.ToLower() == "yes")
			{
				config.LoggingEnable = true;
				config.LoggingFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LANNERIO Electronics\\LANNERIO DRHX PC Tool\\" + Default_LoggingFileName;
				if (LogManager.GetRepository().GetAppenders().Count(app => app is RollingFileAppender) > 0)
				{
					IAppender appender = LogManager.GetRepository().GetAppenders().First(app => app is RollingFileAppender);
					if (appender != null)
					{
						RollingFileAppender fileAppender = appender as RollingFileAppender;
						fileAppender.File = config.LoggingFile;
						fileAppender.ActivateOptions();
					}
				}
			}
			string forceLogLevel = ConfigurationManager.AppSettings["ForceLogLevel"];
			LoggingLevel loggingLevel;
			// ForceLogLevel is matched to a LoggingLevel name ignoring case. Unknown names leave
			// the stored level.
			if (!string.IsNullOrEmpty(forceLogLevel) && Enum.TryParse<LoggingLevel>(forceLogLevel, true, out loggingLevel))
			{
				config.LoggingLevel = loggingLevel;
			}
			// The root level controls every logger. Off silences all output even though the
			// appenders stay configured.
			if (!config.LoggingEnable)
			{
				((Hierarchy)LogManager.GetRepository()).Root.Level = Level.Off;
			}
			else
			{
				((Hierarchy)LogManager.GetRepository()).Root.Level = DRHX_Tool_Config_t.GetLogLevel(config.LoggingLevel);
			}
			((Hierarchy)LogManager.GetRepository()).RaiseConfigurationChanged(EventArgs.Empty);
		}

		private void SaveConfig()
		{
			string filename = GetToolConfigPathFile();
			config.Port.ComPort = comboBoxSetupSerialComPort.Text;
			SetupEventHandler(comboBoxSetupSerialParity, null);
			SetupEventHandler(comboBoxSetupSerialStopBits, null);
			SetupEventHandler(comboBoxSetupSerialBaudRate, null);
			config.Port.ModBusID = (byte)numericUpDownSetupSerialPortModBusId.Value;
			// Modbus unicast addresses are 1 to 247. Any other value, including the 0 broadcast
			// lock, is saved as 79.
			if (config.Port.ModBusID < 1 || config.Port.ModBusID > 247)
			{
				config.Port.ModBusID = (byte)ModBusAddress.DEFAULD_DRHX;
			}
			try
			{
				// The target directory is created first, because writing into a missing folder
				// would fail. Create does nothing if the folder already exists.
				new FileInfo(filename).Directory.Create();
				DRHX_Tool_Config_t.SaveConfig(filename, config);
			}
			catch (Exception ex)
			{
				if (ex is ArgumentException || ex is ArgumentNullException)
				{
					toolStripStatusLabelStatus.ForeColor = Color.Red;
					toolStripStatusLabelStatus.Text = "Error: ArgumentException: " + filename;
					MessageBox.Show(ex.Message);
				}
				else if (ex is PathTooLongException)
				{
					toolStripStatusLabelStatus.ForeColor = Color.Red;
					toolStripStatusLabelStatus.Text = "Error: Volume/Path/Filename too long: " + filename;
					MessageBox.Show(ex.Message);
				}
				else if (ex is UnauthorizedAccessException || ex is System.Security.SecurityException)
				{
					toolStripStatusLabelStatus.ForeColor = Color.Red;
					toolStripStatusLabelStatus.Text = "Error: Permission denied: " + filename;
					MessageBox.Show(ex.Message);
				}
				else if (ex is DirectoryNotFoundException || ex is IOException)
				{
					toolStripStatusLabelStatus.ForeColor = Color.Red;
					toolStripStatusLabelStatus.Text = "Error: Wrong Volume/Path/Filename: " + filename;
					MessageBox.Show(ex.Message);
				}
				else if (ex is InvalidOperationException)
				{
					toolStripStatusLabelStatus.ForeColor = Color.Red;
					toolStripStatusLabelStatus.Text = "Error: Serilazion error: " + filename;
					MessageBox.Show(ex.Message);
				}
				else
				{
					throw;
				}
			}
		}

		#region TAB: Production
		private void ProductionApplyAccessLevel()
		{
			// The production tab is kept only for the OJINTERN and Production levels and is
			// removed for all others.
			if (this.AccessLevel != AccessLevel_t.OJINTERN && this.AccessLevel != AccessLevel_t.Production)
			{
				this.tabControlMain.TabPages.Remove(this.tabPageProduction);
			}
		}

		void ProductionInit()
		{
			// A null sender updates every option at once. This is used at startup to sync the
			// controls and productionConfig.
			CheckBoxProductionCheckedChanged(null, null);
		}

		private void ButtonProductionProgramClick(object sender, EventArgs e)
		{
			if (backgroundWorkerGetVersion.IsBusy == false &&
				backgroundWorkerOperate.IsBusy == false &&
				backgroundWorkerProgram.IsBusy == false)
			{
				buttonProductionProgramStart.Enabled = false;
				buttonProductionProgramCancel.Enabled = true;
				// The current control values are copied into productionConfig before the worker
				// starts, because the worker reads that object.
				SyncProductionConfig();
				backgroundWorkerProgram.RunWorkerAsync();
			}
		}

		private void ButtonProductionProgramCancelClick(object sender, EventArgs e)
		{
			backgroundWorkerProgram.CancelAsync();
		}

		private void BackgroundWorkerProductionDoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorkerResult result = new BackgroundWorkerResult();
			var worker = sender as BackgroundWorker;

			var drhx = new DRHX(this.config, worker);
			// ReportProgress is raised on the worker thread. BackgroundWorker marshals it to the
			// UI thread with args.Prc as the percentage.
			drhx.StatusUpdate += (s, args) => worker.ReportProgress(args.Prc, args);

			try
			{
				drhx.RunProductionConfigFile(this.productionConfig, 5000);
			}
			catch (Exception ex)
			{
				// File and data errors are shown and reported as an error progress step, and the
				// worker then completes normally. Every other exception is rethrown so that it
				// reaches RunWorkerCompleted as e.Error.
				if (ex is ArgumentException ||
					ex is ArgumentNullException ||
					ex is PathTooLongException ||
					ex is DirectoryNotFoundException ||
					ex is FileNotFoundException ||
					ex is UnauthorizedAccessException ||
					ex is NotSupportedException ||
					ex is System.Security.SecurityException ||
					ex is IOException ||
					ex is InvalidDataException)
				{
					MessageBox.Show(ex.Message);
					worker.ReportProgress(0, new BackgroundWorkerProgress("Can not find/open/access File", true));
				}
				else
				{
					MessageBox.Show(ex.ToString());
					log.Debug(ex);
					throw;
				}
			}
			finally
			{
				// The device object is disposed on every path, including cancellation and rethrown
				// errors.
				drhx.Dispose();
			}
			e.Result = result;
		}

		private void BackgroundWorkerProductionRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			buttonProductionProgramStart.Enabled = true;
			buttonProductionProgramCancel.Enabled = false;
		}

		private void CheckBoxProductionCheckedChanged(object sender, EventArgs e)
		{
			bool known = false;
			if (sender == null || this.checkBoxProductionWriteAOC_SW.Equals(sender))
			{
				this.buttonProductionWriteAOC_SW_Select.Enabled = this.checkBoxProductionWriteAOC_SW.Checked;
				this.textBoxProductionAOC_SW_File.Enabled = this.checkBoxProductionWriteAOC_SW.Checked;
				this.productionConfig.AOC_ProgrammWrite = checkBoxProductionWriteAOC_SW.Checked;
				known = true;
			}
			if (sender == null || this.checkBoxProductionWriteMOC_SW.Equals(sender))
			{
				this.buttonProductionWriteMOC_SW_Select.Enabled = this.checkBoxProductionWriteMOC_SW.Checked;
				this.textBoxProductionMOC_SW_File.Enabled = this.checkBoxProductionWriteMOC_SW.Checked;
				this.productionConfig.MOC_ProgrammWrite = checkBoxProductionWriteMOC_SW.Checked;
				known = true;
			}
			if (sender == null || this.checkBoxProductionWriteControllerConfig.Equals(sender))
			{
				this.buttonProductionWriteControllerConfigSelect.Enabled = this.checkBoxProductionWriteControllerConfig.Checked;
				this.textBoxProductionControllerConfigFile.Enabled = this.checkBoxProductionWriteControllerConfig.Checked;
				this.productionConfig.ControllerConfigWrite = checkBoxProductionWriteControllerConfig.Checked;
				known = true;
			}
			if (sender == null || this.checkBoxProductionWriteMotorConfig.Equals(sender))
			{
				this.buttonProductionWriteMotorConfigSelect.Enabled = this.checkBoxProductionWriteMotorConfig.Checked;
				this.textBoxProductionMotorConfigFiles.Enabled = this.checkBoxProductionWriteMotorConfig.Checked;
				this.productionConfig.MotorConfigWrite = checkBoxProductionWriteMotorConfig.Checked;
				known = true;
			}
			if (sender == null || this.checkBoxProductionWriteRotorConfig.Equals(sender))
			{
				this.buttonProductionWriteRotorConfigSelect.Enabled = this.checkBoxProductionWriteRotorConfig.Checked;
				this.textBoxProductionRotorConfigFiles.Enabled = this.checkBoxProductionWriteRotorConfig.Checked;
				this.productionConfig.RotorConfigWrite = checkBoxProductionWriteRotorConfig.Checked;
				known = true;
			}
			if (sender == null || this.checkBoxProductionWriteUserConfig.Equals(sender))
			{
				this.buttonProductionWriteUserConfigSelect.Enabled = this.checkBoxProductionWriteUserConfig.Checked;
				this.textBoxProductionUserConfigFile.Enabled = this.checkBoxProductionWriteUserConfig.Checked;
				this.productionConfig.UserConfigWrite = checkBoxProductionWriteUserConfig.Checked;
				known = true;
			}
			if (sender == null || this.checkBoxProductionSetDefaultMotorVariant.Equals(sender))
			{
				this.productionConfig.SetDefaultMotorVariant = checkBoxProductionSetDefaultMotorVariant.Checked;
				this.numericUpDownProductionMotorVariant.Enabled = checkBoxProductionSetDefaultMotorVariant.Checked;
				known = true;
			}
			if (sender == null || this.checkBoxProductionSetDefaultRotorVariant.Equals(sender))
			{
				this.productionConfig.SetDefaultRotorVariant = checkBoxProductionSetDefaultRotorVariant.Checked;
				this.numericUpDownProductionRotorVariant.Enabled = checkBoxProductionSetDefaultRotorVariant.Checked;
				known = true;
			}
			if (sender == null || this.checkBoxProductionModbusAfterProgramming.Equals(sender))
			{
				this.productionConfig.ChangeModbusIdAfterProgramming = checkBoxProductionModbusAfterProgramming.Checked;
				this.numericUpDownProductionModbusAfterProgramming.Enabled = checkBoxProductionModbusAfterProgramming.Checked;
				known = true;
			}
			if (sender == null || this.checkBoxProductionRunTestSequence.Equals(sender))
			{
				this.productionConfig.RunTestSequence = checkBoxProductionRunTestSequence.Checked;
				this.numericUpDownProductionTestSequenceTimeout.Enabled = checkBoxProductionRunTestSequence.Checked;
				known = true;
			}
			// A null sender means a full refresh. A non-null sender that matches no control is
			// reported.
			if (sender != null && !known)
			{
				ReportUnknownSenderError(sender);
			}
		}

		private void NumericUpDownProductionValueChanged(object sender, EventArgs e)
		{
			bool known = false;
			if (sender == null || sender.Equals(this.numericUpDownProductionMotorVariant))
			{
				// The decimal value is cast, truncating any fraction. The control's own limits
				// must keep it inside ushort range.
				this.productionConfig.MotorVariant = (ushort)this.numericUpDownProductionMotorVariant.Value;
				known = true;
			}
			if (sender == null || sender.Equals(this.numericUpDownProductionRotorVariant))
			{
				this.productionConfig.RotorVariant = (ushort)this.numericUpDownProductionRotorVariant.Value;
				known = true;
			}
			if (sender == null || sender.Equals(this.numericUpDownProductionModbusAfterProgramming))
			{
				// The control's limits must keep the value inside byte range, or the cast wraps.
				this.productionConfig.ModbusIdAfterProgramming = (byte)this.numericUpDownProductionModbusAfterProgramming.Value;
				known = true;
			}
			if (sender == null || sender.Equals(this.numericUpDownProductionTestSequenceTimeout))
			{
				this.productionConfig.TestSequenceTimeout = (int)this.numericUpDownProductionTestSequenceTimeout.Value;
				known = true;
			}
			if (sender != null && !known)
			{
				ReportUnknownSenderError(sender);
			}
		}

		private void ButtonProductionOpenClick(object sender, EventArgs e)
		{
			string filename = "";
			if (ShowOpenDialog(fileDialogFilterXML, "", out filename, 0))
			{
				LoadProductionConfig(filename);
			}
		}

		private void ButtonProductionSaveClick(object sender, EventArgs e)
		{
			string filename = "";
			if (ShowSaveDialog(fileDialogFilterXML, "", out filename))
			{
				SaveProductionConfig(filename);
			}
		}
		#endregion
	}
}

namespace DRHX_PC_Tool
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxSetupSerialport = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelComPort = new System.Windows.Forms.Label();
            this.comboBoxSetupSerialComPort = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxSetupSerialBaudRate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSetupSerialParity = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxSetupSerialStopBits = new System.Windows.Forms.ComboBox();
            this.groupBoxSetupModbusId = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDownSetupSerialPortModBusId = new System.Windows.Forms.NumericUpDown();
            this.buttonSetupSearchModbusId = new System.Windows.Forms.Button();
            this.buttonSetupCancel = new System.Windows.Forms.Button();
            this.groupBoxSetupDeviceMBusSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxSetupActiveProtocols = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel41 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSetupDeviceSerialBaudrate = new System.Windows.Forms.Label();
            this.comboBoxSetupDeviceSerialBaudrate = new System.Windows.Forms.ComboBox();
            this.buttonSetupDeviceComGet = new System.Windows.Forms.Button();
            this.buttonSetupDeviceComSet = new System.Windows.Forms.Button();
            this.groupBoxSetupModbusAlternative = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSetupAlternativeModbus = new System.Windows.Forms.TableLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBoxSetupDeviceComParity = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBoxSetupDeviceComStopBits = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownSetupDeviceComModbusID = new System.Windows.Forms.NumericUpDown();
            this.groupBoxSetupBACnet = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSetupBACnet = new System.Windows.Forms.TableLayoutPanel();
            this.labelSetupBACnetMAC = new System.Windows.Forms.Label();
            this.numericUpDownSetupBACnetMAC = new System.Windows.Forms.NumericUpDown();
            this.labelSetupBACnetDeviceObjectID = new System.Windows.Forms.Label();
            this.numericUpDownSetupBACnetDeviceObjectID = new System.Windows.Forms.NumericUpDown();
            this.labelSetupBACnetMaxMaster = new System.Windows.Forms.Label();
            this.numericUpDownSetupBACnetMaxMaster = new System.Windows.Forms.NumericUpDown();
            this.tabPageOperate = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxOperatePecSet = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.trackBarOperateRPMSet = new System.Windows.Forms.TrackBar();
            this.labelOperateRPM = new System.Windows.Forms.Label();
            this.numericUpDownOperateRPMSet = new System.Windows.Forms.NumericUpDown();
            this.buttonOperateStartStop = new System.Windows.Forms.Button();
            this.AGaugeOperateSpeed = new System.Windows.Forms.AGauge();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxOperateMotorRPMOut = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxOperateRotorRPMOut = new System.Windows.Forms.TextBox();
            this.labelOperateTemp = new System.Windows.Forms.Label();
            this.textBoxOperateTemp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxOperateInputVoltage = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxOperatePowerIn = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxOperateCurrentOut = new System.Windows.Forms.TextBox();
            this.labelOperateV_DC_Bus = new System.Windows.Forms.Label();
            this.textBoxOperateV_DC_BusPeak = new System.Windows.Forms.TextBox();
            this.labelOperateV_Motor = new System.Windows.Forms.Label();
            this.textBoxOperateVMotorPeak = new System.Windows.Forms.TextBox();
            this.labelOperateTorque = new System.Windows.Forms.Label();
            this.textBoxOperateTorque = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel28 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonOperateMotorRPM_graphYAxis_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateRotorRPM_graphYAxis_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateTemp_graphYAxis_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateInputVoltage_graphYAxis_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateInputPower_graphYAxis_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateIOut_graphYAxis_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateV_DC_Bus_graphYAxis_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateV_Motor_graphYAxis_1 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateTorque_graphYAxis_1 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel29 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonOperateMotorRPM_graphYAxis_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateRotorRPM_graphYAxis_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateTemp_graphYAxis_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateInputVoltage_graphYAxis_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateInputPower_graphYAxis_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateIOut_graphYAxis_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateV_DC_Bus_graphYAxis_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateV_Motor_graphYAxis_2 = new System.Windows.Forms.RadioButton();
            this.radioButtonOperateTorque_graphYAxis_2 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel42 = new System.Windows.Forms.TableLayoutPanel();
            this.flashLedOperateTestModeActive = new LANNERIO.Forms.FlashLed();
            this.labelOperateTestModeActive = new System.Windows.Forms.Label();
            this.flashLedOperatePurgingActive = new LANNERIO.Forms.FlashLed();
            this.labelOperatePurgingActive = new System.Windows.Forms.Label();
            this.flashLedOperateFixedSpeedActive = new LANNERIO.Forms.FlashLed();
            this.labelOperateFixedSpeedActive = new System.Windows.Forms.Label();
            this.buttonOperateResetAlarm = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxOperateAlarm = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.operatePlotSurface2D1 = new NPlot.Windows.PlotSurface2D();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxOperateGraphShowPerRotation = new System.Windows.Forms.CheckBox();
            this.numericUpDownOperationGrafRotationsToShow = new System.Windows.Forms.NumericUpDown();
            this.checkBoxOperateGraphShowRotorGuardePulses = new System.Windows.Forms.CheckBox();
            this.checkBoxOperateLogToFile = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxOperateLogFilename = new System.Windows.Forms.TextBox();
            this.tabPageConfigure = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxConfigure = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelConfigureControllerConfig = new System.Windows.Forms.TableLayoutPanel();
            this.labelConfigureMinRPM = new System.Windows.Forms.Label();
            this.numericUpDownConfigureRPMMin = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureMaxRPM = new System.Windows.Forms.Label();
            this.numericUpDownConfigureRPMMax = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownConfigureRampTimeUp = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownConfigureRampTimeDown = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureRotationDirection = new System.Windows.Forms.Label();
            this.comboBoxConfigureRotationDirection = new System.Windows.Forms.ComboBox();
            this.labelConfigureSpeedResolution = new System.Windows.Forms.Label();
            this.comboBoxConfigureSpeedResolution = new System.Windows.Forms.ComboBox();
            this.labelConfigureMaxIout = new System.Windows.Forms.Label();
            this.numericUpDownConfigureMaxIOut = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureBoostCurrent = new System.Windows.Forms.Label();
            this.numericUpDownConfigureBoostCurrent = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureBoostTime = new System.Windows.Forms.Label();
            this.numericUpDownConfigureBoostTime = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureHoldingTorque = new System.Windows.Forms.Label();
            this.numericUpDownConfigureHoldingTorque = new System.Windows.Forms.NumericUpDown();
            this.labelConfigurePurgingInterval = new System.Windows.Forms.Label();
            this.numericUpDownConfigurePurgingInterval = new System.Windows.Forms.NumericUpDown();
            this.labelConfigurePurgingRotations = new System.Windows.Forms.Label();
            this.numericUpDownConfigurePurgingRotations = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureThermistorThreshhold = new System.Windows.Forms.Label();
            this.numericUpDownConfigureThermistorThreshhold = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureUminHz = new System.Windows.Forms.Label();
            this.numericUpDownConfigureUminHz = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureFreqUmax = new System.Windows.Forms.Label();
            this.numericUpDownConfigureFreqUmax = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureExpSet = new System.Windows.Forms.Label();
            this.numericUpDownConfigureExpSet = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureACMotorPolePairs = new System.Windows.Forms.Label();
            this.numericUpDownConfigureACMotorPolePairs = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureGearRatio = new System.Windows.Forms.Label();
            this.numericUpDownConfigureGearRatio = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureFixedSpeed = new System.Windows.Forms.Label();
            this.numericUpDownConfigureFixedSpeed = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureMotorVariant = new System.Windows.Forms.Label();
            this.comboBoxConfigureMotorVariant = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelConfigureMotorVariant = new System.Windows.Forms.TableLayoutPanel();
            this.buttonConfigureMotorVariantSave = new System.Windows.Forms.Button();
            this.buttonConfigureMotorVariantDelete = new System.Windows.Forms.Button();
            this.buttonConfigureMotorVariantDeleteAll = new System.Windows.Forms.Button();
            this.labelConfigureRotorVariant = new System.Windows.Forms.Label();
            this.comboBoxConfigureRotorVariant = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelConfigureRotorVariant = new System.Windows.Forms.TableLayoutPanel();
            this.buttonConfigureRotorVariantSave = new System.Windows.Forms.Button();
            this.buttonConfigureRotorVariantDelete = new System.Windows.Forms.Button();
            this.buttonConfigureRotorVariantDeleteAll = new System.Windows.Forms.Button();
            this.groupBoxConfigureBasicUserDataSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.labelConfigureRotorGuard = new System.Windows.Forms.Label();
            this.comboBoxConfigureRotorGuard = new System.Windows.Forms.ComboBox();
            this.labelConfigurePulsesPerRotation = new System.Windows.Forms.Label();
            this.numericUpDownConfigurePulsesPerRotation = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureNoOfRetries = new System.Windows.Forms.Label();
            this.numericUpDownConfigureNoOfRetries = new System.Windows.Forms.NumericUpDown();
            this.labelConfigurePulleySize = new System.Windows.Forms.Label();
            this.numericUpDownConfigurePulleySize = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureRotorSize = new System.Windows.Forms.Label();
            this.numericUpDownConfigureRotorSize = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureSpeedControl = new System.Windows.Forms.Label();
            this.comboBoxConfigureSpeedControlSource = new System.Windows.Forms.ComboBox();
            this.labelConfigureStart_Stop = new System.Windows.Forms.Label();
            this.comboBoxConfigureStartStopSource = new System.Windows.Forms.ComboBox();
            this.labelConfigureSpeedCompensation = new System.Windows.Forms.Label();
            this.comboBoxConfigureSpeedCompensation = new System.Windows.Forms.ComboBox();
            this.labelConfigureKFaktor = new System.Windows.Forms.Label();
            this.numericUpDownConfigureKFactor = new System.Windows.Forms.NumericUpDown();
            this.labelConfigureDigitalInput1 = new System.Windows.Forms.Label();
            this.comboBoxConfigureDigitalInput1 = new System.Windows.Forms.ComboBox();
            this.labelConfigureDigitalInput2 = new System.Windows.Forms.Label();
            this.comboBoxConfigureDigitalInput2 = new System.Windows.Forms.ComboBox();
            this.labelConfigureDigitalInput3 = new System.Windows.Forms.Label();
            this.comboBoxConfigureDigitalInput3 = new System.Windows.Forms.ComboBox();
            this.labelConfigureDigitalInput4 = new System.Windows.Forms.Label();
            this.comboBoxConfigureDigitalInput4 = new System.Windows.Forms.ComboBox();
            this.labelConfigureDigitalOutput1 = new System.Windows.Forms.Label();
            this.comboBoxConfigureDigitalOutput1 = new System.Windows.Forms.ComboBox();
            this.labelConfigureAnalogOutput1 = new System.Windows.Forms.Label();
            this.comboBoxConfigureAnalogOutput1 = new System.Windows.Forms.ComboBox();
            this.labelConfigureAnalogInput2 = new System.Windows.Forms.Label();
            this.comboBoxConfigureAnalogInput2 = new System.Windows.Forms.ComboBox();
            this.labelConfigureStartingVoltage = new System.Windows.Forms.Label();
            this.comboBoxConfigureStartingVoltage = new System.Windows.Forms.ComboBox();
            this.labelConfigureRelayOutput1 = new System.Windows.Forms.Label();
            this.comboBoxConfigureRelayOutput1 = new System.Windows.Forms.ComboBox();
            this.labelConfigureRelayOutput2 = new System.Windows.Forms.Label();
            this.comboBoxConfigureRelayOutput2 = new System.Windows.Forms.ComboBox();
            this.buttonConfigureSpeedCompensationHelp = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonConfigureGetConfig = new System.Windows.Forms.Button();
            this.buttonConfigureSet = new System.Windows.Forms.Button();
            this.groupBoxConfigureDriveType = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelConfigureDriveType = new System.Windows.Forms.Label();
            this.numericUpDownConfigureDRHX_Type = new System.Windows.Forms.NumericUpDown();
            this.buttonConfigureSetDRHX_Type = new System.Windows.Forms.Button();
            this.comboBoxConfigureMotorType = new System.Windows.Forms.ComboBox();
            this.tabPageMotor_Rotor_ControllerConfigEditor = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxMotorRotorConfigConfigType = new System.Windows.Forms.ComboBox();
            this.buttonMotorRotorConfigOpenConfig = new System.Windows.Forms.Button();
            this.buttonMotorRotorConfigSaveConfig = new System.Windows.Forms.Button();
            this.buttonMotorRotorConfigDescriptorOpen = new System.Windows.Forms.Button();
            this.buttonMotorRotorConfigDescriptorSave = new System.Windows.Forms.Button();
            this.buttonMotorFanConfigDescriptorInsertLine = new System.Windows.Forms.Button();
            this.buttonMotorRotorConfigGetControllerConfig = new System.Windows.Forms.Button();
            this.buttonMotorRotorConfigGetMotorConfig = new System.Windows.Forms.Button();
            this.buttonMotorRotorConfigGetRotorConfig = new System.Windows.Forms.Button();
            this.buttonMotorRotorConfigGetUserConfig = new System.Windows.Forms.Button();
            this.buttonMotorRotorConfigSendConfig = new System.Windows.Forms.Button();
            this.textBoxMotorRotorConfigFileName = new System.Windows.Forms.TextBox();
            this.dataGridViewMotorRotorConfig = new System.Windows.Forms.DataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnResolution = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDefault_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageFirmware_Config = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelFirmware = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxFirmwareMOC = new System.Windows.Forms.GroupBox();
            this.textBoxFirmwareMOCFile = new System.Windows.Forms.TextBox();
            this.buttonFirmwareMOCSelectFile = new System.Windows.Forms.Button();
            this.buttonFirmwareMOCDownload = new System.Windows.Forms.Button();
            this.groupBoxFirmwareAOC = new System.Windows.Forms.GroupBox();
            this.textBoxFirmwareAOCFile = new System.Windows.Forms.TextBox();
            this.buttonFirmwareAOCSelectFile = new System.Windows.Forms.Button();
            this.buttonFirmwareAOCDownload = new System.Windows.Forms.Button();
            this.groupBoxFirmwareControllerConfig = new System.Windows.Forms.GroupBox();
            this.textBoxFirmwareControllerFile = new System.Windows.Forms.TextBox();
            this.buttonFirmwareControllerSelectFile = new System.Windows.Forms.Button();
            this.buttonFirmwareControllerDownload = new System.Windows.Forms.Button();
            this.groupBoxFirmwareMotorConfig = new System.Windows.Forms.GroupBox();
            this.textBoxFirmwareMotorFile = new System.Windows.Forms.TextBox();
            this.buttonFirmwareMotorSelectFile = new System.Windows.Forms.Button();
            this.buttonFirmwareMotorDownload = new System.Windows.Forms.Button();
            this.groupBoxFirmwareRotorConfig = new System.Windows.Forms.GroupBox();
            this.textBoxFirmwareRotorFile = new System.Windows.Forms.TextBox();
            this.buttonFirmwareRotorSelectFile = new System.Windows.Forms.Button();
            this.buttonFirmwareRotorDownload = new System.Windows.Forms.Button();
            this.groupBoxFirmwareUserConfig = new System.Windows.Forms.GroupBox();
            this.textBoxFirmwareUserFile = new System.Windows.Forms.TextBox();
            this.buttonFirmwareUserSelectFile = new System.Windows.Forms.Button();
            this.buttonFirmwareUserDownload = new System.Windows.Forms.Button();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonLogUploade = new System.Windows.Forms.Button();
            this.buttonLogFileOpen = new System.Windows.Forms.Button();
            this.buttonLogSave = new System.Windows.Forms.Button();
            this.buttonLogExport = new System.Windows.Forms.Button();
            this.buttonLogClear = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewLogAlarm = new System.Windows.Forms.DataGridView();
            this.LogAlarmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogAlarmDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogAlarmAlarmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogAlarmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridViewLogMaxData = new System.Windows.Forms.DataGridView();
            this.LogMaxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogMaxTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogMaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogMaxUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelLogOperationTime = new System.Windows.Forms.Label();
            this.textBoxLogOperationTime = new System.Windows.Forms.TextBox();
            this.labelLogSpeedStepFailures = new System.Windows.Forms.Label();
            this.textBoxLogSpeedStepFailures = new System.Windows.Forms.TextBox();
            this.groupBoxAlarmStress = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.labelAlarmMotorMoment = new System.Windows.Forms.Label();
            this.verticalLabelAlarmTemp = new LANNERIO.Forms.VerticalLabel();
            this.labelLog_MotorCurrent_50_85 = new System.Windows.Forms.Label();
            this.labelLog_MotorCurrent_85_100 = new System.Windows.Forms.Label();
            this.labelLog_MotorCurrent_100_Boost = new System.Windows.Forms.Label();
            this.labelLog_Power_40_70 = new System.Windows.Forms.Label();
            this.labelLog_Power_70_90 = new System.Windows.Forms.Label();
            this.labelLog_Power_90 = new System.Windows.Forms.Label();
            this.textBoxLogDeviceStress1 = new System.Windows.Forms.TextBox();
            this.textBoxLogDeviceStress2 = new System.Windows.Forms.TextBox();
            this.textBoxLogDeviceStress3 = new System.Windows.Forms.TextBox();
            this.textBoxLogDeviceStress4 = new System.Windows.Forms.TextBox();
            this.textBoxLogDeviceStress5 = new System.Windows.Forms.TextBox();
            this.textBoxLogDeviceStress6 = new System.Windows.Forms.TextBox();
            this.textBoxLogDeviceStress7 = new System.Windows.Forms.TextBox();
            this.textBoxLogDeviceStress8 = new System.Windows.Forms.TextBox();
            this.textBoxLogDeviceStress9 = new System.Windows.Forms.TextBox();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.buttonInfoUpdate = new System.Windows.Forms.Button();
            this.groupBoxInfoVersion = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelInfoVersion = new System.Windows.Forms.TableLayoutPanel();
            this.labelInfoDRHXType = new System.Windows.Forms.Label();
            this.textBoxInfoDRHXType = new System.Windows.Forms.TextBox();
            this.labelInfoMOC_SW_Version = new System.Windows.Forms.Label();
            this.textBoxInfoMOC_SW_Version = new System.Windows.Forms.TextBox();
            this.labelInfoMOC_Boot_Version = new System.Windows.Forms.Label();
            this.textBoxInfoMOC_Boot_SW_Version = new System.Windows.Forms.TextBox();
            this.labelInfoAOC_SW_Ver = new System.Windows.Forms.Label();
            this.textBoxInfoAOC_SW_Version = new System.Windows.Forms.TextBox();
            this.labelInfoAOC_Boot_Version = new System.Windows.Forms.Label();
            this.textBoxInfoAOC_Boot_SW_Version = new System.Windows.Forms.TextBox();
            this.labelInfoSWVar = new System.Windows.Forms.Label();
            this.textBoxInfoAOC_SW_Variant = new System.Windows.Forms.TextBox();
            this.labelInfoControllerConfigVersion = new System.Windows.Forms.Label();
            this.textBoxInfoControllerConfigVersion = new System.Windows.Forms.TextBox();
            this.labelInfoControllerConfigVariant = new System.Windows.Forms.Label();
            this.textBoxInfoControllerConfigVariant = new System.Windows.Forms.TextBox();
            this.labelInfoMotorConfigVersion = new System.Windows.Forms.Label();
            this.textBoxInfoMotorConfigVersion = new System.Windows.Forms.TextBox();
            this.labelInfoMotorConfigVariant = new System.Windows.Forms.Label();
            this.textBoxInfoMotorConfigVariant = new System.Windows.Forms.TextBox();
            this.labelInfoRotorConfigVersion = new System.Windows.Forms.Label();
            this.textBoxInfoRotorConfigVersion = new System.Windows.Forms.TextBox();
            this.labelInfoRotorConfigVariant = new System.Windows.Forms.Label();
            this.textBoxInfoRotorConfigVariant = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxInfoUserConfigVersion = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxInfoUserConfigVariant = new System.Windows.Forms.TextBox();
            this.labelInfoIOMVersion = new System.Windows.Forms.Label();
            this.textBoxInfoIOMVersion = new System.Windows.Forms.TextBox();
            this.labelInfoBACnetSoftwareVersion = new System.Windows.Forms.Label();
            this.textBoxInfoBACnetSoftwareVersion = new System.Windows.Forms.TextBox();
            this.groupBoxInfoAlarmText = new System.Windows.Forms.GroupBox();
            this.textBoxInfoAlarm = new System.Windows.Forms.TextBox();
            this.groupBoxInfoProductCode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel39 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxInfoProductId = new System.Windows.Forms.TextBox();
            this.textBoxInfoProductIDName = new System.Windows.Forms.TextBox();
            this.numericUpDownInfoProductIdProductOrderNumber = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownInfoProductIdSerialOfBatch = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownInfoProductIdWeek = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownInfoProductIdYear = new System.Windows.Forms.NumericUpDown();
            this.labelInfoProductIDPassword = new System.Windows.Forms.Label();
            this.numericUpDownInfoProductIDPassword = new System.Windows.Forms.NumericUpDown();
            this.buttonInfoProductIdSet = new System.Windows.Forms.Button();
            this.tabPageProduction = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelProduction = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxProductionWriteMOC_SW = new System.Windows.Forms.CheckBox();
            this.textBoxProductionMOC_SW_File = new System.Windows.Forms.TextBox();
            this.buttonProductionWriteMOC_SW_Select = new System.Windows.Forms.Button();
            this.checkBoxProductionWriteAOC_SW = new System.Windows.Forms.CheckBox();
            this.textBoxProductionAOC_SW_File = new System.Windows.Forms.TextBox();
            this.buttonProductionWriteAOC_SW_Select = new System.Windows.Forms.Button();
            this.checkBoxProductionWriteControllerConfig = new System.Windows.Forms.CheckBox();
            this.textBoxProductionControllerConfigFile = new System.Windows.Forms.TextBox();
            this.buttonProductionWriteControllerConfigSelect = new System.Windows.Forms.Button();
            this.checkBoxProductionWriteMotorConfig = new System.Windows.Forms.CheckBox();
            this.textBoxProductionMotorConfigFiles = new System.Windows.Forms.TextBox();
            this.buttonProductionWriteMotorConfigSelect = new System.Windows.Forms.Button();
            this.checkBoxProductionWriteRotorConfig = new System.Windows.Forms.CheckBox();
            this.textBoxProductionRotorConfigFiles = new System.Windows.Forms.TextBox();
            this.buttonProductionWriteRotorConfigSelect = new System.Windows.Forms.Button();
            this.checkBoxProductionWriteUserConfig = new System.Windows.Forms.CheckBox();
            this.textBoxProductionUserConfigFile = new System.Windows.Forms.TextBox();
            this.buttonProductionWriteUserConfigSelect = new System.Windows.Forms.Button();
            this.checkBoxProductionSetDefaultMotorVariant = new System.Windows.Forms.CheckBox();
            this.numericUpDownProductionMotorVariant = new System.Windows.Forms.NumericUpDown();
            this.checkBoxProductionSetDefaultRotorVariant = new System.Windows.Forms.CheckBox();
            this.numericUpDownProductionRotorVariant = new System.Windows.Forms.NumericUpDown();
            this.checkBoxProductionModbusAfterProgramming = new System.Windows.Forms.CheckBox();
            this.numericUpDownProductionModbusAfterProgramming = new System.Windows.Forms.NumericUpDown();
            this.checkBoxProductionRunTestSequence = new System.Windows.Forms.CheckBox();
            this.numericUpDownProductionTestSequenceTimeout = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonProductionOpen = new System.Windows.Forms.Button();
            this.buttonProductionSave = new System.Windows.Forms.Button();
            this.buttonProductionProgramStart = new System.Windows.Forms.Button();
            this.buttonProductionProgramCancel = new System.Windows.Forms.Button();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.splitContainerAbout = new System.Windows.Forms.SplitContainer();
            this.panelAboutLogo = new System.Windows.Forms.Panel();
            this.textBoxAbout = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelPullRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageListTabPageIcons = new System.Windows.Forms.ImageList(this.components);
            this.timerOperate = new System.Windows.Forms.Timer(this.components);
            this.timerSetup = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerGetVersion = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerOperate = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerProgram = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStripFirmwareConfigFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemFirmwareConfigFileOpenInEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlMain.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBoxSetupSerialport.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBoxSetupModbusId.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupSerialPortModBusId)).BeginInit();
            this.groupBoxSetupDeviceMBusSettings.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.tableLayoutPanel41.SuspendLayout();
            this.groupBoxSetupModbusAlternative.SuspendLayout();
            this.tableLayoutPanelSetupAlternativeModbus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupDeviceComModbusID)).BeginInit();
            this.groupBoxSetupBACnet.SuspendLayout();
            this.tableLayoutPanelSetupBACnet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupBACnetMAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupBACnetDeviceObjectID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupBACnetMaxMaster)).BeginInit();
            this.tabPageOperate.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.groupBoxOperatePecSet.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOperateRPMSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOperateRPMSet)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel28.SuspendLayout();
            this.tableLayoutPanel29.SuspendLayout();
            this.tableLayoutPanel42.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOperationGrafRotationsToShow)).BeginInit();
            this.tabPageConfigure.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.groupBoxConfigure.SuspendLayout();
            this.tableLayoutPanelConfigureControllerConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRPMMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRPMMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRampTimeUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRampTimeDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureMaxIOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureBoostCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureBoostTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureHoldingTorque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigurePurgingInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigurePurgingRotations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureThermistorThreshhold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureUminHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureFreqUmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureExpSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureACMotorPolePairs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureGearRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureFixedSpeed)).BeginInit();
            this.tableLayoutPanelConfigureMotorVariant.SuspendLayout();
            this.tableLayoutPanelConfigureRotorVariant.SuspendLayout();
            this.groupBoxConfigureBasicUserDataSettings.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigurePulsesPerRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureNoOfRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigurePulleySize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRotorSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureKFactor)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.groupBoxConfigureDriveType.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureDRHX_Type)).BeginInit();
            this.tabPageMotor_Rotor_ControllerConfigEditor.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMotorRotorConfig)).BeginInit();
            this.tabPageFirmware_Config.SuspendLayout();
            this.flowLayoutPanelFirmware.SuspendLayout();
            this.groupBoxFirmwareMOC.SuspendLayout();
            this.groupBoxFirmwareAOC.SuspendLayout();
            this.groupBoxFirmwareControllerConfig.SuspendLayout();
            this.groupBoxFirmwareMotorConfig.SuspendLayout();
            this.groupBoxFirmwareRotorConfig.SuspendLayout();
            this.groupBoxFirmwareUserConfig.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogAlarm)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogMaxData)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBoxAlarmStress.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.groupBoxInfoVersion.SuspendLayout();
            this.tableLayoutPanelInfoVersion.SuspendLayout();
            this.groupBoxInfoAlarmText.SuspendLayout();
            this.groupBoxInfoProductCode.SuspendLayout();
            this.tableLayoutPanel39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIdProductOrderNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIdSerialOfBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIdWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIdYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIDPassword)).BeginInit();
            this.tabPageProduction.SuspendLayout();
            this.tableLayoutPanelProduction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProductionMotorVariant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProductionRotorVariant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProductionModbusAfterProgramming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProductionTestSequenceTimeout)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAbout)).BeginInit();
            this.splitContainerAbout.Panel1.SuspendLayout();
            this.splitContainerAbout.Panel2.SuspendLayout();
            this.splitContainerAbout.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStripFirmwareConfigFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSetup);
            this.tabControlMain.Controls.Add(this.tabPageOperate);
            this.tabControlMain.Controls.Add(this.tabPageConfigure);
            this.tabControlMain.Controls.Add(this.tabPageMotor_Rotor_ControllerConfigEditor);
            this.tabControlMain.Controls.Add(this.tabPageFirmware_Config);
            this.tabControlMain.Controls.Add(this.tabPageLog);
            this.tabControlMain.Controls.Add(this.tabPageInfo);
            this.tabControlMain.Controls.Add(this.tabPageProduction);
            this.tabControlMain.Controls.Add(this.tabPageAbout);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.ImageList = this.imageListTabPageIcons;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1264, 940);
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.Controls.Add(this.tableLayoutPanel4);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPageSetup.TabIndex = 0;
            this.tabPageSetup.Text = "Setup";
            this.tabPageSetup.UseVisualStyleBackColor = true;
            this.tabPageSetup.Enter += new System.EventHandler(this.tabPageSetupEnter);
            this.tabPageSetup.Leave += new System.EventHandler(this.TabPageSetupLeave);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.groupBoxSetupSerialport, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBoxSetupModbusId, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.groupBoxSetupDeviceMBusSettings, 0, 2);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // groupBoxSetupSerialport
            // 
            this.groupBoxSetupSerialport.Controls.Add(this.tableLayoutPanel3);
            this.groupBoxSetupSerialport.AutoSize = true;
            this.groupBoxSetupSerialport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxSetupSerialport.Name = "groupBoxSetupSerialport";
            this.groupBoxSetupSerialport.TabIndex = 0;
            this.groupBoxSetupSerialport.Text = "PC serial port";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.labelComPort, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxSetupSerialComPort, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxSetupSerialBaudRate, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxSetupSerialParity, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxSetupSerialStopBits, 1, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // labelComPort
            // 
            this.labelComPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComPort.AutoSize = true;
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.TabIndex = 0;
            this.labelComPort.Text = "COM port";
            // 
            // comboBoxSetupSerialComPort
            // 
            this.comboBoxSetupSerialComPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSetupSerialComPort.FormattingEnabled = true;
            this.comboBoxSetupSerialComPort.Name = "comboBoxSetupSerialComPort";
            this.comboBoxSetupSerialComPort.Size = new System.Drawing.Size(220, 21);
            this.comboBoxSetupSerialComPort.TabIndex = 1;
            this.comboBoxSetupSerialComPort.SelectedIndexChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "Baud rate";
            // 
            // comboBoxSetupSerialBaudRate
            // 
            this.comboBoxSetupSerialBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSetupSerialBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetupSerialBaudRate.Name = "comboBoxSetupSerialBaudRate";
            this.comboBoxSetupSerialBaudRate.Size = new System.Drawing.Size(220, 21);
            this.comboBoxSetupSerialBaudRate.TabIndex = 3;
            this.comboBoxSetupSerialBaudRate.SelectedIndexChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.Text = "Parity";
            // 
            // comboBoxSetupSerialParity
            // 
            this.comboBoxSetupSerialParity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSetupSerialParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetupSerialParity.Name = "comboBoxSetupSerialParity";
            this.comboBoxSetupSerialParity.Size = new System.Drawing.Size(220, 21);
            this.comboBoxSetupSerialParity.TabIndex = 5;
            this.comboBoxSetupSerialParity.SelectedIndexChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "Stop bits";
            // 
            // comboBoxSetupSerialStopBits
            // 
            this.comboBoxSetupSerialStopBits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSetupSerialStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetupSerialStopBits.Name = "comboBoxSetupSerialStopBits";
            this.comboBoxSetupSerialStopBits.Size = new System.Drawing.Size(220, 21);
            this.comboBoxSetupSerialStopBits.TabIndex = 7;
            this.comboBoxSetupSerialStopBits.SelectedIndexChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // groupBoxSetupModbusId
            // 
            this.groupBoxSetupModbusId.Controls.Add(this.tableLayoutPanel10);
            this.groupBoxSetupModbusId.AutoSize = true;
            this.groupBoxSetupModbusId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxSetupModbusId.Name = "groupBoxSetupModbusId";
            this.groupBoxSetupModbusId.TabIndex = 1;
            this.groupBoxSetupModbusId.Text = "Modbus ID of the drive";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel10.ColumnCount = 3;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.Controls.Add(this.numericUpDownSetupSerialPortModBusId, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.buttonSetupSearchModbusId, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.buttonSetupCancel, 2, 0);
            this.tableLayoutPanel10.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // numericUpDownSetupSerialPortModBusId
            // 
            this.numericUpDownSetupSerialPortModBusId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownSetupSerialPortModBusId.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.numericUpDownSetupSerialPortModBusId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSetupSerialPortModBusId.Name = "numericUpDownSetupSerialPortModBusId";
            this.numericUpDownSetupSerialPortModBusId.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownSetupSerialPortModBusId.TabIndex = 0;
            this.numericUpDownSetupSerialPortModBusId.Value = new decimal(new int[] {
            79,
            0,
            0,
            0});
            this.numericUpDownSetupSerialPortModBusId.ValueChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // buttonSetupSearchModbusId
            // 
            this.buttonSetupSearchModbusId.Name = "buttonSetupSearchModbusId";
            this.buttonSetupSearchModbusId.Size = new System.Drawing.Size(100, 23);
            this.buttonSetupSearchModbusId.TabIndex = 1;
            this.buttonSetupSearchModbusId.Text = "Search ID";
            this.buttonSetupSearchModbusId.UseVisualStyleBackColor = true;
            this.buttonSetupSearchModbusId.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            this.buttonSetupSearchModbusId.EnabledChanged += new System.EventHandler(this.buttonSetupSearchModbusId_EnabledChanged);
            // 
            // buttonSetupCancel
            // 
            this.buttonSetupCancel.Name = "buttonSetupCancel";
            this.buttonSetupCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonSetupCancel.TabIndex = 2;
            this.buttonSetupCancel.Text = "Cancel";
            this.buttonSetupCancel.UseVisualStyleBackColor = true;
            this.buttonSetupCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // groupBoxSetupDeviceMBusSettings
            // 
            this.groupBoxSetupDeviceMBusSettings.Controls.Add(this.tableLayoutPanel18);
            this.groupBoxSetupDeviceMBusSettings.AutoSize = true;
            this.groupBoxSetupDeviceMBusSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxSetupDeviceMBusSettings.Name = "groupBoxSetupDeviceMBusSettings";
            this.groupBoxSetupDeviceMBusSettings.TabIndex = 2;
            this.groupBoxSetupDeviceMBusSettings.Text = "Drive communication: active protocols";
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.AutoSize = true;
            this.tableLayoutPanel18.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel18.ColumnCount = 1;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.Controls.Add(this.comboBoxSetupActiveProtocols, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel41, 0, 1);
            this.tableLayoutPanel18.Controls.Add(this.groupBoxSetupModbusAlternative, 0, 2);
            this.tableLayoutPanel18.Controls.Add(this.groupBoxSetupBACnet, 0, 3);
            this.tableLayoutPanel18.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 4;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel18.TabIndex = 0;
            // 
            // comboBoxSetupActiveProtocols
            // 
            this.comboBoxSetupActiveProtocols.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSetupActiveProtocols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetupActiveProtocols.FormattingEnabled = true;
            this.comboBoxSetupActiveProtocols.Name = "comboBoxSetupActiveProtocols";
            this.comboBoxSetupActiveProtocols.Size = new System.Drawing.Size(320, 21);
            this.comboBoxSetupActiveProtocols.TabIndex = 0;
            this.comboBoxSetupActiveProtocols.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxSetupFormat);
            this.comboBoxSetupActiveProtocols.SelectedIndexChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // tableLayoutPanel41
            // 
            this.tableLayoutPanel41.AutoSize = true;
            this.tableLayoutPanel41.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel41.ColumnCount = 4;
            this.tableLayoutPanel41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel41.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel41.Controls.Add(this.labelSetupDeviceSerialBaudrate, 0, 0);
            this.tableLayoutPanel41.Controls.Add(this.comboBoxSetupDeviceSerialBaudrate, 1, 0);
            this.tableLayoutPanel41.Controls.Add(this.buttonSetupDeviceComGet, 2, 0);
            this.tableLayoutPanel41.Controls.Add(this.buttonSetupDeviceComSet, 3, 0);
            this.tableLayoutPanel41.Name = "tableLayoutPanel41";
            this.tableLayoutPanel41.RowCount = 1;
            this.tableLayoutPanel41.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel41.TabIndex = 1;
            // 
            // labelSetupDeviceSerialBaudrate
            // 
            this.labelSetupDeviceSerialBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSetupDeviceSerialBaudrate.AutoSize = true;
            this.labelSetupDeviceSerialBaudrate.Name = "labelSetupDeviceSerialBaudrate";
            this.labelSetupDeviceSerialBaudrate.TabIndex = 0;
            this.labelSetupDeviceSerialBaudrate.Text = "Baud rate";
            // 
            // comboBoxSetupDeviceSerialBaudrate
            // 
            this.comboBoxSetupDeviceSerialBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSetupDeviceSerialBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetupDeviceSerialBaudrate.Name = "comboBoxSetupDeviceSerialBaudrate";
            this.comboBoxSetupDeviceSerialBaudrate.Size = new System.Drawing.Size(120, 21);
            this.comboBoxSetupDeviceSerialBaudrate.TabIndex = 1;
            this.comboBoxSetupDeviceSerialBaudrate.SelectedIndexChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // buttonSetupDeviceComGet
            // 
            this.buttonSetupDeviceComGet.Name = "buttonSetupDeviceComGet";
            this.buttonSetupDeviceComGet.Size = new System.Drawing.Size(80, 23);
            this.buttonSetupDeviceComGet.TabIndex = 2;
            this.buttonSetupDeviceComGet.Text = "Get";
            this.buttonSetupDeviceComGet.UseVisualStyleBackColor = true;
            this.buttonSetupDeviceComGet.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // buttonSetupDeviceComSet
            // 
            this.buttonSetupDeviceComSet.Name = "buttonSetupDeviceComSet";
            this.buttonSetupDeviceComSet.Size = new System.Drawing.Size(80, 23);
            this.buttonSetupDeviceComSet.TabIndex = 3;
            this.buttonSetupDeviceComSet.Text = "Set";
            this.buttonSetupDeviceComSet.UseVisualStyleBackColor = true;
            this.buttonSetupDeviceComSet.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // groupBoxSetupModbusAlternative
            // 
            this.groupBoxSetupModbusAlternative.Controls.Add(this.tableLayoutPanelSetupAlternativeModbus);
            this.groupBoxSetupModbusAlternative.AutoSize = true;
            this.groupBoxSetupModbusAlternative.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxSetupModbusAlternative.Name = "groupBoxSetupModbusAlternative";
            this.groupBoxSetupModbusAlternative.TabIndex = 2;
            this.groupBoxSetupModbusAlternative.Text = "Modbus";
            // 
            // tableLayoutPanelSetupAlternativeModbus
            // 
            this.tableLayoutPanelSetupAlternativeModbus.AutoSize = true;
            this.tableLayoutPanelSetupAlternativeModbus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSetupAlternativeModbus.ColumnCount = 2;
            this.tableLayoutPanelSetupAlternativeModbus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSetupAlternativeModbus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSetupAlternativeModbus.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanelSetupAlternativeModbus.Controls.Add(this.comboBoxSetupDeviceComParity, 1, 0);
            this.tableLayoutPanelSetupAlternativeModbus.Controls.Add(this.label20, 0, 1);
            this.tableLayoutPanelSetupAlternativeModbus.Controls.Add(this.comboBoxSetupDeviceComStopBits, 1, 1);
            this.tableLayoutPanelSetupAlternativeModbus.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanelSetupAlternativeModbus.Controls.Add(this.numericUpDownSetupDeviceComModbusID, 1, 2);
            this.tableLayoutPanelSetupAlternativeModbus.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanelSetupAlternativeModbus.Name = "tableLayoutPanelSetupAlternativeModbus";
            this.tableLayoutPanelSetupAlternativeModbus.RowCount = 3;
            this.tableLayoutPanelSetupAlternativeModbus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSetupAlternativeModbus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSetupAlternativeModbus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSetupAlternativeModbus.TabIndex = 0;
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.TabIndex = 0;
            this.label19.Text = "Parity";
            // 
            // comboBoxSetupDeviceComParity
            // 
            this.comboBoxSetupDeviceComParity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSetupDeviceComParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetupDeviceComParity.Name = "comboBoxSetupDeviceComParity";
            this.comboBoxSetupDeviceComParity.Size = new System.Drawing.Size(120, 21);
            this.comboBoxSetupDeviceComParity.TabIndex = 1;
            this.comboBoxSetupDeviceComParity.SelectedIndexChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.TabIndex = 2;
            this.label20.Text = "Stop bits";
            // 
            // comboBoxSetupDeviceComStopBits
            // 
            this.comboBoxSetupDeviceComStopBits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSetupDeviceComStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSetupDeviceComStopBits.Name = "comboBoxSetupDeviceComStopBits";
            this.comboBoxSetupDeviceComStopBits.Size = new System.Drawing.Size(120, 21);
            this.comboBoxSetupDeviceComStopBits.TabIndex = 3;
            this.comboBoxSetupDeviceComStopBits.SelectedIndexChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.TabIndex = 4;
            this.label11.Text = "Modbus ID";
            // 
            // numericUpDownSetupDeviceComModbusID
            // 
            this.numericUpDownSetupDeviceComModbusID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownSetupDeviceComModbusID.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.numericUpDownSetupDeviceComModbusID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSetupDeviceComModbusID.Name = "numericUpDownSetupDeviceComModbusID";
            this.numericUpDownSetupDeviceComModbusID.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownSetupDeviceComModbusID.TabIndex = 5;
            this.numericUpDownSetupDeviceComModbusID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSetupDeviceComModbusID.ValueChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // groupBoxSetupBACnet
            // 
            this.groupBoxSetupBACnet.Controls.Add(this.tableLayoutPanelSetupBACnet);
            this.groupBoxSetupBACnet.AutoSize = true;
            this.groupBoxSetupBACnet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxSetupBACnet.Name = "groupBoxSetupBACnet";
            this.groupBoxSetupBACnet.TabIndex = 3;
            this.groupBoxSetupBACnet.Text = "BACnet";
            // 
            // tableLayoutPanelSetupBACnet
            // 
            this.tableLayoutPanelSetupBACnet.AutoSize = true;
            this.tableLayoutPanelSetupBACnet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSetupBACnet.ColumnCount = 2;
            this.tableLayoutPanelSetupBACnet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSetupBACnet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSetupBACnet.Controls.Add(this.labelSetupBACnetMAC, 0, 0);
            this.tableLayoutPanelSetupBACnet.Controls.Add(this.numericUpDownSetupBACnetMAC, 1, 0);
            this.tableLayoutPanelSetupBACnet.Controls.Add(this.labelSetupBACnetDeviceObjectID, 0, 1);
            this.tableLayoutPanelSetupBACnet.Controls.Add(this.numericUpDownSetupBACnetDeviceObjectID, 1, 1);
            this.tableLayoutPanelSetupBACnet.Controls.Add(this.labelSetupBACnetMaxMaster, 0, 2);
            this.tableLayoutPanelSetupBACnet.Controls.Add(this.numericUpDownSetupBACnetMaxMaster, 1, 2);
            this.tableLayoutPanelSetupBACnet.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanelSetupBACnet.Name = "tableLayoutPanelSetupBACnet";
            this.tableLayoutPanelSetupBACnet.RowCount = 3;
            this.tableLayoutPanelSetupBACnet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSetupBACnet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSetupBACnet.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSetupBACnet.TabIndex = 0;
            // 
            // labelSetupBACnetMAC
            // 
            this.labelSetupBACnetMAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSetupBACnetMAC.AutoSize = true;
            this.labelSetupBACnetMAC.Name = "labelSetupBACnetMAC";
            this.labelSetupBACnetMAC.TabIndex = 0;
            this.labelSetupBACnetMAC.Text = "MAC address";
            // 
            // numericUpDownSetupBACnetMAC
            // 
            this.numericUpDownSetupBACnetMAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownSetupBACnetMAC.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.numericUpDownSetupBACnetMAC.Name = "numericUpDownSetupBACnetMAC";
            this.numericUpDownSetupBACnetMAC.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownSetupBACnetMAC.TabIndex = 1;
            this.numericUpDownSetupBACnetMAC.ValueChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // labelSetupBACnetDeviceObjectID
            // 
            this.labelSetupBACnetDeviceObjectID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSetupBACnetDeviceObjectID.AutoSize = true;
            this.labelSetupBACnetDeviceObjectID.Name = "labelSetupBACnetDeviceObjectID";
            this.labelSetupBACnetDeviceObjectID.TabIndex = 2;
            this.labelSetupBACnetDeviceObjectID.Text = "Device object ID";
            // 
            // numericUpDownSetupBACnetDeviceObjectID
            // 
            this.numericUpDownSetupBACnetDeviceObjectID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownSetupBACnetDeviceObjectID.Maximum = new decimal(new int[] {
            4194303,
            0,
            0,
            0});
            this.numericUpDownSetupBACnetDeviceObjectID.Name = "numericUpDownSetupBACnetDeviceObjectID";
            this.numericUpDownSetupBACnetDeviceObjectID.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownSetupBACnetDeviceObjectID.TabIndex = 3;
            this.numericUpDownSetupBACnetDeviceObjectID.ValueChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // labelSetupBACnetMaxMaster
            // 
            this.labelSetupBACnetMaxMaster.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSetupBACnetMaxMaster.AutoSize = true;
            this.labelSetupBACnetMaxMaster.Name = "labelSetupBACnetMaxMaster";
            this.labelSetupBACnetMaxMaster.TabIndex = 4;
            this.labelSetupBACnetMaxMaster.Text = "Max master";
            // 
            // numericUpDownSetupBACnetMaxMaster
            // 
            this.numericUpDownSetupBACnetMaxMaster.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownSetupBACnetMaxMaster.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDownSetupBACnetMaxMaster.Name = "numericUpDownSetupBACnetMaxMaster";
            this.numericUpDownSetupBACnetMaxMaster.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownSetupBACnetMaxMaster.TabIndex = 5;
            this.numericUpDownSetupBACnetMaxMaster.Value = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDownSetupBACnetMaxMaster.ValueChanged += new System.EventHandler(this.SetupEventHandler);
            // 
            // tabPageOperate
            // 
            this.tabPageOperate.Controls.Add(this.tableLayoutPanel2);
            this.tabPageOperate.Name = "tabPageOperate";
            this.tabPageOperate.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPageOperate.TabIndex = 1;
            this.tabPageOperate.Text = "Operate";
            this.tabPageOperate.UseVisualStyleBackColor = true;
            this.tabPageOperate.Enter += new System.EventHandler(this.TabPageOperateEnter);
            this.tabPageOperate.Leave += new System.EventHandler(this.TabPageOperateLeave);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel13, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel13.Controls.Add(this.groupBoxOperatePecSet, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.AGaugeOperateSpeed, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel9, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel42, 0, 3);
            this.tableLayoutPanel13.Controls.Add(this.buttonOperateResetAlarm, 0, 4);
            this.tableLayoutPanel13.Controls.Add(this.label8, 0, 5);
            this.tableLayoutPanel13.Controls.Add(this.textBoxOperateAlarm, 0, 6);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 7;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(340, 600);
            this.tableLayoutPanel13.TabIndex = 0;
            // 
            // groupBoxOperatePecSet
            // 
            this.groupBoxOperatePecSet.Controls.Add(this.tableLayoutPanel8);
            this.groupBoxOperatePecSet.AutoSize = true;
            this.groupBoxOperatePecSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxOperatePecSet.Name = "groupBoxOperatePecSet";
            this.groupBoxOperatePecSet.TabIndex = 0;
            this.groupBoxOperatePecSet.Text = "RPM";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel8.ColumnCount = 3;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.Controls.Add(this.trackBarOperateRPMSet, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelOperateRPM, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDownOperateRPMSet, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.buttonOperateStartStop, 2, 1);
            this.tableLayoutPanel8.SetColumnSpan(this.trackBarOperateRPMSet, 3);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // trackBarOperateRPMSet
            // 
            this.trackBarOperateRPMSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBarOperateRPMSet.Name = "trackBarOperateRPMSet";
            this.trackBarOperateRPMSet.Size = new System.Drawing.Size(300, 45);
            this.trackBarOperateRPMSet.TabIndex = 0;
            this.trackBarOperateRPMSet.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarOperateRPMSet.ValueChanged += new System.EventHandler(this.RPMValueChanged);
            // 
            // labelOperateRPM
            // 
            this.labelOperateRPM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperateRPM.AutoSize = true;
            this.labelOperateRPM.Name = "labelOperateRPM";
            this.labelOperateRPM.TabIndex = 1;
            this.labelOperateRPM.Text = "Set speed";
            // 
            // numericUpDownOperateRPMSet
            // 
            this.numericUpDownOperateRPMSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownOperateRPMSet.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownOperateRPMSet.Name = "numericUpDownOperateRPMSet";
            this.numericUpDownOperateRPMSet.Size = new System.Drawing.Size(90, 20);
            this.numericUpDownOperateRPMSet.TabIndex = 2;
            this.numericUpDownOperateRPMSet.ValueChanged += new System.EventHandler(this.RPMValueChanged);
            this.numericUpDownOperateRPMSet.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.numericUpDownOperateRPMSet_MouseWheel);
            // 
            // buttonOperateStartStop
            // 
            this.buttonOperateStartStop.Name = "buttonOperateStartStop";
            this.buttonOperateStartStop.Size = new System.Drawing.Size(100, 23);
            this.buttonOperateStartStop.TabIndex = 3;
            this.buttonOperateStartStop.Text = "Start";
            this.buttonOperateStartStop.UseVisualStyleBackColor = true;
            this.buttonOperateStartStop.Click += new System.EventHandler(this.ButtonControllStartStopClick);
            // 
            // AGaugeOperateSpeed
            // 
            this.AGaugeOperateSpeed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AGaugeOperateSpeed.Name = "AGaugeOperateSpeed";
            this.AGaugeOperateSpeed.Size = new System.Drawing.Size(180, 150);
            this.AGaugeOperateSpeed.TabIndex = 1;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel9.ColumnCount = 3;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel28, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel29, 2, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.textBoxOperateMotorRPMOut, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label17, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.textBoxOperateRotorRPMOut, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelOperateTemp, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.textBoxOperateTemp, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.textBoxOperateInputVoltage, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.textBoxOperatePowerIn, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.label7, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.textBoxOperateCurrentOut, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.labelOperateV_DC_Bus, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.textBoxOperateV_DC_BusPeak, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.labelOperateV_Motor, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.textBoxOperateVMotorPeak, 1, 7);
            this.tableLayoutPanel5.Controls.Add(this.labelOperateTorque, 0, 8);
            this.tableLayoutPanel5.Controls.Add(this.textBoxOperateTorque, 1, 8);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 9;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            this.label16.Text = "Motor speed";
            // 
            // textBoxOperateMotorRPMOut
            // 
            this.textBoxOperateMotorRPMOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperateMotorRPMOut.Name = "textBoxOperateMotorRPMOut";
            this.textBoxOperateMotorRPMOut.ReadOnly = true;
            this.textBoxOperateMotorRPMOut.Size = new System.Drawing.Size(110, 20);
            this.textBoxOperateMotorRPMOut.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.TabIndex = 2;
            this.label17.Text = "Rotor speed";
            // 
            // textBoxOperateRotorRPMOut
            // 
            this.textBoxOperateRotorRPMOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperateRotorRPMOut.Name = "textBoxOperateRotorRPMOut";
            this.textBoxOperateRotorRPMOut.ReadOnly = true;
            this.textBoxOperateRotorRPMOut.Size = new System.Drawing.Size(110, 20);
            this.textBoxOperateRotorRPMOut.TabIndex = 3;
            // 
            // labelOperateTemp
            // 
            this.labelOperateTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperateTemp.AutoSize = true;
            this.labelOperateTemp.Name = "labelOperateTemp";
            this.labelOperateTemp.TabIndex = 4;
            this.labelOperateTemp.Text = "Temperature";
            // 
            // textBoxOperateTemp
            // 
            this.textBoxOperateTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperateTemp.Name = "textBoxOperateTemp";
            this.textBoxOperateTemp.ReadOnly = true;
            this.textBoxOperateTemp.Size = new System.Drawing.Size(110, 20);
            this.textBoxOperateTemp.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.TabIndex = 6;
            this.label6.Text = "Input voltage";
            // 
            // textBoxOperateInputVoltage
            // 
            this.textBoxOperateInputVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperateInputVoltage.Name = "textBoxOperateInputVoltage";
            this.textBoxOperateInputVoltage.ReadOnly = true;
            this.textBoxOperateInputVoltage.Size = new System.Drawing.Size(110, 20);
            this.textBoxOperateInputVoltage.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Input power";
            // 
            // textBoxOperatePowerIn
            // 
            this.textBoxOperatePowerIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperatePowerIn.Name = "textBoxOperatePowerIn";
            this.textBoxOperatePowerIn.ReadOnly = true;
            this.textBoxOperatePowerIn.Size = new System.Drawing.Size(110, 20);
            this.textBoxOperatePowerIn.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.TabIndex = 10;
            this.label7.Text = "Output current";
            // 
            // textBoxOperateCurrentOut
            // 
            this.textBoxOperateCurrentOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperateCurrentOut.Name = "textBoxOperateCurrentOut";
            this.textBoxOperateCurrentOut.ReadOnly = true;
            this.textBoxOperateCurrentOut.Size = new System.Drawing.Size(110, 20);
            this.textBoxOperateCurrentOut.TabIndex = 11;
            // 
            // labelOperateV_DC_Bus
            // 
            this.labelOperateV_DC_Bus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperateV_DC_Bus.AutoSize = true;
            this.labelOperateV_DC_Bus.Name = "labelOperateV_DC_Bus";
            this.labelOperateV_DC_Bus.TabIndex = 12;
            this.labelOperateV_DC_Bus.Text = "V DC bus peak";
            // 
            // textBoxOperateV_DC_BusPeak
            // 
            this.textBoxOperateV_DC_BusPeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperateV_DC_BusPeak.Name = "textBoxOperateV_DC_BusPeak";
            this.textBoxOperateV_DC_BusPeak.ReadOnly = true;
            this.textBoxOperateV_DC_BusPeak.Size = new System.Drawing.Size(110, 20);
            this.textBoxOperateV_DC_BusPeak.TabIndex = 13;
            // 
            // labelOperateV_Motor
            // 
            this.labelOperateV_Motor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperateV_Motor.AutoSize = true;
            this.labelOperateV_Motor.Name = "labelOperateV_Motor";
            this.labelOperateV_Motor.TabIndex = 14;
            this.labelOperateV_Motor.Text = "V motor peak";
            // 
            // textBoxOperateVMotorPeak
            // 
            this.textBoxOperateVMotorPeak.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperateVMotorPeak.Name = "textBoxOperateVMotorPeak";
            this.textBoxOperateVMotorPeak.ReadOnly = true;
            this.textBoxOperateVMotorPeak.Size = new System.Drawing.Size(110, 20);
            this.textBoxOperateVMotorPeak.TabIndex = 15;
            // 
            // labelOperateTorque
            // 
            this.labelOperateTorque.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperateTorque.AutoSize = true;
            this.labelOperateTorque.Name = "labelOperateTorque";
            this.labelOperateTorque.TabIndex = 16;
            this.labelOperateTorque.Text = "Torque";
            // 
            // textBoxOperateTorque
            // 
            this.textBoxOperateTorque.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperateTorque.Name = "textBoxOperateTorque";
            this.textBoxOperateTorque.ReadOnly = true;
            this.textBoxOperateTorque.Size = new System.Drawing.Size(110, 20);
            this.textBoxOperateTorque.TabIndex = 17;
            // 
            // tableLayoutPanel28
            // 
            this.tableLayoutPanel28.AutoSize = true;
            this.tableLayoutPanel28.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel28.ColumnCount = 1;
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel28.Controls.Add(this.radioButtonOperateMotorRPM_graphYAxis_1, 0, 0);
            this.tableLayoutPanel28.Controls.Add(this.radioButtonOperateRotorRPM_graphYAxis_1, 0, 1);
            this.tableLayoutPanel28.Controls.Add(this.radioButtonOperateTemp_graphYAxis_1, 0, 2);
            this.tableLayoutPanel28.Controls.Add(this.radioButtonOperateInputVoltage_graphYAxis_1, 0, 3);
            this.tableLayoutPanel28.Controls.Add(this.radioButtonOperateInputPower_graphYAxis_1, 0, 4);
            this.tableLayoutPanel28.Controls.Add(this.radioButtonOperateIOut_graphYAxis_1, 0, 5);
            this.tableLayoutPanel28.Controls.Add(this.radioButtonOperateV_DC_Bus_graphYAxis_1, 0, 6);
            this.tableLayoutPanel28.Controls.Add(this.radioButtonOperateV_Motor_graphYAxis_1, 0, 7);
            this.tableLayoutPanel28.Controls.Add(this.radioButtonOperateTorque_graphYAxis_1, 0, 8);
            this.tableLayoutPanel28.Name = "tableLayoutPanel28";
            this.tableLayoutPanel28.RowCount = 9;
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel28.TabIndex = 1;
            // 
            // radioButtonOperateMotorRPM_graphYAxis_1
            // 
            this.radioButtonOperateMotorRPM_graphYAxis_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateMotorRPM_graphYAxis_1.AutoSize = true;
            this.radioButtonOperateMotorRPM_graphYAxis_1.Name = "radioButtonOperateMotorRPM_graphYAxis_1";
            this.radioButtonOperateMotorRPM_graphYAxis_1.TabIndex = 0;
            this.radioButtonOperateMotorRPM_graphYAxis_1.TabStop = true;
            this.radioButtonOperateMotorRPM_graphYAxis_1.Text = "Left";
            this.radioButtonOperateMotorRPM_graphYAxis_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateRotorRPM_graphYAxis_1
            // 
            this.radioButtonOperateRotorRPM_graphYAxis_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateRotorRPM_graphYAxis_1.AutoSize = true;
            this.radioButtonOperateRotorRPM_graphYAxis_1.Name = "radioButtonOperateRotorRPM_graphYAxis_1";
            this.radioButtonOperateRotorRPM_graphYAxis_1.TabIndex = 1;
            this.radioButtonOperateRotorRPM_graphYAxis_1.TabStop = true;
            this.radioButtonOperateRotorRPM_graphYAxis_1.Text = "Left";
            this.radioButtonOperateRotorRPM_graphYAxis_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateTemp_graphYAxis_1
            // 
            this.radioButtonOperateTemp_graphYAxis_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateTemp_graphYAxis_1.AutoSize = true;
            this.radioButtonOperateTemp_graphYAxis_1.Name = "radioButtonOperateTemp_graphYAxis_1";
            this.radioButtonOperateTemp_graphYAxis_1.TabIndex = 2;
            this.radioButtonOperateTemp_graphYAxis_1.TabStop = true;
            this.radioButtonOperateTemp_graphYAxis_1.Text = "Left";
            this.radioButtonOperateTemp_graphYAxis_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateInputVoltage_graphYAxis_1
            // 
            this.radioButtonOperateInputVoltage_graphYAxis_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateInputVoltage_graphYAxis_1.AutoSize = true;
            this.radioButtonOperateInputVoltage_graphYAxis_1.Name = "radioButtonOperateInputVoltage_graphYAxis_1";
            this.radioButtonOperateInputVoltage_graphYAxis_1.TabIndex = 3;
            this.radioButtonOperateInputVoltage_graphYAxis_1.TabStop = true;
            this.radioButtonOperateInputVoltage_graphYAxis_1.Text = "Left";
            this.radioButtonOperateInputVoltage_graphYAxis_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateInputPower_graphYAxis_1
            // 
            this.radioButtonOperateInputPower_graphYAxis_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateInputPower_graphYAxis_1.AutoSize = true;
            this.radioButtonOperateInputPower_graphYAxis_1.Name = "radioButtonOperateInputPower_graphYAxis_1";
            this.radioButtonOperateInputPower_graphYAxis_1.TabIndex = 4;
            this.radioButtonOperateInputPower_graphYAxis_1.TabStop = true;
            this.radioButtonOperateInputPower_graphYAxis_1.Text = "Left";
            this.radioButtonOperateInputPower_graphYAxis_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateIOut_graphYAxis_1
            // 
            this.radioButtonOperateIOut_graphYAxis_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateIOut_graphYAxis_1.AutoSize = true;
            this.radioButtonOperateIOut_graphYAxis_1.Name = "radioButtonOperateIOut_graphYAxis_1";
            this.radioButtonOperateIOut_graphYAxis_1.TabIndex = 5;
            this.radioButtonOperateIOut_graphYAxis_1.TabStop = true;
            this.radioButtonOperateIOut_graphYAxis_1.Text = "Left";
            this.radioButtonOperateIOut_graphYAxis_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateV_DC_Bus_graphYAxis_1
            // 
            this.radioButtonOperateV_DC_Bus_graphYAxis_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateV_DC_Bus_graphYAxis_1.AutoSize = true;
            this.radioButtonOperateV_DC_Bus_graphYAxis_1.Name = "radioButtonOperateV_DC_Bus_graphYAxis_1";
            this.radioButtonOperateV_DC_Bus_graphYAxis_1.TabIndex = 6;
            this.radioButtonOperateV_DC_Bus_graphYAxis_1.TabStop = true;
            this.radioButtonOperateV_DC_Bus_graphYAxis_1.Text = "Left";
            this.radioButtonOperateV_DC_Bus_graphYAxis_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateV_Motor_graphYAxis_1
            // 
            this.radioButtonOperateV_Motor_graphYAxis_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateV_Motor_graphYAxis_1.AutoSize = true;
            this.radioButtonOperateV_Motor_graphYAxis_1.Name = "radioButtonOperateV_Motor_graphYAxis_1";
            this.radioButtonOperateV_Motor_graphYAxis_1.TabIndex = 7;
            this.radioButtonOperateV_Motor_graphYAxis_1.TabStop = true;
            this.radioButtonOperateV_Motor_graphYAxis_1.Text = "Left";
            this.radioButtonOperateV_Motor_graphYAxis_1.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateTorque_graphYAxis_1
            // 
            this.radioButtonOperateTorque_graphYAxis_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateTorque_graphYAxis_1.AutoSize = true;
            this.radioButtonOperateTorque_graphYAxis_1.Name = "radioButtonOperateTorque_graphYAxis_1";
            this.radioButtonOperateTorque_graphYAxis_1.TabIndex = 8;
            this.radioButtonOperateTorque_graphYAxis_1.TabStop = true;
            this.radioButtonOperateTorque_graphYAxis_1.Text = "Left";
            this.radioButtonOperateTorque_graphYAxis_1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel29
            // 
            this.tableLayoutPanel29.AutoSize = true;
            this.tableLayoutPanel29.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel29.ColumnCount = 1;
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel29.Controls.Add(this.radioButtonOperateMotorRPM_graphYAxis_2, 0, 0);
            this.tableLayoutPanel29.Controls.Add(this.radioButtonOperateRotorRPM_graphYAxis_2, 0, 1);
            this.tableLayoutPanel29.Controls.Add(this.radioButtonOperateTemp_graphYAxis_2, 0, 2);
            this.tableLayoutPanel29.Controls.Add(this.radioButtonOperateInputVoltage_graphYAxis_2, 0, 3);
            this.tableLayoutPanel29.Controls.Add(this.radioButtonOperateInputPower_graphYAxis_2, 0, 4);
            this.tableLayoutPanel29.Controls.Add(this.radioButtonOperateIOut_graphYAxis_2, 0, 5);
            this.tableLayoutPanel29.Controls.Add(this.radioButtonOperateV_DC_Bus_graphYAxis_2, 0, 6);
            this.tableLayoutPanel29.Controls.Add(this.radioButtonOperateV_Motor_graphYAxis_2, 0, 7);
            this.tableLayoutPanel29.Controls.Add(this.radioButtonOperateTorque_graphYAxis_2, 0, 8);
            this.tableLayoutPanel29.Name = "tableLayoutPanel29";
            this.tableLayoutPanel29.RowCount = 9;
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel29.TabIndex = 2;
            // 
            // radioButtonOperateMotorRPM_graphYAxis_2
            // 
            this.radioButtonOperateMotorRPM_graphYAxis_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateMotorRPM_graphYAxis_2.AutoSize = true;
            this.radioButtonOperateMotorRPM_graphYAxis_2.Name = "radioButtonOperateMotorRPM_graphYAxis_2";
            this.radioButtonOperateMotorRPM_graphYAxis_2.TabIndex = 0;
            this.radioButtonOperateMotorRPM_graphYAxis_2.TabStop = true;
            this.radioButtonOperateMotorRPM_graphYAxis_2.Text = "Right";
            this.radioButtonOperateMotorRPM_graphYAxis_2.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateRotorRPM_graphYAxis_2
            // 
            this.radioButtonOperateRotorRPM_graphYAxis_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateRotorRPM_graphYAxis_2.AutoSize = true;
            this.radioButtonOperateRotorRPM_graphYAxis_2.Name = "radioButtonOperateRotorRPM_graphYAxis_2";
            this.radioButtonOperateRotorRPM_graphYAxis_2.TabIndex = 1;
            this.radioButtonOperateRotorRPM_graphYAxis_2.TabStop = true;
            this.radioButtonOperateRotorRPM_graphYAxis_2.Text = "Right";
            this.radioButtonOperateRotorRPM_graphYAxis_2.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateTemp_graphYAxis_2
            // 
            this.radioButtonOperateTemp_graphYAxis_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateTemp_graphYAxis_2.AutoSize = true;
            this.radioButtonOperateTemp_graphYAxis_2.Name = "radioButtonOperateTemp_graphYAxis_2";
            this.radioButtonOperateTemp_graphYAxis_2.TabIndex = 2;
            this.radioButtonOperateTemp_graphYAxis_2.TabStop = true;
            this.radioButtonOperateTemp_graphYAxis_2.Text = "Right";
            this.radioButtonOperateTemp_graphYAxis_2.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateInputVoltage_graphYAxis_2
            // 
            this.radioButtonOperateInputVoltage_graphYAxis_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateInputVoltage_graphYAxis_2.AutoSize = true;
            this.radioButtonOperateInputVoltage_graphYAxis_2.Name = "radioButtonOperateInputVoltage_graphYAxis_2";
            this.radioButtonOperateInputVoltage_graphYAxis_2.TabIndex = 3;
            this.radioButtonOperateInputVoltage_graphYAxis_2.TabStop = true;
            this.radioButtonOperateInputVoltage_graphYAxis_2.Text = "Right";
            this.radioButtonOperateInputVoltage_graphYAxis_2.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateInputPower_graphYAxis_2
            // 
            this.radioButtonOperateInputPower_graphYAxis_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateInputPower_graphYAxis_2.AutoSize = true;
            this.radioButtonOperateInputPower_graphYAxis_2.Name = "radioButtonOperateInputPower_graphYAxis_2";
            this.radioButtonOperateInputPower_graphYAxis_2.TabIndex = 4;
            this.radioButtonOperateInputPower_graphYAxis_2.TabStop = true;
            this.radioButtonOperateInputPower_graphYAxis_2.Text = "Right";
            this.radioButtonOperateInputPower_graphYAxis_2.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateIOut_graphYAxis_2
            // 
            this.radioButtonOperateIOut_graphYAxis_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateIOut_graphYAxis_2.AutoSize = true;
            this.radioButtonOperateIOut_graphYAxis_2.Name = "radioButtonOperateIOut_graphYAxis_2";
            this.radioButtonOperateIOut_graphYAxis_2.TabIndex = 5;
            this.radioButtonOperateIOut_graphYAxis_2.TabStop = true;
            this.radioButtonOperateIOut_graphYAxis_2.Text = "Right";
            this.radioButtonOperateIOut_graphYAxis_2.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateV_DC_Bus_graphYAxis_2
            // 
            this.radioButtonOperateV_DC_Bus_graphYAxis_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateV_DC_Bus_graphYAxis_2.AutoSize = true;
            this.radioButtonOperateV_DC_Bus_graphYAxis_2.Name = "radioButtonOperateV_DC_Bus_graphYAxis_2";
            this.radioButtonOperateV_DC_Bus_graphYAxis_2.TabIndex = 6;
            this.radioButtonOperateV_DC_Bus_graphYAxis_2.TabStop = true;
            this.radioButtonOperateV_DC_Bus_graphYAxis_2.Text = "Right";
            this.radioButtonOperateV_DC_Bus_graphYAxis_2.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateV_Motor_graphYAxis_2
            // 
            this.radioButtonOperateV_Motor_graphYAxis_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateV_Motor_graphYAxis_2.AutoSize = true;
            this.radioButtonOperateV_Motor_graphYAxis_2.Name = "radioButtonOperateV_Motor_graphYAxis_2";
            this.radioButtonOperateV_Motor_graphYAxis_2.TabIndex = 7;
            this.radioButtonOperateV_Motor_graphYAxis_2.TabStop = true;
            this.radioButtonOperateV_Motor_graphYAxis_2.Text = "Right";
            this.radioButtonOperateV_Motor_graphYAxis_2.UseVisualStyleBackColor = true;
            // 
            // radioButtonOperateTorque_graphYAxis_2
            // 
            this.radioButtonOperateTorque_graphYAxis_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOperateTorque_graphYAxis_2.AutoSize = true;
            this.radioButtonOperateTorque_graphYAxis_2.Name = "radioButtonOperateTorque_graphYAxis_2";
            this.radioButtonOperateTorque_graphYAxis_2.TabIndex = 8;
            this.radioButtonOperateTorque_graphYAxis_2.TabStop = true;
            this.radioButtonOperateTorque_graphYAxis_2.Text = "Right";
            this.radioButtonOperateTorque_graphYAxis_2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel42
            // 
            this.tableLayoutPanel42.AutoSize = true;
            this.tableLayoutPanel42.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel42.ColumnCount = 2;
            this.tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel42.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel42.Controls.Add(this.flashLedOperateTestModeActive, 0, 0);
            this.tableLayoutPanel42.Controls.Add(this.labelOperateTestModeActive, 1, 0);
            this.tableLayoutPanel42.Controls.Add(this.flashLedOperatePurgingActive, 0, 1);
            this.tableLayoutPanel42.Controls.Add(this.labelOperatePurgingActive, 1, 1);
            this.tableLayoutPanel42.Controls.Add(this.flashLedOperateFixedSpeedActive, 0, 2);
            this.tableLayoutPanel42.Controls.Add(this.labelOperateFixedSpeedActive, 1, 2);
            this.tableLayoutPanel42.Name = "tableLayoutPanel42";
            this.tableLayoutPanel42.RowCount = 3;
            this.tableLayoutPanel42.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel42.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel42.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel42.TabIndex = 3;
            // 
            // flashLedOperateTestModeActive
            // 
            this.flashLedOperateTestModeActive.Name = "flashLedOperateTestModeActive";
            this.flashLedOperateTestModeActive.Size = new System.Drawing.Size(20, 20);
            this.flashLedOperateTestModeActive.TabIndex = 0;
            // 
            // labelOperateTestModeActive
            // 
            this.labelOperateTestModeActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperateTestModeActive.AutoSize = true;
            this.labelOperateTestModeActive.Name = "labelOperateTestModeActive";
            this.labelOperateTestModeActive.TabIndex = 1;
            this.labelOperateTestModeActive.Text = "Test mode active";
            // 
            // flashLedOperatePurgingActive
            // 
            this.flashLedOperatePurgingActive.Name = "flashLedOperatePurgingActive";
            this.flashLedOperatePurgingActive.Size = new System.Drawing.Size(20, 20);
            this.flashLedOperatePurgingActive.TabIndex = 2;
            // 
            // labelOperatePurgingActive
            // 
            this.labelOperatePurgingActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperatePurgingActive.AutoSize = true;
            this.labelOperatePurgingActive.Name = "labelOperatePurgingActive";
            this.labelOperatePurgingActive.TabIndex = 3;
            this.labelOperatePurgingActive.Text = "Purging active";
            // 
            // flashLedOperateFixedSpeedActive
            // 
            this.flashLedOperateFixedSpeedActive.Name = "flashLedOperateFixedSpeedActive";
            this.flashLedOperateFixedSpeedActive.Size = new System.Drawing.Size(20, 20);
            this.flashLedOperateFixedSpeedActive.TabIndex = 4;
            // 
            // labelOperateFixedSpeedActive
            // 
            this.labelOperateFixedSpeedActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOperateFixedSpeedActive.AutoSize = true;
            this.labelOperateFixedSpeedActive.Name = "labelOperateFixedSpeedActive";
            this.labelOperateFixedSpeedActive.TabIndex = 5;
            this.labelOperateFixedSpeedActive.Text = "Fixed speed active";
            // 
            // buttonOperateResetAlarm
            // 
            this.buttonOperateResetAlarm.Name = "buttonOperateResetAlarm";
            this.buttonOperateResetAlarm.Size = new System.Drawing.Size(120, 23);
            this.buttonOperateResetAlarm.TabIndex = 4;
            this.buttonOperateResetAlarm.Text = "Reset alarm";
            this.buttonOperateResetAlarm.UseVisualStyleBackColor = true;
            this.buttonOperateResetAlarm.Click += new System.EventHandler(this.ButtonOperateResetAlarmClick);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.TabIndex = 5;
            this.label8.Text = "Alarms and warnings";
            // 
            // textBoxOperateAlarm
            // 
            this.textBoxOperateAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOperateAlarm.Multiline = true;
            this.textBoxOperateAlarm.Name = "textBoxOperateAlarm";
            this.textBoxOperateAlarm.ReadOnly = true;
            this.textBoxOperateAlarm.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.operatePlotSurface2D1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // operatePlotSurface2D1
            // 
            this.operatePlotSurface2D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operatePlotSurface2D1.Name = "operatePlotSurface2D1";
            this.operatePlotSurface2D1.Size = new System.Drawing.Size(800, 600);
            this.operatePlotSurface2D1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.checkBoxOperateGraphShowPerRotation);
            this.flowLayoutPanel2.Controls.Add(this.numericUpDownOperationGrafRotationsToShow);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxOperateGraphShowRotorGuardePulses);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxOperateLogToFile);
            this.flowLayoutPanel2.Controls.Add(this.label18);
            this.flowLayoutPanel2.Controls.Add(this.textBoxOperateLogFilename);
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // checkBoxOperateGraphShowPerRotation
            // 
            this.checkBoxOperateGraphShowPerRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOperateGraphShowPerRotation.AutoSize = true;
            this.checkBoxOperateGraphShowPerRotation.Name = "checkBoxOperateGraphShowPerRotation";
            this.checkBoxOperateGraphShowPerRotation.TabIndex = 0;
            this.checkBoxOperateGraphShowPerRotation.Text = "Show last rotations";
            this.checkBoxOperateGraphShowPerRotation.UseVisualStyleBackColor = true;
            this.checkBoxOperateGraphShowPerRotation.CheckedChanged += new System.EventHandler(this.CheckBoxOperateGraphShowPerRotationCheckedChanged);
            // 
            // numericUpDownOperationGrafRotationsToShow
            // 
            this.numericUpDownOperationGrafRotationsToShow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownOperationGrafRotationsToShow.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownOperationGrafRotationsToShow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownOperationGrafRotationsToShow.Name = "numericUpDownOperationGrafRotationsToShow";
            this.numericUpDownOperationGrafRotationsToShow.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownOperationGrafRotationsToShow.TabIndex = 1;
            this.numericUpDownOperationGrafRotationsToShow.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // checkBoxOperateGraphShowRotorGuardePulses
            // 
            this.checkBoxOperateGraphShowRotorGuardePulses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOperateGraphShowRotorGuardePulses.AutoSize = true;
            this.checkBoxOperateGraphShowRotorGuardePulses.Name = "checkBoxOperateGraphShowRotorGuardePulses";
            this.checkBoxOperateGraphShowRotorGuardePulses.TabIndex = 2;
            this.checkBoxOperateGraphShowRotorGuardePulses.Text = "Show rotor guard pulses";
            this.checkBoxOperateGraphShowRotorGuardePulses.UseVisualStyleBackColor = true;
            // 
            // checkBoxOperateLogToFile
            // 
            this.checkBoxOperateLogToFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOperateLogToFile.AutoSize = true;
            this.checkBoxOperateLogToFile.Name = "checkBoxOperateLogToFile";
            this.checkBoxOperateLogToFile.TabIndex = 3;
            this.checkBoxOperateLogToFile.Text = "Log to file";
            this.checkBoxOperateLogToFile.UseVisualStyleBackColor = true;
            this.checkBoxOperateLogToFile.CheckedChanged += new System.EventHandler(this.CheckBoxOperateLogToFileCheckedChanged);
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.TabIndex = 4;
            this.label18.Text = "File";
            // 
            // textBoxOperateLogFilename
            // 
            this.textBoxOperateLogFilename.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOperateLogFilename.Name = "textBoxOperateLogFilename";
            this.textBoxOperateLogFilename.Size = new System.Drawing.Size(400, 20);
            this.textBoxOperateLogFilename.TabIndex = 5;
            this.textBoxOperateLogFilename.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxOperateLogFilenameKeyDown);
            // 
            // tabPageConfigure
            // 
            this.tabPageConfigure.Controls.Add(this.flowLayoutPanel4);
            this.tabPageConfigure.AutoScroll = true;
            this.tabPageConfigure.Name = "tabPageConfigure";
            this.tabPageConfigure.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPageConfigure.TabIndex = 2;
            this.tabPageConfigure.Text = "Configure";
            this.tabPageConfigure.UseVisualStyleBackColor = true;
            this.tabPageConfigure.Enter += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.groupBoxConfigure);
            this.flowLayoutPanel4.Controls.Add(this.groupBoxConfigureBasicUserDataSettings);
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.TabIndex = 0;
            // 
            // groupBoxConfigure
            // 
            this.groupBoxConfigure.Controls.Add(this.tableLayoutPanelConfigureControllerConfig);
            this.groupBoxConfigure.AutoSize = true;
            this.groupBoxConfigure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxConfigure.Name = "groupBoxConfigure";
            this.groupBoxConfigure.TabIndex = 0;
            this.groupBoxConfigure.Text = "Controller configuration";
            // 
            // tableLayoutPanelConfigureControllerConfig
            // 
            this.tableLayoutPanelConfigureControllerConfig.AutoSize = true;
            this.tableLayoutPanelConfigureControllerConfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelConfigureControllerConfig.ColumnCount = 2;
            this.tableLayoutPanelConfigureControllerConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelConfigureControllerConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureMinRPM, 0, 0);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureRPMMin, 1, 0);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureMaxRPM, 0, 1);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureRPMMax, 1, 1);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureRampTimeUp, 1, 2);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.label13, 0, 3);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureRampTimeDown, 1, 3);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureRotationDirection, 0, 4);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.comboBoxConfigureRotationDirection, 1, 4);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureSpeedResolution, 0, 5);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.comboBoxConfigureSpeedResolution, 1, 5);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureMaxIout, 0, 6);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureMaxIOut, 1, 6);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureBoostCurrent, 0, 7);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureBoostCurrent, 1, 7);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureBoostTime, 0, 8);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureBoostTime, 1, 8);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureHoldingTorque, 0, 9);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureHoldingTorque, 1, 9);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigurePurgingInterval, 0, 10);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigurePurgingInterval, 1, 10);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigurePurgingRotations, 0, 11);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigurePurgingRotations, 1, 11);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureThermistorThreshhold, 0, 12);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureThermistorThreshhold, 1, 12);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureUminHz, 0, 13);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureUminHz, 1, 13);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureFreqUmax, 0, 14);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureFreqUmax, 1, 14);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureExpSet, 0, 15);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureExpSet, 1, 15);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureACMotorPolePairs, 0, 16);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureACMotorPolePairs, 1, 16);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureGearRatio, 0, 17);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureGearRatio, 1, 17);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureFixedSpeed, 0, 18);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.numericUpDownConfigureFixedSpeed, 1, 18);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureMotorVariant, 0, 19);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.comboBoxConfigureMotorVariant, 1, 19);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.tableLayoutPanelConfigureMotorVariant, 1, 20);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.labelConfigureRotorVariant, 0, 21);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.comboBoxConfigureRotorVariant, 1, 21);
            this.tableLayoutPanelConfigureControllerConfig.Controls.Add(this.tableLayoutPanelConfigureRotorVariant, 1, 22);
            this.tableLayoutPanelConfigureControllerConfig.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanelConfigureControllerConfig.Name = "tableLayoutPanelConfigureControllerConfig";
            this.tableLayoutPanelConfigureControllerConfig.RowCount = 23;
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureControllerConfig.TabIndex = 0;
            // 
            // labelConfigureMinRPM
            // 
            this.labelConfigureMinRPM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureMinRPM.AutoSize = true;
            this.labelConfigureMinRPM.Name = "labelConfigureMinRPM";
            this.labelConfigureMinRPM.TabIndex = 0;
            this.labelConfigureMinRPM.Text = "Min. speed [RPM]";
            // 
            // numericUpDownConfigureRPMMin
            // 
            this.numericUpDownConfigureRPMMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureRPMMin.DecimalPlaces = 1;
            this.numericUpDownConfigureRPMMin.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.numericUpDownConfigureRPMMin.Name = "numericUpDownConfigureRPMMin";
            this.numericUpDownConfigureRPMMin.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureRPMMin.TabIndex = 1;
            this.numericUpDownConfigureRPMMin.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureMaxRPM
            // 
            this.labelConfigureMaxRPM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureMaxRPM.AutoSize = true;
            this.labelConfigureMaxRPM.Name = "labelConfigureMaxRPM";
            this.labelConfigureMaxRPM.TabIndex = 2;
            this.labelConfigureMaxRPM.Text = "Max. speed [RPM]";
            // 
            // numericUpDownConfigureRPMMax
            // 
            this.numericUpDownConfigureRPMMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureRPMMax.DecimalPlaces = 1;
            this.numericUpDownConfigureRPMMax.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.numericUpDownConfigureRPMMax.Name = "numericUpDownConfigureRPMMax";
            this.numericUpDownConfigureRPMMax.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureRPMMax.TabIndex = 3;
            this.numericUpDownConfigureRPMMax.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.TabIndex = 4;
            this.label12.Text = "Ramp time up";
            // 
            // numericUpDownConfigureRampTimeUp
            // 
            this.numericUpDownConfigureRampTimeUp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureRampTimeUp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureRampTimeUp.Name = "numericUpDownConfigureRampTimeUp";
            this.numericUpDownConfigureRampTimeUp.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureRampTimeUp.TabIndex = 5;
            this.numericUpDownConfigureRampTimeUp.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.TabIndex = 6;
            this.label13.Text = "Ramp time down";
            // 
            // numericUpDownConfigureRampTimeDown
            // 
            this.numericUpDownConfigureRampTimeDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureRampTimeDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureRampTimeDown.Name = "numericUpDownConfigureRampTimeDown";
            this.numericUpDownConfigureRampTimeDown.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureRampTimeDown.TabIndex = 7;
            this.numericUpDownConfigureRampTimeDown.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureRotationDirection
            // 
            this.labelConfigureRotationDirection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureRotationDirection.AutoSize = true;
            this.labelConfigureRotationDirection.Name = "labelConfigureRotationDirection";
            this.labelConfigureRotationDirection.TabIndex = 8;
            this.labelConfigureRotationDirection.Text = "Rotation direction";
            // 
            // comboBoxConfigureRotationDirection
            // 
            this.comboBoxConfigureRotationDirection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureRotationDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureRotationDirection.FormattingEnabled = true;
            this.comboBoxConfigureRotationDirection.Name = "comboBoxConfigureRotationDirection";
            this.comboBoxConfigureRotationDirection.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureRotationDirection.TabIndex = 9;
            this.toolTip1.SetToolTip(this.comboBoxConfigureRotationDirection, "Direction of rotation of the motor");
            this.comboBoxConfigureRotationDirection.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureRotationDirection.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureSpeedResolution
            // 
            this.labelConfigureSpeedResolution.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureSpeedResolution.AutoSize = true;
            this.labelConfigureSpeedResolution.Name = "labelConfigureSpeedResolution";
            this.labelConfigureSpeedResolution.TabIndex = 10;
            this.labelConfigureSpeedResolution.Text = "Speed resolution";
            // 
            // comboBoxConfigureSpeedResolution
            // 
            this.comboBoxConfigureSpeedResolution.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureSpeedResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureSpeedResolution.FormattingEnabled = true;
            this.comboBoxConfigureSpeedResolution.Name = "comboBoxConfigureSpeedResolution";
            this.comboBoxConfigureSpeedResolution.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureSpeedResolution.TabIndex = 11;
            this.toolTip1.SetToolTip(this.comboBoxConfigureSpeedResolution, "Resolution of the speed values");
            this.comboBoxConfigureSpeedResolution.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureSpeedResolution.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureMaxIout
            // 
            this.labelConfigureMaxIout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureMaxIout.AutoSize = true;
            this.labelConfigureMaxIout.Name = "labelConfigureMaxIout";
            this.labelConfigureMaxIout.TabIndex = 12;
            this.labelConfigureMaxIout.Text = "Max. output current [A]";
            // 
            // numericUpDownConfigureMaxIOut
            // 
            this.numericUpDownConfigureMaxIOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureMaxIOut.DecimalPlaces = 3;
            this.numericUpDownConfigureMaxIOut.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownConfigureMaxIOut.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            196608});
            this.numericUpDownConfigureMaxIOut.Name = "numericUpDownConfigureMaxIOut";
            this.numericUpDownConfigureMaxIOut.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureMaxIOut.TabIndex = 13;
            this.numericUpDownConfigureMaxIOut.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureBoostCurrent
            // 
            this.labelConfigureBoostCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureBoostCurrent.AutoSize = true;
            this.labelConfigureBoostCurrent.Name = "labelConfigureBoostCurrent";
            this.labelConfigureBoostCurrent.TabIndex = 14;
            this.labelConfigureBoostCurrent.Text = "Boost current [A]";
            // 
            // numericUpDownConfigureBoostCurrent
            // 
            this.numericUpDownConfigureBoostCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureBoostCurrent.DecimalPlaces = 3;
            this.numericUpDownConfigureBoostCurrent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownConfigureBoostCurrent.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            196608});
            this.numericUpDownConfigureBoostCurrent.Name = "numericUpDownConfigureBoostCurrent";
            this.numericUpDownConfigureBoostCurrent.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureBoostCurrent.TabIndex = 15;
            this.numericUpDownConfigureBoostCurrent.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureBoostTime
            // 
            this.labelConfigureBoostTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureBoostTime.AutoSize = true;
            this.labelConfigureBoostTime.Name = "labelConfigureBoostTime";
            this.labelConfigureBoostTime.TabIndex = 16;
            this.labelConfigureBoostTime.Text = "Boost time";
            // 
            // numericUpDownConfigureBoostTime
            // 
            this.numericUpDownConfigureBoostTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureBoostTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureBoostTime.Name = "numericUpDownConfigureBoostTime";
            this.numericUpDownConfigureBoostTime.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureBoostTime.TabIndex = 17;
            this.numericUpDownConfigureBoostTime.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureHoldingTorque
            // 
            this.labelConfigureHoldingTorque.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureHoldingTorque.AutoSize = true;
            this.labelConfigureHoldingTorque.Name = "labelConfigureHoldingTorque";
            this.labelConfigureHoldingTorque.TabIndex = 18;
            this.labelConfigureHoldingTorque.Text = "Holding torque";
            // 
            // numericUpDownConfigureHoldingTorque
            // 
            this.numericUpDownConfigureHoldingTorque.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureHoldingTorque.DecimalPlaces = 1;
            this.numericUpDownConfigureHoldingTorque.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownConfigureHoldingTorque.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.numericUpDownConfigureHoldingTorque.Name = "numericUpDownConfigureHoldingTorque";
            this.numericUpDownConfigureHoldingTorque.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureHoldingTorque.TabIndex = 19;
            this.numericUpDownConfigureHoldingTorque.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigurePurgingInterval
            // 
            this.labelConfigurePurgingInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigurePurgingInterval.AutoSize = true;
            this.labelConfigurePurgingInterval.Name = "labelConfigurePurgingInterval";
            this.labelConfigurePurgingInterval.TabIndex = 20;
            this.labelConfigurePurgingInterval.Text = "Purging interval";
            // 
            // numericUpDownConfigurePurgingInterval
            // 
            this.numericUpDownConfigurePurgingInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigurePurgingInterval.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigurePurgingInterval.Name = "numericUpDownConfigurePurgingInterval";
            this.numericUpDownConfigurePurgingInterval.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigurePurgingInterval.TabIndex = 21;
            this.numericUpDownConfigurePurgingInterval.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigurePurgingRotations
            // 
            this.labelConfigurePurgingRotations.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigurePurgingRotations.AutoSize = true;
            this.labelConfigurePurgingRotations.Name = "labelConfigurePurgingRotations";
            this.labelConfigurePurgingRotations.TabIndex = 22;
            this.labelConfigurePurgingRotations.Text = "Purging rotations";
            // 
            // numericUpDownConfigurePurgingRotations
            // 
            this.numericUpDownConfigurePurgingRotations.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigurePurgingRotations.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigurePurgingRotations.Name = "numericUpDownConfigurePurgingRotations";
            this.numericUpDownConfigurePurgingRotations.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigurePurgingRotations.TabIndex = 23;
            this.numericUpDownConfigurePurgingRotations.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureThermistorThreshhold
            // 
            this.labelConfigureThermistorThreshhold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureThermistorThreshhold.AutoSize = true;
            this.labelConfigureThermistorThreshhold.Name = "labelConfigureThermistorThreshhold";
            this.labelConfigureThermistorThreshhold.TabIndex = 24;
            this.labelConfigureThermistorThreshhold.Text = "Thermistor threshold";
            // 
            // numericUpDownConfigureThermistorThreshhold
            // 
            this.numericUpDownConfigureThermistorThreshhold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureThermistorThreshhold.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureThermistorThreshhold.Name = "numericUpDownConfigureThermistorThreshhold";
            this.numericUpDownConfigureThermistorThreshhold.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureThermistorThreshhold.TabIndex = 25;
            this.numericUpDownConfigureThermistorThreshhold.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureUminHz
            // 
            this.labelConfigureUminHz.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureUminHz.AutoSize = true;
            this.labelConfigureUminHz.Name = "labelConfigureUminHz";
            this.labelConfigureUminHz.TabIndex = 26;
            this.labelConfigureUminHz.Text = "U min";
            // 
            // numericUpDownConfigureUminHz
            // 
            this.numericUpDownConfigureUminHz.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureUminHz.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureUminHz.Name = "numericUpDownConfigureUminHz";
            this.numericUpDownConfigureUminHz.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureUminHz.TabIndex = 27;
            this.numericUpDownConfigureUminHz.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureFreqUmax
            // 
            this.labelConfigureFreqUmax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureFreqUmax.AutoSize = true;
            this.labelConfigureFreqUmax.Name = "labelConfigureFreqUmax";
            this.labelConfigureFreqUmax.TabIndex = 28;
            this.labelConfigureFreqUmax.Text = "Frequency at U max [Hz]";
            // 
            // numericUpDownConfigureFreqUmax
            // 
            this.numericUpDownConfigureFreqUmax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureFreqUmax.DecimalPlaces = 2;
            this.numericUpDownConfigureFreqUmax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownConfigureFreqUmax.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            131072});
            this.numericUpDownConfigureFreqUmax.Name = "numericUpDownConfigureFreqUmax";
            this.numericUpDownConfigureFreqUmax.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureFreqUmax.TabIndex = 29;
            this.numericUpDownConfigureFreqUmax.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureExpSet
            // 
            this.labelConfigureExpSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureExpSet.AutoSize = true;
            this.labelConfigureExpSet.Name = "labelConfigureExpSet";
            this.labelConfigureExpSet.TabIndex = 30;
            this.labelConfigureExpSet.Text = "Exponent";
            // 
            // numericUpDownConfigureExpSet
            // 
            this.numericUpDownConfigureExpSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureExpSet.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureExpSet.Name = "numericUpDownConfigureExpSet";
            this.numericUpDownConfigureExpSet.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureExpSet.TabIndex = 31;
            this.numericUpDownConfigureExpSet.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureACMotorPolePairs
            // 
            this.labelConfigureACMotorPolePairs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureACMotorPolePairs.AutoSize = true;
            this.labelConfigureACMotorPolePairs.Name = "labelConfigureACMotorPolePairs";
            this.labelConfigureACMotorPolePairs.TabIndex = 32;
            this.labelConfigureACMotorPolePairs.Text = "AC motor pole pairs";
            // 
            // numericUpDownConfigureACMotorPolePairs
            // 
            this.numericUpDownConfigureACMotorPolePairs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureACMotorPolePairs.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureACMotorPolePairs.Name = "numericUpDownConfigureACMotorPolePairs";
            this.numericUpDownConfigureACMotorPolePairs.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureACMotorPolePairs.TabIndex = 33;
            this.numericUpDownConfigureACMotorPolePairs.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureGearRatio
            // 
            this.labelConfigureGearRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureGearRatio.AutoSize = true;
            this.labelConfigureGearRatio.Name = "labelConfigureGearRatio";
            this.labelConfigureGearRatio.TabIndex = 34;
            this.labelConfigureGearRatio.Text = "Gear ratio";
            // 
            // numericUpDownConfigureGearRatio
            // 
            this.numericUpDownConfigureGearRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureGearRatio.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureGearRatio.Name = "numericUpDownConfigureGearRatio";
            this.numericUpDownConfigureGearRatio.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureGearRatio.TabIndex = 35;
            this.numericUpDownConfigureGearRatio.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureFixedSpeed
            // 
            this.labelConfigureFixedSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureFixedSpeed.AutoSize = true;
            this.labelConfigureFixedSpeed.Name = "labelConfigureFixedSpeed";
            this.labelConfigureFixedSpeed.TabIndex = 36;
            this.labelConfigureFixedSpeed.Text = "Fixed speed";
            // 
            // numericUpDownConfigureFixedSpeed
            // 
            this.numericUpDownConfigureFixedSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureFixedSpeed.DecimalPlaces = 2;
            this.numericUpDownConfigureFixedSpeed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownConfigureFixedSpeed.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            131072});
            this.numericUpDownConfigureFixedSpeed.Name = "numericUpDownConfigureFixedSpeed";
            this.numericUpDownConfigureFixedSpeed.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureFixedSpeed.TabIndex = 37;
            this.numericUpDownConfigureFixedSpeed.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureMotorVariant
            // 
            this.labelConfigureMotorVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureMotorVariant.AutoSize = true;
            this.labelConfigureMotorVariant.Name = "labelConfigureMotorVariant";
            this.labelConfigureMotorVariant.TabIndex = 38;
            this.labelConfigureMotorVariant.Text = "Motor variant";
            // 
            // comboBoxConfigureMotorVariant
            // 
            this.comboBoxConfigureMotorVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureMotorVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureMotorVariant.Name = "comboBoxConfigureMotorVariant";
            this.comboBoxConfigureMotorVariant.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureMotorVariant.TabIndex = 39;
            this.toolTip1.SetToolTip(this.comboBoxConfigureMotorVariant, "Motor variant stored in the drive");
            this.comboBoxConfigureMotorVariant.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // tableLayoutPanelConfigureMotorVariant
            // 
            this.tableLayoutPanelConfigureMotorVariant.AutoSize = true;
            this.tableLayoutPanelConfigureMotorVariant.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelConfigureMotorVariant.ColumnCount = 3;
            this.tableLayoutPanelConfigureMotorVariant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelConfigureMotorVariant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelConfigureMotorVariant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelConfigureMotorVariant.Controls.Add(this.buttonConfigureMotorVariantSave, 0, 0);
            this.tableLayoutPanelConfigureMotorVariant.Controls.Add(this.buttonConfigureMotorVariantDelete, 1, 0);
            this.tableLayoutPanelConfigureMotorVariant.Controls.Add(this.buttonConfigureMotorVariantDeleteAll, 2, 0);
            this.tableLayoutPanelConfigureMotorVariant.Name = "tableLayoutPanelConfigureMotorVariant";
            this.tableLayoutPanelConfigureMotorVariant.RowCount = 1;
            this.tableLayoutPanelConfigureMotorVariant.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureMotorVariant.TabIndex = 40;
            // 
            // buttonConfigureMotorVariantSave
            // 
            this.buttonConfigureMotorVariantSave.Name = "buttonConfigureMotorVariantSave";
            this.buttonConfigureMotorVariantSave.Size = new System.Drawing.Size(70, 23);
            this.buttonConfigureMotorVariantSave.TabIndex = 0;
            this.buttonConfigureMotorVariantSave.Text = "Save";
            this.buttonConfigureMotorVariantSave.UseVisualStyleBackColor = true;
            this.buttonConfigureMotorVariantSave.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // buttonConfigureMotorVariantDelete
            // 
            this.buttonConfigureMotorVariantDelete.Name = "buttonConfigureMotorVariantDelete";
            this.buttonConfigureMotorVariantDelete.Size = new System.Drawing.Size(70, 23);
            this.buttonConfigureMotorVariantDelete.TabIndex = 1;
            this.buttonConfigureMotorVariantDelete.Text = "Delete";
            this.buttonConfigureMotorVariantDelete.UseVisualStyleBackColor = true;
            this.buttonConfigureMotorVariantDelete.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // buttonConfigureMotorVariantDeleteAll
            // 
            this.buttonConfigureMotorVariantDeleteAll.Name = "buttonConfigureMotorVariantDeleteAll";
            this.buttonConfigureMotorVariantDeleteAll.Size = new System.Drawing.Size(70, 23);
            this.buttonConfigureMotorVariantDeleteAll.TabIndex = 2;
            this.buttonConfigureMotorVariantDeleteAll.Text = "Delete all";
            this.buttonConfigureMotorVariantDeleteAll.UseVisualStyleBackColor = true;
            this.buttonConfigureMotorVariantDeleteAll.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // labelConfigureRotorVariant
            // 
            this.labelConfigureRotorVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureRotorVariant.AutoSize = true;
            this.labelConfigureRotorVariant.Name = "labelConfigureRotorVariant";
            this.labelConfigureRotorVariant.TabIndex = 41;
            this.labelConfigureRotorVariant.Text = "Rotor variant";
            // 
            // comboBoxConfigureRotorVariant
            // 
            this.comboBoxConfigureRotorVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureRotorVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureRotorVariant.Name = "comboBoxConfigureRotorVariant";
            this.comboBoxConfigureRotorVariant.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureRotorVariant.TabIndex = 42;
            this.toolTip1.SetToolTip(this.comboBoxConfigureRotorVariant, "Rotor variant stored in the drive");
            this.comboBoxConfigureRotorVariant.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // tableLayoutPanelConfigureRotorVariant
            // 
            this.tableLayoutPanelConfigureRotorVariant.AutoSize = true;
            this.tableLayoutPanelConfigureRotorVariant.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelConfigureRotorVariant.ColumnCount = 3;
            this.tableLayoutPanelConfigureRotorVariant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelConfigureRotorVariant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelConfigureRotorVariant.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelConfigureRotorVariant.Controls.Add(this.buttonConfigureRotorVariantSave, 0, 0);
            this.tableLayoutPanelConfigureRotorVariant.Controls.Add(this.buttonConfigureRotorVariantDelete, 1, 0);
            this.tableLayoutPanelConfigureRotorVariant.Controls.Add(this.buttonConfigureRotorVariantDeleteAll, 2, 0);
            this.tableLayoutPanelConfigureRotorVariant.Name = "tableLayoutPanelConfigureRotorVariant";
            this.tableLayoutPanelConfigureRotorVariant.RowCount = 1;
            this.tableLayoutPanelConfigureRotorVariant.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelConfigureRotorVariant.TabIndex = 43;
            // 
            // buttonConfigureRotorVariantSave
            // 
            this.buttonConfigureRotorVariantSave.Name = "buttonConfigureRotorVariantSave";
            this.buttonConfigureRotorVariantSave.Size = new System.Drawing.Size(70, 23);
            this.buttonConfigureRotorVariantSave.TabIndex = 0;
            this.buttonConfigureRotorVariantSave.Text = "Save";
            this.buttonConfigureRotorVariantSave.UseVisualStyleBackColor = true;
            this.buttonConfigureRotorVariantSave.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // buttonConfigureRotorVariantDelete
            // 
            this.buttonConfigureRotorVariantDelete.Name = "buttonConfigureRotorVariantDelete";
            this.buttonConfigureRotorVariantDelete.Size = new System.Drawing.Size(70, 23);
            this.buttonConfigureRotorVariantDelete.TabIndex = 1;
            this.buttonConfigureRotorVariantDelete.Text = "Delete";
            this.buttonConfigureRotorVariantDelete.UseVisualStyleBackColor = true;
            this.buttonConfigureRotorVariantDelete.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // buttonConfigureRotorVariantDeleteAll
            // 
            this.buttonConfigureRotorVariantDeleteAll.Name = "buttonConfigureRotorVariantDeleteAll";
            this.buttonConfigureRotorVariantDeleteAll.Size = new System.Drawing.Size(70, 23);
            this.buttonConfigureRotorVariantDeleteAll.TabIndex = 2;
            this.buttonConfigureRotorVariantDeleteAll.Text = "Delete all";
            this.buttonConfigureRotorVariantDeleteAll.UseVisualStyleBackColor = true;
            this.buttonConfigureRotorVariantDeleteAll.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // groupBoxConfigureBasicUserDataSettings
            // 
            this.groupBoxConfigureBasicUserDataSettings.Controls.Add(this.tableLayoutPanel19);
            this.groupBoxConfigureBasicUserDataSettings.AutoSize = true;
            this.groupBoxConfigureBasicUserDataSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxConfigureBasicUserDataSettings.Name = "groupBoxConfigureBasicUserDataSettings";
            this.groupBoxConfigureBasicUserDataSettings.TabIndex = 1;
            this.groupBoxConfigureBasicUserDataSettings.Text = "User data settings";
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.AutoSize = true;
            this.tableLayoutPanel19.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel19.ColumnCount = 3;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureRotorGuard, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureRotorGuard, 1, 0);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigurePulsesPerRotation, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.numericUpDownConfigurePulsesPerRotation, 1, 1);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureNoOfRetries, 0, 2);
            this.tableLayoutPanel19.Controls.Add(this.numericUpDownConfigureNoOfRetries, 1, 2);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigurePulleySize, 0, 3);
            this.tableLayoutPanel19.Controls.Add(this.numericUpDownConfigurePulleySize, 1, 3);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureRotorSize, 0, 4);
            this.tableLayoutPanel19.Controls.Add(this.numericUpDownConfigureRotorSize, 1, 4);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureSpeedControl, 0, 5);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureSpeedControlSource, 1, 5);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureStart_Stop, 0, 6);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureStartStopSource, 1, 6);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureSpeedCompensation, 0, 7);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureSpeedCompensation, 1, 7);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureKFaktor, 0, 8);
            this.tableLayoutPanel19.Controls.Add(this.numericUpDownConfigureKFactor, 1, 8);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureDigitalInput1, 0, 9);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureDigitalInput1, 1, 9);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureDigitalInput2, 0, 10);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureDigitalInput2, 1, 10);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureDigitalInput3, 0, 11);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureDigitalInput3, 1, 11);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureDigitalInput4, 0, 12);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureDigitalInput4, 1, 12);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureDigitalOutput1, 0, 13);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureDigitalOutput1, 1, 13);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureAnalogOutput1, 0, 14);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureAnalogOutput1, 1, 14);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureAnalogInput2, 0, 15);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureAnalogInput2, 1, 15);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureStartingVoltage, 0, 16);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureStartingVoltage, 1, 16);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureRelayOutput1, 0, 17);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureRelayOutput1, 1, 17);
            this.tableLayoutPanel19.Controls.Add(this.labelConfigureRelayOutput2, 0, 18);
            this.tableLayoutPanel19.Controls.Add(this.comboBoxConfigureRelayOutput2, 1, 18);
            this.tableLayoutPanel19.Controls.Add(this.buttonConfigureSpeedCompensationHelp, 2, 7);
            this.tableLayoutPanel19.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 19;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel19.TabIndex = 0;
            // 
            // labelConfigureRotorGuard
            // 
            this.labelConfigureRotorGuard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureRotorGuard.AutoSize = true;
            this.labelConfigureRotorGuard.Name = "labelConfigureRotorGuard";
            this.labelConfigureRotorGuard.TabIndex = 0;
            this.labelConfigureRotorGuard.Text = "Rotor guard";
            // 
            // comboBoxConfigureRotorGuard
            // 
            this.comboBoxConfigureRotorGuard.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureRotorGuard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureRotorGuard.FormattingEnabled = true;
            this.comboBoxConfigureRotorGuard.Name = "comboBoxConfigureRotorGuard";
            this.comboBoxConfigureRotorGuard.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureRotorGuard.TabIndex = 1;
            this.toolTip1.SetToolTip(this.comboBoxConfigureRotorGuard, "How the drive checks that the rotor turns");
            this.comboBoxConfigureRotorGuard.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureRotorGuard.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigurePulsesPerRotation
            // 
            this.labelConfigurePulsesPerRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigurePulsesPerRotation.AutoSize = true;
            this.labelConfigurePulsesPerRotation.Name = "labelConfigurePulsesPerRotation";
            this.labelConfigurePulsesPerRotation.TabIndex = 2;
            this.labelConfigurePulsesPerRotation.Text = "Pulses per rotation";
            // 
            // numericUpDownConfigurePulsesPerRotation
            // 
            this.numericUpDownConfigurePulsesPerRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigurePulsesPerRotation.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigurePulsesPerRotation.Name = "numericUpDownConfigurePulsesPerRotation";
            this.numericUpDownConfigurePulsesPerRotation.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigurePulsesPerRotation.TabIndex = 3;
            this.numericUpDownConfigurePulsesPerRotation.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureNoOfRetries
            // 
            this.labelConfigureNoOfRetries.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureNoOfRetries.AutoSize = true;
            this.labelConfigureNoOfRetries.Name = "labelConfigureNoOfRetries";
            this.labelConfigureNoOfRetries.TabIndex = 4;
            this.labelConfigureNoOfRetries.Text = "Number of retries";
            // 
            // numericUpDownConfigureNoOfRetries
            // 
            this.numericUpDownConfigureNoOfRetries.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureNoOfRetries.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownConfigureNoOfRetries.Name = "numericUpDownConfigureNoOfRetries";
            this.numericUpDownConfigureNoOfRetries.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureNoOfRetries.TabIndex = 5;
            this.numericUpDownConfigureNoOfRetries.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigurePulleySize
            // 
            this.labelConfigurePulleySize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigurePulleySize.AutoSize = true;
            this.labelConfigurePulleySize.Name = "labelConfigurePulleySize";
            this.labelConfigurePulleySize.TabIndex = 6;
            this.labelConfigurePulleySize.Text = "Pulley size";
            // 
            // numericUpDownConfigurePulleySize
            // 
            this.numericUpDownConfigurePulleySize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigurePulleySize.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigurePulleySize.Name = "numericUpDownConfigurePulleySize";
            this.numericUpDownConfigurePulleySize.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigurePulleySize.TabIndex = 7;
            this.numericUpDownConfigurePulleySize.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureRotorSize
            // 
            this.labelConfigureRotorSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureRotorSize.AutoSize = true;
            this.labelConfigureRotorSize.Name = "labelConfigureRotorSize";
            this.labelConfigureRotorSize.TabIndex = 8;
            this.labelConfigureRotorSize.Text = "Rotor size";
            // 
            // numericUpDownConfigureRotorSize
            // 
            this.numericUpDownConfigureRotorSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureRotorSize.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureRotorSize.Name = "numericUpDownConfigureRotorSize";
            this.numericUpDownConfigureRotorSize.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureRotorSize.TabIndex = 9;
            this.numericUpDownConfigureRotorSize.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureSpeedControl
            // 
            this.labelConfigureSpeedControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureSpeedControl.AutoSize = true;
            this.labelConfigureSpeedControl.Name = "labelConfigureSpeedControl";
            this.labelConfigureSpeedControl.TabIndex = 10;
            this.labelConfigureSpeedControl.Text = "Speed control";
            // 
            // comboBoxConfigureSpeedControlSource
            // 
            this.comboBoxConfigureSpeedControlSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureSpeedControlSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureSpeedControlSource.FormattingEnabled = true;
            this.comboBoxConfigureSpeedControlSource.Name = "comboBoxConfigureSpeedControlSource";
            this.comboBoxConfigureSpeedControlSource.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureSpeedControlSource.TabIndex = 11;
            this.toolTip1.SetToolTip(this.comboBoxConfigureSpeedControlSource, "Where the speed set point comes from");
            this.comboBoxConfigureSpeedControlSource.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureSpeedControlSource.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureStart_Stop
            // 
            this.labelConfigureStart_Stop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureStart_Stop.AutoSize = true;
            this.labelConfigureStart_Stop.Name = "labelConfigureStart_Stop";
            this.labelConfigureStart_Stop.TabIndex = 12;
            this.labelConfigureStart_Stop.Text = "Start/stop";
            // 
            // comboBoxConfigureStartStopSource
            // 
            this.comboBoxConfigureStartStopSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureStartStopSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureStartStopSource.FormattingEnabled = true;
            this.comboBoxConfigureStartStopSource.Name = "comboBoxConfigureStartStopSource";
            this.comboBoxConfigureStartStopSource.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureStartStopSource.TabIndex = 13;
            this.toolTip1.SetToolTip(this.comboBoxConfigureStartStopSource, "Where the start/stop signal comes from");
            this.comboBoxConfigureStartStopSource.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureStartStopSource.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureSpeedCompensation
            // 
            this.labelConfigureSpeedCompensation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureSpeedCompensation.AutoSize = true;
            this.labelConfigureSpeedCompensation.Name = "labelConfigureSpeedCompensation";
            this.labelConfigureSpeedCompensation.TabIndex = 14;
            this.labelConfigureSpeedCompensation.Text = "Speed compensation";
            // 
            // comboBoxConfigureSpeedCompensation
            // 
            this.comboBoxConfigureSpeedCompensation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureSpeedCompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureSpeedCompensation.FormattingEnabled = true;
            this.comboBoxConfigureSpeedCompensation.Name = "comboBoxConfigureSpeedCompensation";
            this.comboBoxConfigureSpeedCompensation.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureSpeedCompensation.TabIndex = 15;
            this.comboBoxConfigureSpeedCompensation.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureSpeedCompensation.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureKFaktor
            // 
            this.labelConfigureKFaktor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureKFaktor.AutoSize = true;
            this.labelConfigureKFaktor.Name = "labelConfigureKFaktor";
            this.labelConfigureKFaktor.TabIndex = 16;
            this.labelConfigureKFaktor.Text = "K factor";
            // 
            // numericUpDownConfigureKFactor
            // 
            this.numericUpDownConfigureKFactor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureKFactor.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureKFactor.Name = "numericUpDownConfigureKFactor";
            this.numericUpDownConfigureKFactor.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownConfigureKFactor.TabIndex = 17;
            this.numericUpDownConfigureKFactor.ValueChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureDigitalInput1
            // 
            this.labelConfigureDigitalInput1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureDigitalInput1.AutoSize = true;
            this.labelConfigureDigitalInput1.Name = "labelConfigureDigitalInput1";
            this.labelConfigureDigitalInput1.TabIndex = 18;
            this.labelConfigureDigitalInput1.Text = "Digital input 1";
            // 
            // comboBoxConfigureDigitalInput1
            // 
            this.comboBoxConfigureDigitalInput1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureDigitalInput1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureDigitalInput1.FormattingEnabled = true;
            this.comboBoxConfigureDigitalInput1.Name = "comboBoxConfigureDigitalInput1";
            this.comboBoxConfigureDigitalInput1.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureDigitalInput1.TabIndex = 19;
            this.toolTip1.SetToolTip(this.comboBoxConfigureDigitalInput1, "Function of digital input 1");
            this.comboBoxConfigureDigitalInput1.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureDigitalInput1.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureDigitalInput2
            // 
            this.labelConfigureDigitalInput2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureDigitalInput2.AutoSize = true;
            this.labelConfigureDigitalInput2.Name = "labelConfigureDigitalInput2";
            this.labelConfigureDigitalInput2.TabIndex = 20;
            this.labelConfigureDigitalInput2.Text = "Digital input 2";
            // 
            // comboBoxConfigureDigitalInput2
            // 
            this.comboBoxConfigureDigitalInput2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureDigitalInput2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureDigitalInput2.FormattingEnabled = true;
            this.comboBoxConfigureDigitalInput2.Name = "comboBoxConfigureDigitalInput2";
            this.comboBoxConfigureDigitalInput2.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureDigitalInput2.TabIndex = 21;
            this.toolTip1.SetToolTip(this.comboBoxConfigureDigitalInput2, "Function of digital input 2");
            this.comboBoxConfigureDigitalInput2.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureDigitalInput2.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureDigitalInput3
            // 
            this.labelConfigureDigitalInput3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureDigitalInput3.AutoSize = true;
            this.labelConfigureDigitalInput3.Name = "labelConfigureDigitalInput3";
            this.labelConfigureDigitalInput3.TabIndex = 22;
            this.labelConfigureDigitalInput3.Text = "Digital input 3";
            // 
            // comboBoxConfigureDigitalInput3
            // 
            this.comboBoxConfigureDigitalInput3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureDigitalInput3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureDigitalInput3.FormattingEnabled = true;
            this.comboBoxConfigureDigitalInput3.Name = "comboBoxConfigureDigitalInput3";
            this.comboBoxConfigureDigitalInput3.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureDigitalInput3.TabIndex = 23;
            this.toolTip1.SetToolTip(this.comboBoxConfigureDigitalInput3, "Function of digital input 3");
            this.comboBoxConfigureDigitalInput3.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureDigitalInput3.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureDigitalInput4
            // 
            this.labelConfigureDigitalInput4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureDigitalInput4.AutoSize = true;
            this.labelConfigureDigitalInput4.Name = "labelConfigureDigitalInput4";
            this.labelConfigureDigitalInput4.TabIndex = 24;
            this.labelConfigureDigitalInput4.Text = "Digital input 4";
            // 
            // comboBoxConfigureDigitalInput4
            // 
            this.comboBoxConfigureDigitalInput4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureDigitalInput4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureDigitalInput4.FormattingEnabled = true;
            this.comboBoxConfigureDigitalInput4.Name = "comboBoxConfigureDigitalInput4";
            this.comboBoxConfigureDigitalInput4.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureDigitalInput4.TabIndex = 25;
            this.toolTip1.SetToolTip(this.comboBoxConfigureDigitalInput4, "Function of digital input 4");
            this.comboBoxConfigureDigitalInput4.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureDigitalInput4.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureDigitalOutput1
            // 
            this.labelConfigureDigitalOutput1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureDigitalOutput1.AutoSize = true;
            this.labelConfigureDigitalOutput1.Name = "labelConfigureDigitalOutput1";
            this.labelConfigureDigitalOutput1.TabIndex = 26;
            this.labelConfigureDigitalOutput1.Text = "Digital output 1";
            // 
            // comboBoxConfigureDigitalOutput1
            // 
            this.comboBoxConfigureDigitalOutput1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureDigitalOutput1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureDigitalOutput1.FormattingEnabled = true;
            this.comboBoxConfigureDigitalOutput1.Name = "comboBoxConfigureDigitalOutput1";
            this.comboBoxConfigureDigitalOutput1.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureDigitalOutput1.TabIndex = 27;
            this.toolTip1.SetToolTip(this.comboBoxConfigureDigitalOutput1, "Function of digital output 1");
            this.comboBoxConfigureDigitalOutput1.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureDigitalOutput1.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureAnalogOutput1
            // 
            this.labelConfigureAnalogOutput1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureAnalogOutput1.AutoSize = true;
            this.labelConfigureAnalogOutput1.Name = "labelConfigureAnalogOutput1";
            this.labelConfigureAnalogOutput1.TabIndex = 28;
            this.labelConfigureAnalogOutput1.Text = "Analog output 1";
            // 
            // comboBoxConfigureAnalogOutput1
            // 
            this.comboBoxConfigureAnalogOutput1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureAnalogOutput1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureAnalogOutput1.FormattingEnabled = true;
            this.comboBoxConfigureAnalogOutput1.Name = "comboBoxConfigureAnalogOutput1";
            this.comboBoxConfigureAnalogOutput1.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureAnalogOutput1.TabIndex = 29;
            this.toolTip1.SetToolTip(this.comboBoxConfigureAnalogOutput1, "Function of analog output 1");
            this.comboBoxConfigureAnalogOutput1.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureAnalogOutput1.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureAnalogInput2
            // 
            this.labelConfigureAnalogInput2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureAnalogInput2.AutoSize = true;
            this.labelConfigureAnalogInput2.Name = "labelConfigureAnalogInput2";
            this.labelConfigureAnalogInput2.TabIndex = 30;
            this.labelConfigureAnalogInput2.Text = "Analog input 2";
            // 
            // comboBoxConfigureAnalogInput2
            // 
            this.comboBoxConfigureAnalogInput2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureAnalogInput2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureAnalogInput2.FormattingEnabled = true;
            this.comboBoxConfigureAnalogInput2.Name = "comboBoxConfigureAnalogInput2";
            this.comboBoxConfigureAnalogInput2.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureAnalogInput2.TabIndex = 31;
            this.toolTip1.SetToolTip(this.comboBoxConfigureAnalogInput2, "Function of analog input 2");
            this.comboBoxConfigureAnalogInput2.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureAnalogInput2.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureStartingVoltage
            // 
            this.labelConfigureStartingVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureStartingVoltage.AutoSize = true;
            this.labelConfigureStartingVoltage.Name = "labelConfigureStartingVoltage";
            this.labelConfigureStartingVoltage.TabIndex = 32;
            this.labelConfigureStartingVoltage.Text = "Starting voltage";
            // 
            // comboBoxConfigureStartingVoltage
            // 
            this.comboBoxConfigureStartingVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureStartingVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureStartingVoltage.FormattingEnabled = true;
            this.comboBoxConfigureStartingVoltage.Name = "comboBoxConfigureStartingVoltage";
            this.comboBoxConfigureStartingVoltage.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureStartingVoltage.TabIndex = 33;
            this.toolTip1.SetToolTip(this.comboBoxConfigureStartingVoltage, "Input voltage at which the drive starts");
            this.comboBoxConfigureStartingVoltage.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureStartingVoltage.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureRelayOutput1
            // 
            this.labelConfigureRelayOutput1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureRelayOutput1.AutoSize = true;
            this.labelConfigureRelayOutput1.Name = "labelConfigureRelayOutput1";
            this.labelConfigureRelayOutput1.TabIndex = 34;
            this.labelConfigureRelayOutput1.Text = "Relay output 1";
            // 
            // comboBoxConfigureRelayOutput1
            // 
            this.comboBoxConfigureRelayOutput1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureRelayOutput1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureRelayOutput1.FormattingEnabled = true;
            this.comboBoxConfigureRelayOutput1.Name = "comboBoxConfigureRelayOutput1";
            this.comboBoxConfigureRelayOutput1.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureRelayOutput1.TabIndex = 35;
            this.toolTip1.SetToolTip(this.comboBoxConfigureRelayOutput1, "Function of relay output 1");
            this.comboBoxConfigureRelayOutput1.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureRelayOutput1.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // labelConfigureRelayOutput2
            // 
            this.labelConfigureRelayOutput2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureRelayOutput2.AutoSize = true;
            this.labelConfigureRelayOutput2.Name = "labelConfigureRelayOutput2";
            this.labelConfigureRelayOutput2.TabIndex = 36;
            this.labelConfigureRelayOutput2.Text = "Relay output 2";
            // 
            // comboBoxConfigureRelayOutput2
            // 
            this.comboBoxConfigureRelayOutput2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureRelayOutput2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureRelayOutput2.FormattingEnabled = true;
            this.comboBoxConfigureRelayOutput2.Name = "comboBoxConfigureRelayOutput2";
            this.comboBoxConfigureRelayOutput2.Size = new System.Drawing.Size(220, 21);
            this.comboBoxConfigureRelayOutput2.TabIndex = 37;
            this.toolTip1.SetToolTip(this.comboBoxConfigureRelayOutput2, "Function of relay output 2");
            this.comboBoxConfigureRelayOutput2.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ComboBoxConfigureFormat);
            this.comboBoxConfigureRelayOutput2.SelectedIndexChanged += new System.EventHandler(this.ConfigureEventHandler);
            // 
            // buttonConfigureSpeedCompensationHelp
            // 
            this.buttonConfigureSpeedCompensationHelp.Name = "buttonConfigureSpeedCompensationHelp";
            this.buttonConfigureSpeedCompensationHelp.Size = new System.Drawing.Size(25, 23);
            this.buttonConfigureSpeedCompensationHelp.TabIndex = 38;
            this.buttonConfigureSpeedCompensationHelp.Text = "?";
            this.buttonConfigureSpeedCompensationHelp.UseVisualStyleBackColor = true;
            this.buttonConfigureSpeedCompensationHelp.Click += new System.EventHandler(this.buttonConfigureSpeedCompensationHelp_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.buttonConfigureGetConfig);
            this.flowLayoutPanel3.Controls.Add(this.buttonConfigureSet);
            this.flowLayoutPanel3.Controls.Add(this.groupBoxConfigureDriveType);
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.TabIndex = 2;
            // 
            // buttonConfigureGetConfig
            // 
            this.buttonConfigureGetConfig.Name = "buttonConfigureGetConfig";
            this.buttonConfigureGetConfig.Size = new System.Drawing.Size(160, 23);
            this.buttonConfigureGetConfig.TabIndex = 0;
            this.buttonConfigureGetConfig.Text = "Get config from drive";
            this.buttonConfigureGetConfig.UseVisualStyleBackColor = true;
            this.buttonConfigureGetConfig.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // buttonConfigureSet
            // 
            this.buttonConfigureSet.Name = "buttonConfigureSet";
            this.buttonConfigureSet.Size = new System.Drawing.Size(160, 23);
            this.buttonConfigureSet.TabIndex = 1;
            this.buttonConfigureSet.Text = "Set config in drive";
            this.buttonConfigureSet.UseVisualStyleBackColor = true;
            this.buttonConfigureSet.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // groupBoxConfigureDriveType
            // 
            this.groupBoxConfigureDriveType.Controls.Add(this.tableLayoutPanel7);
            this.groupBoxConfigureDriveType.AutoSize = true;
            this.groupBoxConfigureDriveType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxConfigureDriveType.Name = "groupBoxConfigureDriveType";
            this.groupBoxConfigureDriveType.TabIndex = 2;
            this.groupBoxConfigureDriveType.Text = "Drive type";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.Controls.Add(this.labelConfigureDriveType, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.numericUpDownConfigureDRHX_Type, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.buttonConfigureSetDRHX_Type, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.comboBoxConfigureMotorType, 1, 1);
            this.tableLayoutPanel7.SetColumnSpan(this.comboBoxConfigureMotorType, 2);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // labelConfigureDriveType
            // 
            this.labelConfigureDriveType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigureDriveType.AutoSize = true;
            this.labelConfigureDriveType.Name = "labelConfigureDriveType";
            this.labelConfigureDriveType.TabIndex = 0;
            this.labelConfigureDriveType.Text = "Drive type";
            // 
            // numericUpDownConfigureDRHX_Type
            // 
            this.numericUpDownConfigureDRHX_Type.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownConfigureDRHX_Type.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConfigureDRHX_Type.Name = "numericUpDownConfigureDRHX_Type";
            this.numericUpDownConfigureDRHX_Type.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownConfigureDRHX_Type.TabIndex = 1;
            this.numericUpDownConfigureDRHX_Type.ValueChanged += new System.EventHandler(this.NumericUpDownConfigureDriveTypeValueChanged);
            // 
            // buttonConfigureSetDRHX_Type
            // 
            this.buttonConfigureSetDRHX_Type.Name = "buttonConfigureSetDRHX_Type";
            this.buttonConfigureSetDRHX_Type.Size = new System.Drawing.Size(60, 23);
            this.buttonConfigureSetDRHX_Type.TabIndex = 2;
            this.buttonConfigureSetDRHX_Type.Text = "Set";
            this.buttonConfigureSetDRHX_Type.UseVisualStyleBackColor = true;
            this.buttonConfigureSetDRHX_Type.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // comboBoxConfigureMotorType
            // 
            this.comboBoxConfigureMotorType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxConfigureMotorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigureMotorType.Enabled = false;
            this.comboBoxConfigureMotorType.Name = "comboBoxConfigureMotorType";
            this.comboBoxConfigureMotorType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxConfigureMotorType.TabIndex = 3;
            this.comboBoxConfigureMotorType.Items.AddRange(new object[] {
            "Unknown",
            "DC brushed",
            "Stepper",
            "AC synchronous",
            "AC squirrel cage",
            "DC brushless"});
            // 
            // tabPageMotor_Rotor_ControllerConfigEditor
            // 
            this.tabPageMotor_Rotor_ControllerConfigEditor.Controls.Add(this.tableLayoutPanel15);
            this.tabPageMotor_Rotor_ControllerConfigEditor.Name = "tabPageMotor_Rotor_ControllerConfigEditor";
            this.tabPageMotor_Rotor_ControllerConfigEditor.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPageMotor_Rotor_ControllerConfigEditor.TabIndex = 3;
            this.tabPageMotor_Rotor_ControllerConfigEditor.Text = "Motor/Rotor/Controller Config";
            this.tabPageMotor_Rotor_ControllerConfigEditor.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Controls.Add(this.tableLayoutPanel16, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.textBoxMotorRotorConfigFileName, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.dataGridViewMotorRotorConfig, 0, 2);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 3;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.TabIndex = 0;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.AutoSize = true;
            this.tableLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel16.ColumnCount = 6;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.Controls.Add(this.comboBoxMotorRotorConfigConfigType, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorRotorConfigOpenConfig, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorRotorConfigSaveConfig, 2, 0);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorRotorConfigDescriptorOpen, 3, 0);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorRotorConfigDescriptorSave, 4, 0);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorFanConfigDescriptorInsertLine, 5, 0);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorRotorConfigGetControllerConfig, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorRotorConfigGetMotorConfig, 1, 1);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorRotorConfigGetRotorConfig, 2, 1);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorRotorConfigGetUserConfig, 3, 1);
            this.tableLayoutPanel16.Controls.Add(this.buttonMotorRotorConfigSendConfig, 4, 1);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 2;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.TabIndex = 0;
            // 
            // comboBoxMotorRotorConfigConfigType
            // 
            this.comboBoxMotorRotorConfigConfigType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxMotorRotorConfigConfigType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMotorRotorConfigConfigType.Name = "comboBoxMotorRotorConfigConfigType";
            this.comboBoxMotorRotorConfigConfigType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxMotorRotorConfigConfigType.TabIndex = 0;
            this.comboBoxMotorRotorConfigConfigType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxMotorRotorConfig_ConfigTypeSelectedIndexChanged);
            // 
            // buttonMotorRotorConfigOpenConfig
            // 
            this.buttonMotorRotorConfigOpenConfig.Name = "buttonMotorRotorConfigOpenConfig";
            this.buttonMotorRotorConfigOpenConfig.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorRotorConfigOpenConfig.TabIndex = 1;
            this.buttonMotorRotorConfigOpenConfig.Text = "Open config file";
            this.buttonMotorRotorConfigOpenConfig.UseVisualStyleBackColor = true;
            this.buttonMotorRotorConfigOpenConfig.Click += new System.EventHandler(this.ButtonMotorRotorConfig_OpenConfigClick);
            // 
            // buttonMotorRotorConfigSaveConfig
            // 
            this.buttonMotorRotorConfigSaveConfig.Name = "buttonMotorRotorConfigSaveConfig";
            this.buttonMotorRotorConfigSaveConfig.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorRotorConfigSaveConfig.TabIndex = 2;
            this.buttonMotorRotorConfigSaveConfig.Text = "Save config file";
            this.buttonMotorRotorConfigSaveConfig.UseVisualStyleBackColor = true;
            this.buttonMotorRotorConfigSaveConfig.Click += new System.EventHandler(this.ButtonMotorRotorConfig_SaveConfigClick);
            // 
            // buttonMotorRotorConfigDescriptorOpen
            // 
            this.buttonMotorRotorConfigDescriptorOpen.Name = "buttonMotorRotorConfigDescriptorOpen";
            this.buttonMotorRotorConfigDescriptorOpen.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorRotorConfigDescriptorOpen.TabIndex = 3;
            this.buttonMotorRotorConfigDescriptorOpen.Text = "Open descriptor";
            this.buttonMotorRotorConfigDescriptorOpen.UseVisualStyleBackColor = true;
            this.buttonMotorRotorConfigDescriptorOpen.Click += new System.EventHandler(this.ButtonMotorRotorConfig_DescriptorOpenClick);
            // 
            // buttonMotorRotorConfigDescriptorSave
            // 
            this.buttonMotorRotorConfigDescriptorSave.Name = "buttonMotorRotorConfigDescriptorSave";
            this.buttonMotorRotorConfigDescriptorSave.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorRotorConfigDescriptorSave.TabIndex = 4;
            this.buttonMotorRotorConfigDescriptorSave.Text = "Save descriptor";
            this.buttonMotorRotorConfigDescriptorSave.UseVisualStyleBackColor = true;
            this.buttonMotorRotorConfigDescriptorSave.Click += new System.EventHandler(this.ButtonMotorRotorConfig_DescriptorSaveClick);
            // 
            // buttonMotorFanConfigDescriptorInsertLine
            // 
            this.buttonMotorFanConfigDescriptorInsertLine.Name = "buttonMotorFanConfigDescriptorInsertLine";
            this.buttonMotorFanConfigDescriptorInsertLine.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorFanConfigDescriptorInsertLine.TabIndex = 5;
            this.buttonMotorFanConfigDescriptorInsertLine.Text = "Insert line";
            this.buttonMotorFanConfigDescriptorInsertLine.UseVisualStyleBackColor = true;
            this.buttonMotorFanConfigDescriptorInsertLine.Click += new System.EventHandler(this.ButtonMotorFanConfigDescriptorInsertLineClick);
            // 
            // buttonMotorRotorConfigGetControllerConfig
            // 
            this.buttonMotorRotorConfigGetControllerConfig.Name = "buttonMotorRotorConfigGetControllerConfig";
            this.buttonMotorRotorConfigGetControllerConfig.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorRotorConfigGetControllerConfig.TabIndex = 6;
            this.buttonMotorRotorConfigGetControllerConfig.Text = "Get controller config";
            this.buttonMotorRotorConfigGetControllerConfig.UseVisualStyleBackColor = true;
            this.buttonMotorRotorConfigGetControllerConfig.Click += new System.EventHandler(this.ButtonMotorRotorConfig_GetConfigFromDRHXClick);
            // 
            // buttonMotorRotorConfigGetMotorConfig
            // 
            this.buttonMotorRotorConfigGetMotorConfig.Name = "buttonMotorRotorConfigGetMotorConfig";
            this.buttonMotorRotorConfigGetMotorConfig.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorRotorConfigGetMotorConfig.TabIndex = 7;
            this.buttonMotorRotorConfigGetMotorConfig.Text = "Get motor config";
            this.buttonMotorRotorConfigGetMotorConfig.UseVisualStyleBackColor = true;
            this.buttonMotorRotorConfigGetMotorConfig.Click += new System.EventHandler(this.ButtonMotorRotorConfig_GetConfigFromDRHXClick);
            // 
            // buttonMotorRotorConfigGetRotorConfig
            // 
            this.buttonMotorRotorConfigGetRotorConfig.Name = "buttonMotorRotorConfigGetRotorConfig";
            this.buttonMotorRotorConfigGetRotorConfig.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorRotorConfigGetRotorConfig.TabIndex = 8;
            this.buttonMotorRotorConfigGetRotorConfig.Text = "Get rotor config";
            this.buttonMotorRotorConfigGetRotorConfig.UseVisualStyleBackColor = true;
            this.buttonMotorRotorConfigGetRotorConfig.Click += new System.EventHandler(this.ButtonMotorRotorConfig_GetConfigFromDRHXClick);
            // 
            // buttonMotorRotorConfigGetUserConfig
            // 
            this.buttonMotorRotorConfigGetUserConfig.Name = "buttonMotorRotorConfigGetUserConfig";
            this.buttonMotorRotorConfigGetUserConfig.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorRotorConfigGetUserConfig.TabIndex = 9;
            this.buttonMotorRotorConfigGetUserConfig.Text = "Get user config";
            this.buttonMotorRotorConfigGetUserConfig.UseVisualStyleBackColor = true;
            this.buttonMotorRotorConfigGetUserConfig.Click += new System.EventHandler(this.ButtonMotorRotorConfig_GetConfigFromDRHXClick);
            // 
            // buttonMotorRotorConfigSendConfig
            // 
            this.buttonMotorRotorConfigSendConfig.Name = "buttonMotorRotorConfigSendConfig";
            this.buttonMotorRotorConfigSendConfig.Size = new System.Drawing.Size(150, 23);
            this.buttonMotorRotorConfigSendConfig.TabIndex = 10;
            this.buttonMotorRotorConfigSendConfig.Text = "Send config to drive";
            this.buttonMotorRotorConfigSendConfig.UseVisualStyleBackColor = true;
            this.buttonMotorRotorConfigSendConfig.Click += new System.EventHandler(this.ButtonMotorRotorConfig_SendConfigToDRHXClick);
            // 
            // textBoxMotorRotorConfigFileName
            // 
            this.textBoxMotorRotorConfigFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMotorRotorConfigFileName.Name = "textBoxMotorRotorConfigFileName";
            this.textBoxMotorRotorConfigFileName.ReadOnly = true;
            this.textBoxMotorRotorConfigFileName.TabIndex = 1;
            // 
            // dataGridViewMotorRotorConfig
            // 
            this.dataGridViewMotorRotorConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnOffset,
            this.ColumnBit,
            this.ColumnDataType,
            this.ColumnResolution,
            this.ColumnValue,
            this.ColumnMin,
            this.ColumnMax,
            this.ColumnDefault_Value,
            this.ColumnUnit,
            this.ColumnDescription});
            this.dataGridViewMotorRotorConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMotorRotorConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMotorRotorConfig.Name = "dataGridViewMotorRotorConfig";
            this.dataGridViewMotorRotorConfig.Size = new System.Drawing.Size(1200, 700);
            this.dataGridViewMotorRotorConfig.TabIndex = 2;
            this.dataGridViewMotorRotorConfig.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridViewMotorRotorConfig_CellValidating);
            this.dataGridViewMotorRotorConfig.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewMotorRotorConfig_CellValueChanged);
            this.dataGridViewMotorRotorConfig.CurrentCellDirtyStateChanged += new System.EventHandler(this.DataGridViewMotorRotorConfigCurrentCellDirtyStateChanged);
            this.dataGridViewMotorRotorConfig.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.DataGridViewMotorRotorConfig_UserAddedRow);
            this.dataGridViewMotorRotorConfig.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.DataGridViewMotorRotorConfigUserDeletingRow);
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.Width = 150;
            // 
            // ColumnOffset
            // 
            this.ColumnOffset.HeaderText = "Offset";
            this.ColumnOffset.Name = "ColumnOffset";
            this.ColumnOffset.Width = 60;
            // 
            // ColumnBit
            // 
            this.ColumnBit.HeaderText = "Bit";
            this.ColumnBit.Name = "ColumnBit";
            this.ColumnBit.Width = 40;
            // 
            // ColumnDataType
            // 
            this.ColumnDataType.HeaderText = "Data type";
            this.ColumnDataType.Name = "ColumnDataType";
            this.ColumnDataType.Width = 110;
            // 
            // ColumnResolution
            // 
            this.ColumnResolution.HeaderText = "Resolution";
            this.ColumnResolution.Name = "ColumnResolution";
            this.ColumnResolution.Width = 80;
            // 
            // ColumnValue
            // 
            this.ColumnValue.HeaderText = "Value";
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.Width = 100;
            // 
            // ColumnMin
            // 
            this.ColumnMin.HeaderText = "Min";
            this.ColumnMin.Name = "ColumnMin";
            this.ColumnMin.Width = 80;
            // 
            // ColumnMax
            // 
            this.ColumnMax.HeaderText = "Max";
            this.ColumnMax.Name = "ColumnMax";
            this.ColumnMax.Width = 80;
            // 
            // ColumnDefault_Value
            // 
            this.ColumnDefault_Value.HeaderText = "Default value";
            this.ColumnDefault_Value.Name = "ColumnDefault_Value";
            this.ColumnDefault_Value.Width = 100;
            // 
            // ColumnUnit
            // 
            this.ColumnUnit.HeaderText = "Unit";
            this.ColumnUnit.Name = "ColumnUnit";
            this.ColumnUnit.Width = 60;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDescription.HeaderText = "Description";
            this.ColumnDescription.Name = "ColumnDescription";
            // 
            // tabPageFirmware_Config
            // 
            this.tabPageFirmware_Config.Controls.Add(this.flowLayoutPanelFirmware);
            this.tabPageFirmware_Config.Name = "tabPageFirmware_Config";
            this.tabPageFirmware_Config.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPageFirmware_Config.TabIndex = 4;
            this.tabPageFirmware_Config.Text = "Firmware/Config";
            this.tabPageFirmware_Config.UseVisualStyleBackColor = true;
            this.tabPageFirmware_Config.Enter += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // flowLayoutPanelFirmware
            // 
            this.flowLayoutPanelFirmware.Controls.Add(this.groupBoxFirmwareMOC);
            this.flowLayoutPanelFirmware.Controls.Add(this.groupBoxFirmwareAOC);
            this.flowLayoutPanelFirmware.Controls.Add(this.groupBoxFirmwareControllerConfig);
            this.flowLayoutPanelFirmware.Controls.Add(this.groupBoxFirmwareMotorConfig);
            this.flowLayoutPanelFirmware.Controls.Add(this.groupBoxFirmwareRotorConfig);
            this.flowLayoutPanelFirmware.Controls.Add(this.groupBoxFirmwareUserConfig);
            this.flowLayoutPanelFirmware.AutoScroll = true;
            this.flowLayoutPanelFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFirmware.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelFirmware.Name = "flowLayoutPanelFirmware";
            this.flowLayoutPanelFirmware.TabIndex = 0;
            this.flowLayoutPanelFirmware.WrapContents = false;
            // 
            // groupBoxFirmwareMOC
            // 
            this.groupBoxFirmwareMOC.Controls.Add(this.textBoxFirmwareMOCFile);
            this.groupBoxFirmwareMOC.Controls.Add(this.buttonFirmwareMOCSelectFile);
            this.groupBoxFirmwareMOC.Controls.Add(this.buttonFirmwareMOCDownload);
            this.groupBoxFirmwareMOC.Name = "groupBoxFirmwareMOC";
            this.groupBoxFirmwareMOC.Size = new System.Drawing.Size(900, 52);
            this.groupBoxFirmwareMOC.TabIndex = 0;
            this.groupBoxFirmwareMOC.Text = "MOC firmware";
            // 
            // textBoxFirmwareMOCFile
            // 
            this.textBoxFirmwareMOCFile.Location = new System.Drawing.Point(6, 20);
            this.textBoxFirmwareMOCFile.Name = "textBoxFirmwareMOCFile";
            this.textBoxFirmwareMOCFile.Size = new System.Drawing.Size(640, 20);
            this.textBoxFirmwareMOCFile.TabIndex = 0;
            // 
            // buttonFirmwareMOCSelectFile
            // 
            this.buttonFirmwareMOCSelectFile.Location = new System.Drawing.Point(652, 18);
            this.buttonFirmwareMOCSelectFile.Name = "buttonFirmwareMOCSelectFile";
            this.buttonFirmwareMOCSelectFile.Size = new System.Drawing.Size(100, 23);
            this.buttonFirmwareMOCSelectFile.TabIndex = 1;
            this.buttonFirmwareMOCSelectFile.Text = "Select file";
            this.buttonFirmwareMOCSelectFile.UseVisualStyleBackColor = true;
            this.buttonFirmwareMOCSelectFile.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // buttonFirmwareMOCDownload
            // 
            this.buttonFirmwareMOCDownload.Location = new System.Drawing.Point(758, 18);
            this.buttonFirmwareMOCDownload.Name = "buttonFirmwareMOCDownload";
            this.buttonFirmwareMOCDownload.Size = new System.Drawing.Size(120, 23);
            this.buttonFirmwareMOCDownload.TabIndex = 2;
            this.buttonFirmwareMOCDownload.Text = "Download";
            this.buttonFirmwareMOCDownload.UseVisualStyleBackColor = true;
            this.buttonFirmwareMOCDownload.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // groupBoxFirmwareAOC
            // 
            this.groupBoxFirmwareAOC.Controls.Add(this.textBoxFirmwareAOCFile);
            this.groupBoxFirmwareAOC.Controls.Add(this.buttonFirmwareAOCSelectFile);
            this.groupBoxFirmwareAOC.Controls.Add(this.buttonFirmwareAOCDownload);
            this.groupBoxFirmwareAOC.Name = "groupBoxFirmwareAOC";
            this.groupBoxFirmwareAOC.Size = new System.Drawing.Size(900, 52);
            this.groupBoxFirmwareAOC.TabIndex = 1;
            this.groupBoxFirmwareAOC.Text = "AOC firmware";
            // 
            // textBoxFirmwareAOCFile
            // 
            this.textBoxFirmwareAOCFile.Location = new System.Drawing.Point(6, 20);
            this.textBoxFirmwareAOCFile.Name = "textBoxFirmwareAOCFile";
            this.textBoxFirmwareAOCFile.Size = new System.Drawing.Size(640, 20);
            this.textBoxFirmwareAOCFile.TabIndex = 0;
            // 
            // buttonFirmwareAOCSelectFile
            // 
            this.buttonFirmwareAOCSelectFile.Location = new System.Drawing.Point(652, 18);
            this.buttonFirmwareAOCSelectFile.Name = "buttonFirmwareAOCSelectFile";
            this.buttonFirmwareAOCSelectFile.Size = new System.Drawing.Size(100, 23);
            this.buttonFirmwareAOCSelectFile.TabIndex = 1;
            this.buttonFirmwareAOCSelectFile.Text = "Select file";
            this.buttonFirmwareAOCSelectFile.UseVisualStyleBackColor = true;
            this.buttonFirmwareAOCSelectFile.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // buttonFirmwareAOCDownload
            // 
            this.buttonFirmwareAOCDownload.Location = new System.Drawing.Point(758, 18);
            this.buttonFirmwareAOCDownload.Name = "buttonFirmwareAOCDownload";
            this.buttonFirmwareAOCDownload.Size = new System.Drawing.Size(120, 23);
            this.buttonFirmwareAOCDownload.TabIndex = 2;
            this.buttonFirmwareAOCDownload.Text = "Download";
            this.buttonFirmwareAOCDownload.UseVisualStyleBackColor = true;
            this.buttonFirmwareAOCDownload.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // groupBoxFirmwareControllerConfig
            // 
            this.groupBoxFirmwareControllerConfig.Controls.Add(this.textBoxFirmwareControllerFile);
            this.groupBoxFirmwareControllerConfig.Controls.Add(this.buttonFirmwareControllerSelectFile);
            this.groupBoxFirmwareControllerConfig.Controls.Add(this.buttonFirmwareControllerDownload);
            this.groupBoxFirmwareControllerConfig.Name = "groupBoxFirmwareControllerConfig";
            this.groupBoxFirmwareControllerConfig.Size = new System.Drawing.Size(900, 52);
            this.groupBoxFirmwareControllerConfig.TabIndex = 2;
            this.groupBoxFirmwareControllerConfig.Text = "Controller config";
            // 
            // textBoxFirmwareControllerFile
            // 
            this.textBoxFirmwareControllerFile.ContextMenuStrip = this.contextMenuStripFirmwareConfigFile;
            this.textBoxFirmwareControllerFile.Location = new System.Drawing.Point(6, 20);
            this.textBoxFirmwareControllerFile.Name = "textBoxFirmwareControllerFile";
            this.textBoxFirmwareControllerFile.Size = new System.Drawing.Size(640, 20);
            this.textBoxFirmwareControllerFile.TabIndex = 0;
            // 
            // buttonFirmwareControllerSelectFile
            // 
            this.buttonFirmwareControllerSelectFile.Location = new System.Drawing.Point(652, 18);
            this.buttonFirmwareControllerSelectFile.Name = "buttonFirmwareControllerSelectFile";
            this.buttonFirmwareControllerSelectFile.Size = new System.Drawing.Size(100, 23);
            this.buttonFirmwareControllerSelectFile.TabIndex = 1;
            this.buttonFirmwareControllerSelectFile.Text = "Select file";
            this.buttonFirmwareControllerSelectFile.UseVisualStyleBackColor = true;
            this.buttonFirmwareControllerSelectFile.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // buttonFirmwareControllerDownload
            // 
            this.buttonFirmwareControllerDownload.Location = new System.Drawing.Point(758, 18);
            this.buttonFirmwareControllerDownload.Name = "buttonFirmwareControllerDownload";
            this.buttonFirmwareControllerDownload.Size = new System.Drawing.Size(120, 23);
            this.buttonFirmwareControllerDownload.TabIndex = 2;
            this.buttonFirmwareControllerDownload.Text = "Download";
            this.buttonFirmwareControllerDownload.UseVisualStyleBackColor = true;
            this.buttonFirmwareControllerDownload.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // groupBoxFirmwareMotorConfig
            // 
            this.groupBoxFirmwareMotorConfig.Controls.Add(this.textBoxFirmwareMotorFile);
            this.groupBoxFirmwareMotorConfig.Controls.Add(this.buttonFirmwareMotorSelectFile);
            this.groupBoxFirmwareMotorConfig.Controls.Add(this.buttonFirmwareMotorDownload);
            this.groupBoxFirmwareMotorConfig.Name = "groupBoxFirmwareMotorConfig";
            this.groupBoxFirmwareMotorConfig.Size = new System.Drawing.Size(900, 52);
            this.groupBoxFirmwareMotorConfig.TabIndex = 3;
            this.groupBoxFirmwareMotorConfig.Text = "Motor config";
            // 
            // textBoxFirmwareMotorFile
            // 
            this.textBoxFirmwareMotorFile.ContextMenuStrip = this.contextMenuStripFirmwareConfigFile;
            this.textBoxFirmwareMotorFile.Location = new System.Drawing.Point(6, 20);
            this.textBoxFirmwareMotorFile.Name = "textBoxFirmwareMotorFile";
            this.textBoxFirmwareMotorFile.Size = new System.Drawing.Size(640, 20);
            this.textBoxFirmwareMotorFile.TabIndex = 0;
            // 
            // buttonFirmwareMotorSelectFile
            // 
            this.buttonFirmwareMotorSelectFile.Location = new System.Drawing.Point(652, 18);
            this.buttonFirmwareMotorSelectFile.Name = "buttonFirmwareMotorSelectFile";
            this.buttonFirmwareMotorSelectFile.Size = new System.Drawing.Size(100, 23);
            this.buttonFirmwareMotorSelectFile.TabIndex = 1;
            this.buttonFirmwareMotorSelectFile.Text = "Select file";
            this.buttonFirmwareMotorSelectFile.UseVisualStyleBackColor = true;
            this.buttonFirmwareMotorSelectFile.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // buttonFirmwareMotorDownload
            // 
            this.buttonFirmwareMotorDownload.Location = new System.Drawing.Point(758, 18);
            this.buttonFirmwareMotorDownload.Name = "buttonFirmwareMotorDownload";
            this.buttonFirmwareMotorDownload.Size = new System.Drawing.Size(120, 23);
            this.buttonFirmwareMotorDownload.TabIndex = 2;
            this.buttonFirmwareMotorDownload.Text = "Download";
            this.buttonFirmwareMotorDownload.UseVisualStyleBackColor = true;
            this.buttonFirmwareMotorDownload.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // groupBoxFirmwareRotorConfig
            // 
            this.groupBoxFirmwareRotorConfig.Controls.Add(this.textBoxFirmwareRotorFile);
            this.groupBoxFirmwareRotorConfig.Controls.Add(this.buttonFirmwareRotorSelectFile);
            this.groupBoxFirmwareRotorConfig.Controls.Add(this.buttonFirmwareRotorDownload);
            this.groupBoxFirmwareRotorConfig.Name = "groupBoxFirmwareRotorConfig";
            this.groupBoxFirmwareRotorConfig.Size = new System.Drawing.Size(900, 52);
            this.groupBoxFirmwareRotorConfig.TabIndex = 4;
            this.groupBoxFirmwareRotorConfig.Text = "Rotor config";
            // 
            // textBoxFirmwareRotorFile
            // 
            this.textBoxFirmwareRotorFile.ContextMenuStrip = this.contextMenuStripFirmwareConfigFile;
            this.textBoxFirmwareRotorFile.Location = new System.Drawing.Point(6, 20);
            this.textBoxFirmwareRotorFile.Name = "textBoxFirmwareRotorFile";
            this.textBoxFirmwareRotorFile.Size = new System.Drawing.Size(640, 20);
            this.textBoxFirmwareRotorFile.TabIndex = 0;
            // 
            // buttonFirmwareRotorSelectFile
            // 
            this.buttonFirmwareRotorSelectFile.Location = new System.Drawing.Point(652, 18);
            this.buttonFirmwareRotorSelectFile.Name = "buttonFirmwareRotorSelectFile";
            this.buttonFirmwareRotorSelectFile.Size = new System.Drawing.Size(100, 23);
            this.buttonFirmwareRotorSelectFile.TabIndex = 1;
            this.buttonFirmwareRotorSelectFile.Text = "Select file";
            this.buttonFirmwareRotorSelectFile.UseVisualStyleBackColor = true;
            this.buttonFirmwareRotorSelectFile.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // buttonFirmwareRotorDownload
            // 
            this.buttonFirmwareRotorDownload.Location = new System.Drawing.Point(758, 18);
            this.buttonFirmwareRotorDownload.Name = "buttonFirmwareRotorDownload";
            this.buttonFirmwareRotorDownload.Size = new System.Drawing.Size(120, 23);
            this.buttonFirmwareRotorDownload.TabIndex = 2;
            this.buttonFirmwareRotorDownload.Text = "Download";
            this.buttonFirmwareRotorDownload.UseVisualStyleBackColor = true;
            this.buttonFirmwareRotorDownload.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // groupBoxFirmwareUserConfig
            // 
            this.groupBoxFirmwareUserConfig.Controls.Add(this.textBoxFirmwareUserFile);
            this.groupBoxFirmwareUserConfig.Controls.Add(this.buttonFirmwareUserSelectFile);
            this.groupBoxFirmwareUserConfig.Controls.Add(this.buttonFirmwareUserDownload);
            this.groupBoxFirmwareUserConfig.Name = "groupBoxFirmwareUserConfig";
            this.groupBoxFirmwareUserConfig.Size = new System.Drawing.Size(900, 52);
            this.groupBoxFirmwareUserConfig.TabIndex = 5;
            this.groupBoxFirmwareUserConfig.Text = "User config";
            // 
            // textBoxFirmwareUserFile
            // 
            this.textBoxFirmwareUserFile.ContextMenuStrip = this.contextMenuStripFirmwareConfigFile;
            this.textBoxFirmwareUserFile.Location = new System.Drawing.Point(6, 20);
            this.textBoxFirmwareUserFile.Name = "textBoxFirmwareUserFile";
            this.textBoxFirmwareUserFile.Size = new System.Drawing.Size(640, 20);
            this.textBoxFirmwareUserFile.TabIndex = 0;
            // 
            // buttonFirmwareUserSelectFile
            // 
            this.buttonFirmwareUserSelectFile.Location = new System.Drawing.Point(652, 18);
            this.buttonFirmwareUserSelectFile.Name = "buttonFirmwareUserSelectFile";
            this.buttonFirmwareUserSelectFile.Size = new System.Drawing.Size(100, 23);
            this.buttonFirmwareUserSelectFile.TabIndex = 1;
            this.buttonFirmwareUserSelectFile.Text = "Select file";
            this.buttonFirmwareUserSelectFile.UseVisualStyleBackColor = true;
            this.buttonFirmwareUserSelectFile.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // buttonFirmwareUserDownload
            // 
            this.buttonFirmwareUserDownload.Location = new System.Drawing.Point(758, 18);
            this.buttonFirmwareUserDownload.Name = "buttonFirmwareUserDownload";
            this.buttonFirmwareUserDownload.Size = new System.Drawing.Size(120, 23);
            this.buttonFirmwareUserDownload.TabIndex = 2;
            this.buttonFirmwareUserDownload.Text = "Download";
            this.buttonFirmwareUserDownload.UseVisualStyleBackColor = true;
            this.buttonFirmwareUserDownload.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.tableLayoutPanel11);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPageLog.TabIndex = 5;
            this.tabPageLog.Text = "Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel14, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.panel3, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.groupBoxAlarmStress, 1, 2);
            this.tableLayoutPanel11.SetColumnSpan(this.tableLayoutPanel14, 2);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 3;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.AutoSize = true;
            this.tableLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel14.ColumnCount = 5;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel14.Controls.Add(this.buttonLogUploade, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.buttonLogFileOpen, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.buttonLogSave, 2, 0);
            this.tableLayoutPanel14.Controls.Add(this.buttonLogExport, 3, 0);
            this.tableLayoutPanel14.Controls.Add(this.buttonLogClear, 4, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel14.TabIndex = 0;
            // 
            // buttonLogUploade
            // 
            this.buttonLogUploade.Name = "buttonLogUploade";
            this.buttonLogUploade.Size = new System.Drawing.Size(120, 23);
            this.buttonLogUploade.TabIndex = 0;
            this.buttonLogUploade.Text = "Upload log";
            this.buttonLogUploade.UseVisualStyleBackColor = true;
            this.buttonLogUploade.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // buttonLogFileOpen
            // 
            this.buttonLogFileOpen.Name = "buttonLogFileOpen";
            this.buttonLogFileOpen.Size = new System.Drawing.Size(120, 23);
            this.buttonLogFileOpen.TabIndex = 1;
            this.buttonLogFileOpen.Text = "Open log file";
            this.buttonLogFileOpen.UseVisualStyleBackColor = true;
            this.buttonLogFileOpen.Click += new System.EventHandler(this.ButtonLogOpenClick);
            // 
            // buttonLogSave
            // 
            this.buttonLogSave.Name = "buttonLogSave";
            this.buttonLogSave.Size = new System.Drawing.Size(120, 23);
            this.buttonLogSave.TabIndex = 2;
            this.buttonLogSave.Text = "Save log file";
            this.buttonLogSave.UseVisualStyleBackColor = true;
            this.buttonLogSave.Click += new System.EventHandler(this.ButtonLogSaveClick);
            // 
            // buttonLogExport
            // 
            this.buttonLogExport.Name = "buttonLogExport";
            this.buttonLogExport.Size = new System.Drawing.Size(120, 23);
            this.buttonLogExport.TabIndex = 3;
            this.buttonLogExport.Text = "Export";
            this.buttonLogExport.UseVisualStyleBackColor = true;
            this.buttonLogExport.Click += new System.EventHandler(this.ButtonLogSaveClick);
            // 
            // buttonLogClear
            // 
            this.buttonLogClear.Name = "buttonLogClear";
            this.buttonLogClear.Size = new System.Drawing.Size(120, 23);
            this.buttonLogClear.TabIndex = 4;
            this.buttonLogClear.Text = "Clear log";
            this.buttonLogClear.UseVisualStyleBackColor = true;
            this.buttonLogClear.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridViewLogAlarm);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 1;
            // 
            // dataGridViewLogAlarm
            // 
            this.dataGridViewLogAlarm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LogAlarmTime,
            this.LogAlarmDuration,
            this.LogAlarmAlarmType,
            this.LogAlarmName});
            this.dataGridViewLogAlarm.AllowUserToAddRows = false;
            this.dataGridViewLogAlarm.AllowUserToDeleteRows = false;
            this.dataGridViewLogAlarm.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLogAlarm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLogAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLogAlarm.Name = "dataGridViewLogAlarm";
            this.dataGridViewLogAlarm.ReadOnly = true;
            this.dataGridViewLogAlarm.RowHeadersVisible = false;
            this.dataGridViewLogAlarm.Size = new System.Drawing.Size(600, 400);
            this.dataGridViewLogAlarm.TabIndex = 0;
            // 
            // LogAlarmTime
            // 
            this.LogAlarmTime.HeaderText = "Time";
            this.LogAlarmTime.Name = "LogAlarmTime";
            this.LogAlarmTime.ReadOnly = true;
            // 
            // LogAlarmDuration
            // 
            this.LogAlarmDuration.HeaderText = "Duration";
            this.LogAlarmDuration.Name = "LogAlarmDuration";
            this.LogAlarmDuration.ReadOnly = true;
            // 
            // LogAlarmAlarmType
            // 
            this.LogAlarmAlarmType.HeaderText = "Alarm type";
            this.LogAlarmAlarmType.Name = "LogAlarmAlarmType";
            this.LogAlarmAlarmType.ReadOnly = true;
            // 
            // LogAlarmName
            // 
            this.LogAlarmName.HeaderText = "Name";
            this.LogAlarmName.Name = "LogAlarmName";
            this.LogAlarmName.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridViewLogMaxData);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 2;
            // 
            // dataGridViewLogMaxData
            // 
            this.dataGridViewLogMaxData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LogMaxName,
            this.LogMaxTime,
            this.LogMaxValue,
            this.LogMaxUnit});
            this.dataGridViewLogMaxData.AllowUserToAddRows = false;
            this.dataGridViewLogMaxData.AllowUserToDeleteRows = false;
            this.dataGridViewLogMaxData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLogMaxData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLogMaxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLogMaxData.Name = "dataGridViewLogMaxData";
            this.dataGridViewLogMaxData.ReadOnly = true;
            this.dataGridViewLogMaxData.RowHeadersVisible = false;
            this.dataGridViewLogMaxData.Size = new System.Drawing.Size(600, 400);
            this.dataGridViewLogMaxData.TabIndex = 0;
            // 
            // LogMaxName
            // 
            this.LogMaxName.HeaderText = "Name";
            this.LogMaxName.Name = "LogMaxName";
            this.LogMaxName.ReadOnly = true;
            // 
            // LogMaxTime
            // 
            this.LogMaxTime.HeaderText = "Time";
            this.LogMaxTime.Name = "LogMaxTime";
            this.LogMaxTime.ReadOnly = true;
            // 
            // LogMaxValue
            // 
            this.LogMaxValue.HeaderText = "Value";
            this.LogMaxValue.Name = "LogMaxValue";
            this.LogMaxValue.ReadOnly = true;
            // 
            // LogMaxUnit
            // 
            this.LogMaxUnit.HeaderText = "Unit";
            this.LogMaxUnit.Name = "LogMaxUnit";
            this.LogMaxUnit.ReadOnly = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.Controls.Add(this.labelLogOperationTime, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.textBoxLogOperationTime, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelLogSpeedStepFailures, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.textBoxLogSpeedStepFailures, 1, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // labelLogOperationTime
            // 
            this.labelLogOperationTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLogOperationTime.AutoSize = true;
            this.labelLogOperationTime.Name = "labelLogOperationTime";
            this.labelLogOperationTime.TabIndex = 0;
            this.labelLogOperationTime.Text = "Total operating time";
            // 
            // textBoxLogOperationTime
            // 
            this.textBoxLogOperationTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogOperationTime.Name = "textBoxLogOperationTime";
            this.textBoxLogOperationTime.ReadOnly = true;
            this.textBoxLogOperationTime.Size = new System.Drawing.Size(150, 20);
            this.textBoxLogOperationTime.TabIndex = 1;
            // 
            // labelLogSpeedStepFailures
            // 
            this.labelLogSpeedStepFailures.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLogSpeedStepFailures.AutoSize = true;
            this.labelLogSpeedStepFailures.Name = "labelLogSpeedStepFailures";
            this.labelLogSpeedStepFailures.TabIndex = 2;
            this.labelLogSpeedStepFailures.Text = "Speed step failures";
            // 
            // textBoxLogSpeedStepFailures
            // 
            this.textBoxLogSpeedStepFailures.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogSpeedStepFailures.Name = "textBoxLogSpeedStepFailures";
            this.textBoxLogSpeedStepFailures.ReadOnly = true;
            this.textBoxLogSpeedStepFailures.Size = new System.Drawing.Size(150, 20);
            this.textBoxLogSpeedStepFailures.TabIndex = 3;
            // 
            // groupBoxAlarmStress
            // 
            this.groupBoxAlarmStress.Controls.Add(this.tableLayoutPanel17);
            this.groupBoxAlarmStress.AutoSize = true;
            this.groupBoxAlarmStress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxAlarmStress.Name = "groupBoxAlarmStress";
            this.groupBoxAlarmStress.TabIndex = 4;
            this.groupBoxAlarmStress.Text = "Device stress";
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.AutoSize = true;
            this.tableLayoutPanel17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel17.ColumnCount = 5;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.Controls.Add(this.labelAlarmMotorMoment, 2, 0);
            this.tableLayoutPanel17.Controls.Add(this.verticalLabelAlarmTemp, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.labelLog_MotorCurrent_50_85, 2, 1);
            this.tableLayoutPanel17.Controls.Add(this.labelLog_MotorCurrent_85_100, 3, 1);
            this.tableLayoutPanel17.Controls.Add(this.labelLog_MotorCurrent_100_Boost, 4, 1);
            this.tableLayoutPanel17.Controls.Add(this.labelLog_Power_40_70, 1, 2);
            this.tableLayoutPanel17.Controls.Add(this.labelLog_Power_70_90, 1, 3);
            this.tableLayoutPanel17.Controls.Add(this.labelLog_Power_90, 1, 4);
            this.tableLayoutPanel17.Controls.Add(this.textBoxLogDeviceStress1, 2, 2);
            this.tableLayoutPanel17.Controls.Add(this.textBoxLogDeviceStress2, 3, 2);
            this.tableLayoutPanel17.Controls.Add(this.textBoxLogDeviceStress3, 4, 2);
            this.tableLayoutPanel17.Controls.Add(this.textBoxLogDeviceStress4, 2, 3);
            this.tableLayoutPanel17.Controls.Add(this.textBoxLogDeviceStress5, 3, 3);
            this.tableLayoutPanel17.Controls.Add(this.textBoxLogDeviceStress6, 4, 3);
            this.tableLayoutPanel17.Controls.Add(this.textBoxLogDeviceStress7, 2, 4);
            this.tableLayoutPanel17.Controls.Add(this.textBoxLogDeviceStress8, 3, 4);
            this.tableLayoutPanel17.Controls.Add(this.textBoxLogDeviceStress9, 4, 4);
            this.tableLayoutPanel17.SetColumnSpan(this.labelAlarmMotorMoment, 3);
            this.tableLayoutPanel17.SetRowSpan(this.verticalLabelAlarmTemp, 4);
            this.tableLayoutPanel17.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 5;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel17.TabIndex = 0;
            // 
            // labelAlarmMotorMoment
            // 
            this.labelAlarmMotorMoment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAlarmMotorMoment.AutoSize = true;
            this.labelAlarmMotorMoment.Name = "labelAlarmMotorMoment";
            this.labelAlarmMotorMoment.TabIndex = 0;
            this.labelAlarmMotorMoment.Text = "Motor current";
            // 
            // verticalLabelAlarmTemp
            // 
            this.verticalLabelAlarmTemp.Name = "verticalLabelAlarmTemp";
            this.verticalLabelAlarmTemp.Size = new System.Drawing.Size(20, 90);
            this.verticalLabelAlarmTemp.TabIndex = 1;
            this.verticalLabelAlarmTemp.Text = "Power";
            // 
            // labelLog_MotorCurrent_50_85
            // 
            this.labelLog_MotorCurrent_50_85.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLog_MotorCurrent_50_85.AutoSize = true;
            this.labelLog_MotorCurrent_50_85.Name = "labelLog_MotorCurrent_50_85";
            this.labelLog_MotorCurrent_50_85.TabIndex = 2;
            this.labelLog_MotorCurrent_50_85.Text = "50-85 %";
            // 
            // labelLog_MotorCurrent_85_100
            // 
            this.labelLog_MotorCurrent_85_100.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLog_MotorCurrent_85_100.AutoSize = true;
            this.labelLog_MotorCurrent_85_100.Name = "labelLog_MotorCurrent_85_100";
            this.labelLog_MotorCurrent_85_100.TabIndex = 3;
            this.labelLog_MotorCurrent_85_100.Text = "85-100 %";
            // 
            // labelLog_MotorCurrent_100_Boost
            // 
            this.labelLog_MotorCurrent_100_Boost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLog_MotorCurrent_100_Boost.AutoSize = true;
            this.labelLog_MotorCurrent_100_Boost.Name = "labelLog_MotorCurrent_100_Boost";
            this.labelLog_MotorCurrent_100_Boost.TabIndex = 4;
            this.labelLog_MotorCurrent_100_Boost.Text = "100 % - boost";
            // 
            // labelLog_Power_40_70
            // 
            this.labelLog_Power_40_70.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLog_Power_40_70.AutoSize = true;
            this.labelLog_Power_40_70.Name = "labelLog_Power_40_70";
            this.labelLog_Power_40_70.TabIndex = 5;
            this.labelLog_Power_40_70.Text = "40-70 %";
            // 
            // labelLog_Power_70_90
            // 
            this.labelLog_Power_70_90.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLog_Power_70_90.AutoSize = true;
            this.labelLog_Power_70_90.Name = "labelLog_Power_70_90";
            this.labelLog_Power_70_90.TabIndex = 6;
            this.labelLog_Power_70_90.Text = "70-90 %";
            // 
            // labelLog_Power_90
            // 
            this.labelLog_Power_90.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLog_Power_90.AutoSize = true;
            this.labelLog_Power_90.Name = "labelLog_Power_90";
            this.labelLog_Power_90.TabIndex = 7;
            this.labelLog_Power_90.Text = "> 90 %";
            // 
            // textBoxLogDeviceStress1
            // 
            this.textBoxLogDeviceStress1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogDeviceStress1.Name = "textBoxLogDeviceStress1";
            this.textBoxLogDeviceStress1.ReadOnly = true;
            this.textBoxLogDeviceStress1.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogDeviceStress1.TabIndex = 8;
            // 
            // textBoxLogDeviceStress2
            // 
            this.textBoxLogDeviceStress2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogDeviceStress2.Name = "textBoxLogDeviceStress2";
            this.textBoxLogDeviceStress2.ReadOnly = true;
            this.textBoxLogDeviceStress2.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogDeviceStress2.TabIndex = 9;
            // 
            // textBoxLogDeviceStress3
            // 
            this.textBoxLogDeviceStress3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogDeviceStress3.Name = "textBoxLogDeviceStress3";
            this.textBoxLogDeviceStress3.ReadOnly = true;
            this.textBoxLogDeviceStress3.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogDeviceStress3.TabIndex = 10;
            // 
            // textBoxLogDeviceStress4
            // 
            this.textBoxLogDeviceStress4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogDeviceStress4.Name = "textBoxLogDeviceStress4";
            this.textBoxLogDeviceStress4.ReadOnly = true;
            this.textBoxLogDeviceStress4.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogDeviceStress4.TabIndex = 11;
            // 
            // textBoxLogDeviceStress5
            // 
            this.textBoxLogDeviceStress5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogDeviceStress5.Name = "textBoxLogDeviceStress5";
            this.textBoxLogDeviceStress5.ReadOnly = true;
            this.textBoxLogDeviceStress5.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogDeviceStress5.TabIndex = 12;
            // 
            // textBoxLogDeviceStress6
            // 
            this.textBoxLogDeviceStress6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogDeviceStress6.Name = "textBoxLogDeviceStress6";
            this.textBoxLogDeviceStress6.ReadOnly = true;
            this.textBoxLogDeviceStress6.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogDeviceStress6.TabIndex = 13;
            // 
            // textBoxLogDeviceStress7
            // 
            this.textBoxLogDeviceStress7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogDeviceStress7.Name = "textBoxLogDeviceStress7";
            this.textBoxLogDeviceStress7.ReadOnly = true;
            this.textBoxLogDeviceStress7.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogDeviceStress7.TabIndex = 14;
            // 
            // textBoxLogDeviceStress8
            // 
            this.textBoxLogDeviceStress8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogDeviceStress8.Name = "textBoxLogDeviceStress8";
            this.textBoxLogDeviceStress8.ReadOnly = true;
            this.textBoxLogDeviceStress8.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogDeviceStress8.TabIndex = 15;
            // 
            // textBoxLogDeviceStress9
            // 
            this.textBoxLogDeviceStress9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxLogDeviceStress9.Name = "textBoxLogDeviceStress9";
            this.textBoxLogDeviceStress9.ReadOnly = true;
            this.textBoxLogDeviceStress9.Size = new System.Drawing.Size(80, 20);
            this.textBoxLogDeviceStress9.TabIndex = 16;
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.buttonInfoUpdate);
            this.tabPageInfo.Controls.Add(this.groupBoxInfoVersion);
            this.tabPageInfo.Controls.Add(this.groupBoxInfoAlarmText);
            this.tabPageInfo.Controls.Add(this.groupBoxInfoProductCode);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPageInfo.TabIndex = 6;
            this.tabPageInfo.Text = "Info";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            this.tabPageInfo.Enter += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            // 
            // buttonInfoUpdate
            // 
            this.buttonInfoUpdate.Location = new System.Drawing.Point(8, 8);
            this.buttonInfoUpdate.Name = "buttonInfoUpdate";
            this.buttonInfoUpdate.Size = new System.Drawing.Size(120, 23);
            this.buttonInfoUpdate.TabIndex = 0;
            this.buttonInfoUpdate.Text = "Update";
            this.buttonInfoUpdate.UseVisualStyleBackColor = true;
            this.buttonInfoUpdate.Click += new System.EventHandler(this.ButtonStartBackgroundWorkerClick);
            this.buttonInfoUpdate.EnabledChanged += new System.EventHandler(this.buttonInfoUpdate_EnabledChanged);
            // 
            // groupBoxInfoVersion
            // 
            this.groupBoxInfoVersion.Controls.Add(this.tableLayoutPanelInfoVersion);
            this.groupBoxInfoVersion.AutoSize = true;
            this.groupBoxInfoVersion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxInfoVersion.Location = new System.Drawing.Point(8, 40);
            this.groupBoxInfoVersion.Name = "groupBoxInfoVersion";
            this.groupBoxInfoVersion.TabIndex = 1;
            this.groupBoxInfoVersion.Text = "Versions";
            // 
            // tableLayoutPanelInfoVersion
            // 
            this.tableLayoutPanelInfoVersion.AutoSize = true;
            this.tableLayoutPanelInfoVersion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelInfoVersion.ColumnCount = 2;
            this.tableLayoutPanelInfoVersion.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInfoVersion.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoDRHXType, 0, 0);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoDRHXType, 1, 0);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoMOC_SW_Version, 0, 1);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoMOC_SW_Version, 1, 1);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoMOC_Boot_Version, 0, 2);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoMOC_Boot_SW_Version, 1, 2);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoAOC_SW_Ver, 0, 3);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoAOC_SW_Version, 1, 3);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoAOC_Boot_Version, 0, 4);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoAOC_Boot_SW_Version, 1, 4);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoSWVar, 0, 5);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoAOC_SW_Variant, 1, 5);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoControllerConfigVersion, 0, 6);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoControllerConfigVersion, 1, 6);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoControllerConfigVariant, 0, 7);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoControllerConfigVariant, 1, 7);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoMotorConfigVersion, 0, 8);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoMotorConfigVersion, 1, 8);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoMotorConfigVariant, 0, 9);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoMotorConfigVariant, 1, 9);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoRotorConfigVersion, 0, 10);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoRotorConfigVersion, 1, 10);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoRotorConfigVariant, 0, 11);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoRotorConfigVariant, 1, 11);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.label14, 0, 12);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoUserConfigVersion, 1, 12);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.label9, 0, 13);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoUserConfigVariant, 1, 13);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoIOMVersion, 0, 14);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoIOMVersion, 1, 14);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.labelInfoBACnetSoftwareVersion, 0, 15);
            this.tableLayoutPanelInfoVersion.Controls.Add(this.textBoxInfoBACnetSoftwareVersion, 1, 15);
            this.tableLayoutPanelInfoVersion.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanelInfoVersion.Name = "tableLayoutPanelInfoVersion";
            this.tableLayoutPanelInfoVersion.RowCount = 16;
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfoVersion.TabIndex = 0;
            // 
            // labelInfoDRHXType
            // 
            this.labelInfoDRHXType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoDRHXType.AutoSize = true;
            this.labelInfoDRHXType.Name = "labelInfoDRHXType";
            this.labelInfoDRHXType.TabIndex = 0;
            this.labelInfoDRHXType.Text = "Drive type";
            // 
            // textBoxInfoDRHXType
            // 
            this.textBoxInfoDRHXType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoDRHXType.Name = "textBoxInfoDRHXType";
            this.textBoxInfoDRHXType.ReadOnly = true;
            this.textBoxInfoDRHXType.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoDRHXType.TabIndex = 1;
            // 
            // labelInfoMOC_SW_Version
            // 
            this.labelInfoMOC_SW_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoMOC_SW_Version.AutoSize = true;
            this.labelInfoMOC_SW_Version.Name = "labelInfoMOC_SW_Version";
            this.labelInfoMOC_SW_Version.TabIndex = 2;
            this.labelInfoMOC_SW_Version.Text = "MOC SW Version";
            // 
            // textBoxInfoMOC_SW_Version
            // 
            this.textBoxInfoMOC_SW_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoMOC_SW_Version.Name = "textBoxInfoMOC_SW_Version";
            this.textBoxInfoMOC_SW_Version.ReadOnly = true;
            this.textBoxInfoMOC_SW_Version.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoMOC_SW_Version.TabIndex = 3;
            // 
            // labelInfoMOC_Boot_Version
            // 
            this.labelInfoMOC_Boot_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoMOC_Boot_Version.AutoSize = true;
            this.labelInfoMOC_Boot_Version.Name = "labelInfoMOC_Boot_Version";
            this.labelInfoMOC_Boot_Version.TabIndex = 4;
            this.labelInfoMOC_Boot_Version.Text = "MOC Boot SW Version";
            // 
            // textBoxInfoMOC_Boot_SW_Version
            // 
            this.textBoxInfoMOC_Boot_SW_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoMOC_Boot_SW_Version.Name = "textBoxInfoMOC_Boot_SW_Version";
            this.textBoxInfoMOC_Boot_SW_Version.ReadOnly = true;
            this.textBoxInfoMOC_Boot_SW_Version.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoMOC_Boot_SW_Version.TabIndex = 5;
            // 
            // labelInfoAOC_SW_Ver
            // 
            this.labelInfoAOC_SW_Ver.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoAOC_SW_Ver.AutoSize = true;
            this.labelInfoAOC_SW_Ver.Name = "labelInfoAOC_SW_Ver";
            this.labelInfoAOC_SW_Ver.TabIndex = 6;
            this.labelInfoAOC_SW_Ver.Text = "AOC SW Version";
            // 
            // textBoxInfoAOC_SW_Version
            // 
            this.textBoxInfoAOC_SW_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoAOC_SW_Version.Name = "textBoxInfoAOC_SW_Version";
            this.textBoxInfoAOC_SW_Version.ReadOnly = true;
            this.textBoxInfoAOC_SW_Version.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoAOC_SW_Version.TabIndex = 7;
            // 
            // labelInfoAOC_Boot_Version
            // 
            this.labelInfoAOC_Boot_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoAOC_Boot_Version.AutoSize = true;
            this.labelInfoAOC_Boot_Version.Name = "labelInfoAOC_Boot_Version";
            this.labelInfoAOC_Boot_Version.TabIndex = 8;
            this.labelInfoAOC_Boot_Version.Text = "AOC Boot SW Version";
            // 
            // textBoxInfoAOC_Boot_SW_Version
            // 
            this.textBoxInfoAOC_Boot_SW_Version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoAOC_Boot_SW_Version.Name = "textBoxInfoAOC_Boot_SW_Version";
            this.textBoxInfoAOC_Boot_SW_Version.ReadOnly = true;
            this.textBoxInfoAOC_Boot_SW_Version.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoAOC_Boot_SW_Version.TabIndex = 9;
            // 
            // labelInfoSWVar
            // 
            this.labelInfoSWVar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoSWVar.AutoSize = true;
            this.labelInfoSWVar.Name = "labelInfoSWVar";
            this.labelInfoSWVar.TabIndex = 10;
            this.labelInfoSWVar.Text = "AOC SW Variant";
            // 
            // textBoxInfoAOC_SW_Variant
            // 
            this.textBoxInfoAOC_SW_Variant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoAOC_SW_Variant.Name = "textBoxInfoAOC_SW_Variant";
            this.textBoxInfoAOC_SW_Variant.ReadOnly = true;
            this.textBoxInfoAOC_SW_Variant.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoAOC_SW_Variant.TabIndex = 11;
            // 
            // labelInfoControllerConfigVersion
            // 
            this.labelInfoControllerConfigVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoControllerConfigVersion.AutoSize = true;
            this.labelInfoControllerConfigVersion.Name = "labelInfoControllerConfigVersion";
            this.labelInfoControllerConfigVersion.TabIndex = 12;
            this.labelInfoControllerConfigVersion.Text = "Controller config version";
            // 
            // textBoxInfoControllerConfigVersion
            // 
            this.textBoxInfoControllerConfigVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoControllerConfigVersion.Name = "textBoxInfoControllerConfigVersion";
            this.textBoxInfoControllerConfigVersion.ReadOnly = true;
            this.textBoxInfoControllerConfigVersion.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoControllerConfigVersion.TabIndex = 13;
            // 
            // labelInfoControllerConfigVariant
            // 
            this.labelInfoControllerConfigVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoControllerConfigVariant.AutoSize = true;
            this.labelInfoControllerConfigVariant.Name = "labelInfoControllerConfigVariant";
            this.labelInfoControllerConfigVariant.TabIndex = 14;
            this.labelInfoControllerConfigVariant.Text = "Controller config variant";
            // 
            // textBoxInfoControllerConfigVariant
            // 
            this.textBoxInfoControllerConfigVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoControllerConfigVariant.Name = "textBoxInfoControllerConfigVariant";
            this.textBoxInfoControllerConfigVariant.ReadOnly = true;
            this.textBoxInfoControllerConfigVariant.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoControllerConfigVariant.TabIndex = 15;
            // 
            // labelInfoMotorConfigVersion
            // 
            this.labelInfoMotorConfigVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoMotorConfigVersion.AutoSize = true;
            this.labelInfoMotorConfigVersion.Name = "labelInfoMotorConfigVersion";
            this.labelInfoMotorConfigVersion.TabIndex = 16;
            this.labelInfoMotorConfigVersion.Text = "Motor config version";
            // 
            // textBoxInfoMotorConfigVersion
            // 
            this.textBoxInfoMotorConfigVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoMotorConfigVersion.Name = "textBoxInfoMotorConfigVersion";
            this.textBoxInfoMotorConfigVersion.ReadOnly = true;
            this.textBoxInfoMotorConfigVersion.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoMotorConfigVersion.TabIndex = 17;
            // 
            // labelInfoMotorConfigVariant
            // 
            this.labelInfoMotorConfigVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoMotorConfigVariant.AutoSize = true;
            this.labelInfoMotorConfigVariant.Name = "labelInfoMotorConfigVariant";
            this.labelInfoMotorConfigVariant.TabIndex = 18;
            this.labelInfoMotorConfigVariant.Text = "Motor config variant";
            // 
            // textBoxInfoMotorConfigVariant
            // 
            this.textBoxInfoMotorConfigVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoMotorConfigVariant.Name = "textBoxInfoMotorConfigVariant";
            this.textBoxInfoMotorConfigVariant.ReadOnly = true;
            this.textBoxInfoMotorConfigVariant.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoMotorConfigVariant.TabIndex = 19;
            // 
            // labelInfoRotorConfigVersion
            // 
            this.labelInfoRotorConfigVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoRotorConfigVersion.AutoSize = true;
            this.labelInfoRotorConfigVersion.Name = "labelInfoRotorConfigVersion";
            this.labelInfoRotorConfigVersion.TabIndex = 20;
            this.labelInfoRotorConfigVersion.Text = "Rotor config version";
            // 
            // textBoxInfoRotorConfigVersion
            // 
            this.textBoxInfoRotorConfigVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoRotorConfigVersion.Name = "textBoxInfoRotorConfigVersion";
            this.textBoxInfoRotorConfigVersion.ReadOnly = true;
            this.textBoxInfoRotorConfigVersion.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoRotorConfigVersion.TabIndex = 21;
            // 
            // labelInfoRotorConfigVariant
            // 
            this.labelInfoRotorConfigVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoRotorConfigVariant.AutoSize = true;
            this.labelInfoRotorConfigVariant.Name = "labelInfoRotorConfigVariant";
            this.labelInfoRotorConfigVariant.TabIndex = 22;
            this.labelInfoRotorConfigVariant.Text = "Rotor config variant";
            // 
            // textBoxInfoRotorConfigVariant
            // 
            this.textBoxInfoRotorConfigVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoRotorConfigVariant.Name = "textBoxInfoRotorConfigVariant";
            this.textBoxInfoRotorConfigVariant.ReadOnly = true;
            this.textBoxInfoRotorConfigVariant.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoRotorConfigVariant.TabIndex = 23;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.TabIndex = 24;
            this.label14.Text = "User config version";
            // 
            // textBoxInfoUserConfigVersion
            // 
            this.textBoxInfoUserConfigVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoUserConfigVersion.Name = "textBoxInfoUserConfigVersion";
            this.textBoxInfoUserConfigVersion.ReadOnly = true;
            this.textBoxInfoUserConfigVersion.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoUserConfigVersion.TabIndex = 25;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            this.label9.TabIndex = 26;
            this.label9.Text = "User config variant";
            // 
            // textBoxInfoUserConfigVariant
            // 
            this.textBoxInfoUserConfigVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoUserConfigVariant.Name = "textBoxInfoUserConfigVariant";
            this.textBoxInfoUserConfigVariant.ReadOnly = true;
            this.textBoxInfoUserConfigVariant.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoUserConfigVariant.TabIndex = 27;
            // 
            // labelInfoIOMVersion
            // 
            this.labelInfoIOMVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoIOMVersion.AutoSize = true;
            this.labelInfoIOMVersion.Name = "labelInfoIOMVersion";
            this.labelInfoIOMVersion.TabIndex = 28;
            this.labelInfoIOMVersion.Text = "IOM SW Version";
            // 
            // textBoxInfoIOMVersion
            // 
            this.textBoxInfoIOMVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoIOMVersion.Name = "textBoxInfoIOMVersion";
            this.textBoxInfoIOMVersion.ReadOnly = true;
            this.textBoxInfoIOMVersion.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoIOMVersion.TabIndex = 29;
            // 
            // labelInfoBACnetSoftwareVersion
            // 
            this.labelInfoBACnetSoftwareVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoBACnetSoftwareVersion.AutoSize = true;
            this.labelInfoBACnetSoftwareVersion.Name = "labelInfoBACnetSoftwareVersion";
            this.labelInfoBACnetSoftwareVersion.TabIndex = 30;
            this.labelInfoBACnetSoftwareVersion.Text = "BACnet SW Version";
            // 
            // textBoxInfoBACnetSoftwareVersion
            // 
            this.textBoxInfoBACnetSoftwareVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoBACnetSoftwareVersion.Name = "textBoxInfoBACnetSoftwareVersion";
            this.textBoxInfoBACnetSoftwareVersion.ReadOnly = true;
            this.textBoxInfoBACnetSoftwareVersion.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoBACnetSoftwareVersion.TabIndex = 31;
            // 
            // groupBoxInfoAlarmText
            // 
            this.groupBoxInfoAlarmText.Controls.Add(this.textBoxInfoAlarm);
            this.groupBoxInfoAlarmText.Location = new System.Drawing.Point(440, 40);
            this.groupBoxInfoAlarmText.Name = "groupBoxInfoAlarmText";
            this.groupBoxInfoAlarmText.Size = new System.Drawing.Size(520, 460);
            this.groupBoxInfoAlarmText.TabIndex = 2;
            this.groupBoxInfoAlarmText.Text = "Alarms and warnings";
            // 
            // textBoxInfoAlarm
            // 
            this.textBoxInfoAlarm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInfoAlarm.Location = new System.Drawing.Point(6, 19);
            this.textBoxInfoAlarm.Multiline = true;
            this.textBoxInfoAlarm.Name = "textBoxInfoAlarm";
            this.textBoxInfoAlarm.ReadOnly = true;
            this.textBoxInfoAlarm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfoAlarm.Size = new System.Drawing.Size(508, 435);
            this.textBoxInfoAlarm.TabIndex = 0;
            // 
            // groupBoxInfoProductCode
            // 
            this.groupBoxInfoProductCode.Controls.Add(this.tableLayoutPanel39);
            this.groupBoxInfoProductCode.AutoSize = true;
            this.groupBoxInfoProductCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxInfoProductCode.Location = new System.Drawing.Point(440, 510);
            this.groupBoxInfoProductCode.Name = "groupBoxInfoProductCode";
            this.groupBoxInfoProductCode.TabIndex = 3;
            this.groupBoxInfoProductCode.Text = "Product ID";
            // 
            // tableLayoutPanel39
            // 
            this.tableLayoutPanel39.AutoSize = true;
            this.tableLayoutPanel39.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel39.ColumnCount = 2;
            this.tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel39.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel39.Controls.Add(this.textBoxInfoProductId, 0, 0);
            this.tableLayoutPanel39.Controls.Add(this.textBoxInfoProductIDName, 1, 0);
            this.tableLayoutPanel39.Controls.Add(this.numericUpDownInfoProductIdProductOrderNumber, 1, 1);
            this.tableLayoutPanel39.Controls.Add(this.numericUpDownInfoProductIdSerialOfBatch, 1, 2);
            this.tableLayoutPanel39.Controls.Add(this.numericUpDownInfoProductIdWeek, 1, 3);
            this.tableLayoutPanel39.Controls.Add(this.numericUpDownInfoProductIdYear, 1, 4);
            this.tableLayoutPanel39.Controls.Add(this.labelInfoProductIDPassword, 0, 5);
            this.tableLayoutPanel39.Controls.Add(this.numericUpDownInfoProductIDPassword, 1, 5);
            this.tableLayoutPanel39.Controls.Add(this.buttonInfoProductIdSet, 1, 6);
            this.tableLayoutPanel39.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel39.Name = "tableLayoutPanel39";
            this.tableLayoutPanel39.RowCount = 8;
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel39.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel39.TabIndex = 0;
            // 
            // textBoxInfoProductId
            // 
            this.textBoxInfoProductId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoProductId.Name = "textBoxInfoProductId";
            this.textBoxInfoProductId.ReadOnly = true;
            this.textBoxInfoProductId.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoProductId.TabIndex = 0;
            // 
            // textBoxInfoProductIDName
            // 
            this.textBoxInfoProductIDName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxInfoProductIDName.Name = "textBoxInfoProductIDName";
            this.textBoxInfoProductIDName.Size = new System.Drawing.Size(200, 20);
            this.textBoxInfoProductIDName.TabIndex = 1;
            this.textBoxInfoProductIDName.TextChanged += new System.EventHandler(this.NumericUpDownInfoProductIdValueChanged);
            // 
            // numericUpDownInfoProductIdProductOrderNumber
            // 
            this.numericUpDownInfoProductIdProductOrderNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownInfoProductIdProductOrderNumber.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownInfoProductIdProductOrderNumber.Name = "numericUpDownInfoProductIdProductOrderNumber";
            this.numericUpDownInfoProductIdProductOrderNumber.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownInfoProductIdProductOrderNumber.TabIndex = 2;
            this.numericUpDownInfoProductIdProductOrderNumber.ValueChanged += new System.EventHandler(this.NumericUpDownInfoProductIdValueChanged);
            // 
            // numericUpDownInfoProductIdSerialOfBatch
            // 
            this.numericUpDownInfoProductIdSerialOfBatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownInfoProductIdSerialOfBatch.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownInfoProductIdSerialOfBatch.Name = "numericUpDownInfoProductIdSerialOfBatch";
            this.numericUpDownInfoProductIdSerialOfBatch.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownInfoProductIdSerialOfBatch.TabIndex = 3;
            this.numericUpDownInfoProductIdSerialOfBatch.ValueChanged += new System.EventHandler(this.NumericUpDownInfoProductIdValueChanged);
            // 
            // numericUpDownInfoProductIdWeek
            // 
            this.numericUpDownInfoProductIdWeek.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownInfoProductIdWeek.Maximum = new decimal(new int[] {
            53,
            0,
            0,
            0});
            this.numericUpDownInfoProductIdWeek.Name = "numericUpDownInfoProductIdWeek";
            this.numericUpDownInfoProductIdWeek.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownInfoProductIdWeek.TabIndex = 4;
            this.numericUpDownInfoProductIdWeek.ValueChanged += new System.EventHandler(this.NumericUpDownInfoProductIdValueChanged);
            // 
            // numericUpDownInfoProductIdYear
            // 
            this.numericUpDownInfoProductIdYear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownInfoProductIdYear.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownInfoProductIdYear.Name = "numericUpDownInfoProductIdYear";
            this.numericUpDownInfoProductIdYear.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownInfoProductIdYear.TabIndex = 5;
            this.numericUpDownInfoProductIdYear.ValueChanged += new System.EventHandler(this.NumericUpDownInfoProductIdValueChanged);
            // 
            // labelInfoProductIDPassword
            // 
            this.labelInfoProductIDPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInfoProductIDPassword.AutoSize = true;
            this.labelInfoProductIDPassword.Name = "labelInfoProductIDPassword";
            this.labelInfoProductIDPassword.TabIndex = 6;
            this.labelInfoProductIDPassword.Text = "Password";
            // 
            // numericUpDownInfoProductIDPassword
            // 
            this.numericUpDownInfoProductIDPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownInfoProductIDPassword.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownInfoProductIDPassword.Name = "numericUpDownInfoProductIDPassword";
            this.numericUpDownInfoProductIDPassword.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownInfoProductIDPassword.TabIndex = 7;
            this.numericUpDownInfoProductIDPassword.ValueChanged += new System.EventHandler(this.NumericUpDownInfoProductIdValueChanged);
            // 
            // buttonInfoProductIdSet
            // 
            this.buttonInfoProductIdSet.Name = "buttonInfoProductIdSet";
            this.buttonInfoProductIdSet.Size = new System.Drawing.Size(120, 23);
            this.buttonInfoProductIdSet.TabIndex = 8;
            this.buttonInfoProductIdSet.Text = "Set product ID";
            this.buttonInfoProductIdSet.UseVisualStyleBackColor = true;
            this.buttonInfoProductIdSet.Click += new System.EventHandler(this.ButtonInfoProductIdSetClick);
            // 
            // tabPageProduction
            // 
            this.tabPageProduction.Controls.Add(this.tableLayoutPanelProduction);
            this.tabPageProduction.Name = "tabPageProduction";
            this.tabPageProduction.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPageProduction.TabIndex = 7;
            this.tabPageProduction.Text = "Production";
            this.tabPageProduction.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelProduction
            // 
            this.tableLayoutPanelProduction.AutoSize = true;
            this.tableLayoutPanelProduction.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelProduction.ColumnCount = 3;
            this.tableLayoutPanelProduction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelProduction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelProduction.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionWriteMOC_SW, 0, 0);
            this.tableLayoutPanelProduction.Controls.Add(this.textBoxProductionMOC_SW_File, 1, 0);
            this.tableLayoutPanelProduction.Controls.Add(this.buttonProductionWriteMOC_SW_Select, 2, 0);
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionWriteAOC_SW, 0, 1);
            this.tableLayoutPanelProduction.Controls.Add(this.textBoxProductionAOC_SW_File, 1, 1);
            this.tableLayoutPanelProduction.Controls.Add(this.buttonProductionWriteAOC_SW_Select, 2, 1);
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionWriteControllerConfig, 0, 2);
            this.tableLayoutPanelProduction.Controls.Add(this.textBoxProductionControllerConfigFile, 1, 2);
            this.tableLayoutPanelProduction.Controls.Add(this.buttonProductionWriteControllerConfigSelect, 2, 2);
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionWriteMotorConfig, 0, 3);
            this.tableLayoutPanelProduction.Controls.Add(this.textBoxProductionMotorConfigFiles, 1, 3);
            this.tableLayoutPanelProduction.Controls.Add(this.buttonProductionWriteMotorConfigSelect, 2, 3);
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionWriteRotorConfig, 0, 4);
            this.tableLayoutPanelProduction.Controls.Add(this.textBoxProductionRotorConfigFiles, 1, 4);
            this.tableLayoutPanelProduction.Controls.Add(this.buttonProductionWriteRotorConfigSelect, 2, 4);
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionWriteUserConfig, 0, 5);
            this.tableLayoutPanelProduction.Controls.Add(this.textBoxProductionUserConfigFile, 1, 5);
            this.tableLayoutPanelProduction.Controls.Add(this.buttonProductionWriteUserConfigSelect, 2, 5);
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionSetDefaultMotorVariant, 0, 6);
            this.tableLayoutPanelProduction.Controls.Add(this.numericUpDownProductionMotorVariant, 1, 6);
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionSetDefaultRotorVariant, 0, 7);
            this.tableLayoutPanelProduction.Controls.Add(this.numericUpDownProductionRotorVariant, 1, 7);
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionModbusAfterProgramming, 0, 8);
            this.tableLayoutPanelProduction.Controls.Add(this.numericUpDownProductionModbusAfterProgramming, 1, 8);
            this.tableLayoutPanelProduction.Controls.Add(this.checkBoxProductionRunTestSequence, 0, 9);
            this.tableLayoutPanelProduction.Controls.Add(this.numericUpDownProductionTestSequenceTimeout, 1, 9);
            this.tableLayoutPanelProduction.Controls.Add(this.panel2, 0, 10);
            this.tableLayoutPanelProduction.SetColumnSpan(this.panel2, 3);
            this.tableLayoutPanelProduction.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanelProduction.Name = "tableLayoutPanelProduction";
            this.tableLayoutPanelProduction.RowCount = 11;
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelProduction.TabIndex = 0;
            // 
            // checkBoxProductionWriteMOC_SW
            // 
            this.checkBoxProductionWriteMOC_SW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionWriteMOC_SW.AutoSize = true;
            this.checkBoxProductionWriteMOC_SW.Name = "checkBoxProductionWriteMOC_SW";
            this.checkBoxProductionWriteMOC_SW.TabIndex = 0;
            this.checkBoxProductionWriteMOC_SW.Text = "Write MOC software";
            this.checkBoxProductionWriteMOC_SW.UseVisualStyleBackColor = true;
            this.checkBoxProductionWriteMOC_SW.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // textBoxProductionMOC_SW_File
            // 
            this.textBoxProductionMOC_SW_File.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxProductionMOC_SW_File.Name = "textBoxProductionMOC_SW_File";
            this.textBoxProductionMOC_SW_File.Size = new System.Drawing.Size(700, 20);
            this.textBoxProductionMOC_SW_File.TabIndex = 1;
            // 
            // buttonProductionWriteMOC_SW_Select
            // 
            this.buttonProductionWriteMOC_SW_Select.Name = "buttonProductionWriteMOC_SW_Select";
            this.buttonProductionWriteMOC_SW_Select.Size = new System.Drawing.Size(80, 23);
            this.buttonProductionWriteMOC_SW_Select.TabIndex = 2;
            this.buttonProductionWriteMOC_SW_Select.Text = "Select";
            this.buttonProductionWriteMOC_SW_Select.UseVisualStyleBackColor = true;
            this.buttonProductionWriteMOC_SW_Select.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // checkBoxProductionWriteAOC_SW
            // 
            this.checkBoxProductionWriteAOC_SW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionWriteAOC_SW.AutoSize = true;
            this.checkBoxProductionWriteAOC_SW.Name = "checkBoxProductionWriteAOC_SW";
            this.checkBoxProductionWriteAOC_SW.TabIndex = 3;
            this.checkBoxProductionWriteAOC_SW.Text = "Write AOC software";
            this.checkBoxProductionWriteAOC_SW.UseVisualStyleBackColor = true;
            this.checkBoxProductionWriteAOC_SW.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // textBoxProductionAOC_SW_File
            // 
            this.textBoxProductionAOC_SW_File.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxProductionAOC_SW_File.Name = "textBoxProductionAOC_SW_File";
            this.textBoxProductionAOC_SW_File.Size = new System.Drawing.Size(700, 20);
            this.textBoxProductionAOC_SW_File.TabIndex = 4;
            // 
            // buttonProductionWriteAOC_SW_Select
            // 
            this.buttonProductionWriteAOC_SW_Select.Name = "buttonProductionWriteAOC_SW_Select";
            this.buttonProductionWriteAOC_SW_Select.Size = new System.Drawing.Size(80, 23);
            this.buttonProductionWriteAOC_SW_Select.TabIndex = 5;
            this.buttonProductionWriteAOC_SW_Select.Text = "Select";
            this.buttonProductionWriteAOC_SW_Select.UseVisualStyleBackColor = true;
            this.buttonProductionWriteAOC_SW_Select.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // checkBoxProductionWriteControllerConfig
            // 
            this.checkBoxProductionWriteControllerConfig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionWriteControllerConfig.AutoSize = true;
            this.checkBoxProductionWriteControllerConfig.Name = "checkBoxProductionWriteControllerConfig";
            this.checkBoxProductionWriteControllerConfig.TabIndex = 6;
            this.checkBoxProductionWriteControllerConfig.Text = "Write controller config";
            this.checkBoxProductionWriteControllerConfig.UseVisualStyleBackColor = true;
            this.checkBoxProductionWriteControllerConfig.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // textBoxProductionControllerConfigFile
            // 
            this.textBoxProductionControllerConfigFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxProductionControllerConfigFile.Name = "textBoxProductionControllerConfigFile";
            this.textBoxProductionControllerConfigFile.Size = new System.Drawing.Size(700, 20);
            this.textBoxProductionControllerConfigFile.TabIndex = 7;
            // 
            // buttonProductionWriteControllerConfigSelect
            // 
            this.buttonProductionWriteControllerConfigSelect.Name = "buttonProductionWriteControllerConfigSelect";
            this.buttonProductionWriteControllerConfigSelect.Size = new System.Drawing.Size(80, 23);
            this.buttonProductionWriteControllerConfigSelect.TabIndex = 8;
            this.buttonProductionWriteControllerConfigSelect.Text = "Select";
            this.buttonProductionWriteControllerConfigSelect.UseVisualStyleBackColor = true;
            this.buttonProductionWriteControllerConfigSelect.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // checkBoxProductionWriteMotorConfig
            // 
            this.checkBoxProductionWriteMotorConfig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionWriteMotorConfig.AutoSize = true;
            this.checkBoxProductionWriteMotorConfig.Name = "checkBoxProductionWriteMotorConfig";
            this.checkBoxProductionWriteMotorConfig.TabIndex = 9;
            this.checkBoxProductionWriteMotorConfig.Text = "Write motor configs";
            this.checkBoxProductionWriteMotorConfig.UseVisualStyleBackColor = true;
            this.checkBoxProductionWriteMotorConfig.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // textBoxProductionMotorConfigFiles
            // 
            this.textBoxProductionMotorConfigFiles.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxProductionMotorConfigFiles.Name = "textBoxProductionMotorConfigFiles";
            this.textBoxProductionMotorConfigFiles.Size = new System.Drawing.Size(700, 20);
            this.textBoxProductionMotorConfigFiles.TabIndex = 10;
            // 
            // buttonProductionWriteMotorConfigSelect
            // 
            this.buttonProductionWriteMotorConfigSelect.Name = "buttonProductionWriteMotorConfigSelect";
            this.buttonProductionWriteMotorConfigSelect.Size = new System.Drawing.Size(80, 23);
            this.buttonProductionWriteMotorConfigSelect.TabIndex = 11;
            this.buttonProductionWriteMotorConfigSelect.Text = "Select";
            this.buttonProductionWriteMotorConfigSelect.UseVisualStyleBackColor = true;
            this.buttonProductionWriteMotorConfigSelect.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // checkBoxProductionWriteRotorConfig
            // 
            this.checkBoxProductionWriteRotorConfig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionWriteRotorConfig.AutoSize = true;
            this.checkBoxProductionWriteRotorConfig.Name = "checkBoxProductionWriteRotorConfig";
            this.checkBoxProductionWriteRotorConfig.TabIndex = 12;
            this.checkBoxProductionWriteRotorConfig.Text = "Write rotor configs";
            this.checkBoxProductionWriteRotorConfig.UseVisualStyleBackColor = true;
            this.checkBoxProductionWriteRotorConfig.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // textBoxProductionRotorConfigFiles
            // 
            this.textBoxProductionRotorConfigFiles.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxProductionRotorConfigFiles.Name = "textBoxProductionRotorConfigFiles";
            this.textBoxProductionRotorConfigFiles.Size = new System.Drawing.Size(700, 20);
            this.textBoxProductionRotorConfigFiles.TabIndex = 13;
            // 
            // buttonProductionWriteRotorConfigSelect
            // 
            this.buttonProductionWriteRotorConfigSelect.Name = "buttonProductionWriteRotorConfigSelect";
            this.buttonProductionWriteRotorConfigSelect.Size = new System.Drawing.Size(80, 23);
            this.buttonProductionWriteRotorConfigSelect.TabIndex = 14;
            this.buttonProductionWriteRotorConfigSelect.Text = "Select";
            this.buttonProductionWriteRotorConfigSelect.UseVisualStyleBackColor = true;
            this.buttonProductionWriteRotorConfigSelect.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // checkBoxProductionWriteUserConfig
            // 
            this.checkBoxProductionWriteUserConfig.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionWriteUserConfig.AutoSize = true;
            this.checkBoxProductionWriteUserConfig.Name = "checkBoxProductionWriteUserConfig";
            this.checkBoxProductionWriteUserConfig.TabIndex = 15;
            this.checkBoxProductionWriteUserConfig.Text = "Write user config";
            this.checkBoxProductionWriteUserConfig.UseVisualStyleBackColor = true;
            this.checkBoxProductionWriteUserConfig.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // textBoxProductionUserConfigFile
            // 
            this.textBoxProductionUserConfigFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxProductionUserConfigFile.Name = "textBoxProductionUserConfigFile";
            this.textBoxProductionUserConfigFile.Size = new System.Drawing.Size(700, 20);
            this.textBoxProductionUserConfigFile.TabIndex = 16;
            // 
            // buttonProductionWriteUserConfigSelect
            // 
            this.buttonProductionWriteUserConfigSelect.Name = "buttonProductionWriteUserConfigSelect";
            this.buttonProductionWriteUserConfigSelect.Size = new System.Drawing.Size(80, 23);
            this.buttonProductionWriteUserConfigSelect.TabIndex = 17;
            this.buttonProductionWriteUserConfigSelect.Text = "Select";
            this.buttonProductionWriteUserConfigSelect.UseVisualStyleBackColor = true;
            this.buttonProductionWriteUserConfigSelect.Click += new System.EventHandler(this.buttonOpenSelectClick);
            // 
            // checkBoxProductionSetDefaultMotorVariant
            // 
            this.checkBoxProductionSetDefaultMotorVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionSetDefaultMotorVariant.AutoSize = true;
            this.checkBoxProductionSetDefaultMotorVariant.Name = "checkBoxProductionSetDefaultMotorVariant";
            this.checkBoxProductionSetDefaultMotorVariant.TabIndex = 18;
            this.checkBoxProductionSetDefaultMotorVariant.Text = "Set default motor variant";
            this.checkBoxProductionSetDefaultMotorVariant.UseVisualStyleBackColor = true;
            this.checkBoxProductionSetDefaultMotorVariant.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // numericUpDownProductionMotorVariant
            // 
            this.numericUpDownProductionMotorVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownProductionMotorVariant.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownProductionMotorVariant.Name = "numericUpDownProductionMotorVariant";
            this.numericUpDownProductionMotorVariant.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownProductionMotorVariant.TabIndex = 19;
            this.numericUpDownProductionMotorVariant.ValueChanged += new System.EventHandler(this.NumericUpDownProductionValueChanged);
            // 
            // checkBoxProductionSetDefaultRotorVariant
            // 
            this.checkBoxProductionSetDefaultRotorVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionSetDefaultRotorVariant.AutoSize = true;
            this.checkBoxProductionSetDefaultRotorVariant.Name = "checkBoxProductionSetDefaultRotorVariant";
            this.checkBoxProductionSetDefaultRotorVariant.TabIndex = 20;
            this.checkBoxProductionSetDefaultRotorVariant.Text = "Set default rotor variant";
            this.checkBoxProductionSetDefaultRotorVariant.UseVisualStyleBackColor = true;
            this.checkBoxProductionSetDefaultRotorVariant.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // numericUpDownProductionRotorVariant
            // 
            this.numericUpDownProductionRotorVariant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownProductionRotorVariant.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownProductionRotorVariant.Name = "numericUpDownProductionRotorVariant";
            this.numericUpDownProductionRotorVariant.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownProductionRotorVariant.TabIndex = 21;
            this.numericUpDownProductionRotorVariant.ValueChanged += new System.EventHandler(this.NumericUpDownProductionValueChanged);
            // 
            // checkBoxProductionModbusAfterProgramming
            // 
            this.checkBoxProductionModbusAfterProgramming.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionModbusAfterProgramming.AutoSize = true;
            this.checkBoxProductionModbusAfterProgramming.Name = "checkBoxProductionModbusAfterProgramming";
            this.checkBoxProductionModbusAfterProgramming.TabIndex = 22;
            this.checkBoxProductionModbusAfterProgramming.Text = "Set Modbus ID after programming";
            this.checkBoxProductionModbusAfterProgramming.UseVisualStyleBackColor = true;
            this.checkBoxProductionModbusAfterProgramming.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // numericUpDownProductionModbusAfterProgramming
            // 
            this.numericUpDownProductionModbusAfterProgramming.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownProductionModbusAfterProgramming.Maximum = new decimal(new int[] {
            148,
            0,
            0,
            0});
            this.numericUpDownProductionModbusAfterProgramming.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownProductionModbusAfterProgramming.Name = "numericUpDownProductionModbusAfterProgramming";
            this.numericUpDownProductionModbusAfterProgramming.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownProductionModbusAfterProgramming.TabIndex = 23;
            this.numericUpDownProductionModbusAfterProgramming.Value = new decimal(new int[] {
            79,
            0,
            0,
            0});
            this.numericUpDownProductionModbusAfterProgramming.ValueChanged += new System.EventHandler(this.NumericUpDownProductionValueChanged);
            // 
            // checkBoxProductionRunTestSequence
            // 
            this.checkBoxProductionRunTestSequence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxProductionRunTestSequence.AutoSize = true;
            this.checkBoxProductionRunTestSequence.Name = "checkBoxProductionRunTestSequence";
            this.checkBoxProductionRunTestSequence.TabIndex = 24;
            this.checkBoxProductionRunTestSequence.Text = "Run test sequence, timeout";
            this.checkBoxProductionRunTestSequence.UseVisualStyleBackColor = true;
            this.checkBoxProductionRunTestSequence.CheckedChanged += new System.EventHandler(this.CheckBoxProductionCheckedChanged);
            // 
            // numericUpDownProductionTestSequenceTimeout
            // 
            this.numericUpDownProductionTestSequenceTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownProductionTestSequenceTimeout.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDownProductionTestSequenceTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownProductionTestSequenceTimeout.Name = "numericUpDownProductionTestSequenceTimeout";
            this.numericUpDownProductionTestSequenceTimeout.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownProductionTestSequenceTimeout.TabIndex = 25;
            this.numericUpDownProductionTestSequenceTimeout.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownProductionTestSequenceTimeout.ValueChanged += new System.EventHandler(this.NumericUpDownProductionValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonProductionOpen);
            this.panel2.Controls.Add(this.buttonProductionSave);
            this.panel2.Controls.Add(this.buttonProductionProgramStart);
            this.panel2.Controls.Add(this.buttonProductionProgramCancel);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(560, 30);
            this.panel2.TabIndex = 26;
            // 
            // buttonProductionOpen
            // 
            this.buttonProductionOpen.Location = new System.Drawing.Point(0, 3);
            this.buttonProductionOpen.Name = "buttonProductionOpen";
            this.buttonProductionOpen.Size = new System.Drawing.Size(100, 23);
            this.buttonProductionOpen.TabIndex = 0;
            this.buttonProductionOpen.Text = "Open...";
            this.buttonProductionOpen.UseVisualStyleBackColor = true;
            this.buttonProductionOpen.Click += new System.EventHandler(this.ButtonProductionOpenClick);
            // 
            // buttonProductionSave
            // 
            this.buttonProductionSave.Location = new System.Drawing.Point(106, 3);
            this.buttonProductionSave.Name = "buttonProductionSave";
            this.buttonProductionSave.Size = new System.Drawing.Size(100, 23);
            this.buttonProductionSave.TabIndex = 1;
            this.buttonProductionSave.Text = "Save...";
            this.buttonProductionSave.UseVisualStyleBackColor = true;
            this.buttonProductionSave.Click += new System.EventHandler(this.ButtonProductionSaveClick);
            // 
            // buttonProductionProgramStart
            // 
            this.buttonProductionProgramStart.Location = new System.Drawing.Point(250, 3);
            this.buttonProductionProgramStart.Name = "buttonProductionProgramStart";
            this.buttonProductionProgramStart.Size = new System.Drawing.Size(150, 23);
            this.buttonProductionProgramStart.TabIndex = 2;
            this.buttonProductionProgramStart.Text = "Start programming";
            this.buttonProductionProgramStart.UseVisualStyleBackColor = true;
            this.buttonProductionProgramStart.Click += new System.EventHandler(this.ButtonProductionProgramClick);
            // 
            // buttonProductionProgramCancel
            // 
            this.buttonProductionProgramCancel.Enabled = false;
            this.buttonProductionProgramCancel.Location = new System.Drawing.Point(406, 3);
            this.buttonProductionProgramCancel.Name = "buttonProductionProgramCancel";
            this.buttonProductionProgramCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonProductionProgramCancel.TabIndex = 3;
            this.buttonProductionProgramCancel.Text = "Cancel";
            this.buttonProductionProgramCancel.UseVisualStyleBackColor = true;
            this.buttonProductionProgramCancel.Click += new System.EventHandler(this.ButtonProductionProgramCancelClick);
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.Controls.Add(this.splitContainerAbout);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPageAbout.TabIndex = 8;
            this.tabPageAbout.Text = "About";
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // splitContainerAbout
            // 
            this.splitContainerAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAbout.Name = "splitContainerAbout";
            this.splitContainerAbout.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerAbout.Panel1
            // 
            this.splitContainerAbout.Panel1.Controls.Add(this.panelAboutLogo);
            // 
            // splitContainerAbout.Panel2
            // 
            this.splitContainerAbout.Panel2.Controls.Add(this.textBoxAbout);
            this.splitContainerAbout.Size = new System.Drawing.Size(1240, 880);
            this.splitContainerAbout.SplitterDistance = 420;
            this.splitContainerAbout.TabIndex = 0;
            // 
            // panelAboutLogo
            // 
            this.panelAboutLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAboutLogo.Name = "panelAboutLogo";
            this.panelAboutLogo.TabIndex = 0;
            // 
            // textBoxAbout
            // 
            this.textBoxAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAbout.Multiline = true;
            this.textBoxAbout.Name = "textBoxAbout";
            this.textBoxAbout.ReadOnly = true;
            this.textBoxAbout.TabIndex = 1;
            this.textBoxAbout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatus,
            this.toolStripProgressBarStatus,
            this.toolStripStatusLabelPullRate});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1264, 22);
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(1030, 17);
            this.toolStripStatusLabelStatus.Spring = true;
            this.toolStripStatusLabelStatus.Text = "Ready";
            this.toolStripStatusLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBarStatus
            // 
            this.toolStripProgressBarStatus.Name = "toolStripProgressBarStatus";
            this.toolStripProgressBarStatus.Size = new System.Drawing.Size(200, 16);
            // 
            // toolStripStatusLabelPullRate
            // 
            this.toolStripStatusLabelPullRate.Name = "toolStripStatusLabelPullRate";
            this.toolStripStatusLabelPullRate.Size = new System.Drawing.Size(0, 17);
            // 
            // toolTip1
            // 
            // 
            // imageListTabPageIcons
            // 
            this.imageListTabPageIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTabPageIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTabPageIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timerOperate
            // 
            this.timerOperate.Interval = 500;
            this.timerOperate.Tick += new System.EventHandler(this.TimerOperateTick);
            // 
            // timerSetup
            // 
            this.timerSetup.Interval = 1000;
            this.timerSetup.Tick += new System.EventHandler(this.TimerSetupTick);
            // 
            // backgroundWorkerGetVersion
            // 
            this.backgroundWorkerGetVersion.WorkerReportsProgress = true;
            this.backgroundWorkerGetVersion.WorkerSupportsCancellation = true;
            this.backgroundWorkerGetVersion.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerGetVersionDoWork);
            this.backgroundWorkerGetVersion.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerProgressChanged);
            this.backgroundWorkerGetVersion.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerGetVersionRunWorkerCompleted);
            // 
            // backgroundWorkerOperate
            // 
            this.backgroundWorkerOperate.WorkerReportsProgress = true;
            this.backgroundWorkerOperate.WorkerSupportsCancellation = true;
            this.backgroundWorkerOperate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerOperateDoWork);
            this.backgroundWorkerOperate.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerProgressChanged);
            this.backgroundWorkerOperate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerOperate_RunWorkerCompleted);
            // 
            // backgroundWorkerProgram
            // 
            this.backgroundWorkerProgram.WorkerReportsProgress = true;
            this.backgroundWorkerProgram.WorkerSupportsCancellation = true;
            this.backgroundWorkerProgram.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerProductionDoWork);
            this.backgroundWorkerProgram.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerProgressChanged);
            this.backgroundWorkerProgram.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerProductionRunWorkerCompleted);
            // 
            // contextMenuStripFirmwareConfigFile
            // 
            this.contextMenuStripFirmwareConfigFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFirmwareConfigFileOpenInEditor});
            this.contextMenuStripFirmwareConfigFile.Name = "contextMenuStripFirmwareConfigFile";
            this.contextMenuStripFirmwareConfigFile.Size = new System.Drawing.Size(190, 26);
            this.contextMenuStripFirmwareConfigFile.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFirmwareConfigFile_Opening);
            // 
            // toolStripMenuItemFirmwareConfigFileOpenInEditor
            // 
            this.toolStripMenuItemFirmwareConfigFileOpenInEditor.Name = "toolStripMenuItemFirmwareConfigFileOpenInEditor";
            this.toolStripMenuItemFirmwareConfigFileOpenInEditor.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItemFirmwareConfigFileOpenInEditor.Text = "Open in config editor";
            this.toolStripMenuItemFirmwareConfigFileOpenInEditor.Click += new System.EventHandler(this.Firmware_LoadConfigFileName_ContextMenuStripClick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1264, 962);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.statusStrip1);
            this.MinimumSize = new System.Drawing.Size(1024, 720);
            this.Name = "MainForm";
            this.Text = "DRHX PC Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBoxSetupSerialport.ResumeLayout(false);
            this.groupBoxSetupSerialport.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBoxSetupModbusId.ResumeLayout(false);
            this.groupBoxSetupModbusId.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupSerialPortModBusId)).EndInit();
            this.groupBoxSetupDeviceMBusSettings.ResumeLayout(false);
            this.groupBoxSetupDeviceMBusSettings.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.tableLayoutPanel41.ResumeLayout(false);
            this.tableLayoutPanel41.PerformLayout();
            this.groupBoxSetupModbusAlternative.ResumeLayout(false);
            this.groupBoxSetupModbusAlternative.PerformLayout();
            this.tableLayoutPanelSetupAlternativeModbus.ResumeLayout(false);
            this.tableLayoutPanelSetupAlternativeModbus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupDeviceComModbusID)).EndInit();
            this.groupBoxSetupBACnet.ResumeLayout(false);
            this.groupBoxSetupBACnet.PerformLayout();
            this.tableLayoutPanelSetupBACnet.ResumeLayout(false);
            this.tableLayoutPanelSetupBACnet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupBACnetMAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupBACnetDeviceObjectID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSetupBACnetMaxMaster)).EndInit();
            this.tabPageOperate.ResumeLayout(false);
            this.tabPageOperate.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.groupBoxOperatePecSet.ResumeLayout(false);
            this.groupBoxOperatePecSet.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOperateRPMSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOperateRPMSet)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel28.ResumeLayout(false);
            this.tableLayoutPanel28.PerformLayout();
            this.tableLayoutPanel29.ResumeLayout(false);
            this.tableLayoutPanel29.PerformLayout();
            this.tableLayoutPanel42.ResumeLayout(false);
            this.tableLayoutPanel42.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOperationGrafRotationsToShow)).EndInit();
            this.tabPageConfigure.ResumeLayout(false);
            this.tabPageConfigure.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.groupBoxConfigure.ResumeLayout(false);
            this.groupBoxConfigure.PerformLayout();
            this.tableLayoutPanelConfigureControllerConfig.ResumeLayout(false);
            this.tableLayoutPanelConfigureControllerConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRPMMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRPMMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRampTimeUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRampTimeDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureMaxIOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureBoostCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureBoostTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureHoldingTorque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigurePurgingInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigurePurgingRotations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureThermistorThreshhold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureUminHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureFreqUmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureExpSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureACMotorPolePairs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureGearRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureFixedSpeed)).EndInit();
            this.tableLayoutPanelConfigureMotorVariant.ResumeLayout(false);
            this.tableLayoutPanelConfigureMotorVariant.PerformLayout();
            this.tableLayoutPanelConfigureRotorVariant.ResumeLayout(false);
            this.tableLayoutPanelConfigureRotorVariant.PerformLayout();
            this.groupBoxConfigureBasicUserDataSettings.ResumeLayout(false);
            this.groupBoxConfigureBasicUserDataSettings.PerformLayout();
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigurePulsesPerRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureNoOfRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigurePulleySize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureRotorSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureKFactor)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.groupBoxConfigureDriveType.ResumeLayout(false);
            this.groupBoxConfigureDriveType.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConfigureDRHX_Type)).EndInit();
            this.tabPageMotor_Rotor_ControllerConfigEditor.ResumeLayout(false);
            this.tabPageMotor_Rotor_ControllerConfigEditor.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMotorRotorConfig)).EndInit();
            this.tabPageFirmware_Config.ResumeLayout(false);
            this.tabPageFirmware_Config.PerformLayout();
            this.flowLayoutPanelFirmware.ResumeLayout(false);
            this.flowLayoutPanelFirmware.PerformLayout();
            this.groupBoxFirmwareMOC.ResumeLayout(false);
            this.groupBoxFirmwareMOC.PerformLayout();
            this.groupBoxFirmwareAOC.ResumeLayout(false);
            this.groupBoxFirmwareAOC.PerformLayout();
            this.groupBoxFirmwareControllerConfig.ResumeLayout(false);
            this.groupBoxFirmwareControllerConfig.PerformLayout();
            this.groupBoxFirmwareMotorConfig.ResumeLayout(false);
            this.groupBoxFirmwareMotorConfig.PerformLayout();
            this.groupBoxFirmwareRotorConfig.ResumeLayout(false);
            this.groupBoxFirmwareRotorConfig.PerformLayout();
            this.groupBoxFirmwareUserConfig.ResumeLayout(false);
            this.groupBoxFirmwareUserConfig.PerformLayout();
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogAlarm)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogMaxData)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.groupBoxAlarmStress.ResumeLayout(false);
            this.groupBoxAlarmStress.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.groupBoxInfoVersion.ResumeLayout(false);
            this.groupBoxInfoVersion.PerformLayout();
            this.tableLayoutPanelInfoVersion.ResumeLayout(false);
            this.tableLayoutPanelInfoVersion.PerformLayout();
            this.groupBoxInfoAlarmText.ResumeLayout(false);
            this.groupBoxInfoAlarmText.PerformLayout();
            this.groupBoxInfoProductCode.ResumeLayout(false);
            this.groupBoxInfoProductCode.PerformLayout();
            this.tableLayoutPanel39.ResumeLayout(false);
            this.tableLayoutPanel39.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIdProductOrderNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIdSerialOfBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIdWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIdYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInfoProductIDPassword)).EndInit();
            this.tabPageProduction.ResumeLayout(false);
            this.tabPageProduction.PerformLayout();
            this.tableLayoutPanelProduction.ResumeLayout(false);
            this.tableLayoutPanelProduction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProductionMotorVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProductionRotorVariant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProductionModbusAfterProgramming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProductionTestSequenceTimeout)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            this.splitContainerAbout.Panel1.ResumeLayout(false);
            this.splitContainerAbout.Panel2.ResumeLayout(false);
            this.splitContainerAbout.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAbout)).EndInit();
            this.splitContainerAbout.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStripFirmwareConfigFile.ResumeLayout(false);
            this.contextMenuStripFirmwareConfigFile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

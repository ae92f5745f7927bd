/*
 * Numbered enums for the device data: StateBits gives each status flag's position in the bool
 * array that StateBits_t indexes, while HoldingRegister, CoilBits and InputRegister give each
 * named register or coil its number. All four use ushort, so every value fits in 16 bits. The
 * numbering has gaps, for example StateBits skips 5 to 7 and 28 and CoilBits skips 2, 5 and 6, so
 * code must not treat the values as a dense range.
 */
namespace LANNERIO.DRHX
{
    /// <summary>
    /// Every member needs a case in StateBits_t.getStateBitSignalType, since that method throws
    /// ArgumentOutOfRangeException for any other value and the status queries call it for each
    /// member below the version's bit count. Those queries walk Enum.GetValues, which returns
    /// values sorted by magnitude rather than in declaration order, and stop at the first value not
    /// below the count.
    /// </summary>
    public enum StateBits : ushort
    {
        ROTORGUARD_ALARM = 0,
        V_LO_Alarm = 1,
        V_HI_Alarm = 2,
        I_HI_Alarm = 3,
        TEMPERATURE_HIGH = 4,
        ROTORGUARD_SIGNAL = 8,
        /// <summary>
        /// For versions that cast to 200 or 201, StateBits_t uses the label OVERLOAD for this bit
        /// (before title casing) and classes it as a warning, and labels I_LIMIT as ROTOR_BLOCKED
        /// with the alarm class.
        /// </summary>
        OVERLOAD__ROTOR_BLOCKED = 9,
        INTERNAL_STOP = 10,
        I_LIMIT = 11,
        EEPROM_ERROR = 12,
        COMM_ERROR_MOC = 13,
        MOTOR_PHASE_ERROR = 14,
        RIPPLE = 15,
        DIGITAL_IN_1 = 16,
        DIGITAL_IN_2 = 17,
        EXT_24V_OVERLOAD = 18,
        MOC_IN_BOOTLOADER = 19,
        DIGITAL_IN_3 = 20,
        DIGITAL_IN_4 = 21,
        COMM_ERROR_IOM = 22,
        ROTATION_OK = 23,
        TEST_FUNCTION_ACTIVE = 24,
        PURGING_ACTIVE = 25,
        IO_CONFIG_MISMATCH = 26,
        FIXED_SPEED_ACTIVE = 27,
        /// <summary>
        /// As the highest position, 29 needs a data array of at least 30 entries; a shorter array
        /// makes the indexer throw IndexOutOfRangeException for this bit.
        /// </summary>
        MOTOR_OVERHEAT = 29
    }

    /// <summary>
    /// Values 0 to 51 run without gaps; Password and HWCLocation sit far above that range, so a
    /// loop over the contiguous block does not reach them.
    /// </summary>
    public enum HoldingRegister : ushort
    {
        PrcSet = 0,
        MinMotorRpm = 1,
        MaxMotorRpm = 2,
        StartIOut = 3,
        StartTime = 4,
        MinIOut = 5,
        MaxIOut = 6,
        I_OutAlarmLimit = 7,
        PrcHoldingTorque = 8,
        UpRamp = 9,
        DownRamp = 10,
        SwitchMode = 11,
        DRHX_Type = 12,
        ModbusID = 13,
        BaudRate = 14,
        Parity = 15,
        StopBits = 16,
        NumberOfRetries = 17,
        ModbusTimeout = 18,
        PulleySize = 19,
        RotorSize = 20,
        PulsesPerRotation = 21,
        K_factor = 22,
        DigitalInConfig_1 = 23,
        DigitalInConfig_2 = 24,
        DigitalOutConfig = 25,
        MotorConfigVariant = 26,
        RotorConfigVariant = 27,
        DigitalInConfig_3 = 28,
        DigitalInConfig_4 = 29,
        RelayConfig_1 = 30,
        RelayConfig_2 = 31,
        AnalogOutConfig_1_IOM = 32,
        ThermistorConfig_IOM = 33,
        AnalogInConfig_2_IOM = 34,
        ModbusResponseWaitTime = 35,
        ThermistorThreshold_DI = 36,
        MaxSpeedStep = 37,
        PurgingInterval = 38,
        PurgingRotations = 39,
        VariantForEncoder = 40,
        BACnetMAC = 41,
        BACnetMaxMaster = 42,
        BACnetDeviceObjectInstanceLOW = 43,
        BACnetDeviceObjectInstanceHIGH = 44,
        UminHz = 45,
        FreqUmax = 46,
        ExpSet = 47,
        ACMotorPolePairs = 48,
        GearRatio = 49,
        AC_FixedSpeed = 50,
        StartVoltageSetpoint = 51,

        // Ab hier zahlen für das Passwort
        Password = 4096,
        HWCLocation = 4099
    }

    public enum CoilBits : ushort
    {
        MOTOR_ON_OFF = 0,
        RESET_ALARM = 1,
        ROTATION_DIRECTION = 3,
        JUMP_TO_BOOTLOADER = 4,
        CONTROL_MODE_USE_10V_INPUT = 7,
        USE_ALTERNATE_COMMUNICATION_SETTINGS = 8,
        AUTO_DETECT_COMMUNICATION = 9,
        ANALOG_START_SIGNAL = 10,
        AUTODETECT_CONTROL_MODE = 11,
        DiableInternalRotorGuard = 12,
        EnableExternalRotorGuard = 13,
        HighSpeedResolution = 14,
        SpeedCompensation = 15,
        UDF_AUTOSTORE_ENABLED = 16,
        SHOW_ALARM_TYPE_WITH_LED_BLINK = 17,
        BACNET_ENABLE = 18,
        BACNET_AUTODETECT_ENABLE = 19,
        STARTVOLTAGE_1V = 20,
        ALTERNATESTARTVOLTAGE = 21,

        // Names the drive code uses for the same coils
        ON_Off = MOTOR_ON_OFF,
        DirectionSwitch = ROTATION_DIRECTION,
        CONTROL_ANALOG_INPUT = CONTROL_MODE_USE_10V_INPUT,
        ALTERNATIVE_MODBUS_MODE = USE_ALTERNATE_COMMUNICATION_SETTINGS,
        ADAPTIVE_MODBUS_MODE = AUTO_DETECT_COMMUNICATION,
        ANALOG_START_STOP_MODE = ANALOG_START_SIGNAL,
        RotorGuardInternalEnableInverted = DiableInternalRotorGuard,
        RotorGuardExternalEnableInverted = EnableExternalRotorGuard,
        HighSpeedResolution_Enable = HighSpeedResolution,
        SPEED_COMP = SpeedCompensation,
        BACnet_Enable = BACNET_ENABLE,
        BACnet_Auto_Enable = BACNET_AUTODETECT_ENABLE,
        StartVoltage_1or2VDC = STARTVOLTAGE_1V
    }

    /// <summary>
    /// Values run from 0 to 32 without gaps.
    /// </summary>
    public enum InputRegister : ushort
    {
        DRHX_TYPE = 0,
        MOC_SW_VERSION = 1,
        PRC_OUT = 2,
        INT_TEMPERATURE = 3,
        MOTOR_RPM_OUT = 4,
        V_IN = 5,
        I_OUT = 6,
        POWER_IN = 7,
        EXTERN_SET = 8,
        OPERATION_DAYS = 9,
        OPERATION_MIN = 10,
        I_RIPPLE = 11,
        U_RIPPLE = 12,
        CONTROLLER_CONFIG_VARIANT = 13,
        CONTROLLER_CONFIG_VERSION = 14,
        AOC_SW_VERSION = 15,
        ROTOR_RPM_OUT = 16,
        TORQUE = 17,
        AOC_SW_VARIANT = 18,
        AOC_BOOT_VERSION = 19,
        MOC_BOOT_VERSION = 20,
        MOTOR_CONFIG_VARIANT = 21,
        MOTOR_CONFIG_VERSION = 22,
        ROTOR_CONFIG_VARIANT = 23,
        ROTOR_CONFIG_VERSION = 24,
        USER_DATA_VARIANT = 25,
        USER_DATA_VERSION = 26,
        IOM_SW_VERSION = 27,
        V_DC_BUS_PEAK = 28,
        V_MOTOR_PEAK = 29,
        EXTERN_SET_IOM = 30,
        SPEED_STEP_FAILS = 31,
        BACNET_VERSION = 32
    }
}

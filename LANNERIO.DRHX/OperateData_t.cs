using System;
using System.Text;
using System.Threading;
using LANNERIO.ModBus;
using LANNERIO.DV.Common;

namespace LANNERIO.DRHX
{
    /// <summary>
    /// This structure contains all datafor the operation of the drive. The "Status" bits are stored in the structure <see cref="LANNERIO.DRHX.OperateData_t.Status">Status</see>.
    /// </summary>
    public struct OperateData_t
    {
        /// <summary>
        /// Set by the On_Off and PrcSet setters and cleared only by ResetUserHasChangedDataFlag.
        /// Setting ResetAlarm does not set it.
        /// </summary>
        bool userHasChangedControlData;
        /// <summary>
        /// See: <see cref="UserHasChangedControlData"/>
        /// </summary>
        public bool UserHasChangedControlData { get { return this.userHasChangedControlData; } }

        // Boolean to store wether the controller (even old ones) has a high speed resulution mode
        private bool hasHighSpeedResolutionMode;

        /// <summary>
        /// Boolean to determine weather the controller has a high speed resolution mode or not. 
        /// <seealso cref="Coil_HighSpeedResolution"/>
        /// </summary>
        public bool HasHighSpeedResolutionMode { get { return this.hasHighSpeedResolutionMode; } }
        
        LANNERIO.DV.Common.Version_t version;

        /// <summary>
        /// Controller software version
        /// </summary>
        public LANNERIO.DV.Common.Version_t Version
        {
            get { return this.version; }
        }
        
        #region Coils
        /*************CoilADR_t**************/
        /*
        0      Off / On
	    1	   0 = 3000rpm ; 1300.7876	C
	    2	   Automatic Mode Detection
	    3	   10 V input
        4      HighSpeed Resolution Mode: Coil set, if the unit should be operated in the high speed resolution mode
        5      Reset alarm state
        6      PRC Set (number can be written now)*/
        /* ENDCOIL_t */

        bool _Coil_HighSpeedResolution;
        /// <summary>
        /// High speed counter mode. If set, The els timeing capture uint is set to a higher resolution resulting in 322 rpm/LSB
        /// </summary>
        public bool Coil_HighSpeedResolution
        {
            get
            {
                // When the controller has no high speed resolution mode, this always returns true,
                // whatever was written to it.
                return (!this.hasHighSpeedResolutionMode) || this._Coil_HighSpeedResolution;
            }
            set
            {
                this._Coil_HighSpeedResolution = value;
            }
        }

        // ON_OFF Mode
        public bool On_OffDataToSet;
        bool on_Off;
        /// <summary>
        /// Set this property to execute DRHX in operating modus.
        /// </summary>
        public bool On_Off
        {
            get{ return this.on_Off; }
            // The setter records the value and also flags it as pending, so SetData will not
            // overwrite it until ResetDataSetFlag is called.
            set { this.on_Off = value; On_OffDataToSet = true; this.userHasChangedControlData = true; }
        }

        // ControlSetSource_10B:
        // Set to true if 10V input should be used instead of analog input
        public bool Control_10V_Input;

        // Read about autodetect of the controller mode
        // Set to true if the controller should retain the source mode (false to set the mode)
        public bool AutoDetectControlMode;

        // Reset DRHX alarm state
        public bool ResetAlarmDataToSet;
        bool resetAlarm;
        /// <summary>
        /// Set true to reser DRHX alarm state
        /// </summary>
        public bool ResetAlarm
        {
            get{ return this.resetAlarm;}
            // Flags the value as pending but does not set userHasChangedControlData.
            set{ this.resetAlarm = value; ResetAlarmDataToSet = true; }
        }

        // isACMotor flag 
        public bool isACMotor;

        // Set PRC number to 
        public bool PrcSetDataToSet;
        ushort prcSet;
        /// <summary>
        /// Set PRC number or query PRC number
        /// </summary>
        public ushort PrcSet
        {
            get { return this.prcSet; }
            // Marks the value as pending and as changed by the user, the same as On_Off.
            set { this.prcSet = value; PrcSetDataToSet = true; this.userHasChangedControlData = true; }
        }

        // Speed limits in rpm
        public float MinRPM;
        public float MaxRPM;

        #endregion

        // Input register of the controller
        public InputRegister_t InputRegister;

        // Status bits of the controller
        public StateBits_t Status;

        // Lock object for synchronized access
        public object SyncLock;

        #region Discretes

        /*************Discr_t**************/
        /* STARTDISCR_t
        0      Motor running
        1      Alarm State
        2      External alarm shutoff is active
        3      Autodetect is performed
        4      10V mode not possible because of motor type no SE off
        5      10V Mode Disabled Activ High Speed
        6      10V Mode Disabled Model
        7      xx
        8      IO1_GPIO
        9      IO2_PSU
        10     IO2_PSU_Faktor
        11     IO2_Cap_Delay_1
        12     IO2_Cap_Delay_2
        13     False Alarm Detected 
        14     DataAreaValid (Once DataAreaValid is given normal operations is performed)
        15     Transfer Month
        
        Xxx_Wait flags
        
	    16	   Cap1 wait time
	    17	   Cap2 wait time
	    18	   cpu 3s
	    19	   cpu 9s
	    20	   Supply Voltage Restart Nessesary
	    21	   Supply Voltage Wait 1 Sec
	    22	   Supply Voltage Low Wait 1.5 Sec
	    23	   Motor Short-Circuit

         Heating on
	    24	   Test Mode or Motor Heating Mode Active
	    25	   Purging active
	    26	   Plus active
	    27	   Fixed speed active
	    28	   Half speed active
	    29	   Reset Motor Run Time
	    30	   Plus or minus Full speed active
        *//* ENDDISCR_t */

        public bool MonitorModeActive
        {
            get
            {
                // True when the coil combination maps to the Analog source.
                return this.SpeedControlSource == Coils_t.SpeedControlSource_t.Analog;
            }
        }

        public bool TestModeActive
        {
            get
            {
                return Status[StateBits.TEST_FUNCTION_ACTIVE];
            }
        }

        public bool PurgingActive
        {
            get
            {
                return Status[StateBits.PURGING_ACTIVE];
            }
        }

        public bool FixedSpeedActive
        {
            get
            {
                return Status[StateBits.FIXED_SPEED_ACTIVE];
            }
        }

        #endregion

        /// <summary>
        /// Returns the spezified speed control source mode.
        /// </summary>
        public Coils_t.SpeedControlSource_t SpeedControlSource
        {
            get
            {
                return (Coils_t.SpeedControlSourceFromCoils(this.AutoDetectControlMode, this.Control_10V_Input));
            }
        }

        /// <summary>
        /// Constructor for operate data. Instanciates with no data
        /// </summary>
        /// <param name="ver">Version of the DRHX on which the operation is performed</param>
        /// <param name="HasHighSpeedResolutionMode">Bolean wether the controller has a high speed ressolution mode or not</param>
        public OperateData_t(Version_t ver, bool HasHighSpeedResolutionMode)
        {
            this.version = ver;

            this.On_OffDataToSet = false;
            this.on_Off = false;
            this.ResetAlarmDataToSet = false;
            this.resetAlarm = false;
            this.Control_10V_Input = false;
            this.AutoDetectControlMode = false;
            this.userHasChangedControlData = false;
            this.isACMotor = false;
            this.PrcSetDataToSet = false;
            this.prcSet = 0;
            this.MinRPM = 0;
            this.MaxRPM = 0;
            this._Coil_HighSpeedResolution = false;
            this.hasHighSpeedResolutionMode = HasHighSpeedResolutionMode;
            this.Status = new StateBits_t(this.version);
            this.InputRegister = new InputRegister_t(this.version);
            // Each instance gets its own new lock object, so copies made by either constructor
            // never share a lock with their source.
            SyncLock = new object();
        }

        /// <summary>
        /// Constructor for operate data on passing operate data.
        /// </summary>
        /// <param name="ver">Controller version</param>
        /// <param name="HasHighSpeedResolutionMode">Store weather the controller has a high speed ressolution mode on not</param>
        /// <param name="operateData">Data to store.</param>
        public OperateData_t(Version_t ver, bool HasHighSpeedResolutionMode, OperateData_t operateData)
        {
            this.version = ver;

            this.userHasChangedControlData = operateData.userHasChangedControlData;

            this.On_OffDataToSet = operateData.On_OffDataToSet;
            // The pending flags are copied together with their values, so a copy still carries the
            // same outstanding writes.
            this.on_Off = operateData.On_Off;
            this.ResetAlarmDataToSet = operateData.ResetAlarmDataToSet;
            this.resetAlarm = operateData.ResetAlarm;
            this.Control_10V_Input = operateData.Control_10V_Input;
            this.AutoDetectControlMode = operateData.AutoDetectControlMode;
            this.isACMotor = operateData.isACMotor;
            this.PrcSetDataToSet = operateData.PrcSetDataToSet;
            this.prcSet = operateData.PrcSet;
            this.MinRPM = operateData.MinRPM;
            this.MaxRPM = operateData.MaxRPM;
            this._Coil_HighSpeedResolution = operateData._Coil_HighSpeedResolution;
            // Takes the capability from the parameter, not from operateData.
            this.hasHighSpeedResolutionMode = HasHighSpeedResolutionMode;
            this.Status = new StateBits_t(this.version, operateData.Status);
            this.InputRegister = new InputRegister_t(this.version, operateData.InputRegister);
            SyncLock = new object();
           
        }

        /// <summary>
        /// returns the header for a log (csv) file that should associated with the operate data in that spot.
        /// </summary>
        /// <returns>a string object</returns>
        public string GetCSVHeader()
        {
            StringBuilder result = new StringBuilder();

            // Coils:
            result.AppendFormat("On_Off;ResetAlarm;Control_10V_Input;PrcSet;MinRPM;MaxRPM;AutoDetectControlMode;");

            // Status:
            result.AppendFormat("{0};", Status.GetCSVHeader());

            // Input-Register
            result.AppendFormat("{0}",InputRegister.GetCSV_vHeader());
           
            return result.ToString();
        }

        /// <summary>
        /// Returns all data in the operate data object in csv format.
        /// </summary>
        /// <returns></returns>
        public string GetCsv()
        {
            StringBuilder result = new StringBuilder();

            // Coils:
            result.AppendFormat("{0};", this.On_Off ? '1' : '0');
            result.AppendFormat("{0};", this.ResetAlarm ? '1' : '0');
            result.AppendFormat("{0};", this.Control_10V_Input ? '1' : '0');
            result.AppendFormat("{0};", this.PrcSet);
            // Speeds are written as raw controller values rounded to whole numbers, not in rpm,
            // and the result depends on the high speed resolution mode.
            result.AppendFormat("{0:0.};", Coils_t.ConvertSpeedToRaw(this.MinRPM, this.HasHighSpeedResolutionMode));
            result.AppendFormat("{0:0.};", Coils_t.ConvertSpeedToRaw(this.MaxRPM, this.HasHighSpeedResolutionMode));
            result.AppendFormat("{0};", this.AutoDetectControlMode ? '1' : '0');

            // Status:
            result.AppendFormat("{0};", this.Status.GetCSV());

            // Input-Register
            result.AppendFormat("{0}", this.InputRegister.GetCSV());
           
            return result.ToString();
        }

        /// <summary>
        /// Resets the write flags in the object.
        /// </summary>
        public void ResetDataSetFlag()
        {
            // Call this only after the pending values have been written to the controller; until
            // then SetData keeps these values and will not overwrite them.
            this.On_OffDataToSet = false;
            this.ResetAlarmDataToSet = false;
            this.PrcSetDataToSet = false;
        }

        public void ResetUserHasChangedDataFlag()
        {
            this.userHasChangedControlData = false;
        }

        /// <summary>
        /// Sets operate data
        /// </summary>
        /// <param name="operateData">Data to copy</param>
        public void SetData(OperateData_t operateData)
        {
            this.version = operateData.version;

            // The following members are only changed, when they were not scheduled to change:
            // Background: Fast changes.
            // What happend: Although the user has updated the data fast after the DRHX tool has executed them, 
            // the scheduled changes are not performed and the DRHX control deviced does'nt change.
            // Fix: On_Off --> Set only if not AlreadyDataToSet
            if (!this.On_OffDataToSet) this.on_Off = operateData.On_Off;
            // Values still waiting to be written are kept, so a fast user change is not lost to
            // data read back from the controller. The other fields are always overwritten.
            if (!this.ResetAlarmDataToSet) this.resetAlarm = operateData.ResetAlarm;
            this.Control_10V_Input = operateData.Control_10V_Input;
            this.AutoDetectControlMode = operateData.AutoDetectControlMode;

            this.isACMotor = operateData.isACMotor;
            if (!this.PrcSetDataToSet) this.prcSet = operateData.PrcSet;
            this.MinRPM = operateData.MinRPM;
            this.MaxRPM = operateData.MaxRPM;
            this.hasHighSpeedResolutionMode = operateData.hasHighSpeedResolutionMode;
            this._Coil_HighSpeedResolution = operateData._Coil_HighSpeedResolution;
            // Status and InputRegister are rebuilt against the version just copied from
            // operateData. SyncLock is left unchanged.
            this.Status = new StateBits_t(this.version, operateData.Status);
            this.InputRegister = new InputRegister_t(this.version, operateData.InputRegister);
        }
    }
}

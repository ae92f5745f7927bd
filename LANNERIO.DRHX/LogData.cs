using System;
using System.Collections.Generic;
using System.IO;
using LANNERIO.ModBus;
using LANNERIO.DV.Common;


namespace LANNERIO.DRHX
{    
    /// <summary>
    /// This class holds the log data of the DRHX
    /// </summary>
    public class LogData
    {
        /// <summary>
        /// Backing buffer for every getter below; each property reads fixed byte offsets from it on
        /// every call, so nothing is cached and repeated reads rebuild their objects.
        /// </summary>
        byte[] data;
        public byte[] Data { 
            get{ return this.data; }
        }

        /// <summary>
        /// Set only by the constructors; the default constructor leaves a fresh, empty Version_t.
        /// </summary>
        public Version_t Version { get; private set; }

        // Data for the max temp
        public LogDataType1 TempMax
        {
            get
            {
                // Three 16-bit words from offset 4: raw value, day and minute. Read as signed, so
                // a raw 0xFFF6 becomes -10 and then -0.10 °C at 0.01 per step.
                return new LogDataType1(data, 4 , true) { Resulution = 0.01f, Unit = "°C" };
            }
        }

        // Data for the max udc
        public LogDataType1 UdcMax
        {
            get
            {
                // Unsigned, one volt per step: a raw value of 400 is shown as 400 V.
                return new LogDataType1(data, 10, false) { Resulution = 1f, Unit = "V" };
            }
        }

        // Data for the max U ripple
        public LogDataType1 U_RippleMax
        {
            get
            {
                // Same layout as UdcMax, read from offset 22.
                return new LogDataType1(data, 22, false) { Resulution = 1f, Unit = "V" };
            }
        }

        /// <summary>
        /// Each call decodes all 28 entries again, so callers that index this property inside a
        /// loop repeat the whole decode and sort on every access.
        /// </summary>
        public LogDataType2[] AlarmLog
        {
            get
            {
                List<LogDataType2> list = new List<LogDataType2>(28);

                // Generate data from file
                for (int i = 0; i < 28; i++)
                {
                    // The 28 six-byte entries span bytes 36 to 203, which ends right where
                    // DeviceStress begins at 204.
                    list.Add(new LogDataType2(data, 36 + ( i * LogDataType2.SizeInBytes ), i));
                }

                // Sort logs and remove any log with mode = none
                list.Sort();
                // Sort is ascending by time, then by slot index; reversing it puts the newest
                // alarm first and, among equal times, the higher slot first.
                list.Reverse();
                // Removes only entries that are entirely zero (type 0, no duration, no time). A
                // type-0 entry with a non-zero time or duration stays in the list and prints as
                // "-".
                list.RemoveAll(delegate(LogDataType2 l)
                {
                    // This auto deletes log entries with type "-"
                    return ((l.Duration.CompareTo(new LogTime_t(0,0)) == 0) && (l.Time.CompareTo(new LogTime_t(0, 0)) == 0) && (l.Type.data == 0));
                });

                return list.ToArray();
            }
        }

        public uint[] DeviceStress
        {
            get
            {
                // Ten 32-bit counters starting at byte 204, which covers bytes 204 to 243 and ends
                // just before the CRC at 246.
                return ByteArrayHelpers.GetUIntArrayFromByte(data,  204, 10, false);
            }
        }

        public float[] DeviceStressPrc
        {
            get
            {
                // DeviceStress is read again for the array length and inside each loop, so the
                // buffer is decoded once per iteration as well as here.
                uint[] val = DeviceStress;
                float[] prc = new float[DeviceStress.Length];
                double total;
                
                // The percentages use the sum of all ten counters as the denominator, so the ten
                // values together add up to 100. For example, counters of 30 and 90 minutes with
                // the rest at zero give 25 % and 75 %.
                total = TotalOperationTime.Time.TotalMinutes;

                // When every counter is zero the total is zero, and each percentage is set to 0 so
                // the division never runs.
                if (total != 0)
                {
                    for (int i = 0; i < DeviceStress.Length; i++)
                    {
                        prc[i] = (float)(val[i] * 100.0 / total);
                    }
                }
                else
                {
                    for (int i = 0; i < DeviceStress.Length; i++)
                    {
                        prc[i] = 0;
                    }
                }

                return prc;
            }
        }

        public LogTime_t TotalOperationTime
        {
            get
            {
                LogTime_t val = new LogTime_t();

                try
                {
                    // Each counter is taken as minutes. If the TimeSpan sum overflows, the result
                    // is clamped to TimeSpan.MaxValue instead of throwing.
                    foreach (uint item in DeviceStress)
                    {
                        val.Add(item);
                    }
                }
                catch (OverflowException)
                {
                    val.Time = TimeSpan.MaxValue;
                }

                return val;
            }
        }

        public UInt16 CRC
        {
            get
            {
                // The 16-bit CRC word sits at offset 246, the last word of the 248 bytes the
                // constructor asks for.
                return ByteArrayHelpers.GetUShortArrayFromByte(data, 246, 1, false)[0];
            }
        }

        /// <summary>
        /// Number of speedstep failures
        /// </summary>
        public ushort SpeedStepFailures { get; private set; }
        
        public LogData()
        {
            // The all-zero 512-byte buffer decodes to zero values; every alarm entry is then
            // filtered out and the stress percentages come out as 0.
            data = new byte[512];
            this.Version = new Version_t();
        }

        public LogData(byte[] data, ushort SpeedStepFailured, Version_t version)
        {
            // Throws if the buffer is shorter than 248 bytes (the log and its CRC). A null array
            // raises NullReferenceException here, not ArgumentException.
            if (data.Length < 248) throw new ArgumentException("The log shut be " + 248 + " bytes or longer");
            // The buffer is cloned, so later changes to the caller's array do not show up in this
            // log.
            this.data = (byte[])data.Clone();

            this.Version = version;
            this.SpeedStepFailures = SpeedStepFailured;
        }

        public string GetCSV()
        {
            StringWriter result = new StringWriter();
            result.WriteLine("\"LANNERIO DRHX Log\";");
            result.WriteLine("\"Log created on\";{0};", DateTime.Now);
            result.WriteLine("\"Total operation time\";{0};", TotalOperationTime.ToString());
            result.WriteLine("\"SpeedStep failures\";{0};", SpeedStepFailures.ToString());
            result.WriteLine();

            result.WriteLine("\"Name\";\"Value\";\"Unit\";\"Time\";");
            result.WriteLine("\"Temp max\";{0};", TempMax.ToString("csv"));
            result.WriteLine("\"Udc max\";{0};", UdcMax.ToString("csv"));
            result.WriteLine("\"U ripple max\";{0};", U_RippleMax.ToString("csv"));
            result.WriteLine();


            result.WriteLine("\"Alarm Nr\";\"Type\";\"Duration\";\"Time\";");
            // AlarmLog is rebuilt on every access here. Numbering starts at 0 with the newest
            // entry.
            for (int i = 0; i < AlarmLog.Length; i++)
            {
              result.WriteLine("{0};{1};", i, AlarmLog[i].ToString("csv"));
            }
            result.WriteLine();

            result.WriteLine("\"Device stress in %\";");
            result.WriteLine("\"Speed\\ motor current\";\"50%-85%\";\"85%-100%\";\">100% (Boost)\";");
            // Index 0 of the stress array is left out of the table; the nine cells map to indices
            // 1 to 9, three per row.
            result.WriteLine("\"40%-70%\";{0};{1};{2};", DeviceStressPrc[1].ToString("0.00"), DeviceStressPrc[2].ToString("0.00"), DeviceStressPrc[3].ToString("0.00"));
            result.WriteLine("\"70%-90%\";{0};{1};{2};", DeviceStressPrc[4].ToString("0.00"), DeviceStressPrc[5].ToString("0.00"), DeviceStressPrc[6].ToString("0.00"));
            result.WriteLine("\">90%\";{0};{1};{2};", DeviceStressPrc[7].ToString("0.00"), DeviceStressPrc[8].ToString("0.00"), DeviceStressPrc[9].ToString("0.00"));
            result.WriteLine();

            return result.ToString();
        }

        public string GetText()
        {
            StringWriter result = new StringWriter();
            result.WriteLine("LANNERIO Drives Log");
            result.WriteLine("===============================================");
            result.WriteLine("Log created on         : {0}", DateTime.Now);
            result.WriteLine("Total operation time   : {0}", this.TotalOperationTime);
            result.WriteLine("SpeedStep failures     : {0}", SpeedStepFailures.ToString());
            result.WriteLine();

            result.WriteLine("+---------------------------------------------+");
            result.WriteLine("| Name         | Value | Unit | Time          |");
            result.WriteLine("|--------------+-------+------+---------------|");
            // The pad widths match the column widths of the header above; a value longer than its
            // width pushes the border out of line.
            result.WriteLine("| Temp max     | {0}| {1}| {2}|", TempMax.ToString("value_2").PadLeft(6), TempMax.ToString("unit").PadLeft(5), TempMax.ToString("time").PadLeft(14));
            result.WriteLine("| Udc max      | {0}| {1}| {2}|", UdcMax.ToString("value_2").PadLeft(6), UdcMax.ToString("unit").PadLeft(5), UdcMax.ToString("time").PadLeft(14));
            result.WriteLine("| U ripple max | {0}| {1}| {2}|", U_RippleMax.ToString("value_2").PadLeft(6), U_RippleMax.ToString("unit").PadLeft(5), U_RippleMax.ToString("time").PadLeft(14));
            result.WriteLine("+---------------------------------------------+");
            result.WriteLine();


            result.WriteLine("+---------------------------------------------------------------------------------------+");
            result.WriteLine("| Alarm Nr | Type                                            | Duration | Time          |");
            result.WriteLine("|----------+-------------------------------------------------+----------+---------------|");
            for (int i = 0; i < AlarmLog.Length; i++)
            {
                result.Write("| " + i.ToString().PadLeft(9) + '|');
                result.Write(' ' + AlarmLog[i].ToString("type").PadLeft(48) + '|');
                result.Write(' ' + AlarmLog[i].ToString("duration").PadLeft(9) + '|');
                result.Write(' ' + AlarmLog[i].ToString("time").PadLeft(14) + '|');
                result.WriteLine();
            }
            result.WriteLine("+---------------------------------------------------------------------------------------+");
            result.WriteLine();

            result.WriteLine("+-----------------------------------------------------------------------+");
            result.WriteLine("| Device stress in %                                                    |");
            result.WriteLine("+-----------------------------------------------------------------------+");
            result.WriteLine("| Speed \\ motor current |    50%-85%    |    85%-100%   | >100% (Boost) |");
            result.WriteLine("|-----------------------+---------------+---------------+---------------|");
            // Uses the same index mapping, 1 to 9, as the CSV table.
            result.WriteLine("| 40%-70%               |{0}|{1}|{2}|", DeviceStressPrc[1].ToString("0.00").PadLeft(15), DeviceStressPrc[2].ToString("0.00").PadLeft(15), DeviceStressPrc[3].ToString("0.00").PadLeft(15));
            result.WriteLine("| 70%-90%               |{0}|{1}|{2}|", DeviceStressPrc[4].ToString("0.00").PadLeft(15), DeviceStressPrc[5].ToString("0.00").PadLeft(15), DeviceStressPrc[6].ToString("0.00").PadLeft(15));
            result.WriteLine("| > 90%                 |{0}|{1}|{2}|", DeviceStressPrc[7].ToString("0.00").PadLeft(15), DeviceStressPrc[8].ToString("0.00").PadLeft(15), DeviceStressPrc[9].ToString("0.00").PadLeft(15));
            result.WriteLine("+-----------------------------------------------------------------------+");

            return result.ToString();
        }
    }

    /// <summary>
    /// Datatype 1 for the DRHX log. This data type is used to store data for e.g. the maximum temperature
    /// </summary>
    public class LogDataType1
    {
        /// <summary>
        /// Construcor for the log data type 1. This datastructure is used to store date like min temp, max udc and stuff like this.
        /// </summary>
        /// <param name="data">Data input vector</param>
        /// <param name="offset">Offset of the data in the input vector</param>
        /// <param name="signed">Weather the data is signed or not</param>
        public LogDataType1(byte[] data, int offset, bool signed)
        {
            ushort[] value;
            
            // Reads three consecutive 16-bit words: raw value, then day and minute of the time
            // stamp.
            value = ByteArrayHelpers.GetUShortArrayFromByte(data, offset, 3, false);

            this.Value_raw = value[0];
            this.Time = new LogTime_t(value[1], value[2]);
            // Defaults to a scale of 1 and an empty unit; the LogData getters then override both
            // through object initializers.
            this.Resulution = 1;
            this.Unit = "";
            this.Signed = signed;
        }

        /// <summary>
        /// See LogDataType1(byte[] data, int offset, bool signed)
        /// </summary>
        public bool Signed { get; set; }

        /// <summary>
        /// Raw (uncaled) data
        /// </summary>
        public ushort Value_raw { get; set; }
        
        /// <summary>
        /// Value, caled with Resultion
        /// </summary>
        public float Value
        {
            get
            {
                float value;
                if (Signed == true)
                {
                    // The cast to short reinterprets the word as two's complement, so 0x8000 gives
                    // -32768 before scaling.
                    value = (short)Value_raw;
                }
                else
                {
                    value = Value_raw;
                }

                value *= Resulution;

                return value;
            }
        }

        /// <summary>
        /// Time, the value occured. 
        /// </summary>
        public LogTime_t Time { get; set; }

        /// <summary>
        /// Unit of the value or "" if not set.
        /// </summary>
        public string Unit { get; set; }
        
        /// <summary>
        /// Resultion of the value.
        /// </summary>
        public float Resulution { get; set; }

        /// <summary>
        /// String conversion (general purpose).
        /// </summary>
        /// <param name="m">A string spezifying the mode. "csv" = "value";unit;"time", "value" (default) returns the value only, time returns the time only, "unit" returns the unit</param>
        /// <returns>The generated string.</returns>
        public string ToString(string m = "value")
        {
            if (m == "csv")
            {
                // The unit is quoted, while value and time are written bare and separated by ';'.
                return (ToString("value") + ";\"" + ToString("unit") + "\";" + ToString("time"));
            }
            else if (m == "value")
            {
                return Value.ToString();
            }
            else if (m == "value_2")
            {
                // Shows at most two decimals with no trailing zeros, so 12.5 prints as "12.5".
                return Value.ToString("0.##");
            }
            else if (m == "value+unit")
            {
                return (ToString("value") + ToString("unit"));
            }
            else if (m == "time")
            {
                return Time.ToString();
            }
            else if (m == "unit")
            {
                return Unit;
            }

            // Any mode it does not know falls back to "value".
            return (ToString("value"));
        }
    }

    /// <summary>
    /// Datatype 2. This is used in the log data for the alarm log and the total operation time.
    /// </summary>
    public class LogDataType2 : IComparable<LogDataType2>
    {
        /// <summary>
        /// New log data type 2 is generated out of the data in a log or an raw data array
        /// </summary>
        /// <param name="data">Inputvektor, input data</param>
        /// <param name="offset">Offset for the source data</param>
        /// <param name="index">Index of the data. In alarm log used as alarm log number</param>
        public LogDataType2(byte[] data, int offset, int index)
        {
            ushort[] value;
            // Entry layout is type byte, duration byte, then two 16-bit words for day and minute.
            value = ByteArrayHelpers.GetUShortArrayFromByte(data, offset + 2, 2, false);

            this._Type.data = data[offset ];
            // The duration byte is taken as minutes, so it ranges from 0 to 255 minutes.
            this.Duration = new LogTime_t(0, data[offset + 1]);
            this.Time = new LogTime_t(value[0], value[1]);
            this.Index = index;
        }

        /// <summary>
        /// Returns the alarm type
        /// </summary>
        public LogAlarmType_t Type
        {
            get
            {
                return this._Type;
            }
        }

        /// <summary>
        /// Duration of the alarm
        /// </summary>
        public LogTime_t Duration { get; private set; }

        /// <summary>
        /// Time of the alarm. The time format is depending on the source and is either "operation hours (16 Bit) and operation 1/100hours (16bit)" or operation days and operation minute.
        /// </summary>
        public LogTime_t Time { get; private set; }

        /// <summary>
        /// Index of the source data. For the alarm log it is used as index of the alarm. 
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// String conversion function 
        /// </summary>
        /// <param name="m">String format: "alarm" (default) generates string out of the error type, "duration" = string out of the duration, "time" = string out of the time, "csv" = string with "alarm";"dueation;"time"</param>
        /// <returns></returns>
        public string ToString(string m = "alarm")
        {
            if (m == "csv")
            {
                return ("\"" + ToString("alarm") + "\";" + ToString("duration") + ";" + ToString("time"));
            }
            else if (m == "alarm")
            {
                return Type.ToString();
            }
            else if (m == "duration")
            {
                return Duration.ToString("s");
            }
            else if (m == "time")
            {
                return Time.ToString();
            }
            
            return ToString("alarm");
        }

        public const int SizeInBytes = 6;

        LogAlarmType_t _Type;

        /// <summary>
        /// I comparable implementation for sorting.
        /// </summary>
        /// <param name="other">Other data with wich this one has to be compared.</param>
        /// <returns>-1, 0, 1</returns>
        public int CompareTo(LogDataType2 other)
        {
            // Orders by time and uses the slot index to break ties, so no two different slots ever
            // compare as equal.
            if(this.Time.CompareTo(other.Time)==0)
                return this.Index.CompareTo(other.Index);
           else
                return this.Time.CompareTo(other.Time);
        }
    }

    /// <summary>
    /// Structure for log time.
    /// </summary>
    public struct LogTime_t : IComparable<LogTime_t>
    {
        /// <summary>
        /// Timespan for the log time 
        /// </summary>
        public TimeSpan Time;

        /// <summary>
        /// Constructor for log time
        /// </summary>
        /// <param name="day">Day</param>
        /// <param name="min">Minute</param>
        public LogTime_t(int day, int min)
        {
            // The day and minute values are stored as a TimeSpan; a minute count above 59 rolls
            // over into hours and days.
            Time = new TimeSpan(day, 0, min, 0);
        }

        /// <summary>
        /// Add minutes to log time structure.
        /// </summary>
        /// <param name="min">Number of minutes to add.</param>
        public void Add(uint min)
        {
            // Adds in two steps so that values above int.MaxValue do not overflow the int cast.
            // For example, int.MaxValue + 5 adds int.MaxValue minutes, then 1, then the remaining
            // 4. Going past TimeSpan's range throws OverflowException.
            if (min > int.MaxValue)
            {
                Time = Time.Add(new TimeSpan(0,int.MaxValue,0));
                Time = Time.Add(new TimeSpan(0, 1, 0));
                min -= (uint)int.MaxValue;
                min--;
            }

           
            Time = Time.Add(new TimeSpan(0, (int)min, 0));
        }

        /// <summary>
        /// String conversion.
        /// </summary>
        /// <returns>string object.</returns>
        public override string ToString()
        {
            return this.ToString("l");
        }

        /// <summary>
        /// String conversion with string format
        /// </summary>
        /// <param name="format">Format: "s" = short format, "l" or any other = long format.</param>
        /// <returns>A string object.</returns>
        public string ToString(string format)
        {
            string result = "";
            TimeSpan t = this.Time;
            if(format == "s")
            {
                // The short format leaves out zero days and zero hours but always shows minutes: 0
                // gives "0m" and 90 minutes gives "1h,30m".
                if(t.Days >0) result += t.Days + "d,";
                if(t.Hours >0) result += t.Hours + "h,";
                result += t.Minutes + "m";
            }
            else
            {
                result += t.Days + "d,";
                result += t.Hours + "h,";
                result += t.Minutes + "m";
            }
            return result;
        }

        ///<see cref="http://msdn.microsoft.com/en-us/library/s5hhks18.aspx"/>
        public int CompareTo(LogTime_t other)
        {
            return this.Time.CompareTo(other.Time);
        }
    }

    /// <summary>
    /// Structure for the log alarm type
    /// </summary>
    public struct LogAlarmType_t
    {
        /// <summary>
        /// Adress for the data field with the error type
        /// </summary>
        public byte data;

        /// <summary>
        /// String conversion
        /// </summary>
        /// <returns>a string object that contains a reason text.</returns>
        public override string  ToString()
        {
            string t="";
 	        // Codes with no text of their own are shown as "Unknown error type : " followed by the
 	        // number.
 	        switch(this.data)
            {
                case 0:
                    // Code 0 marks an empty slot; LogData.AlarmLog drops entries that are also
                    // zero in time and duration.
                    t = "-";
                    break;
                case 1:
                    t = "Rotor guard signal missing";
                    break;
                case 2:
                    t = "Supply voltage < 170V"; 
                    break;
                case 3:
                    t = "Supply voltage > 265V"; 
                    break;
                case 4:
                    t = "Hardware shutdown(short circuit / overcurrent)"; 
                    break;
                case 5:
                    t = "Internal temperature > 100°C";
                    break;
                case 6:
                    t = "Rotor blocked";
                    break;
                case 7:
                    t = "Input phase error";
                    break;
                case 8:
                    t = "Motor phase error";
                    break;
                case 9:
                    t = "Internal HW fault";
                    break;
                case 101:
                    t = "Environment temperature > 95°C";
                    break;
                case 102:
                    t = "Controller not able to run at requested speed";
                    break;
                case 103:
                    t = "Ripple on supply voltage > 50Vpp";
                    break;
                default:
                    t = "Unknown error type : " + data;
                    break;
            }
            return t;
        }
    }
}

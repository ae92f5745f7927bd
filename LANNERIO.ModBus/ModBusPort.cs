/*
 * Modbus RTU master over a serial port, plus converters that turn S-record, binary and Intel HEX
 * firmware images into programming packets. Each command builds a frame of slave address, function
 * code, payload and CRC and passes it to SendReceive. SendReceive writes the frame, reads a
 * four-byte prefix, gets the full length from DetermineByteCount and reads the rest.
 * CheckReceivedPackage then checks address, CRC, slave exceptions, command and length, and failed
 * attempts are retried. Settings live in _ModBusPortConfig and portName while the port is closed,
 * and Open copies them onto the SerialPort; a port must exist before any command is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.IO;
using System.Text;
// PRICOMD names the namespace that holds the command enums of YJEnums.cs (MB_cmd, OJ_SUB_cmd, BOOTLOADER_STATUS).
using PRICOMD = LANNERIO.ModBus;
 
namespace LANNERIO.ModBus
{
	public class ModBusPort : IDisposable
	{
		
		/// <summary>
		/// Timeouts are in milliseconds. The read timeout also serves in SendReceive as one
		/// deadline for a whole reply, first byte to last.
		/// </summary>
		private const int _ReadTimeOutDefault = 500;
		public const int ReadTimeOutDefault = ModBusPort._ReadTimeOutDefault;
		private const int _WriteTimeOutDefault = 500;
		public const int WriteTimeOutDefault = ModBusPort._WriteTimeOutDefault;
        private const int _ReadTimeOut_Programming = 1000;
        public const int ReadTimeOut_Programming = ModBusPort._ReadTimeOut_Programming;
        /// <summary>
        /// The 3000 ms first-line and last-line values are the defaults of ProgramingStart and
        /// ProgrammingFinish. Those methods swap them into ReadTimeout for that one exchange only.
        /// </summary>
        private const int _ReadTimeOut_Programming_FirstLine = 3000;
        public const int ReadTimeOut_Programming_FirstLine = ModBusPort._ReadTimeOut_Programming_FirstLine;
        private const int _ReadTimeOut_Programming_LastLine = 3000;
        public const int ReadTimeOut_Programming_LastLine = ModBusPort._ReadTimeOut_Programming_LastLine;
        /// <summary>
        /// Default for Retries. SendReceive treats it as the total number of attempts, so 3 means
        /// one try plus two retries.
        /// </summary>
        private const byte _RetriesDefault = 3;
		public const byte RetriesDefault = ModBusPort._RetriesDefault;
        /// <summary>
        /// Input register addresses on the device; GetProductId starts its read at Product_ID.
        /// </summary>
        public enum BootLoaderInputRegisters : ushort
        {
			SW_Version = 0,
			Product_ID = 1,
			// register count of the ProductID block read from Product_ID (ProductID.FromModbusRegisters)
			Product_Name_Count = 19,
		}
        
        public enum BootLoaderStatusRegister : ushort
        {
			APPFlashCRC_OK = 0
		}
        
	    /// <summary>
	    /// Logger named after this class, shared by the static converters and the instance methods.
	    /// </summary>
	    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		
		/// <summary>
		/// Stays null until Open or BaseSerialPort supplies a port, and Dispose sets it back to
		/// null. SendReceive, Write, Read, Flush and ClearBuffer use it without a null check.
		/// </summary>
		SerialPort serialPort;
		/// <summary>
		/// Holds every line and protocol setting even while no port is open. Open copies it onto
		/// the SerialPort, and the properties below read and write it.
		/// </summary>
		ModBusPortConfig _ModBusPortConfig;
		/// <summary>
		/// Kept apart from _ModBusPortConfig, so replacing the whole config through
		/// ModBusPortConfig leaves the port name unchanged.
		/// </summary>
		string portName;
		/// <summary>
		/// When true, DetermineByteCount takes the length of a normal PROGRAM_APP reply from its
		/// byte count field instead of the fixed 5 or 9 bytes.
		/// </summary>
		bool HMI_35_programming;
		
		#region Konvertierung

		/// <summary>
		/// Konvertiert ein S-Record in Programmier Pakete 
		/// </summary>
		/// <param name="sRecord">S-Record</param>
		/// <param name="dataOut">Ausgabe</param>
		/// <param name="dataLineCounter">Anzahl der erzeugten Pakete</param>
		/// <returns>0 kein fehler</returns>
		static byte ConvertSRecordToNewFormat_old(	string[] sRecord, out byte[][] dataOut, 
		                                 out int dataLineCounter)
		{
			// Parses each line as an S-record and packs data records into 260-byte packets laid
			// out as [unused][PROGRAM_APP][length][4 address bytes, most significant
			// first][data...], where length counts the address bytes plus the data.
			// dataLineCounter is raised before each packet is written, so packets live at
			// 1..dataLineCounter and index 0 is never filled. Returns 0 on success and 1 for a
			// line not starting with S or s or of an unknown record type. It returns 2 from the
			// capacity branch below.
			int i;
			
			dataLineCounter = 0;
			
			int dataByteCounter = 0;
			int ok = 0;
			byte error = 0;
			
			// -1 never equals an address built from hex digits, so the first data record always
			// opens a new packet.
			long lastBaseAddress = -1;
			
			//Convert Hex to byte
			Func<char, byte> ConvertchartoByte = delegate(char c)
			{
				// Maps one hex digit to 0..15. Any other character yields 0 without raising an
				// error.
				byte value = 0;
				if ((c >= '0') && (c <= '9'))
				{
					value = (byte)(c - 0x30);
				}
				else if ((c >= 'A') && (c <= 'F'))
				{
					value = (byte)(c - 'A' + 10); 
				}
				else if ((c >= 'a') && (c <= 'f'))
				{
					value = (byte)(c - 'a' + 10); 
				}
				return value;
			};
			
			
			// Fixed capacity of 8056 packets of 260 bytes each.
			dataOut = new byte[8056][];
			for (i = 0; i < dataOut.Length; i++)
			{
				dataOut[i] = new byte[260];
			}
			
			// The loop ends at the first nonzero error.
			for (i = 0; (i < sRecord.Length) && (dataLineCounter <= dataOut.Length)
			     && (error == 0); 
			     i++)
			{
				if (dataLineCounter < dataOut.Length)
				{
					// error starts at 1, so a line whose first character is not S or s ends the
					// parse; the S branch clears it.
					error = 1;
					byte byteCount = 0;
					int startPointer = 0;
					// Positions 0 and 1 are read without a length check, so every line needs at
					// least two characters. 83 and 115 are 'S' and 's', and the second character
					// is compared with digit codes ('0' = 48 up to '9' = 57).
					if ((sRecord[i][0] == 83) ||(sRecord[i][0] == 115))	//wenn erstes zeichen S ist
					{
						error = 0;
						// S5 count records leave byteCount at 0 and produce no packet.
						if (sRecord[i][1] == 53) //S5 wird ignoriert
						{ }
						else if (sRecord[i][1] == 48)	//S0
						{
							// An S0 header opens a packet of length 0, and the rest of the S0 line
							// is not read. After ConvertSRecordToNewFormat trims it, that packet
							// becomes an empty array, which WriteSRecLine sends as
							// ProgramingStart.
							ok++;
							dataLineCounter++;
							dataOut[dataLineCounter][1] = (byte)PRICOMD.MB_cmd.PROGRAM_APP; 
							dataOut[dataLineCounter][2] = 0; 
						}
						else if (sRecord[i][1] == 49)	//S1 16bit Addresse
						{
							// byteCount is the number of address bytes in the record: 2 for S1/S9,
							// 3 for S2/S8, 4 for S3/S7. startPointer is the index of the last
							// address digit, since address digits start at index 4.
							byteCount = 2; 	//2 Datenbytes + 2 Adressbytes	
							startPointer = 7; 
						}
						else if (sRecord[i][1] == 50)	//S2
						{
							byteCount = 3; 	//3 Datenbytes + 2 Adressbytes
							startPointer =  9; 
						}
						else if (sRecord[i][1] == 51)	//S3
						{
							byteCount = 4;
							startPointer =  11; 
						}
						else if (sRecord[i][1] == 55)	//S7
						{
							// S7, S8 and S9 are termination records, so their data length works
							// out to 0. They only add a packet holding their address when that
							// address does not continue the previous data.
							byteCount = 4;
							startPointer = 11; 
						}
						else if (sRecord[i][1] == 56)	//S8
						{
							byteCount = 3;
							startPointer = 9; 
						}
						else if (sRecord[i][1] == 57)	//S9
						{
							byteCount = 2; 
							startPointer = 7; 
						}
						else
						{
							error = 1; 
						}				
					}
					
					// Only address-carrying records get here; byteCount stays 0 for S0, S5 and
					// rejected lines.
					if(byteCount > 0)
					{
						//Datenlänge
						byte length=0;
						int i2,i3;
						int dataEnd;
						long longaddress = 0;
						
						// The count field (characters 2-3) covers address bytes, data and one
						// checksum byte, so subtracting byteCount+1 leaves the data length.
						// Example: an S1 line with count 0x13 gives 19 - 3 = 16 data bytes, and
						// dataEnd = 7 + 32 = 39, the index of the last data digit.
						length = (byte)((ConvertchartoByte(sRecord[i][2]) << 4)+ConvertchartoByte(sRecord[i][3]));
						length -= (byte)(byteCount+1);
						dataEnd = startPointer + length*2;
						i2 = 4;
						// Builds the address from digits 4 through startPointer, four bits at a
						// time; for S1 that is digits 4..7, a 16-bit address.
						for (;i2<=startPointer;i2++)
						{
							longaddress <<= 4;
							longaddress += ConvertchartoByte(sRecord[i][i2]);
						}
						
						// A new packet starts when this record does not begin where the previous
						// one ended, or when its data would take the write index beyond 253 (260 -
						// 7). Example: a record at 0x0100 with 16 bytes sets lastBaseAddress to
						// 0x0110. A next record at 0x0110 is appended, while one at 0x0200 opens a
						// packet.
						if ((longaddress != lastBaseAddress)
						    || ((dataByteCounter + length) > (dataOut[dataLineCounter].Length - 7))
						   )
						{
							ok++;
							dataLineCounter++;
							dataOut[dataLineCounter][1] = (byte)PRICOMD.MB_cmd.PROGRAM_APP; 
							// The data length is added below, so the length byte at index 2
							// covers the 4 address bytes written here for every record type.
							// ConvertSRecordToNewFormat uses the value as the Take count after
							// index 3.
							dataOut[dataLineCounter][2] = 4;
							// Address bytes fill indices 3..6 and data always begins at index 7.
							dataOut[dataLineCounter][3] = (byte)((longaddress >> 24) & 0xFF); 
							dataOut[dataLineCounter][4] = (byte)((longaddress >> 16) & 0xFF); 
							dataOut[dataLineCounter][5] = (byte)((longaddress >> 8) & 0xFF); 
							dataOut[dataLineCounter][6] = (byte)((longaddress) & 0xFF); 
							dataByteCounter = 7; 
						}
						
						// Reads data as digit pairs from startPointer+1. The last pair starts at
						// dataEnd-1, so the checksum digits after dataEnd are left unread.
						i3 = startPointer+1;
						for (; i3 <= dataEnd; i3 = i3 + 2) 
						{
							dataOut[dataLineCounter][dataByteCounter] = (byte)((ConvertchartoByte(sRecord[i][i3]) << 4) + ConvertchartoByte(sRecord[i][i3+1]));
							dataByteCounter++;
						}
						
						// The length byte grows with every appended record, so after merging it
						// equals 4 plus all data bytes in the packet.
						dataOut[dataLineCounter][2] += length;
						// Address at which the next record must start to be merged into this
						// packet.
						lastBaseAddress = longaddress + length;
					}
					
					// A rejected line stops the loop at once; packets parsed before it stay in
					// dataOut.
					if (error == 1)
					{
						//schreibe fehler raus
						ok = 0;
						break; 
					}
				}
				else
				{
					ok = 0; 
					error = 2; 
				}
			} //for (i < sRecord.Length)
			
			
			
			
			return error;
		}
		
		/// <summary>
		/// Convert S-Record to new format
		/// </summary>
		public static byte ConvertSRecordToNewFormat(	string[] sRecord, out byte[][] dataOut)
		{
			// On success, each packet 1..dataLineCounter is cut to the length-byte count of bytes
			// after index 2, which is the 4 address bytes plus data, or nothing for the S0 packet.
			// On failure dataOut remains the untrimmed 8056 x 260 buffer, so callers must check
			// the return value first.
			int dataLineCounter = 0;
			byte error = ConvertSRecordToNewFormat_old(sRecord, out dataOut, out dataLineCounter);
			
			if(error == 0)
			{
				List<byte[]> bytes = new List<byte[]>();
				
				// Starts at 1 because packet 0 is never filled, and includes dataLineCounter
				// itself.
				for (int i = 1; i < (dataLineCounter+1); i++) 
				{
					byte byteCount = dataOut[i][2];
					bytes.Add(dataOut[i].Skip(3).Take(byteCount).ToArray());
				}
				
				dataOut = bytes.ToArray();
			}
			
			return error;
		}
		#endregion

		#region statische Funktionen
		/// <summary>
		/// Konvertiert ein Byte Array in das neue Programmier Format
		/// </summary>
		/// <param name="data">zu konvertierende Daten</param>
		/// <param name="dataOut">konvertierte Daten</param>
		/// <param name="maxDataInPakage">maximale Daten in einem Paket</param>
		/// <param name="addressOffset">Adresss die zu addieren ist</param>
		/// <returns>true</returns>
		public static bool ConvertBinaryFileToNewFormat(byte[] data, out byte[][] dataOut, int maxDataInPakage = 256, uint addressOffset = 0)
		{
			
			// Splits a raw image into packets. Each packet is the current address from
			// ByteArrayHelpers.GetBytes followed by up to maxDataInPakage - 4 data bytes. Example
			// with the default 256: a 600-byte image gives packets of 252, 252 and 96 data bytes
			// at addressOffset, +252 and +504. Empty data gives an empty array, and the result is
			// always true.
			List<byte[]> dataList = new List<byte[]>();
			
			List<byte> tmpDataList = new List<byte>();
			
			int pos = 0;
			
			while(pos < data.Length)
			{
				// The temporary list is reused but copied with ToArray for each packet, so packets
				// do not share storage.
				tmpDataList.Clear();
				tmpDataList.AddRange(ByteArrayHelpers.GetBytes(addressOffset, true));

				// A full chunk is taken only when data remains beyond it; otherwise all remaining
				// bytes go into the final packet.
				if((pos+maxDataInPakage-4) < data.Length)
				{
					tmpDataList.AddRange(data.Skip(pos).Take(maxDataInPakage-4));
					pos += (maxDataInPakage-4);
					addressOffset += (uint)(maxDataInPakage-4);
				}
				else
				{
					tmpDataList.AddRange(data.Skip(pos).Take(data.Length-pos));
					pos += data.Length-pos;
					addressOffset += (uint)data.LongLength - (uint)pos;
				}

				dataList.Add(tmpDataList.ToArray());
			}
			
			
			dataOut = dataList.ToArray();
			
			return true;
		}

		/// <summary>
		/// Konvertiert intel hex file zum neuen Format.
		/// </summary>
		/// <param name="lines">Zeilen der Hex Datei</param>
		/// <param name="dataOut">konvertierte Daten</param>
		/// <returns>true wenn ein End of File Record gefunden wurde</returns>
		static public bool ConvertHexFileToNewFormat(string[] lines, out ProgrammingLine[] dataOut)
		{
			// Turns Intel HEX records into ProgrammingLine entries with absolute addresses. Type 0
			// adds a data line, types 2 and 4 set the base address, and type 1 adds an empty line
			// and ends the parse. dataOut is set only when a type 1 record is reached, so an
			// unsupported type or a parse exception leaves it null.
			List<ProgrammingLine> dataLines = new List<ProgrammingLine>();
			bool eofRecordFound = false;
			// Base from the last type 2 or type 4 record, added to each record's 16-bit offset.
			long baseAddress = 0; 
			dataOut = null;
			
			int i = 0;
			for(; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				
				if(string.IsNullOrWhiteSpace(line) || line[0] != ':')
				{
					log.InfoFormat("Ignore line {0}", i);
					continue;
				}
				
				// 11 characters is the smallest record: ':' plus count (2), address (4), type (2)
				// and checksum (2) digits.
				if(line.Length < 11)
				{
					log.ErrorFormat("Line {0} is to short", i);
					continue;
				}
				
				try
				{
					int count = int.Parse(line.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
					ushort address = ushort.Parse(line.Substring(3, 4), System.Globalization.NumberStyles.HexNumber);
					int type = int.Parse(line.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);
					

					
					// Data bytes start at index 9, two hex digits each, and count of them are
					// read; the checksum digits after them are left unread.
					if(type == 0)
					{
						List<byte> data = new List<byte>();
						for(int j = 0; j < count; j++)
						{
							data.Add(byte.Parse(line.Substring((j*2) + 9, 2), System.Globalization.NumberStyles.HexNumber));
						}
						
						// Example: after a type 4 record holding 0x0800 the base is 0x08000000, so
						// a type 0 record at 0x1234 gets address 0x08001234.
						dataLines.Add(new ProgrammingLine() { Address = (uint)(baseAddress + address), Data = data.ToArray() } );
						
					}
					else if(type == 1)
					{
						dataLines.Add(new ProgrammingLine() { Address = (uint)(baseAddress + address), Data = new byte[0] } );
						dataOut = dataLines.ToArray();
						
						eofRecordFound = true;
						break;
					}
					else if(type == 2)
					{
						// Segment base: the value times 16, so 0x1000 becomes 0x10000.
						baseAddress = ushort.Parse(line.Substring(9, 4), System.Globalization.NumberStyles.HexNumber)*16;
					}
					else if(type == 4)
					{
						// Upper 16 bits of a 32-bit linear address.
						baseAddress = ushort.Parse(line.Substring(9, 4), System.Globalization.NumberStyles.HexNumber)<<16;
					}
					else
					{
						// Other types, such as the start-address types 3 and 5, stop the parse
						// with dataOut still null, so the result is false.
						log.ErrorFormat("Error while parsing line {0}. Record type {1} is not suported", i, type);
						break;
					}
					
				}catch(Exception ex)
				{
					// Bad hex digits, or a line shorter than its count field claims, throw inside
					// Parse or Substring; the error is logged and the parse ends.
					log.Error("Error wile parsing line " + i, ex);
					break;
				}
				
			}
			
			// i equals lines.Length only when the loop ran out without a break. i < lines.Length -
			// 1 with dataOut set means lines follow the end record. Example: with 10 lines and the
			// end record at index 8 the warning fires; at index 9 it does not.
			if(i == lines.Length && dataOut == null)
			{
				log.Error("No End of record detected");
			}
			else if( (i < (lines.Length - 1)) && dataOut != null)
			{
				log.WarnFormat("End of record not at the end. Line {0}", i);
			}
			
			return eofRecordFound;
		}

		#endregion
		#region public member

		#region Modbus Commands

        /// <summary>
        /// Sends one converter packet (address bytes and data) as a PROGRAM_APP frame with a length
        /// byte and CRC. An empty packet, as made from an S0 header, goes out as ProgramingStart
        /// instead, with its longer timeout. The reply is checked by SendReceive and then dropped,
        /// so failures surface only as exceptions.
        /// </summary>
        public void WriteSRecLine(byte[] data)
        {
            if (data.Length == 0)
            {
                ProgramingStart();
                return;
            }

            List<byte> dataTx = new List<byte>();

            dataTx.Add(this.ModBusSlaveAddress);			//Adress

            dataTx.Add((byte)PRICOMD.MB_cmd.PROGRAM_APP);			//Command

            // The packet length must fit in one byte, at most 255.
            dataTx.Add((byte)data.Length);							//count

            dataTx.AddRange(data);

            // The CRC covers every byte added so far, slave address through data, and is appended
            // last.
            dataTx.AddRange(CalculateCrc<byte[]>(dataTx));	//CRC

            byte[] dataRx;
            SendReceive(dataTx.ToArray(), out dataRx);

        }

        /// <summary>
        /// reste the controller into BootloaderMode
        /// Blocking for max 3000ms
        /// </summary>
        public void ProgramingStart(int timeOut = ModBusPort._ReadTimeOut_Programming_FirstLine)
        {
            // Sends PROGRAM_APP with a zero length byte and no data; DetermineByteCount expects a
            // 5-byte normal reply of this shape.
            List<byte> dataTx = new List<byte>();

            dataTx.Add(this.ModBusSlaveAddress);			//Adress

            dataTx.Add((byte)PRICOMD.MB_cmd.PROGRAM_APP);			//Command

            dataTx.Add((byte)0);							//count

            dataTx.AddRange(CalculateCrc<byte[]>(dataTx.ToArray()));	//CRC

            byte[] dataRx;
            // Swaps the given timeout into ReadTimeout for this exchange only. The finally
            // restores the previous value even when SendReceive throws, and the setter pushes both
            // values to an open port.
            int readTimeout = this.ReadTimeout;
            this.ReadTimeout = timeOut;
            try
            {
                SendReceive(dataTx.ToArray(), out dataRx);
            }
            finally
            {
                this.ReadTimeout = readTimeout;
            }
        }

        /// <summary>
        /// Sends PROGRAM_APP followed directly by the address bytes, with no length byte between
        /// them. It waits up to timeOut (3000 ms by default) and restores ReadTimeout afterwards,
        /// as ProgramingStart does.
        /// </summary>
        public void ProgrammingFinish(uint address, int timeOut = ModBusPort._ReadTimeOut_Programming_LastLine)
        {
            List<byte> dataTx = new List<byte>();

            dataTx.Add(this.ModBusSlaveAddress);			//Adress

            dataTx.Add((byte)PRICOMD.MB_cmd.PROGRAM_APP);			//Command

            dataTx.AddRange(ByteArrayHelpers.GetBytes(address, true)); //Aktuelle Addresse des aktuell gesendeten Packetes.

            dataTx.AddRange(CalculateCrc<byte[]>(dataTx.ToArray()));	//CRC

            byte[] dataRx;
            int readTimeout = this.ReadTimeout;
            this.ReadTimeout = timeOut;
            try
            {
                SendReceive(dataTx.ToArray(), out dataRx);
            }
            finally
            {
                this.ReadTimeout = readTimeout;
            }
        }
		#endregion

		
		#region util
		
		/// <summary>
		/// Both overloads forward to LANNERIO.CRC.Modbus, and T picks the result form. byte[] is
		/// used when appending to a frame, and ushort when CheckReceivedPackage tests a whole
		/// reply.
		/// </summary>
		public static T CalculateCrc<T>(IEnumerable<byte> data)
		{
			return LANNERIO.CRC.Modbus.CalculateCrc<T>(data);
		}
		public static T CalculateCrc<T>(IEnumerable<byte> data, int offset, int count)
		{
			return LANNERIO.CRC.Modbus.CalculateCrc<T>(data, offset, count);
		}
		#endregion
		
		#region properties
		/// <summary>
		/// Exposes the underlying port. A port assigned here is the one Open configures, instead of
		/// creating its own.
		/// </summary>
		public SerialPort BaseSerialPort
		{
			get{ return serialPort; }
			set{ serialPort = value; }
		}
		
		
		/// <summary>
		/// False while no port object exists, so the setters below only record values before Open.
		/// </summary>
		public bool IsOpen {
			get {
				if (serialPort != null)
					return serialPort.IsOpen;
				else
					return false;
			}
		}

		/// <summary>
		/// Stores the name first. An open port using a different name is then closed and reopened,
		/// which pauses at least 200 ms inside Close.
		/// </summary>
		public string PortName{	
			get{ return portName; }
			set
			{
				log.DebugFormat("PortName : {0}", value); 
				portName = value;
				
				if(IsOpen && value != serialPort.PortName)
				{
					Close();
					Open();
				}
			}
		}

		/// <summary>
		/// The value is stored before the check, so a reopen picks it up. An open port is reopened
		/// only when its current value differs.
		/// </summary>
		public StopBits StopBits{	
			get{ return _ModBusPortConfig.StopBits; }
			set
			{
				log.DebugFormat("StopBits : {0}", value); 
				_ModBusPortConfig.StopBits = value;
				
				if(IsOpen && value != serialPort.StopBits)
				{
					Close();
					Open();
				}
			}
		}

		/// <summary>
		/// Same store-then-reopen rule as StopBits.
		/// </summary>
		public Parity Parity{
			get{ return _ModBusPortConfig.Parity; }
			set
			{
				log.DebugFormat("Parity : {0}", value); 
				_ModBusPortConfig.Parity = value;
				
				if(IsOpen && value != serialPort.Parity)
				{
					Close();
					Open();
				}
			}
		}

		public bool DiscardNull{
			get{ return _ModBusPortConfig.DiscardNull; }
			set
			{
				log.DebugFormat("DiscardNull : {0}", value); 
				_ModBusPortConfig.DiscardNull = value;
				
				// Mono's SerialPort has no DiscardNull: it is only touched when it is asked for.
				if(IsOpen && value != (value && serialPort.DiscardNull))
				{
					// Reached only when value is true and the open port's DiscardNull is off. With
					// value false the && short-circuits and the test is false, so turning it off
					// never reopens.
					Close();
					Open();
				}
			}
		}

		/// <summary>
		/// Same reopen rule. The baud rate also scales every delay calcTimeNedded computes.
		/// </summary>
		public int BaudRate{ 
			get{ return _ModBusPortConfig.BaudRate; }
			set
			{
				log.DebugFormat("BaudRate : {0}", value); 
				_ModBusPortConfig.BaudRate = value;
				
				if(IsOpen && value != serialPort.BaudRate)
				{
					Close();
					Open();
				}
			}
		}

		/// <summary>
		/// Only stored. Each frame reads it when built, and SendReceive and CheckReceivedPackage
		/// match the reply's first byte against it.
		/// </summary>
		public byte ModBusSlaveAddress {
			get {	return _ModBusPortConfig.ModBusSlaveAddress;	}
			set	{	
				log.DebugFormat("ModBusSlaveAddress : {0}", value); 
				
				_ModBusPortConfig.ModBusSlaveAddress = value;
				
			}
		}
		
		/// <summary>
		/// Stored in the config and copied straight to an open port without reopening; a failure to
		/// apply it is logged at debug level and ignored. SendReceive also uses it as the deadline
		/// for a whole reply, counted from the end of the write.
		/// </summary>
		public int ReadTimeout {
			get {	return _ModBusPortConfig.ReadTimeout;	}
			set	{
				log.DebugFormat("ReadTimeout : {0}", value); 
				_ModBusPortConfig.ReadTimeout = value; 
				
				try{
				if (IsOpen && value != serialPort.ReadTimeout) 
				{
					serialPort.ReadTimeout = value;
				}
				}catch(Exception ex)
				{
					log.Debug("Could not set ReadTimeout", ex);
				}
			}
		}
		
		/// <summary>
		/// Total attempts per exchange in SendReceive, not extra ones. 3 means at most three tries,
		/// and 0 or 1 both mean a single try.
		/// </summary>
		public int Retries {
			get {	return _ModBusPortConfig.Retries;	}
			set {
				log.DebugFormat("Retries : {0}", value); 
				_ModBusPortConfig.Retries = value;
				
			}
		}
		
		/// <summary>
		/// Applied like ReadTimeout. Write compares it with the time a frame needs on the line and
		/// only logs a warning when it is shorter.
		/// </summary>
		public int WriteTimeout {
			get {	return _ModBusPortConfig.WriteTimeout;	}
			set {	
				log.DebugFormat("WriteTimeout : {0}", value); 
				_ModBusPortConfig.WriteTimeout = value;
				
				try
				{
					if (IsOpen && value != serialPort.WriteTimeout) 
					{
						serialPort.WriteTimeout = value;
					}
				}
				catch(Exception ex)
				{
					log.Debug("Could not set WriteTimeout", ex);
				}
			}
		}

		/// <summary>
		/// When false, address 0 is treated as broadcast: SendReceive returns right after writing
		/// with dataRx null. Every method that reads reply data then throws PackageException
		/// ThreadAsUnknowPackage. When true, address 0 is handled like any other slave.
		/// </summary>
		public bool ThreadModbusID0AsNormalID
		{
			get{ return _ModBusPortConfig.ThreadModbusID0AsNormalID; }
			set {
				log.DebugFormat("ThreadModbusID0AsNormalID : {0}", value); 
				_ModBusPortConfig.ThreadModbusID0AsNormalID = value;
				
			}
			
		}
		

		/// <summary>
		/// Replaces every setting at once and reopens an open port without comparing values; the
		/// port name is not part of it.
		/// </summary>
		public ModBusPortConfig ModBusPortConfig{
			get{return _ModBusPortConfig;}
			set{
				_ModBusPortConfig = value;
				log.Debug("New PortSetting:" + value.ToStringModbusDevice());
				if(IsOpen){Close(); Open();}
			}
		}
		
		#endregion
		
		#endregion
		#region constructors
		
		/// <summary>
		/// Only records settings and opens no port, so Open must follow before any command.
		/// DiscardNull starts off, both timeouts at 500 ms and Retries at 3. Setting PortName here
		/// reopens nothing because no port exists yet.
		/// </summary>
		public ModBusPort(byte ModBusSlaveAddress, string PortName = "COM1", int BaudRate = 38400, Parity Parity = Parity.None, int DataBits = 8, StopBits StopBits = StopBits.One)
		{
			this.PortName = PortName;
			_ModBusPortConfig.BaudRate = BaudRate;
			_ModBusPortConfig.Parity = Parity;
			_ModBusPortConfig.DataBits = DataBits;
			_ModBusPortConfig.StopBits = StopBits;
			_ModBusPortConfig.DiscardNull = false;
			_ModBusPortConfig.ModBusSlaveAddress = ModBusSlaveAddress;
			_ModBusPortConfig.ReadTimeout = ModBusPort.ReadTimeOutDefault;
			_ModBusPortConfig.WriteTimeout = ModBusPort.WriteTimeOutDefault;
			this.Retries = ModBusPort.RetriesDefault;
			
		}
		
		#endregion
		#region Disposable
		
		/// <summary>
		/// Releases the port and drops the reference, so IsOpen becomes false and a later Open
		/// builds a fresh SerialPort.
		/// </summary>
		public void Dispose()
		{
			if (serialPort != null)
				serialPort.Dispose();
			serialPort = null;
		}
		
		#endregion		
		#region LANNERIO Subcommands
		/// <summary>
		/// Sendet ein Kommando ohne Nutzdaten und liefert die empfangenen Nutzdaten.
		/// </summary>
		/// <param name="cmd">LANNERIO Subcommand</param>
		public T OJWriteCommand<T>(PRICOMD.OJ_SUB_cmd cmd)
		{
			// Only T = byte[] is supported; any other T throws NotImplementedException before
			// anything is sent. Convert.ChangeType returns the array as it is, because its type
			// already matches T.
			object data = new object();
			
			if(typeof(T) == typeof(byte[]))
			{
				data = OJWriteCommandResponseData(cmd);
			}
			else
			{
				throw new NotImplementedException("Not supportet data type" + typeof(T));
			}
			
			return (T)Convert.ChangeType(data, typeof(T));
			
		}
		
		public T OJWriteUShort<T>(PRICOMD.OJ_SUB_cmd cmd, ushort value)
		{
			// Only T = ushort is supported; other types throw before sending.
			object data = new object();
			
			if(typeof(T) == typeof(ushort))
			{
				data = OJWriteUShortResponseUShort(cmd, value);
			}
			else
			{
				throw new NotImplementedException("Not supportet data type" + typeof(T));
			}
			
			return (T)Convert.ChangeType(data, typeof(T));
			
		}
		
		public T OJWriteData<T>(PRICOMD.OJ_SUB_cmd cmd, byte[] value)
		{
			// Only T = byte is supported; other types throw before sending.
			object data = new object();
			
			if(typeof(T) == typeof(byte))
			{
				data = OJWriteDataResponseByte(cmd, value);
			}
			else
			{
				throw new NotImplementedException("Not supportet data type" + typeof(T));
			}
			
			return (T)Convert.ChangeType(data, typeof(T));
			
		}

		/// <summary>
		/// Sendet ein Kommando welches keine Nutzdaten versendet und auch keine Nutzdaten empfängt.
		/// </summary>
		/// <param name="cmd">LANNERIO Subcommand</param>
		public void OJWriteCommand(PRICOMD.OJ_SUB_cmd cmd)
		{
			// The frame is slave address, OJ_SUB_CMD, subcommand and CRC, with no length byte or
			// data. The reply is validated and then dropped.
			List<byte> dataTx = new List<byte>();

			dataTx.Add(this.ModBusSlaveAddress);			//Adress

			dataTx.Add((byte)PRICOMD.MB_cmd.OJ_SUB_CMD);			//Command		

			dataTx.Add((byte)cmd);							//Subcommand
			
			dataTx.AddRange(CalculateCrc<byte[]>(dataTx.ToArray()));			//CRC

			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx);
		}

		/// <summary>
		/// Sends a subcommand without data and returns the data block of its reply.
		/// </summary>
		byte[] OJWriteCommandResponseData(PRICOMD.OJ_SUB_cmd cmd)
		{
			List<byte> dataTx = new List<byte>();

			dataTx.Add(this.ModBusSlaveAddress);			//Adress

			dataTx.Add((byte)PRICOMD.MB_cmd.OJ_SUB_CMD);			//Command		

			dataTx.Add((byte)cmd);							//Subcommand
			
			dataTx.AddRange(CalculateCrc<byte[]>(dataTx.ToArray()));			//CRC

			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx);

			// Tested after sending because SendReceive leaves dataRx null for a broadcast, and
			// there is then no reply to read.
			if(this.ModBusSlaveAddress == 0 && this.ThreadModbusID0AsNormalID == false)
			{
				throw new PackageException(PackageExceptionType.ThreadAsUnknowPackage);
			}

			// The reply holds address, command and subcommand, then a byte count at index 3 and
			// that many data bytes from index 4. This matches the 4 + count + 2 length
			// DetermineByteCount uses for read subcommands. Example: count 10 copies
			// dataRx[4..13].
			byte[] data = new byte[dataRx[3]];

			Array.Copy(dataRx, 4, data, 0 ,dataRx[3]);
			
			return data;
		}
		
		/// <summary>
		/// Sends a command with a ushort value and receives a ushort value
		/// </summary>
		/// <param name="cmd">LANNERIO Subcommand</param>
		/// <param name="value">value to send</param>
		ushort OJWriteUShortResponseUShort(PRICOMD.OJ_SUB_cmd cmd, ushort value)
		{
			// The ushort goes out via GetBytes(value, true), the same form used for register
			// offsets and values.
			List<byte> dataTx = new List<byte>();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			dataTx.Add((byte)PRICOMD.MB_cmd.OJ_SUB_CMD);			//Command		
			
			dataTx.Add((byte)cmd);							//Subcommand
						
			dataTx.AddRange( ByteArrayHelpers.GetBytes(value, true) ); //Setup date;
			
			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) ); 	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx);
			
			if(this.ModBusSlaveAddress == 0 && this.ThreadModbusID0AsNormalID == false)
			{
				throw new PackageException(PackageExceptionType.ThreadAsUnknowPackage);
			}
			
			// Decodes one ushort from reply bytes 3 and 4.
			return ByteArrayHelpers.GetUShortArrayFromByte(dataRx, 3, 1, true)[0];
		}
		
		/// <summary>
		/// Sends a command with data and receives a byte
		/// </summary>
		/// <param name="cmd">LANNERIO Subcommand</param>
		/// <param name="data">data to send</param>
		byte OJWriteDataResponseByte(PRICOMD.OJ_SUB_cmd cmd, byte[] data)
		{
			List<byte> dataTx = new List<byte>();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			dataTx.Add((byte)PRICOMD.MB_cmd.OJ_SUB_CMD);			//Command		
			
			dataTx.Add((byte)cmd);							//Subcommand
			
			// data.Length is cast to a byte, so data must hold at most 255 bytes.
			dataTx.Add((byte)data.Length);							//count
			
			dataTx.AddRange( data ); //Setup date;
			
			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) ); 	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx);
			
			if(this.ModBusSlaveAddress == 0 && this.ThreadModbusID0AsNormalID == false)
			{
				throw new PackageException(PackageExceptionType.ThreadAsUnknowPackage);
			}

			// For write subcommands the reply is 6 bytes: address, command, subcommand, one status
			// byte and CRC. Index 3 is that status byte.
			return dataRx[3];
		}
		

		#endregion	
		#region Modbus commands
		/// <summary>
		/// Write single register write function code 06
		/// </summary>
		/// <param name="offset">Frist register address</param>
		/// <param name="value">value to write</param>
		public void WriteSingleRegister(ushort offset, ushort value)
		{
			// Standard function 06 frame of 8 bytes. DetermineByteCount expects an 8-byte reply,
			// which is checked for address, CRC and command only.
			List<byte> dataTx = new List<byte>();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			dataTx.Add((byte)PRICOMD.MB_cmd.WRITE_SINGLE_REG);			//Command		
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(offset, true) ); //Offset
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(value, true) ); //Value
			
			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) ); 	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx);
		}
		
		/// <summary>
		/// Write multiple register functoin code 16
		/// </summary>
		/// <param name="offset">first register address</param>
		/// <param name="values">valuea to write </param>
		public void WriteMultipleRegister(ushort offset, ushort[] values)
		{
			List<byte> dataTx = new List<byte>();
			
			// Allowing 1..123 registers keeps the byte count (2 x n, at most 246) within one byte,
			// the Modbus limit for function 16; out of range throws before sending.
			if(values.Length < 1 || values.Length > 123)
				throw new ArgumentOutOfRangeException();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			dataTx.Add((byte)PRICOMD.MB_cmd.WRITE_MULTI_REG);			//Command		
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(offset, true) ); //Offset
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes((ushort)values.Length, true) ); //Anzahl der Register
			
			dataTx.Add( (byte)(2*values.Length) );  //Anzahl der Bytes. es wird immer ein ushort gesendet, deshalb muss hier mal 2 genommen werden.
			
			foreach(ushort s in values)
			{
				dataTx.AddRange( ByteArrayHelpers.GetBytes(s, true) );  //Sende die Werte
			}
			
			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) );	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx); 
		}

		/// <summary>
		/// Write single coil write function code 05
		/// </summary>
		/// <param name="offset">Coil adress</param>
		/// <param name="value">Value</param>
		public void WriteSingleCoil(ushort offset, bool value)
		{
			List<byte> dataTx = new List<byte>();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			dataTx.Add((byte)PRICOMD.MB_cmd.WRITE_SINGLE_COIL);			//Command		
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(offset, true) ); //Offset
			
			// The coil is sent as a 16-bit CoilState value, on or off.
			dataTx.AddRange( ByteArrayHelpers.GetBytes((ushort)(value ? CoilState.CoilOn : CoilState.CoilOff), true) ); //Value
			
			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) ); 	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx);
		}
		
		/// <summary>
		/// Write multiple coils function code 15
		/// </summary>
		/// <param name="offset">First coil address</param>
		/// <param name="array">Values to write</param>
		public void WriteCoils(ushort offset, bool[] array)
		{
			List<byte> dataTx = new List<byte>();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			dataTx.Add((byte)PRICOMD.MB_cmd.WRITE_MULTI_COIL);			//Command		
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(offset, true) ); //Offset
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes((ushort)array.Length, true) ); //Anzahl der Register
			
			// Byte count of the packed coil bits that follow; the field before it holds the number
			// of coils.
			dataTx.Add( (byte)ByteArrayHelpers.GetNeedBytesCountForGivenBits(array.Length) );  //Anzahl der Bytes
			
			dataTx.AddRange(ByteArrayHelpers.GetBytes(array)); //convert array into packet bytes and add to package

			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) );	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx); 
		}
		
		/// <summary>
		/// read coils function code 1
		/// </summary>
		/// <param name="offset">coil address</param>
		/// <returns>Read value</returns>
		public bool ReadCoilBits(ushort offset)
		{
			// Reads one coil through the array overload and returns its only element.
			return ReadCoilBits(offset, 1)[0];
		}
		
		/// <summary>
		/// read coils function code 1
		/// </summary>
		/// <param name="offset">Coil address</param>
		/// <param name="count">Number of coils to read</param>
		/// <returns>Ist value</returns>
		public bool[] ReadCoilBits(ushort offset, ushort count)
		{
			List<byte> dataTx = new List<byte>();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			dataTx.Add((byte)PRICOMD.MB_cmd.READ_COIL_BITS);			//Command		
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(offset, true) ); //Offset
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(count, true) ); //Count
			
			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) ); 	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx); 
			
			if(this.ModBusSlaveAddress == 0 && this.ThreadModbusID0AsNormalID == false)
			{
				throw new PackageException(PackageExceptionType.ThreadAsUnknowPackage);
			}

			// CheckReceivedPackage has already matched the reply's byte count against the
			// requested bits, so 10 coils use two data bytes. Bits are unpacked from index 3.
			return ByteArrayHelpers.GetBoolArrayFromBitMap(dataRx, 3, count);
		}
		
		/// <summary>
		/// read state bits function code 2
		/// </summary>
		/// <param name="offset">state address</param>
		/// <returns>state value</returns>
		public bool ReadStateBits(ushort offset)
		{
			return ReadStateBits(offset, 1)[0];
		}
		
		/// <summary>
		/// read state bits function code 2
		/// </summary>
		/// <param name="offset">state address</param>
		/// <param name="count">Number of state to read</param>
		/// <returns>Read state</returns>
		public bool[] ReadStateBits(ushort offset, ushort count)
		{
			List<byte> dataTx = new List<byte>();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			// Same exchange as ReadCoilBits, with the READ_INPUT_BITS function code.
			dataTx.Add((byte)PRICOMD.MB_cmd.READ_INPUT_BITS);			//Command		
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(offset, true) ); //Offset
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(count, true) ); //Count
			
			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) ); 	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx); 
			
			if(this.ModBusSlaveAddress == 0 && this.ThreadModbusID0AsNormalID == false)
			{
				throw new PackageException(PackageExceptionType.ThreadAsUnknowPackage);
			}

			return ByteArrayHelpers.GetBoolArrayFromBitMap(dataRx, 3, count);
		}
		
		/// <summary>
		/// Read holding registers function code 3
		/// </summary>
		/// <param name="offset">Register address</param>
		/// <returns>Read value</returns>
		public ushort ReadHoldingRegister(ushort offset)
		{
			return ReadHoldingRegister(offset, 1)[0];
		}

		/// <summary>
		/// Read holding registers function code 3
		/// </summary>
		/// <param name="offset">Register address</param>
		/// <param name="count">Register Count</param>
		/// <returns>read register</returns>
		public ushort[] ReadHoldingRegister(ushort offset, ushort count)
		{
			List<byte> dataTx = new List<byte>();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			dataTx.Add((byte)PRICOMD.MB_cmd.READ_HOLDING_REGS);			//Command		
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(offset, true) ); //Offset
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(count, true) ); //Anzahl der Register
	
			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) ); 	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx);
			
			if(this.ModBusSlaveAddress == 0 && this.ThreadModbusID0AsNormalID == false)
			{
				throw new PackageException(PackageExceptionType.ThreadAsUnknowPackage);
			}

			// CheckReceivedPackage has verified byte count / 2 equals count, so 3 registers need
			// byte count 6. Values are decoded from index 3.
			return ByteArrayHelpers.GetUShortArrayFromByte(dataRx, 3, count, true);
		}
		
		/// <summary>
		/// read input registers function code 4
		/// </summary>
		/// <param name="offset">register address</param>
		/// <returns>read value</returns>
		public ushort ReadInputRegister(ushort offset)
		{
			return ReadInputRegister(offset, 1)[0];
		}
		
		/// <summary>
		/// read input registers function code 4
		/// </summary>
		/// <param name="offset">register address</param>
		/// <param name="count">Register Count</param>
		/// <returns>read register</returns>
		public ushort[] ReadInputRegister(ushort offset, ushort count)
		{
			List<byte> dataTx = new List<byte>();
			
			dataTx.Add(this.ModBusSlaveAddress); 			//Adress
			
			// Same exchange as ReadHoldingRegister, with the READ_INPUT_REGS function code.
			dataTx.Add((byte)PRICOMD.MB_cmd.READ_INPUT_REGS);			//Command		
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(offset, true) ); //Offset
			
			dataTx.AddRange( ByteArrayHelpers.GetBytes(count, true) ); //Anzahl der Register
			
			dataTx.AddRange( CalculateCrc<byte[]>(dataTx.ToArray()) ); 	//CRC
			
			byte[] dataRx;
			SendReceive(dataTx.ToArray(), out dataRx); 
			
			if(this.ModBusSlaveAddress == 0 && this.ThreadModbusID0AsNormalID == false)
			{
				throw new PackageException(PackageExceptionType.ThreadAsUnknowPackage);
			}
			
			return ByteArrayHelpers.GetUShortArrayFromByte(dataRx, 3, count, true);
		}
		#endregion		
		
		#region private methods

        /// <summary>
        /// Works out the total reply length, CRC included, from the four bytes SendReceive has
        /// already read. Exception replies (function code at or above ExceptionPackageOffset) get
        /// fixed lengths. Normal replies get a fixed length or one taken from a byte count field.
        /// An unrecognised command or subcommand throws PackageException, which SendReceive counts
        /// as a failed attempt.
        /// </summary>
        int DetermineByteCount(byte[] dataRx, byte[] dataTx)
        {
            int count = 0;
            PRICOMD.MB_cmd modbusCommand = (PRICOMD.MB_cmd)dataRx[1];
            if ((byte)modbusCommand >= (byte)PRICOMD.MB_cmd.ExceptionPackageOffset)
            {
                // Clears the exception flag bits to recover the requested function code.
                modbusCommand = (PRICOMD.MB_cmd)((byte)modbusCommand & ~(byte)PRICOMD.MB_cmd.ExceptionPackageOffset);

                if (modbusCommand == PRICOMD.MB_cmd.OJ_SUB_CMD)
                {
                    // A subcommand echoed as UNKOWN_CMD gets the 5-byte form; known subcommands
                    // get 5, 7 or 6 bytes by group.
                    if (dataRx[2] != (byte)PRICOMD.OJ_SUB_cmd.UNKOWN_CMD)
                    {
                        PRICOMD.OJ_SUB_cmd subCmd = (PRICOMD.OJ_SUB_cmd)dataRx[2];
                        switch (subCmd)
                        {
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_DELETE_ALL:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_DELETE_ALL:
                                count = 5;
                                break;
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_DELETE_ONE:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_DELETE_ONE:
                                count = 7;
                                break;
                            case PRICOMD.OJ_SUB_cmd.LOG_READ:
                            case PRICOMD.OJ_SUB_cmd.LOG_CLEAR:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_CONTROLLER_WRITE:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_CONTROLLER_READ:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_WRITE:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_READ:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_WRITE:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_READ:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_LIST_GET:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_LIST_GET:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_USER_WRITE:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_USER_READ:
                                count = 6;
                                break;

                            default:
                                log.DebugFormat("Got unknown LANNERIO subcommand : {0}", dataRx[2]);
                                throw new PackageException("unknown LANNERIO sub command  : " + dataRx[2], PackageExceptionType.UNKOWEN_OJ_SUBCOMMAND);

                        }
                    }
                    else
                    {
                        count = 5;  // oj sub command, 5 byte in error packet
                    }
                }
                else if (modbusCommand == PRICOMD.MB_cmd.PROGRAM_APP)
                {
                    count = 5;  // heartbeat, short Programing, programing
                }
                else
                {
                    // error 5 byte
                    count = 5;
                }
            }
            else
            {
                log.DebugFormat("Modbus command : {0} : {1}", dataRx[1], modbusCommand);
                switch (modbusCommand)
                {
                    case PRICOMD.MB_cmd.READ_COIL_BITS:
                    case PRICOMD.MB_cmd.READ_INPUT_BITS:
                    case PRICOMD.MB_cmd.READ_HOLDING_REGS:
                    case PRICOMD.MB_cmd.READ_INPUT_REGS:
                        // Example: reading two holding registers returns byte count 4 at index 2,
                        // so 3 + 4 + 2 = 9 bytes.
                        count = 3 + dataRx[2] + 2;    // Slave addr + functioncode + byteCount + bytes + 2 byte crc
                        break;
                    case PRICOMD.MB_cmd.WRITE_SINGLE_COIL:
                    case PRICOMD.MB_cmd.WRITE_SINGLE_REG:
                    case PRICOMD.MB_cmd.WRITE_MULTI_COIL:
                    case PRICOMD.MB_cmd.WRITE_MULTI_REG:
                        // These replies echo address, function code, the 2-byte offset and the
                        // 2-byte value or quantity, plus CRC: 8 bytes.
                        count = 8;
                        break;
                    case PRICOMD.MB_cmd.OJ_SUB_CMD:
                        log.DebugFormat("Modbus LANNERIO sub command : {0} : {1}", dataRx[2], (PRICOMD.OJ_SUB_cmd)dataRx[2]);
                        switch ((PRICOMD.OJ_SUB_cmd)dataRx[2])
                        {
                            case PRICOMD.OJ_SUB_cmd.LOG_READ:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_CONTROLLER_READ:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_READ:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_READ:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_LIST_GET:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_LIST_GET:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_USER_READ:
                                // Example: byte count 10 at index 3 gives 4 + 10 + 2 = 16 bytes.
                                count = 4 + dataRx[3] + 2;    // Slave addr + functioncode + subCommand + byte count + count + 2 byte crc
                                break;
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_DELETE_ONE:    // returns nothig more than errorcode
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_DELETE_ONE:
                                count = 7;
                                break;
                            case PRICOMD.OJ_SUB_cmd.LOG_CLEAR:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_DELETE_ALL:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_DELETE_ALL:
                                count = 5;
                                break;
                            case PRICOMD.OJ_SUB_cmd.CONFIG_CONTROLLER_WRITE:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_WRITE:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_WRITE:
                            case PRICOMD.OJ_SUB_cmd.CONFIG_USER_WRITE:
                                count = 6;
                                break;

                            default:
                                log.DebugFormat("Got unknown LANNERIO sub command : {0}", dataRx[2]);
                                throw new PackageException("unknown LANNERIO sub command  : " + dataRx[2], PackageExceptionType.UNKOWEN_OJ_SUBCOMMAND);

                        }

                        break;
                    case PRICOMD.MB_cmd.PROGRAM_APP:
                        // With HMI_35_programming the byte count field sets the length. Otherwise
                        // a 0 at index 2 means a 5-byte reply and any other value a 9-byte one.
                        if (HMI_35_programming == true)
                        {
                            count = 3 + dataRx[2] + 2;    // Slave addr + functioncode + byteCount + bytes + 2 byte crc
                        }
                        else if (dataRx[2] == 0)
                        {
                            count = 5;    // heartbeat, short Programing, programing
                        }
                        else
                        {
                            count = 9;
                        }
                        break;
                    default:
                        log.DebugFormat("Got unknown modbus command : {0}", dataRx[1]);
                        throw new PackageException("unknown modbus command : " + dataRx[1], PackageExceptionType.UNKOWEN_COMMAND);

                }
            }
            return count;
        }

		/// <summary>
		/// Turns an exception reply into a ModbusException or ProgramingException. Every branch
		/// assigns ex, so the method always ends by throwing. For OJ_SUB_CMD the code sits in
		/// dataRx[3] after the subcommand; for other commands it is in dataRx[2].
		/// </summary>
		void HandelExceptionPackage(byte[] dataRx)
		{
			Exception ex = null;

			PRICOMD.MB_cmd command = (PRICOMD.MB_cmd)(dataRx[1] & ~(byte)PRICOMD.MB_cmd.ExceptionPackageOffset);
			
			if(command == PRICOMD.MB_cmd.OJ_SUB_CMD)
			{
				PRICOMD.OJ_SUB_cmd subCommand = (PRICOMD.OJ_SUB_cmd)dataRx[2];
				
				switch (subCommand) 
				{
					case PRICOMD.OJ_SUB_cmd.CONFIG_CONTROLLER_WRITE:
					case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_WRITE:
					case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_WRITE:
					case PRICOMD.OJ_SUB_cmd.CONFIG_USER_WRITE:
						// Index 3 carries a status: 0 means verification failed, 0xFF means the
						// byte count did not match, and any other value is the config size the
						// device expected.
						if(dataRx[3] == 0)
						{
							ex = new ModbusException(dataRx, "Error under verifying of data. EEPROM error");
						}
						else if(dataRx[3] == 0xFF)
						{
							ex = new ModbusException(dataRx, "NBytes and the number of bytes received in the request didn’t match.");
						}
						else
						{
							ex = new ModbusException(dataRx, "Got a wrong config size. The expected size is : " + dataRx[3]);
						}
						break;
					case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_DELETE_ONE:
					case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_DELETE_ONE:
						ex = new ModbusException(dataRx, "Variant not found");
						break;
					case PRICOMD.OJ_SUB_cmd.LOG_READ:
					case PRICOMD.OJ_SUB_cmd.LOG_CLEAR:
					case PRICOMD.OJ_SUB_cmd.CONFIG_CONTROLLER_READ:
					case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_READ:
					case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_READ:
					case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_LIST_GET:
					case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_LIST_GET:
					case PRICOMD.OJ_SUB_cmd.CONFIG_MOTOR_DELETE_ALL:
					case PRICOMD.OJ_SUB_cmd.CONFIG_LOAD_DELETE_ALL:
					case PRICOMD.OJ_SUB_cmd.CONFIG_USER_READ:
						ex = new ModbusException(dataRx, "MBcmd:" + command + " OJcmd:" + subCommand + " excCode:" + dataRx[3]);
						break;
					default:
						log.Warn("Unknown LANNERIO Subcommand:" + subCommand);
						ex = new ModbusException(dataRx, "MBcmd:" + command + " OJcmd:" + subCommand + " excCode:" + dataRx[3]);
						break;
				}
			}
			else if (command == PRICOMD.MB_cmd.PROGRAM_APP)
			{
				// Bootloader replies carry a BOOTLOADER_STATUS value at index 2.
				ex = new ProgramingException( (PRICOMD.BOOTLOADER_STATUS)dataRx[2] );
			}
			else 
			{
				// Standard function codes map index 2 directly onto ModbusExceptionType.
				if( (command == PRICOMD.MB_cmd.READ_COIL_BITS) ||
				    (command == PRICOMD.MB_cmd.READ_HOLDING_REGS) ||
				    (command == PRICOMD.MB_cmd.READ_INPUT_BITS) ||
				    (command == PRICOMD.MB_cmd.READ_INPUT_REGS) ||
				    (command == PRICOMD.MB_cmd.WRITE_MULTI_COIL) ||
				    (command == PRICOMD.MB_cmd.WRITE_MULTI_REG) ||
				    (command == PRICOMD.MB_cmd.WRITE_SINGLE_COIL) ||
				    (command == PRICOMD.MB_cmd.WRITE_SINGLE_REG) 
				  )
				{
						ex = new ModbusException(dataRx, (ModbusExceptionType)dataRx[2]);
				}
				else
				{
					// For other function codes, code 1 becomes PerformanceReduced; every other
					// code is mapped directly and logged as unknown.
					if(dataRx[2] == 1)
					{
						ex = new ModbusException(dataRx, ModbusExceptionType.PerformanceReduced);
					}
					else
					{
						ex = new ModbusException(dataRx, (ModbusExceptionType) dataRx[2]);
						log.WarnFormat("Got unknown exception");
					}
				}
			}

			if(ex != null)
			{
				log.InfoFormat("Got slave exception : {0}", ex.Message);
				throw ex;
			}

		}
		
		/// <summary>
		/// Validates a complete reply in a fixed order: slave address, CRC, exception flag, command
		/// echo, then length for read functions. Each failure throws, so true is returned only on
		/// success. These throws happen inside SendReceive's try, so each one counts as a failed
		/// attempt and is retried.
		/// </summary>
		bool CheckReceivedPackage(byte[] dataRx, byte[] dataTx)
		{
			// Running the Modbus CRC over a whole frame, including its received CRC bytes, yields
			// 0 when the frame is intact. That result replaces a separate comparison with the
			// trailing bytes.
			ushort crc = CalculateCrc<ushort>(dataRx);
			
			// Tested before the CRC, so a reply with a corrupted first byte is reported as a wrong
			// id, not as a CRC error.
			if(dataRx[0] != dataTx[0])
			{
				log.DebugFormat("Got modbus package with wrong modbus id");
				throw new PackageException(PackageExceptionType.WRONG_MODBUSID);
			}
			
			if(crc != 0)
			{
				log.InfoFormat(String.Format("CRC Error : {0:X2} {1:X2} != {2:X2} {3:X2}", crc & 0xFF, (crc >> 8) & 0xFF, dataRx[dataRx.Length-2], dataRx[dataRx.Length-1]));
				throw new PackageException(PackageExceptionType.CRCError);
			}
			
			// Exception replies skip the command and length checks; HandelExceptionPackage always
			// throws.
			if(dataRx[1] >= (byte)PRICOMD.MB_cmd.ExceptionPackageOffset)
			{
				HandelExceptionPackage(dataRx);
			}
			else
			{
				if(dataRx[1] != dataTx[1])
				{
					log.DebugFormat("Got package with wrong command");
					throw new PackageException(PackageExceptionType.WRONG_COMMAND);
				}
				
				if(dataRx[1] == (byte)PRICOMD.MB_cmd.READ_COIL_BITS || dataRx[1] == (byte)PRICOMD.MB_cmd.READ_INPUT_BITS)
				{
					int readBytes = 0;
					// The requested bit count comes from the quantity field at request bytes 4 and
					// 5. Example: 10 bits need 10/8 + 1 = 2 bytes.
					int bits = (dataTx[4] << 8) + dataTx[5];
					//Bytes versendet
					readBytes = bits/8 + ((bits%8)>0 ? 1:0);
					
					if(dataRx[2] != readBytes)
						throw new PackageException(PackageExceptionType.WRONG_LENGTH);
				}
				else
				{
					if(dataRx[1] == (byte)PRICOMD.MB_cmd.READ_HOLDING_REGS || dataRx[1] == (byte)PRICOMD.MB_cmd.READ_INPUT_REGS)
					{
						// Example: a request for 3 registers must be answered with byte count 6.
						if(dataRx[2]/2 != ((dataTx[4] << 8) + dataTx[5]) )
							throw new PackageException(PackageExceptionType.WRONG_LENGTH);
					}
					
					log.InfoFormat("Received package is ok");
				}
			}
			return true;
		}
		
		
		/// <summary>
		/// Runs one request and reply with retries. Each attempt clears stale input, writes the
		/// frame and reads until four bytes starting with the slave address are buffered. It then
		/// reads the length DetermineByteCount gives and hands the frame to CheckReceivedPackage.
		/// Any exception, whether a timeout, a bad frame or a slave exception reply, starts another
		/// attempt until Retries are used up, and is then rethrown. On success dataRx holds exactly
		/// the received frame.
		/// </summary>
		void SendReceive(byte[] dataTx, out byte[] dataRx)
		{
			byte retry = 0;
			
			do
			{
				// A fresh buffer per attempt keeps bytes of a failed attempt out of the next one.
				// 300 exceeds the longest length DetermineByteCount can return, 4 + 255 + 2.
				dataRx = new byte[300];
				
				// Four bytes are enough for DetermineByteCount, which reads indices 1 to 3.
				int byteCount = 4;
				int receiveCount = 0;

                System.DateTime timeout;
                bool firstByteReceived = false;


				try
				{
					// Leftover input from an earlier exchange or from noise is discarded before
					// sending, so it cannot be taken as part of the reply.
					if(serialPort.BytesToRead > 0)
					{
						log.DebugFormat("Receive buffer not empty, There is a other master or bus or there is noise on the bus.");
						ClearBuffer();		
					}
					
					System.DateTime before = DateTime.UtcNow;
					
					Write(dataTx);
					
                    // No reply is read for a broadcast: the attempt ends right after the write and
                    // dataRx is null.
                    if ((dataTx[0] == 0) && (ThreadModbusID0AsNormalID == false))
                    {
                        dataRx = null;
                        break;
					}
					
                    // One deadline covers the whole reply. It is counted from the end of Write,
                    // which has already waited for the frame to leave the line.
                    timeout = System.DateTime.UtcNow.AddMilliseconds(ReadTimeout);
					
					while(receiveCount < byteCount)
					{
						int toRead = byteCount - receiveCount;
						// Sleeps about the time the missing bytes need plus 4 ms. Example at 38400
						// baud 8N1: 4 bytes take about 1.04 ms, so each pass sleeps 5 ms.
						Delays.accurateSleep((int)((calcTimeNedded(toRead)+3)+1) );

						if(serialPort.BytesToRead > 0)
						{
							if(!firstByteReceived)
							{
								// Until the slave address has been seen, bytes are read straight
								// from the stream and scanned. Leading bytes that differ from the
								// address are logged and shifted out.
								receiveCount += serialPort.BaseStream.Read(dataRx, receiveCount, toRead);
                                
								// schau nach echt empfang , (Datenausrauschen beseitigen)
								int i = 0;
								// Stops at the first byte equal to the slave address or at
								// receiveCount. If none matches, every byte read is dropped and
								// receiveCount returns to 0.
								for(; (dataRx[i] != dataTx[0]) && (i < receiveCount); i++);
								
								if(i > 0)
								{
									log.Info("Dropped bytes : " + ByteArrayHelpers.ByteArrayToHexString(dataRx, 0, i));
									Array.Copy(dataRx, i, dataRx, 0, receiveCount);
									receiveCount -= i;
								}
								
								if(dataRx[0] == dataTx[0])
								{
									firstByteReceived = true;
								}
							}
							else
							{
								// Once the reply has started, reads go through Read, which waits
								// for slow bytes before calling the stream.
								receiveCount += Read(dataRx, receiveCount, toRead);
							}
						}

                        // Tested after every pass, so a silent slave raises TimeoutException once
                        // ReadTimeout has elapsed, and that attempt is retried.
                        if (System.DateTime.UtcNow >= timeout)
                        {
                            log.DebugFormat("Got timeout in pre receive");
                            throw new System.TimeoutException();
                        }
					}

					log.DebugFormat("Rx pre : {0}", ByteArrayHelpers.ByteArrayToHexString(dataRx, 0, receiveCount));
					
					//Ermittle wieviele Bytes zu empfangen sind.
                    byteCount = DetermineByteCount(dataRx, dataTx);
					
					log.Debug("Bytes to read : " + byteCount);
					
					// Shrinks the buffer to the expected length so later reads cannot run past the
					// frame.
					Array.Resize(ref dataRx, byteCount);
					
					// Repeats while bytes are missing and fewer than needed are waiting. The read
					// after the loop collects bytes that are already waiting.
					do
					{
						receiveCount += Read(dataRx, receiveCount, byteCount - receiveCount);
						
						// Fires only when bytes are still missing at the deadline; a frame
						// completed in time is accepted.
						if((receiveCount < byteCount) && System.DateTime.UtcNow >= timeout)
						{
							log.Debug("Got timeout");
							throw new System.TimeoutException();
						}
					}
					while(serialPort.BytesToRead < (byteCount - receiveCount));
					
					if(serialPort.BytesToRead >= (byteCount - receiveCount) && (byteCount-receiveCount) > 0)
					{
						receiveCount += Read(dataRx, receiveCount, byteCount - receiveCount);
					}
					
					// Trims dataRx to the bytes actually received before validation.
					Array.Resize(ref dataRx, receiveCount);

					log.InfoFormat("Rx : {0}", ByteArrayHelpers.ByteArrayToHexString(dataRx));

					CheckReceivedPackage(dataRx, dataTx);
					
					
					DateTime after = DateTime.UtcNow;
					
					// Estimated minimum for the exchange: both frames on the line plus 3 ms,
					// logged next to the measured time.
					float calcTime = calcTimeNedded(dataTx.Length) + calcTimeNedded(dataRx.Length) + 3;
					
					log.Debug(string.Format("Send receive time needed {0}ms min calculated time {1}ms.  ratio:{2:0.##}x",
					                        (after-before).TotalMilliseconds,calcTime, (after-before).TotalMilliseconds / calcTime ) );
					
					break;
				}
				catch(Exception)
				{
					
					// Example with Retries = 3: failures at retry 0 and 1 are logged and retried,
					// and the failure at retry 2 is rethrown, so at most three attempts run. With
					// Retries 0 or 1 the first failure is rethrown.
					if( (retry+1) >= _ModBusPortConfig.Retries )
					{
						throw;
					}
					else
					{
						log.ErrorFormat("Try : {0}", retry+1);
					}
				}
			}
			while(++retry <= _ModBusPortConfig.Retries);
		
		}

		#endregion
		#region port functions

		/// <summary>
		/// Closes an open port, then waits 200 ms whenever a port object exists, open or not.
		/// Errors are logged as warnings and not rethrown, and the port object is kept for a later
		/// Open.
		/// </summary>
		public void Close()
		{
			try
			{
				if( serialPort != null )
				{
					if(IsOpen){serialPort.Close();}

					Delays.accurateSleep(200);
				}
			}
			catch(Exception ex)
			{
				log.WarnFormat("{0}", ex);
			}
		}
		
		/// <summary>
		/// Creates the SerialPort on first use and copies portName and every stored setting onto
		/// it. It then tries to open up to 10 times, pausing 50 ms after each IOException. If all
		/// tries fail it returns without an exception and IsOpen stays false; other exception types
		/// from Open propagate.
		/// </summary>
		public void Open()
		{
			if( serialPort == null)
			{
				serialPort = new SerialPort();
			}
			
			serialPort.PortName = portName;
			serialPort.StopBits = _ModBusPortConfig.StopBits;
			serialPort.Parity = _ModBusPortConfig.Parity;
			serialPort.BaudRate = _ModBusPortConfig.BaudRate;
			
			serialPort.ReadTimeout = this.ReadTimeout;
			serialPort.WriteTimeout = _ModBusPortConfig.WriteTimeout;

			// DiscardNull is written only when enabled; when off, the port's own value is left as
			// it was.
			if (_ModBusPortConfig.DiscardNull)
				serialPort.DiscardNull = true;
			serialPort.DataBits = _ModBusPortConfig.DataBits;
			
			int trys = 10;
			while((trys--) > 0)
			{
				try
				{
					serialPort.Open();
					break;
				}
				catch(IOException)
				{
					Delays.accurateSleep(50);
				}
			}

		}
		
		/// <summary>
		/// Flushes the port's stream when open; the port object must exist.
		/// </summary>
		public void Flush()
		{
			if(serialPort.IsOpen)
			{
				serialPort.BaseStream.Flush();
			}
		}

        /// <summary>
        /// Writes the whole frame, then sleeps for the time it needs on the line, so SendReceive's
        /// reply timing starts after the last byte has left. Example: 8 bytes at 38400 baud 8N1
        /// take about 2.08 ms, so it sleeps 2 ms. A too short WriteTimeout is only logged. On a
        /// closed port nothing is sent and an error is logged.
        /// </summary>
        public void Write(byte[] buffer)
        {
            if (serialPort.IsOpen)
            {
                serialPort.BaseStream.Write(buffer, 0, buffer.Length);
                log.Info("Tx : " + ByteArrayHelpers.ByteArrayToHexString(buffer));
                
                float timeNedded = calcTimeNedded(buffer.Length);
                if (timeNedded > serialPort.WriteTimeout)
                {
                    log.WarnFormat("Write timeout is to short. It is atleast {0}ms needed for sending data. Current write timeout is {1}ms", timeNedded, this.WriteTimeout);
                }
                
                Delays.accurateSleep((int)timeNedded);
            }
            else
            {
                log.ErrorFormat("Cant send data. Port {0} is closed. Tx : {1}", this.PortName, ByteArrayHelpers.ByteArrayToHexString(buffer));
            }
        }
		
		/// <summary>
		/// Calc how many millisecond are needed to transmit a byte character
		/// </summary>
		/// <param name="length">lengt of the character</param>
		/// <returns></returns>
		public float calcTimeNedded(int length)
		{
			// Counts 8 data bits plus a start bit, the stop bits, and one parity bit when parity
			// is used. It multiplies that by the bit time in ms and by length. Example: 9600 baud,
			// even parity, one stop bit gives 11 bits, about 1.15 ms per byte. An unknown StopBits
			// value throws.
			float bitsPerCharcater = 8;
			
			bitsPerCharcater += 1; //start bit
			
			switch (this._ModBusPortConfig.StopBits) {
				case StopBits.One:
					bitsPerCharcater += 1;
					break;
				case StopBits.Two:
					bitsPerCharcater += 2;
					break;
				case StopBits.OnePointFive:
					bitsPerCharcater += 1.5f;
					break; 
				case StopBits.None:
					break;
				default:
					throw new Exception("Invalid value for StopBits");
			}
			
			if(this._ModBusPortConfig.Parity != Parity.None)
			{
				bitsPerCharcater += 1;
			}
			
			return (1000f  / this._ModBusPortConfig.BaudRate) * bitsPerCharcater * length; //1000 = millisecond 
		}

		/// <summary>
		/// Reads up to count bytes into buffer at offset and returns how many arrived, possibly
		/// fewer than count, or -1 when the port is closed. When fewer bytes are waiting than asked
		/// for, it first sleeps 70% of the time the missing bytes need, if over 1 ms. The stream
		/// read then blocks up to the port's ReadTimeout.
		/// </summary>
		public int Read(byte[] buffer, int offset, int count)
		{
			int readBytes = -1;
			
			if(serialPort.IsOpen)
			{
				float timeNedded = calcTimeNedded(count);
				if(timeNedded > serialPort.ReadTimeout)
				{
					log.WarnFormat("Read timeout to short. It is atleast {0}ms needed for receiving data. Current read timeout is {1}ms", timeNedded, this.ReadTimeout);
				}
				
				
				if(serialPort.BytesToRead < count )
				{
					float remainingTime = calcTimeNedded( count-serialPort.BytesToRead );
					if(remainingTime > 1)
					{
						// Example: 20 missing bytes at 38400 baud 8N1 need about 5.2 ms, so it
						// sleeps 3 ms.
						Delays.accurateSleep((int)(remainingTime*0.7));
					}
				}
				
				readBytes = serialPort.BaseStream.Read(buffer, offset, count);
				log.DebugFormat("received some bytes : {0}", ByteArrayHelpers.ByteArrayToHexString(buffer, offset, readBytes));
			}
			else
			{
				log.ErrorFormat("Can't read data. Port {0} is closed.", this.PortName);
			}
			
			return readBytes;
		}
		
		/// <summary>
		/// Discards both the receive and transmit buffers; SendReceive calls it when input is
		/// already waiting before a request.
		/// </summary>
		public void ClearBuffer()
		{
			serialPort.DiscardInBuffer();
			serialPort.DiscardOutBuffer();
		}
		#endregion

        /// <summary>
        /// One record from ConvertHexFileToNewFormat. Address is absolute, with the extended base
        /// already added, and Data is empty for the end-of-file entry.
        /// </summary>
        public struct ProgrammingLine
        {
            public uint Address;
            public byte[] Data;
        }

		#region ProduktID


        /// <summary>
        /// Reads Product_Name_Count (19) input registers starting at Product_ID and builds the ID
        /// from them; a broadcast address makes the read throw.
        /// </summary>
        public ProductID GetProductId()
        {
            // ProductID auslesen
            return ProductID.FromModbusRegisters(ReadInputRegister((ushort)BootLoaderInputRegisters.Product_ID, (ushort)BootLoaderInputRegisters.Product_Name_Count));
        }
        
        /// <summary>
        /// The password goes to holding register 0x1000 before the ID registers are written from
        /// Product_ID with function 16. The writes are separate exchanges, so a failing password
        /// write throws before the ID is sent. GetModbusRegisters must yield 1 to 123 registers, or
        /// WriteMultipleRegister throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetProductId(ProductID id, ushort password)
        {
            // write passwort
            WriteSingleRegister(0x1000, password);	// password holding register (HoldingRegister.Password of LANNERIO.DRHX)
            
            // write ProductID
            WriteMultipleRegister((ushort)BootLoaderInputRegisters.Product_ID, id.GetModbusRegisters());
        }
        #endregion
	}
}

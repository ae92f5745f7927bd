/*
 * Holds a binary configuration block as a raw byte array plus an array of field descriptions that
 * give each named value's type, byte offset and bit position. GetData and SetData decode and
 * encode one field, found by index or as the nth entry with a name, and grow the byte array when a
 * field ends beyond it. ConvertDataType turns values into a field's type and clamps where a
 * checked cast overflows, while Convert and Parse produce other types or parse text. Descriptions
 * are saved as XML without the bytes, which come from a raw file of at most 256 bytes and are
 * written back after Trim.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using LANNERIO.DV.Common;//DRHX specific
using LANNERIO.ModBus;

namespace LANNERIO.DataTypes
{
	/// <summary>
	/// Generic struct for holding parsed data in generic format.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(Nibble))]
	[XmlInclude(typeof(U24))]
	[XmlInclude(typeof(ConfigType_t))]
	[XmlInclude(typeof(Frac16))]
	[XmlInclude(typeof(SFrac16))]
	[XmlInclude(typeof(ControllerConfigVariant))]
	[XmlInclude(typeof(UserConfigVariant))]
	[XmlInclude(typeof(MotorFanConfigVariant))]
	public struct Config_t
	{

		/// <summary>
		/// Data type
		/// </summary>
		public enum DataType : byte { Bit, U8, S8, U16, S16, U24, U32, S32, Frac16, SFrac16 , Variant , U4, InfoText, MotorFanConfigVariant, UserConfigVariant};

		/// <summary>
		/// Describes one field of Data. Its DataType fixes the byte count (GetLength), Offset is
		/// the first byte, and for Bit and U4 fields bit counts upward from the lowest bit of that
		/// first byte and may run into later bytes. Min, Max and DefaultValue are boxed values that
		/// CheckIfInRange compares against what GetData returns, so they need the same boxed type
		/// as the field.
		/// </summary>
		[Serializable]
		[XmlInclude(typeof(ControllerConfigVariant))]
		[XmlInclude(typeof(U24))]
		[XmlInclude(typeof(Frac16))]
		[XmlInclude(typeof(Nibble))]
		[XmlInclude(typeof(SFrac16))]
		[XmlInclude(typeof(UserConfigVariant))]
		[XmlInclude(typeof(MotorFanConfigVariant))]
		public struct ContentDescription_t
		{
			/// <summary>
			/// The DataType of this content
			/// </summary>
			DataType dataType;
			/// <summary>
			/// The DataType of this content
			/// </summary>
			public DataType DataType
			{
				get {return dataType; }
				// Setting the type runs UpdataMinMaxDefaultValue, which fills null limits with the
				// type's own limits and converts existing ones to the new type; limits assigned
				// after the type are stored as given, without conversion.
				set { dataType = value;
					UpdataMinMaxDefaultValue();
				}
			}

			/// <summary>
			/// The starting byte for this content 
			/// </summary>
			public int Offset;

			/// <summary>
			/// Only used for bit data type 
			/// </summary>
			public byte bit;

			/// <summary>
			/// The name of this content.
			/// The name is persitent.
			/// </summary>
			public string Name;

			/// <summary>
			/// Resolution, Unit and Description only appear in GetCSV and GetText output here;
			/// GetData and SetData work on raw values and never scale by Resolution.
			/// </summary>
			public float Resolution;

			public string Unit;

			public string Description;

			/// <summary>
			/// The minimum allowed value of this content 
			/// </summary>
			public object Min;
			/// <summary>
			/// The maximum allowed value of this content 
			/// </summary>
			public object Max;
			/// <summary>
			/// The default value of this content 
			/// </summary>
			public object DefaultValue;

			/// <summary>
			/// The default configuration description
			/// </summary>
			public readonly static ContentDescription_t Default = new ContentDescription_t() {
				Offset = 0,
				bit = 0,
				Name = "name",
				DataType = DataType.S16,
				Resolution = 1.0f,
				Unit = "",
				Description = "",
				Min = GetMinValue(DataType.S16),
				Max = GetMaxValue(DataType.S16),
				DefaultValue = GetDefaultValue(DataType.S16),
			};


			/// <summary>
			/// Call this method when:
			///_min value
			///_max value
			///_default value
			///_datatype
			/// 
			/// has been modified.
			/// </summary>
			void UpdataMinMaxDefaultValue()
			{
				// Each limit is handled on its own: null becomes the type's own limit, and
				// anything else is recast by ConvertDataType, which clamps on overflow. E.g. Max
				// (Int16)300 with the type changed to U8 overflows the checked byte cast and
				// becomes 255, and Min (Int16)-5 becomes 0.
				if (Min == null)
				{
					Min = GetMinValue(this.DataType);
				}
				else
				{
					Min = ConvertDataType(Min, this.DataType);
				}
				if (Max == null)
				{
					Max = GetMaxValue(this.DataType);
				}
				else
				{
					Max = ConvertDataType(Max, this.DataType);
				}

				if (DefaultValue == null)
				{
					DefaultValue = GetDefaultValue(this.DataType);
				}
				else
				{
					DefaultValue = ConvertDataType(DefaultValue, this.DataType);
				}
			}

			/// <summary>
			/// Returns the needed length for this ContentDescription
			/// </summary>
			public int GetNeedetLength()
			{
				return GetNeedetLength(this);
			}


			static int GetNeedetLength(ContentDescription_t cd)
			{
				// Gives the end of the field, one past its last byte: Offset plus the type's byte
				// count, plus the whole bytes that the bit position reaches past the first.
				// Example: a Bit at Offset 4, bit 10 needs 4 + 1 + 10/8 = 6 bytes, so Data[5] is
				// the last one touched.
				int l = 0;
				l += cd.Offset;
				l += GetLength(cd.DataType);
				if (cd.DataType == DataType.Bit)
				{
					l += cd.bit / 8;
				}
				else if (cd.DataType == DataType.U4)
				{
					// A nibble covers bits bit to bit+3, so its last bit lies in byte (bit+3)/8.
					// Bit 6 gives 1, and the field needs Offset+2 bytes, matching the second byte
					// that GetData and SetData reach for the nibble's two upper bits.
					l += (cd.bit + 3) / 8;
				}
				return l;
			}


			public bool CheckIfInRange(object value)
			{
				// InfoText fields hold no bytes and always count as in range. Other types call
				// CompareTo on the boxed limits, which for the built-in numeric types and bool
				// throws ArgumentException when value is a different boxed type, so a type
				// mismatch throws instead of returning false.
				if (DataType != DataType.InfoText)
				{
					bool maxOk = ((IComparable)Max).CompareTo(value) >= 0;
					bool minOk = ((IComparable)Min).CompareTo(value) <= 0;
					return maxOk && minOk;
				}
				else
				{
					return true;
				}
			}
		}

		/// <summary>
		/// Return true if each byte in the data is zero
		/// </summary>
		public bool EmptyConfig
		{
			get
			{
				// A null or zero-length Data also counts as empty; otherwise All stops at the
				// first non-zero byte.
				if (Data == null || Data.Length == 0)
					return true;
				return Data.All((byte b) => { return b == 0; });
			}
		}

		/// <summary>
		/// Add a content description
		/// </summary>
		public void Add()
		{
			// The shared Default is a struct, so each call appends an independent copy named
			// "name" of type S16.
			Add(ContentDescription_t.Default);
		}

		/// <summary>
		/// Add a content description
		/// </summary>
		public void Add(ContentDescription_t cd)
		{
			// Each call copies the array into a list and back, so the array is replaced rather
			// than grown in place; a null array is treated as empty.
			if (ContentDescriptions == null)
			{
				ContentDescriptions = new ContentDescription_t[0];
			}
			var cdl = new List<ContentDescription_t>(ContentDescriptions);
			cdl.Add(cd);
			ContentDescriptions = cdl.ToArray();
		}

		public void Insert(int index)
		{
			Insert(index, ContentDescription_t.Default);
		}

		/// <summary>
		/// List.Insert accepts an index from 0 to the current count, appending at count; any other
		/// index throws ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, ContentDescription_t cd)
		{
			if (ContentDescriptions == null)
			{
				ContentDescriptions = new ContentDescription_t[0];
			}
			var cdl = new List<ContentDescription_t>(ContentDescriptions);
			cdl.Insert(index, cd);
			ContentDescriptions = cdl.ToArray();
		}

		/// <summary>
		/// Unlike Add and Insert there is no null check, so a null array throws from the List
		/// constructor; the range must lie within the current entries.
		/// </summary>
		public void RemoveRange(int index, int count)
		{
			var cdl = new List<ContentDescription_t>(ContentDescriptions);
			cdl.RemoveRange(index, count);
			ContentDescriptions = cdl.ToArray();
		}

		public void RemoveAll()
		{
			// Only the descriptions are cleared; Data keeps its bytes.
			ContentDescriptions = new ContentDescription_t[0];
		}

		/// <summary>
		/// Returns the index of the n't item with name
		/// </summary>
		/// <param name="name"></param>
		/// <param name="count"></param>
		/// <returns></returns>
		public int FindIndex(string name, int count = 1)
		{
			// count picks the nth match starting at 1, so names A, B, A give FindIndex("A", 2) =
			// 2. -1 means fewer than count matches; GetData(name) and GetData<T>(name) check for
			// it, while SetData, ConvertSetData, DataIsInRange, Parse and ConvertDataType by name
			// index with it directly and so throw IndexOutOfRangeException.
			int index = -1;
			if (count < 1)
				throw new System.ArgumentOutOfRangeException("count");
			for (int i = 0; i < ContentDescriptions.Length; i++)
			{
				if (ContentDescriptions[i].Name == name)
				{
					// Pre-decrement counts this match before testing, so the loop stops on exactly
					// the count-th one.
					if (--count == 0)
					{
						index = i;
						break;
					}
				}
			}
			return index;
		}



		public string[] GetNameList()
		{
			// Names come back in description order with duplicates included, so a position here is
			// also an index for GetData and SetData.
			string[] l = new string[ContentDescriptions.Length];
			for (int i = 0; i < ContentDescriptions.Length && i < l.Length ; i++)
			{
				l[i] = ContentDescriptions[i].Name;
			}
			return l;
		}

		public int EstimerConfigLength()
		{
			// Takes the largest end position rather than a sum of sizes, because fields are placed
			// by Offset: a U16 at Offset 0 (end 2) and a U8 at Offset 5 (end 6) give 6. No
			// descriptions give 0.
			int l = 0;
			foreach (ContentDescription_t cd in ContentDescriptions)
			{
				l = Math.Max(l, cd.GetNeedetLength());
			}
			return l;
		}



		/// <summary>
		/// The actual configuration description
		/// </summary>
		public ContentDescription_t[] ContentDescriptions;

		/// <summary>
		/// The raw bytes are left out of the XML, so a description file carries only the layout,
		/// ConfigType and ConfigVersion; Data is filled by LoadConfig or TryParse instead.
		/// </summary>
		[XmlIgnore]
		public byte[] Data;

		/// <summary>
		/// Check that there no overlappping data types
		/// </summary>
		/// <returns></returns>
		bool CheckOverlappingData()
		{
			return true;
		}

		/// <summary>
		/// Check that no data exist out of the configuration area
		/// </summary>
		/// <returns></returns>
		bool CheckBounderisData()
		{
			return true;
		}


		/// <summary>
		/// Check for no unused addresses in the configuration area
		/// </summary>
		/// <returns></returns>
		bool CheckGapData()
		{
			return true;
		}



		public ConfigType_t ConfigType;

		public int ConfigVersion;

		/// <summary>
		/// Returns the configuration value of the item at index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public object GetData(int index)
		{
			object o;
			var cd = ContentDescriptions[index];
			// A field that ends past Data grows the array, keeping existing bytes and zero-filling
			// the rest, and returns the type's default value without decoding anything.
			// Array.Resize also handles a null Data by allocating a new zero-filled array, so
			// reading can change Data's length.
			int needtedLength = cd.GetNeedetLength();
			if (Data == null || needtedLength > Data.Length)
			{
				Array.Resize(ref Data, needtedLength);
				o = GetDefaultValue(cd.DataType);
			}
			else
			{
				switch (cd.DataType)
				{
				case DataType.Bit:
					// Selects byte Offset + bit/8 and tests bit bit%8 in it; e.g. bit 10 tests
					// mask 0x04 of Data[Offset+1].
					o = (Data[cd.Offset + cd.bit / 8] & ((byte)1 << cd.bit % 8)) != 0;
					break;
				case DataType.U8:
					o = Data[cd.Offset];
					break;
				case DataType.S8:
					o = (sbyte)Data[cd.Offset];;
					break;

				case DataType.U16:
					// Two bytes read low byte first: bytes 0x34, 0x12 give 0x1234 = 4660.
					o = (UInt16)(Data[cd.Offset + 0] + Data[cd.Offset + 1] * 256);
					break;
				case DataType.S16:
					// The sum is computed as an int, and the narrowing cast, in an unchecked
					// context, turns sums above 32767 negative: bytes 0xFF, 0xFF give 65535 and
					// then -1.
					o = (Int16)(Data[cd.Offset + 0] + Data[cd.Offset + 1] * 256);
					break;

				case DataType.U24:
					// Three bytes, low first, are built in an int whose top byte stays zero, so
					// the value handed to U24 ranges from 0 to 16777215.
					int _u24;
					_u24 = Data[cd.Offset + 0];
					_u24 |= Data[cd.Offset + 1] << 8;
					_u24 |= Data[cd.Offset + 2] << 16;
					o = new U24(_u24);
					break;

				case DataType.U32:
					// Each byte is widened to uint before shifting, so the fourth byte shifted by
					// 24 stays unsigned: 0xFF there adds 0xFF000000.
					uint _u32;
					_u32 = Data[cd.Offset + 0];
					_u32 |= ((uint)Data[cd.Offset + 1]) << 8;
					_u32 |= ((uint)Data[cd.Offset + 2]) << 16;
					_u32 |= ((uint)Data[cd.Offset + 3]) << 24;
					o = _u32;
					break;

				case DataType.S32:
					// Shifting the fourth byte by 24 in an int sets the sign bit when that byte is
					// 0x80 or above, so the four bytes read as two's complement; shifts never
					// overflow-check.
					int _s32;
					_s32 = Data[cd.Offset + 0];
					_s32 |= Data[cd.Offset + 1] << 8;
					_s32 |= Data[cd.Offset + 2] << 16;
					_s32 |= Data[cd.Offset + 3] << 24;
					o = _s32;
					break;

				case DataType.SFrac16:
					// Bytes 0 and 1 form a signed 16-bit value, low first, and byte 2 read as an
					// sbyte is the second constructor argument; SetData writes the value and scale
					// fields of SFrac16 back to the same three bytes.
					Int16 _raw = (Int16)(Data[cd.Offset + 0] + Data[cd.Offset + 1] * 256);
					sbyte _exp = (sbyte)Data[cd.Offset + 2];
					o = new SFrac16(_raw, _exp);
					break;

				case DataType.Frac16:
					o = new Frac16((Int16)(Data[cd.Offset + 0] + Data[cd.Offset + 1] * 256));
					break;

				case DataType.Variant:
					// The three variant types share a two-byte unsigned layout and differ only in
					// the wrapper built from it.
					o = new ControllerConfigVariant((UInt16)(Data[cd.Offset + 0] + Data[cd.Offset + 1] * 256));
					break;

				case DataType.MotorFanConfigVariant:
					o = new MotorFanConfigVariant((UInt16)(Data[cd.Offset + 0] + Data[cd.Offset + 1] * 256));
					break;

				case DataType.UserConfigVariant:
					o = new UserConfigVariant((UInt16)(Data[cd.Offset + 0] + Data[cd.Offset + 1] * 256));
					break;

				case DataType.U4:
					{
						// Reads four consecutive bits, least significant first, and moves to the
						// next byte when bit passes 7. With bit 6 the nibble takes bits 6 and 7 of
						// Data[Offset], then offset advances by 8 >> 3 = 1 and bits 0 and 1 of
						// Data[Offset+1] follow.
						int offset = cd.Offset;
						int bit = cd.bit;
						byte value = 0;
						for (int i = 0; i < 4; i++)
						{
							offset += bit >> 3;
							bit &= 7;
							value |= (byte)(((Data[offset] & (1 << bit)) > 0) ? (1 << i) : 0);
							bit++;
						}
						o = new Nibble(value);
					}
					break;

				case DataType.InfoText:
					// InfoText has zero length and no stored bytes, so its value is always the
					// empty string.
					o = "";
					break;
				default:
					// Every named DataType has a case; an undefined value already throws in
					// GetLength through GetNeedetLength.
					o = null;
					break;
				}
			}
			return o;
		}

		/// <summary>
		/// Returns the configuration value of the n't item with name.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="count"></param>
		/// <returns></returns>
		public object GetData(string name, int count = 1)
		{
			// Unlike the index overload, an unmatched name gives null rather than an exception.
			int index = FindIndex(name, count);
			if (index >= 0)
			{
				return GetData(index);
			}
			return null;
		}

		public T GetData<T>(int index)
		{
			// Decoding and conversion are two steps: GetData yields the field's own type, and
			// Convert<T> turns it into T, e.g. a U8 field into bool by testing for non-zero.
			return Convert<T>(GetData(index));
		}

		public T GetData<T>(string name, int count = 1)
		{
			T value;
			int index = FindIndex(name, count);
			if (index >= 0)
			{
				value = Convert<T>(GetData(index));
			}
			else
			{
				// A missing name gives GetDefault<T>() rather than null, so value types fall back
				// to default(T) and array types to an empty array.
				value = GetDefault<T>();
			}
			return value;
		}

		public bool TryGetData<T>(out T value, string name, int count = 1)
		{
			bool success = false;
			// value is set before the try, so on any exception the caller still gets
			// GetDefault<T>() and false; a missing name is not an exception here and returns true
			// with the default.
			value = GetDefault<T>();
			try
			{
				value = GetData<T>(name, count);
				success = true;
			}
			catch
			{
			}
			return success;
		}

		T GetDefault<T>()
		{
			Type type = typeof(T);
			// Array types get an empty instance of their element type, other reference types are
			// built with their parameterless constructor, and value types get default(T).
			if (type.IsArray)
			{
				return (T)(object)Array.CreateInstance(type.GetElementType(), 0);
			}
			else if (type.IsClass)
			{
				return (T)Activator.CreateInstance(type);
			}
			else
			{
				return default(T);
			}
		}

		/// <summary>
		/// Set the configuration value of the item at index.
		/// Data Must be of proper type
		/// </summary>
		/// <param name="data"></param>
		/// <param name="index"></param>
		public void SetData(object data, int index)
		{
			// The index must exist. Data is created or grown to the field's end first, so every
			// write below stays within bounds.
			var cd = ContentDescriptions[index];
			if (Data == null)
			{
				Data = new byte[0];
			}
			if (cd.GetNeedetLength() > Data.Length)
			{
				Array.Resize(ref Data, cd.GetNeedetLength());
			}
			// Each case unboxes data to one exact type, so a boxed int passed for a U8 field
			// throws InvalidCastException; ConvertSetData converts the value first to match.
			switch (cd.DataType)
			{
			case DataType.Bit:
				// Only the addressed bit changes and the other seven bits of that byte are kept,
				// since several Bit and U4 fields can share a byte.
				bool b = (bool)data;
				if (b)
				{
					Data[cd.Offset + cd.bit / 8] |= (byte)(1 << cd.bit % 8);
				}
				else
				{
					Data[cd.Offset + cd.bit / 8] &= (byte)~(1 << cd.bit % 8);
				}
				break;

			case DataType.U8:
				Data[cd.Offset] = (byte)data;
				break;
			case DataType.S8:
				// The sbyte's bits are stored unchanged, so -1 becomes 0xFF, which GetData casts
				// back to -1.
				Data[cd.Offset] = (byte)(sbyte)data;
				break;

			case DataType.U16:
				// The helper's two bytes are stored index 1 first, then index 0; every two-byte
				// type below uses the same ordering.
				byte[] u16 = ByteArrayHelpers.GetBytes((UInt16)data, true);
				Data[cd.Offset] = u16[1];
				Data[cd.Offset + 1] = u16[0];
				break;
			case DataType.S16:
				byte[] s16 = ByteArrayHelpers.GetBytes((Int16)data, true);
				Data[cd.Offset] = s16[1];
				Data[cd.Offset + 1] = s16[0];
				break;

			case DataType.U24:
				// BitConverter follows the host's byte order; on a little-endian host index 0 is
				// the low byte, matching the order GetData reads, and the int's fourth byte is not
				// written.
				byte[] u24 = BitConverter.GetBytes((int)(U24)data);
				Data[cd.Offset] = u24[0];
				Data[cd.Offset + 1] = u24[1];
				Data[cd.Offset + 2] = u24[2];
				break;

			case DataType.U32:
				// Same as U24, but all four bytes are written.
				byte[] u32 = BitConverter.GetBytes((UInt32)data);
				Data[cd.Offset] = u32[0];
				Data[cd.Offset + 1] = u32[1];
				Data[cd.Offset + 2] = u32[2];
				Data[cd.Offset + 3] = u32[3];
				break;

			case DataType.S32:
				byte[] s32 = BitConverter.GetBytes((int)data);
				Data[cd.Offset] = s32[0];
				Data[cd.Offset + 1] = s32[1];
				Data[cd.Offset + 2] = s32[2];
				Data[cd.Offset + 3] = s32[3];
				break;

			case DataType.Frac16:
				byte[] frac16 = ByteArrayHelpers.GetBytes(((Frac16)data).RAW, true);
				Data[cd.Offset] = frac16[1];
				Data[cd.Offset + 1] = frac16[0];
				break;
			case DataType.SFrac16:
				byte[] sFrac16 = ByteArrayHelpers.GetBytes(((SFrac16)data).value, true);
				Data[cd.Offset] = sFrac16[1];
				Data[cd.Offset + 1] = sFrac16[0];
				// The third byte holds scale cast to a byte, which GetData reads back as a signed
				// byte.
				Data[cd.Offset + 2] = (byte)((SFrac16)data).scale;
				break;

			case DataType.Variant:
				byte[] cfgv = ByteArrayHelpers.GetBytes(((ControllerConfigVariant)data).RAW, true);
				Data[cd.Offset] = cfgv[1];
				Data[cd.Offset + 1] = cfgv[0];
				break;

			case DataType.MotorFanConfigVariant:
				byte[] cfgV = ByteArrayHelpers.GetBytes(((MotorFanConfigVariant)data).RAW, true);
				Data[cd.Offset] = cfgV[1];
				Data[cd.Offset + 1] = cfgV[0];
				break;

			case DataType.UserConfigVariant:
				byte[] cfgUV = ByteArrayHelpers.GetBytes(((UserConfigVariant)data).RAW, true);
				Data[cd.Offset] = cfgUV[1];
				Data[cd.Offset + 1] = cfgUV[0];
				break;

			case DataType.U4:
				{
					// Mirrors the U4 read: each of the four nibble bits, lowest first, is set or
					// cleared at the next bit position, crossing into the following byte after bit
					// 7, and other bits are kept.
					int offset = cd.Offset;
					int bit = cd.bit;
					Nibble n = (Nibble)data;
					for (int i = 0; i < 4; i++)
					{
						offset += bit >> 3;
						bit &= 7;
						if ((n.value & (1 << i)) != 0)
						{
							Data[offset] |= (byte)((1 << bit));
						}
						else
						{
							Data[offset] &= (byte)~((1 << bit));
						}
						bit++;
					}
				}
				break;
			default:
				// InfoText falls through here with no bytes to write, so only the resize above can
				// change Data.
				break;
			}
		}

		/// <summary>
		/// Set the configuration value of the n't item with name.
		/// Data Must be of proper type
		/// </summary>
		/// <param name="data"></param>
		/// <param name="name"></param>
		/// <param name="count"></param>
		public void SetData(object data, string name, int count = 1)
		{
			SetData(data, FindIndex(name, count));
		}

		/// <summary>
		/// Convert to DataType and Set the configuration value of the n't item with name.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="name"></param>
		/// <param name="count"></param>
		public void ConvertSetData(object data, string name, int count = 1)
		{
			int index = FindIndex(name, count);
			// ConvertDataType brings any supported value to the field's type and clamps on
			// overflow, so a double 300.0 sent to a U8 field is stored as 255 and 2.7 as 2.
			data = ConvertDataType(data, index);
			SetData(data, index);
		}

		public bool DataIsInRange(string name, int count = 1)
		{
			int index = FindIndex(name, count);
			// Checks the stored value rather than a proposed one, so it answers whether Data
			// currently holds an allowed value; the read may grow Data as GetData does.
			return ContentDescriptions[index].CheckIfInRange(GetData(index));
		}

		public object Parse(string s, string name, int count = 1)
		{
			int index = FindIndex(name, count);
			return Parse(s, index);
		}

		public static object Parse(string s, Config_t.DataType dt)
		{
			// Each type uses its own Parse, so the text must be in that type's format; the
			// built-in parsers throw FormatException or OverflowException, and an undefined
			// DataType throws InvalidEnumArgumentException. InfoText always yields the empty
			// string.
			switch (dt)
			{
			case DataType.Bit:
				return bool.Parse(s);
			case DataType.U8:
				return byte.Parse(s);
			case DataType.S8:
				return sbyte.Parse(s);
			case DataType.U16:
				return UInt16.Parse(s);
			case DataType.S16:
				return Int16.Parse(s);
			case DataType.U24:
				return U24.Parse(s);
			case DataType.U32:
				return UInt32.Parse(s);
			case DataType.S32:
				return Int32.Parse(s);
			case DataType.Frac16:
				return Frac16.Parse(s);
			case DataType.SFrac16:
				return SFrac16.Parse(s);
			case DataType.Variant:
				return ControllerConfigVariant.Parse(s);
			case DataType.MotorFanConfigVariant:
				return MotorFanConfigVariant.Parse(s);
			case DataType.UserConfigVariant:
				return UserConfigVariant.Parse(s);
			case DataType.U4:
				return Nibble.Parse(s);
			case DataType.InfoText:
				return "";
			default:
				throw new InvalidEnumArgumentException();
			}
		}

		public object Parse(string s, int index)
		{
			return Parse(s, ContentDescriptions[index].DataType);
		}

		/// <summary>
		/// Remove all unused bytes at the end of the configuration
		/// </summary>
		public void Trim()
		{
			// Data is cut to the furthest field end, and also grown with zero bytes when it is
			// shorter, because only inequality is tested. Data must not be null here.
			int l = EstimerConfigLength();
			if (l != Data.Length)
			{
				Array.Resize(ref Data, l);
			}
		}

		/// <summary>
		/// Returns a csv text.
		/// </summary>
		/// <returns></returns>
		public string GetCSV()
		{
			StringBuilder sb = new StringBuilder();
			// Fields are separated by ';' with '\n' line ends; each row decodes its value through
			// GetData, so producing the text can grow Data.
			sb.AppendFormat("Name;Value;Unit;Description;Resolution;Default value\n");
			for (int i = 0; i < ContentDescriptions.Length; i++)
			{
				sb.AppendFormat("{0};{1};{2};{3};{4};{5}\n",
					ContentDescriptions[i].Name,
					GetData(i),
					ContentDescriptions[i].Unit,
					ContentDescriptions[i].Description,
					ContentDescriptions[i].Resolution,
					ContentDescriptions[i].DefaultValue
				);
			}
			return sb.ToString();
		}


		public string GetText()
		{
			// Six columns: a header row followed by one row per description, each column as wide
			// as its longest entry.
			int cols = 6;
			List<List<string>> parameters = new List<List<string>>();
			parameters.Add(new List<string>() { "Name", "Value", "Unit", "Description", "Resolution", "Default value" });

			for (int i = 0; i < ContentDescriptions.Length; i++)
			{
				parameters.Add(new List<string>() {
					ContentDescriptions[i].Name,
					GetData(i).ToString(),
					ContentDescriptions[i].Unit,
					ContentDescriptions[i].Description,
					ContentDescriptions[i].Resolution.ToString(),
					ContentDescriptions[i].DefaultValue.ToString()
				});
			}

			int[] maxStringLength = new int[cols];

			for (int i = 0; i < cols; i++)
			{
				// Widths include the header row, so a column is never narrower than its title; a
				// Name column whose longest name is 'Speed' gets width 5.
				maxStringLength[i] = parameters.Max(s => s[i].Length);
			}

			var sb = new System.Text.StringBuilder();

			Action drawLine = () =>
			{
				// Each border segment is the column width plus 2 for the space on either side of
				// the cell text, so width 5 gives seven dashes between '+' signs.
				sb.Append("+");
				for (int i = 0; i < maxStringLength.Length; i++)
				{
					sb.Append(new string('-', maxStringLength[i] + 2) + "+");
				}
				sb.AppendLine();
			};

			drawLine();

			for (int i = 0; i < parameters.Count; i++)
			{
				sb.AppendFormat("| {0} | {1} | {2} | {3} | {4} | {5} |\n",
					parameters[i][0].PadRight(maxStringLength[0]),
					parameters[i][1].PadRight(maxStringLength[1]),
					parameters[i][2].PadRight(maxStringLength[2]),
					parameters[i][3].PadRight(maxStringLength[3]),
					parameters[i][4].PadRight(maxStringLength[4]),
					parameters[i][5].PadRight(maxStringLength[5])
				);

				// A separator follows only the header row, and the table is also framed above and
				// below.
				if (i == 0)
				{
					drawLine();
				}
			}

			drawLine();

			return sb.ToString();
		}

		public static Config_t LoadConfigDescription(string filename)
		{
			Config_t retVal;
			using (StreamReader sr = new StreamReader(filename))
			{
				try
				{
					// Only serialized members are restored, so the result has ContentDescriptions,
					// ConfigType and ConfigVersion but a null Data.
					XmlSerializer serializer = new XmlSerializer(typeof(Config_t));
					retVal = (Config_t)serializer.Deserialize(sr);
				}
				catch (InvalidOperationException e)
				{
					throw e;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Reads a raw config file; its type comes from the extension (.mcf, .ccf, .udf, .rcf).
		/// A file that cannot be read, or another extension, returns false.
		/// </summary>
		public static bool TryParse(string fileName, out Config_t config)
		{
			config = new Config_t() { ContentDescriptions = new ContentDescription_t[0] };
			// The lowercased extension is looked up and shifted by one: .mcf gives 1, .ccf 3, .udf
			// 4, .rcf 5 and an unknown extension 0, while a name with no extension matches the
			// empty entry and gives 2. A null name is treated as empty.
			int type = Array.IndexOf(new string[] { ".mcf", "", ".ccf", ".udf", ".rcf" }, Path.GetExtension(fileName ?? "").ToLower()) + 1;
			try
			{
				// A read failure, including a file over 256 bytes, returns false with ConfigType
				// left at its default; otherwise the type is stored even when it is 0, and only
				// the return value reports the unknown extension.
				config.Data = LoadConfig(fileName);
			}
			catch
			{
				return false;
			}
			config.ConfigType = (ConfigType_t)type;
			return type > 0;
		}

		/// <summary>
		/// The block's "Variant" entry, where its description has one, lies within its limits.
		/// </summary>
		public bool VariantMatchesData()
		{
			// With no "Variant" entry the check passes; otherwise the first such entry's stored
			// value is compared with its Min and Max.
			return FindIndex("Variant") < 0 || DataIsInRange("Variant");
		}

		/// <summary>
		/// The data holds every field that this version's description places in it.
		/// </summary>
		public bool VersionMatchesData()
		{
			// A null Data fails, and a longer Data passes, since only the end of the furthest
			// field is compared: fields ending at 6 need at least 6 bytes.
			return Data != null && Data.Length >= EstimerConfigLength();
		}

		public static byte[] LoadConfig(string filename)
		{
			byte[] retVal;
			using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				// Files over 256 bytes are rejected with InvalidDataException before any read; the
				// array is sized to the file's length.
				if (fs.Length > 256)
					throw new InvalidDataException("The File is to longe");
				retVal = new byte[fs.Length];
				fs.Read(retVal, 0, (int)fs.Length);
			}
			return retVal;

		}

		public static void SaveConfigDescription(string filename, Config_t config)
		{
			//Write file
			using (StreamWriter sw = new StreamWriter(filename))
			{
				// The file is overwritten with the XML layout only; Data is not written, so the
				// bytes are saved separately with SaveConfig.
				XmlSerializer serializer = new XmlSerializer(typeof(Config_t));
				try
				{
					serializer.Serialize(sw, config);
				}
				catch (Exception)
				{

					throw;
				}
			}
		}

		public void SaveConfig(string filename)
		{
			//remove all unused bytes at the end of the configuration
			Trim();
			//Write file
			using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				// Trim has run first, so the file holds exactly EstimerConfigLength bytes,
				// zero-padded if Data was shorter; FileMode.Create replaces an existing file.
				fs.Write(Data, 0, Data.Length);
			}
		}

		/// <summary>
		/// Returns the lenght in bites for a given datatype.
		/// </summary>
		/// <param name="dataType"></param>
		/// <returns></returns>
		static int GetLength(DataType dataType)
		{
			// Byte counts per type: Bit and U4 report one byte, with any later bytes their bit
			// position reaches added by GetNeedetLength, and InfoText occupies none. An undefined
			// value throws ArgumentException.
			int l = 1;
			switch (dataType)
			{
			case DataType.InfoText:
				l = 0;
				break;
			case DataType.Bit:
			case DataType.U8:
			case DataType.S8:
				l = 1;
				break;
			case DataType.U4:
				l = 1;
				break;
			case DataType.U16:
			case DataType.S16:
			case DataType.Frac16:
			case DataType.Variant:
			case DataType.MotorFanConfigVariant:
			case DataType.UserConfigVariant:
				l = 2;
				break;
			case DataType.U24:
			case DataType.SFrac16:
				l = 3;
				break;
			case DataType.U32:
			case DataType.S32:
				l = 4;
				break;
			default:
				throw new ArgumentException();
			}
			return l;
		}

		public static object GetDefaultValue(DataType dataType)
		{
			// Defaults are the zero value of each type's boxed form and false for Bit; the custom
			// structs use default(), which runs no constructor.
			switch (dataType)
			{
			case DataType.Bit:
				return false;
			case DataType.U8:
				return default(byte);
			case DataType.S8:
				return default(sbyte);
			case DataType.U16:
				return default(UInt16);
			case DataType.S16:
				return default(Int16);
			case DataType.U24:
				return default(U24);
			case DataType.U32:
				return default(UInt32);
			case DataType.S32:
				return default(Int32);
			case DataType.SFrac16:
				return default(SFrac16);
			case DataType.Frac16:
				return default(Frac16);
			case DataType.Variant:
				return default(ControllerConfigVariant);
			case DataType.MotorFanConfigVariant:
				return default(MotorFanConfigVariant);
			case DataType.UserConfigVariant:
				return default(UserConfigVariant);
			case DataType.U4:
				return default(Nibble);
			case DataType.InfoText:
				return "";
			default:
				throw new ArgumentOutOfRangeException();
			}
		}

		public static object GetMinValue(DataType dataType)
		{
			// These limits and those of GetMaxValue are what UpdataMinMaxDefaultValue assigns to
			// null Min and Max, and what ConvertDataType returns when a checked cast overflows.
			// InfoText uses the empty string, which CheckIfInRange never compares.
			switch (dataType)
			{
			case DataType.Bit:
				return false;
			case DataType.U8:
				return default(byte);
			case DataType.S8:
				return sbyte.MinValue;
			case DataType.U16:
				return default(UInt16);
			case DataType.S16:
				return Int16.MinValue;
			case DataType.U24:
				return U24.MinValue;
			case DataType.U32:
				return default(UInt32);
			case DataType.S32:
				return Int32.MinValue;
			case DataType.SFrac16:
				return SFrac16.MinValue;
			case DataType.Frac16:
				return Frac16.MinValue;
			case DataType.Variant:
				return ControllerConfigVariant.MinValue;
			case DataType.UserConfigVariant:
				return UserConfigVariant.MinValue;
			case DataType.MotorFanConfigVariant:
				return MotorFanConfigVariant.MinValue;
			case DataType.U4:
				return Nibble.MinValue;
			case DataType.InfoText:
				return "";
			default:
				throw new ArgumentOutOfRangeException();
			}

		}


		public static object GetMaxValue(DataType dataType)
		{
			switch (dataType)
			{
			case DataType.Bit:
				return true;
			case DataType.U8:
				return byte.MaxValue;
			case DataType.S8:
				return sbyte.MaxValue;
			case DataType.U16:
				return UInt16.MaxValue;
			case DataType.S16:
				return Int16.MaxValue;
			case DataType.U24:
				return U24.MaxValue;
			case DataType.U32:
				return UInt32.MaxValue;
			case DataType.S32:
				return Int32.MaxValue;
			case DataType.SFrac16:
				return SFrac16.MaxValue;
			case DataType.Frac16:
				return Frac16.MaxValue;
			case DataType.Variant:
				return ControllerConfigVariant.MaxValue;
			case DataType.MotorFanConfigVariant:
				return MotorFanConfigVariant.MaxValue;
			case DataType.UserConfigVariant:
				return UserConfigVariant.MaxValue;
			case DataType.U4:
				return Nibble.MaxValue;
			case DataType.InfoText:
				return "";
			default:
				throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Returns the datatype for the object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static DataType GetDataType(object obj)
		{
			DataType dt;
			// Matching uses the exact runtime type, so types without a DataType, such as long,
			// double or string, throw ArgumentException, and InfoText is never returned. A null
			// obj throws NullReferenceException.
			if (obj.GetType() == typeof(bool))
			{
				dt = DataType.Bit;
			}
			else if (obj.GetType() == typeof(byte))
			{
				dt = DataType.U8;
			}
			else if (obj.GetType() == typeof(sbyte))
			{
				dt = DataType.S8;
			}
			else if (obj.GetType() == typeof(UInt16))
			{
				dt = DataType.U16;
			}
			else if (obj.GetType() == typeof(Int16))
			{
				dt = DataType.S16;
			}
			else if (obj.GetType() == typeof(U24))
			{
				dt = DataType.U24;
			}
			else if (obj.GetType() == typeof(UInt32))
			{
				dt = DataType.U32;
			}
			else if (obj.GetType() == typeof(Int32))
			{
				dt = DataType.S32;
			}
			else if (obj.GetType() == typeof(Frac16))
			{
				dt = DataType.Frac16;
			}
			else if (obj.GetType() == typeof(SFrac16))
			{
				dt = DataType.SFrac16;
			}
			else if (obj.GetType() == typeof(ControllerConfigVariant))
			{
				dt = DataType.Variant;
			}
			else if (obj.GetType() == typeof(UserConfigVariant))
			{
				dt = DataType.UserConfigVariant;
			}
			else if (obj.GetType() == typeof(MotorFanConfigVariant))
			{
				dt = DataType.MotorFanConfigVariant;
			}
			else if (obj.GetType() == typeof(Nibble))
			{
				dt = DataType.U4;
			}
			else
			{
				throw new ArgumentException("Unknown type:" + obj.GetType());
			}
			return dt;
		}



		/// <summary>
		/// Converts a input data to type in <see cref="T"/>.
		/// Conversions that may not be complete safe or complete correct returns a <see cref="NotSupportedException"/>.
		/// E.g. Convert<Int16>(new string("1.0")) not supported due to it can't be guarenteed to be complete correct.
		/// E.g. Convert <ulong>(new Int64(1);) is ok but Convert <UInt64>(new Int64(-1); is not complete safe due to wraparounding.
		/// (Actually a string can be converted to any supported value but this function doesn't do that)
		/// Conversions that definitly not can be correct throws an <see cref="ArgumentException"/>.
		/// E.g. converting a string of "6.1" to Int16.
		/// </summary>
		/// <typeparam name="T">A natural number type, a enumeration, Frac16 or SFrac16</typeparam>
		/// <param name="data">Valid inputs are any natural number type, a enum</param>
		/// <returns>The converted input value as type <see cref="T"/></returns>
		/// <exception cref="ArgumentException">Throws if the input data type does not matches the out type</exception>
		public static T Convert<T>(object data)
		{
			object result = new object();
			// A null data throws NullReferenceException here, before any branch is chosen.
			Type t = data.GetType();
			// A bool output tests the input for non-zero; an input type not listed leaves result
			// as a plain object, which the final ChangeType rejects with InvalidCastException.
			if (typeof(T) == typeof(bool))
			{
				//Type bool
				if (data.GetType() == typeof(bool))
				{
					result = (bool)data;
				}
				else if (data.GetType() == typeof(Nibble))
				{
					result = (Nibble)data != (Nibble)0;
				}
				else if (data.GetType() == typeof(byte))
				{
					result = (byte)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(sbyte))
				{
					result = (sbyte)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(UInt16))
				{
					result = (UInt16)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(Int16))
				{
					result = (Int16)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(SFrac16))
				{
					result = (SFrac16)data != (SFrac16)0 ? true : false;
				}
				else if (data.GetType() == typeof(Frac16))
				{
					result = (Frac16)data != (Frac16)0 ? true : false;
				}
				else if (data.GetType() == typeof(U24))
				{
					result = (U24)data != (U24)0 ? true : false;
				}
				else if (data.GetType() == typeof(UInt32))
				{
					result = (UInt32)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(int))
				{
					result = (int)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(UInt64))
				{
					result = (UInt64)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(Int64))
				{
					result = (Int64)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(float))
				{
					result = (float)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(double))
				{
					result = (double)data != 0 ? true : false;
				}
				else if (data.GetType() == typeof(ControllerConfigVariant))
				{
					result = ((ControllerConfigVariant)data).RAW != 0;
				}
				else if (data.GetType() == typeof(MotorFanConfigVariant))
				{
					result = ((MotorFanConfigVariant)data).RAW != 0;
				}
				else if (data.GetType() == typeof(UserConfigVariant))
				{
					result = ((UserConfigVariant)data).RAW != 0;
				}
			}
			else if (typeof(T) == typeof(Nibble) || typeof(T) == typeof(byte) || typeof(T) == typeof(sbyte) || typeof(T) == typeof(UInt16) || typeof(T) == typeof(Int16) || typeof(T) == typeof(U24) ||
				typeof(T) == typeof(SFrac16) || typeof(T) == typeof(Frac16) || typeof(T) == typeof(UInt32) || typeof(T) == typeof(Int32) || typeof(T) == typeof(UInt64) || typeof(T) == typeof(Int64) ||
				typeof(T) == typeof(float) || typeof(T) == typeof(double) || typeof(T) == typeof(ControllerConfigVariant) || typeof(T) == typeof(MotorFanConfigVariant) || typeof(T) == typeof(UserConfigVariant))
			{
				//Input is any natural number, Frac16, SFrac16, enum
				if (data.GetType() == typeof(bool))
				{
					// A bool input becomes int 1 or 0, which the final ChangeType converts to T,
					// so Convert<byte>(true) gives 1.
					result = ((bool)data) ? 1 : 0;
				}
				else if (data.GetType() == typeof(Nibble) || data.GetType() == typeof(byte) || data.GetType() == typeof(sbyte) || data.GetType() == typeof(UInt16) || data.GetType() == typeof(Int16)
					|| data.GetType() == typeof(U24) || data.GetType() == typeof(UInt32) || data.GetType() == typeof(Int32) || data.GetType() == typeof(Frac16))
				{
					// System.Convert.ChangeType checks ranges, so Convert<byte>((int)300) throws
					// OverflowException instead of wrapping. Unlike the bool branch, this branch
					// rejects long, ulong, float and double inputs with NotSupportedException.
					result = System.Convert.ChangeType(data, typeof(T));
				}
				else if (data.GetType() == typeof(SFrac16))
				{
					// SFrac16 goes through its float conversion first, so the fractional value,
					// not its raw bits, is converted.
					result = System.Convert.ChangeType((float)(SFrac16)data, typeof(T));
				}
				else if (data.GetType() == typeof(ControllerConfigVariant))
				{
					result = System.Convert.ChangeType((ControllerConfigVariant)data, typeof(T));
				}
				else if (data.GetType() == typeof(MotorFanConfigVariant))
				{
					result = System.Convert.ChangeType((UInt16)(MotorFanConfigVariant)data, typeof(T));
				}
				else if (data.GetType() == typeof(UserConfigVariant))
				{
					result = System.Convert.ChangeType((UserConfigVariant)data, typeof(T));
				}
				else
				{
					throw new NotSupportedException("Not supported input type: " + data.GetType() + " for output type:" + (typeof(T)));
				}
			}
			else
			{
				throw new NotSupportedException("Not supported output type: " + (typeof(T)));
			}
			// Converts the int produced from a bool input to T; in every other branch that sets
			// result it already has type T.
			return (T)System.Convert.ChangeType(result, typeof(T));
		}

		/// <summary>
		/// Changes the input data to the a correct and complete safe type defined in the parameter DataType.
		/// If the converted value overflows the a value from the GetMinValue or GetMaxValue are returned.
		/// </summary>
		/// <param name="obj">The value that needs to be converted.</param>
		/// <param name="dt">The output DataType of this method</param>
		/// <returns></returns>
		public static object ConvertDataType(object obj, DataType dt)
		{
			object retVal;
			// A double holds every 32-bit value exactly, so U32 and S32 limits keep their value.
			double value;
			// Every input is first brought to a double: Nibble, Frac16 and SFrac16 through their
			// float conversions, U24 through int, and the variant types through their RAW value,
			// while a string counts as 0 whatever its text.
			if (obj.GetType() == typeof(bool))
			{
				value = (bool)obj ? 1 : 0;
			}
			else if (obj.GetType() == typeof(Nibble))
			{
				value = (float)(Nibble)obj;
			}
			else if (obj.GetType() == typeof(byte))
			{
				value = (byte)obj;
			}
			else if (obj.GetType() == typeof(sbyte))
			{
				value = (sbyte)obj;
			}
			else if (obj.GetType() == typeof(UInt16))
			{
				value = (UInt16)obj;
			}
			else if (obj.GetType() == typeof(U24))
			{
				value = (int)(U24)obj;
			}
			else if (obj.GetType() == typeof(Int16))
			{
				value = (Int16)obj;
			}
			else if (obj.GetType() == typeof(UInt32))
			{
				value = (UInt32)obj;
			}
			else if (obj.GetType() == typeof(Int32))
			{
				value = (Int32)obj;
			}
			else if (obj.GetType() == typeof(Frac16))
			{
				value = (float)(Frac16)obj;
			}
			else if (obj.GetType() == typeof(SFrac16))
			{
				value = (float)(SFrac16)obj;
			}
			else if (obj.GetType() == typeof(ControllerConfigVariant))
			{
				value = ((ControllerConfigVariant)obj).RAW;
			}
			else if (obj.GetType() == typeof(MotorFanConfigVariant))
			{
				value = ((MotorFanConfigVariant)obj).RAW;
			}
			else if (obj.GetType() == typeof(UserConfigVariant))
			{
				value = ((UserConfigVariant)obj).RAW;
			}
			else if (obj.GetType() == typeof(double))
			{
				value = (double)obj;
			}
			else if (obj.GetType() == typeof(float))
			{
				value = (float)obj;
			}
			else if (obj.GetType() == typeof(string))
			{
				value = 0;
			}
			else
			{
				throw new ArgumentException("Unknown type:" + obj.GetType());
			}
			// The casts are checked, so a value outside the type throws OverflowException and is
			// clamped below instead of wrapping.
			try
			{
				if (dt == DataType.Bit)
				{
					// Bit is true for any non-zero value, e.g. 0.5.
					retVal = value != 0;
				}
				else if (dt == DataType.U8)
				{
					// Checked casts from double truncate toward zero and throw OverflowException
					// outside the target range, so -0.5 becomes 0 while -1.0 throws; NaN also
					// throws, and since NaN > 0 is false it clamps to the minimum.
					retVal = checked((byte)value);
				}
				else if (dt == DataType.S8)
				{
					retVal = checked((sbyte)value);
				}
				else if (dt == DataType.U16)
				{
					retVal = checked((UInt16)value);
				}
				else if (dt == DataType.S16)
				{
					retVal = checked((Int16)value);
				}
				else if (dt == DataType.U24)
				{
					// U24, Frac16, SFrac16 and U4 use their own conversions rather than checked
					// casts, so they are clamped only if those conversions throw
					// OverflowException.
					retVal = (U24)(int)value;
				}
				else if (dt == DataType.U32)
				{
					retVal = checked((UInt32)value);
				}
				else if (dt == DataType.S32)
				{
					retVal = checked((Int32)value);
				}
				else if (dt == DataType.Frac16)
				{
					retVal = (Frac16)((float)value);
				}
				else if (dt == DataType.SFrac16)
				{
					retVal = (SFrac16)((float)value);
				}
				else if (dt == DataType.Variant)
				{
					retVal = new ControllerConfigVariant(checked((UInt16)value));
				}
				else if (dt == DataType.MotorFanConfigVariant)
				{
					retVal = new MotorFanConfigVariant(checked((UInt16)value));
				}
				else if (dt == DataType.UserConfigVariant)
				{
					retVal = new UserConfigVariant(checked((UInt16)value));
				}
				else if (dt == DataType.U4)
				{
					retVal = (Nibble)((int)value);
				}
				else if (dt == DataType.InfoText)
				{
					// InfoText keeps the original object unchanged.
					retVal = obj;
				}
				else
				{
					throw new ArgumentException("Unknown DataType:" + dt.ToString());
				}
			}
			catch (OverflowException)
			{
				// Overflow can only come from a non-zero value, so its sign picks the end: 70000.0
				// to U16 gives 65535, and -1.0 to U32 gives 0.
				if (value > 0)
				{
					retVal = GetMaxValue(dt);
				}
				else
				{
					retVal = GetMinValue(dt);
				}
			}
			return retVal;
		}

		public object ConvertDataType(object obj, int index)
		{
			// Uses the stored field type at index, so the result is one that SetData at the same
			// index can unbox.
			return ConvertDataType(obj, ContentDescriptions[index].DataType);
		}

		public object ConvertDataType(object obj, string name, int count = 1)
		{
			return ConvertDataType(obj, ContentDescriptions[FindIndex(name, count)].DataType);
		}
	}
}

using System;
using System.Xml.Serialization;

namespace LANNERIO.DataTypes
{
	/// <summary>
	/// The value is frac16 * 2^scale; Scale keeps the fraction's magnitude at or above a half, so
	/// the exponent holds the magnitude.
	/// </summary>
	[Serializable]
	public struct SFrac16 : IComparable
	{
		/// <summary>
		/// The smallest positive step: a raw 1 at the lowest exponent.
		/// </summary>
		public static readonly SFrac16 Epsilon = new SFrac16(1, sbyte.MinValue);
		public static readonly SFrac16 MaxValue = new SFrac16(Frac16.MaxValue.RAW, sbyte.MaxValue);
		public static readonly SFrac16 MinValue = new SFrac16(Frac16.MinValue.RAW, sbyte.MaxValue);

		[XmlIgnore]
		public Frac16 frac16;
		public sbyte scale;

		public short value
		{
			get { return frac16.RAW; }
			set { frac16.RAW = value; }
		}


		public SFrac16(short x, sbyte scale)
		{
			this.frac16.RAW = x;
			this.scale = scale;
		}

		public static SFrac16 operator +(SFrac16 x, SFrac16 y)
		{
			// A zero has no magnitude, so the other operand's exponent is the one lined up to.
			int scaleDiff = (y.value == 0) ? 1 : (x.value == 0) ? 0 : x.scale - y.scale;
			if (scaleDiff > 0)
			{
				// Both operands are halved before adding, with the smaller-exponent one shifted
				// further to line it up, so the sum of two Q15 values cannot overflow the short;
				// the exponent rises by one to make up for it. The shift is held at 31, as an int
				// shift counts only its low five bits; a wider gap leaves 0 or -1.
				x.value = (short)((x.value >> 1) + (y.value >> Math.Min(scaleDiff + 1, 31)));
				x.scale++;
			}
			else
			{
				x.value = (short)((x.value >> Math.Min(-scaleDiff + 1, 31)) + (y.value >> 1));
				x.scale = (sbyte)(y.scale + 1);
			}
			// Scale then shifts back out the headroom bit when the sum is small.
			return Scale(x);
		}

		public static SFrac16 operator ++(SFrac16 x)
		{
			x += (SFrac16)(short)1;
			return Scale(x);
		}

		public static SFrac16 operator --(SFrac16 x)
		{
			x -= (SFrac16)(short)1;
			return Scale(x);
		}

		public static SFrac16 operator +(SFrac16 x)
		{
			x.frac16 = +x.frac16;
			return Scale(x);
		}

		public static SFrac16 operator -(SFrac16 x, SFrac16 y)
		{
			int scaleDiff = (y.value == 0) ? 1 : (x.value == 0) ? 0 : x.scale - y.scale;
			if (scaleDiff > 0)
			{
				x.value = (short)((x.value >> 1) - (y.value >> Math.Min(scaleDiff + 1, 31)));
				x.scale++;
			}
			else
			{
				x.value = (short)((x.value >> Math.Min(-scaleDiff + 1, 31)) - (y.value >> 1));
				x.scale = (sbyte)(y.scale + 1);
			}
			return Scale(x);
		}

		public static SFrac16 operator *(SFrac16 x, SFrac16 y)
		{
			x.frac16 = x.frac16 * y.frac16;
			x.scale = (sbyte)(x.scale + y.scale);
			return Scale(x);
		}

		public static SFrac16 operator /(SFrac16 x, SFrac16 y)
		{
			// The dividend is halved first so the quotient fits in Q15 instead of saturating when
			// |x| >= |y|; the extra +1 in the exponent restores the factor. That needs a normalized
			// divisor, which a value made from a Frac16 need not be.
			y = Scale(y);
			x.frac16 = (x.frac16 >> 1) / y.frac16;
			x.scale = (sbyte)((x.scale - y.scale) + 1);
			return Scale(x);
		}

		public static SFrac16 operator -(SFrac16 x)
		{
			x.frac16 = -x.frac16;
			return Scale(x);
		}

		public static bool operator ==(SFrac16 x, SFrac16 y)
		{
			// Equality compares fields exactly, so the same number stored with different exponents
			// compares unequal unless both have been through Scale.
			return x.frac16 == y.frac16 && x.scale == y.scale;
		}

		public static bool operator !=(SFrac16 x, SFrac16 y)
		{
			return x.frac16 != y.frac16 || x.scale != y.scale;
		}

		public static bool operator >(SFrac16 x, SFrac16 y)
		{
			// Compared as floats, as CompareTo does: a float holds every SFrac16 exactly, and
			// the exponent alone orders neither negative values nor a zero.
			return (float)x > (float)y;
		}

		public static bool operator <(SFrac16 x, SFrac16 y)
		{
			return (float)x < (float)y;
		}

		public static bool operator >=(SFrac16 x, SFrac16 y)
		{
			return !(x < y);
		}

		public static bool operator <=(SFrac16 x, SFrac16 y)
		{
			return !(x > y);
		}

		public static bool operator true(SFrac16 x)
		{
			return (x.value != 0);
		}

		public static bool operator false(SFrac16 x)
		{
			return x.value == 0;
		}

		public static implicit operator SFrac16(short x)
		{
			return (SFrac16)(float)x;
		}

		public static implicit operator SFrac16(float x)
		{
			SFrac16 sf = new SFrac16(0, 0);
			if (x > (float)MaxValue || x < (float)MinValue)
				throw new OverflowException();
			if (x != 0)
			{
				// ensure the scaling starts out on the correct side of the cross-over point
				if ((x > (float)Frac16.MaxValue) || (x < (float)Frac16.MinValue))
				{
					// Values too large for Q15 are halved, with the exponent raised, until they
					// fit; e.g. 3.0 becomes 0.75 with scale 2.
					while ((x > (float)Frac16.MaxValue) || (x < (float)Frac16.MinValue))
					{
						sf.scale++;
						x = x / 2f;
					}
				}
				else if ((x * 2 <= (float)Frac16.MaxValue) && (x * 2 >= (float)Frac16.MinValue))
				{
					// Small values are doubled while doubling still fits, keeping as many
					// significant bits as possible; e.g. 0.1 becomes 0.8 with scale -3.
					while ((x * 2 <= (float)Frac16.MaxValue) && (x * 2 >= (float)Frac16.MinValue))
					{
						sf.scale--;
						x = x * 2;
					}
				}
			}
			// convert
			sf.frac16 = (Frac16)x;
			return sf;
		}

		public static implicit operator SFrac16(double x)
		{
			return (SFrac16)(float)x;
		}

		public static implicit operator SFrac16(Frac16 x)
		{
			return new SFrac16(x.RAW, 0);
		}

		public static explicit operator Frac16(SFrac16 x)
		{
			return (Frac16)(float)x;
		}

		public static explicit operator float(SFrac16 x)
		{
			// Math.Pow works in double and the result is narrowed back to float.
			return (float)((float)x.frac16 * Math.Pow(2, x.scale));
		}

		public static explicit operator double(SFrac16 x)
		{
			return (float)x;
		}
		

		public static SFrac16 Abs(SFrac16 x)
		{
			return (x >= (SFrac16)(short)0) ? x : -x;
		}


		/// <summary>
		/// Reduce scale if possible (abs of number is less than a half)
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static SFrac16 Scale(SFrac16 x)
		{
			if (x.value != 0)
			{
				// The loop stops once |value| reaches 0x4000 (one half); an exponent falling past
				// -128 wraps the sbyte.
				while (Math.Abs((int)x.value) < 0x4000)
				{
					x.value = (short)(x.value << 1);
					x.scale--;
					if (x.value == 0)
					{
						// A value shifted to zero has its exponent reset to 0 so that every zero
						// has the same form.
						x.scale = 0;
						break;
					}
				}
			}
			return x;
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return ((float)this).ToString();
		}

		public string ToString(string format)
		{
			return ((float)this).ToString(format);
		}

		public static SFrac16 Parse(string s)
		{
			return (SFrac16)float.Parse(s);
		}

		public static bool TryParse(string s, out SFrac16 value)
		{
			bool parsed = false;
			value = (SFrac16)(short)0;
			try
			{
				// A null string makes float.Parse throw, so this returns false with value zero.
				value = (SFrac16)float.Parse(s);
				parsed = true;
			}
			catch { }
			return parsed;
		}

		#region IComparable Members

		public int CompareTo(object obj)
		{
			if (obj == null)
				throw new NullReferenceException();
			if (obj is SFrac16)
			{
				return ((float)this).CompareTo((float)((SFrac16)obj));
			}
			else
			{
				throw new ArgumentException("Object is not a SFrac16");
			}
		}

		#endregion
	}
}

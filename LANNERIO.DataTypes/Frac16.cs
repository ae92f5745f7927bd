using System;

namespace LANNERIO.DataTypes
{
	/// <summary>
	/// Q15 format for digital signal processing. Can be used for encoded data to RAW form and is cross
	/// platform safe for arthimetic calculations. Most uses expect a value between ±1 but it can hold
	/// any values that could be held in a two's compliment Q15 variable.
	/// </summary>
	[Serializable]
	public struct Frac16 : IComparable
	{
		public static readonly Frac16 Epsilon = new Frac16(1);
		public static readonly Frac16 MaxValue = new Frac16(short.MaxValue);
		public static readonly Frac16 MinValue = new Frac16(short.MinValue);
		public short RAW;

		/// <summary>
		/// Create a new Q15 number from raw short value
		/// </summary>
		/// <param name="x">Raw short value</param>
		public Frac16(short x)
		{
			this.RAW = x;
		}

		public static Frac16 operator +(Frac16 x, Frac16 y)
		{
			return Normelise(x.RAW + y.RAW);
		}

		public static Frac16 operator ++(Frac16 x)
		{
			return Normelise(x.RAW + Epsilon.RAW);
		}

		public static Frac16 operator --(Frac16 x)
		{
			return Normelise(x.RAW - Epsilon.RAW);
		}

		public static Frac16 operator +(Frac16 x)
		{
			return Normelise(x.RAW);
		}

		public static Frac16 operator -(Frac16 x, Frac16 y)
		{
			return Normelise(x.RAW - y.RAW);
		}

		public static Frac16 operator *(Frac16 x, Frac16 y)
		{
			// The product of two Q15 values carries 30 fraction bits, so dividing by 0x8000
			// returns it to Q15; e.g. 0x4000 * 0x4000 / 0x8000 = 0x2000, so 0.5 * 0.5 = 0.25. -1 *
			// -1 gives 0x8000 and saturates to MaxValue.
			return Normelise((x.RAW * y.RAW) / 0x8000);
		}

		public static Frac16 operator /(Frac16 x, Frac16 y)
		{
			if (y.RAW != 0)
			{
				// always simplifies to a scaled down divide due to short's arithmetic bit size
				return Normelise((x.RAW * 0x8000) / y.RAW);
			}
			else if (x.RAW > 0)
			{
				return MaxValue;
			}
			else if (x.RAW < 0)
			{
				return MinValue;
			}
			else
			{
				return 0f;
			}
		}

		public static Frac16 operator -(Frac16 x)
		{
			// Negating MinValue gives 0x8000, which saturates to MaxValue, so -(-1) is MaxValue
			// rather than 1.
			return Normelise(-x.RAW);
		}

		public static Frac16 operator <<(Frac16 x, int n)
		{
			// Shifts are done in int and then saturated, so shifting left past the range clamps
			// instead of wrapping.
			return Normelise(x.RAW << n);
		}


		public static Frac16 operator >>(Frac16 x, int n)
		{
			return Normelise(x.RAW >> n);
		}

		public static bool operator ==(Frac16 x, Frac16 y)
		{
			return x.RAW == y.RAW;
		}

		public static bool operator !=(Frac16 x, Frac16 y)
		{
			return x.RAW != y.RAW;
		}

		public static bool operator >(Frac16 x, Frac16 y)
		{
			return x.RAW > y.RAW;
		}

		public static bool operator <(Frac16 x, Frac16 y)
		{
			return x.RAW < y.RAW;
		}

		public static bool operator >=(Frac16 x, Frac16 y)
		{
			return x.RAW >= y.RAW;
		}

		public static bool operator <=(Frac16 x, Frac16 y)
		{
			return x.RAW <= y.RAW;
		}

		public static bool operator true(Frac16 x)
		{
			return (x.RAW != 0);
		}

		public static bool operator false(Frac16 x)
		{
			return x.RAW == 0;
		}

		public static implicit operator Frac16(float x)
		{
			if (x > (float)MaxValue)
				throw new OverflowException();
			if (x < (float)MinValue)
				throw new OverflowException();

			// The range check runs first, so floats outside the Q15 range throw instead of
			// saturating; values within it are truncated toward zero.
			return Normelise((int)(x * 0x8000));
		}

		public static explicit operator float(Frac16 x)
		{
			return ((float)x.RAW) / 0x8000;
		}

		public static implicit operator Frac16(double x)
		{
			return (Frac16)(float)x;
		}

		public static explicit operator double(Frac16 x)
		{
			return (float)x;
		}


		public static Frac16 Abs(Frac16 x)
		{
			// Abs(MinValue) saturates to MaxValue, as with unary minus.
			return Normelise((x.RAW >= 0) ? x.RAW : -x.RAW);
		}

		/// <summary>
		/// Ensure int converted into Frac16 is not out of bounds
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		private static Frac16 Normelise(int x)
		{
			// ensure sat
			if (x >= 0x8000)
				x = MaxValue.RAW;
			else if (x < -0x8000)
				x = MinValue.RAW;
			// Every arithmetic result passes through here, clamping int results to the short
			// range; 40000 becomes MaxValue.
			return new Frac16((short)x);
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

		public static Frac16 Parse(string s)
		{
			return (Frac16)float.Parse(s);
		}

		public static bool TryParse(string s, out Frac16 value)
		{
			bool parsed = false;
			// Value is zero whenever false is returned, including for a null string.
			value = 0;
			try
			{
				if (s != null)
				{
					value = (Frac16)float.Parse(s);
					parsed = true;
				}
			}
			catch{}
			return parsed;
		}

		public static Frac16 ToFrac16(float number)
		{
			if (number > (float)MaxValue) return MaxValue;
			else if (number < (float)MinValue) return MinValue;
			else return (Frac16)number;
		}

		public static Frac16 ToFrac16ByScale(float number, float max)
		{
			// The result is scaled so that number equal to max maps close to 1; e.g. number 5 with
			// max 10 gives 0.5 * 0x7fff / 0x8000, just under 0.5.
			return ToFrac16((((number / max) * 0x7fff) / (1 << 15)));
		}

		#region IComparable Members

		public int CompareTo(object obj)
		{
			if (obj == null)
				throw new NullReferenceException();
			if (obj is Frac16)
			{
				return ((float)this).CompareTo((float)((Frac16)obj));
			}
			else
			{
				throw new ArgumentException("Object is not a Frac16");
			}
		}

		#endregion
	}
}

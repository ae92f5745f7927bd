/*
 * Models an unsigned 24-bit number from 0 to 0xffffff, stored in an int. Each arithmetic and shift
 * operator computes in int and passes the result to the constructor, which throws
 * OverflowException when it leaves that range, so results never wrap or saturate. Conversion from
 * int and Parse go through the same check, and comparisons and equality use the stored int.
 */
using System;

namespace LANNERIO.DataTypes
{
	[Serializable]
	public struct U24 : IComparable
	{
		private const int maxValue = 0xffffff;
		private const int minValue = 0;
		public static readonly U24 MaxValue = new U24(maxValue);
		public static readonly U24 MinValue = new U24(minValue);
		/// <summary>
		/// Holds the number; only the constructor enforces the 0 to 0xffffff range.
		/// </summary>
		public int value;

		/// <summary>
		/// Create a new unsigned 24-bit number from an int value
		/// </summary>
		/// <param name="x">Value between 0 and 0xffffff</param>
		public U24(int x)
		{
			if (x > maxValue || x < minValue)
				throw new OverflowException();
			this.value = x;
		}

		public static U24 operator +(U24 x, U24 y)
		{
			// Two maximal operands sum to 0x1fffffe, which still fits in an int, so the overflow
			// surfaces in the constructor's range check.
			return new U24(x.value + y.value);
		}

		public static U24 operator ++(U24 x)
		{
			return new U24(x.value + 1);
		}

		public static U24 operator --(U24 x)
		{
			// Decrementing 0 gives -1, which the constructor rejects.
			return new U24(x.value - 1);
		}

		public static U24 operator +(U24 x)
		{
			return new U24(x.value);
		}

		public static U24 operator -(U24 x, U24 y)
		{
			return new U24(x.value - y.value);
		}

		public static U24 operator *(U24 x, U24 y)
		{
			// A product past the int range throws too, instead of wrapping back into range.
			return new U24(checked(x.value * y.value));
		}

		public static U24 operator /(U24 x, U24 y)
		{
			// Integer division truncates; a zero divisor throws DivideByZeroException.
			return new U24(x.value / y.value);
		}

		public static U24 operator -(U24 x)
		{
			return new U24(-x.value);
		}

		public static U24 operator <<(U24 x, int n)
		{
			// The shift count uses only its low five bits, so shifting by 32 returns the value
			// unchanged, while 1 << 24 = 0x1000000 exceeds the range and throws.
			return new U24(x.value << n);
		}

		public static U24 operator >>(U24 x, int n)
		{
			return new U24(x.value >> n);
		}

		public static bool operator ==(U24 x, U24 y)
		{
			return x.value == y.value;
		}

		public static bool operator !=(U24 x, U24 y)
		{
			return x.value != y.value;
		}

		public static bool operator >(U24 x, U24 y)
		{
			return x.value > y.value;
		}

		public static bool operator <(U24 x, U24 y)
		{
			return x.value < y.value;
		}

		public static bool operator >=(U24 x, U24 y)
		{
			return x.value >= y.value;
		}

		public static bool operator <=(U24 x, U24 y)
		{
			return x.value <= y.value;
		}

		public static bool operator true(U24 x)
		{
			return (x.value != 0);
		}

		public static bool operator false(U24 x)
		{
			return x.value == 0;
		}

		public static implicit operator U24(int x)
		{
			return new U24(x);
		}

		public static implicit operator int(U24 x)
		{
			return x.value;
		}

		public static explicit operator float(U24 x)
		{
			// A float's 24-bit significand represents every U24 value exactly.
			return x.value;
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
			return value.ToString();
		}

		public string ToString(string format)
		{
			return value.ToString(format);
		}

		public static U24 Parse(string s)
		{
			// int.Parse reads the text; a result above 0xffffff or below 0 then throws
			// OverflowException in the constructor.
			return (U24)int.Parse(s);
		}

		#region IComparable Members

		public int CompareTo(object obj)
		{
			if (obj == null)
				throw new NullReferenceException();
			if (obj is U24)
			{
				U24 u = (U24)obj;
				return this.value.CompareTo(u.value);
			}
			else
			{
				throw new ArgumentException("Object is not a U24");
			}
		}

		#endregion
	}
}

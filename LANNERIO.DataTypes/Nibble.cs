/*
 * Models an unsigned four-bit number from 0 to 15, held in one byte. Each arithmetic and shift
 * operator computes in int and routes the result through the constructor, so an out-of-range
 * result throws OverflowException rather than wrapping or saturating. The int and byte conversions
 * and Parse reach the same check, while comparisons and equality use the stored byte.
 */
using System;

namespace LANNERIO.DataTypes
{
	[Serializable]
	public struct Nibble : IComparable
	{
		private const byte maxValue = 15;
		private const byte minValue = 0;
		public static readonly Nibble MaxValue = new Nibble(maxValue);
		public static readonly Nibble MinValue = new Nibble(minValue);
		/// <summary>
		/// Holds the number; only the constructor enforces the 0 to 15 range.
		/// </summary>
		public byte value;

		/// <summary>
		/// Create a new nibble from an int value
		/// </summary>
		/// <param name="x">Value between 0 and 15</param>
		public Nibble(int x)
		{
			// Rejects anything outside 0..15; for example, 9 + 8 = 17 throws here.
			if (x > maxValue || x < minValue)
				throw new OverflowException();
			this.value = (byte)x;
		}

		public static Nibble operator +(Nibble x, Nibble y)
		{
			return new Nibble(x.value + y.value);
		}

		public static Nibble operator ++(Nibble x)
		{
			return new Nibble((byte)(x.value + 1));
		}

		public static Nibble operator --(Nibble x)
		{
			// Decrementing 0 casts -1 to byte, giving 255, which the constructor then rejects.
			return new Nibble((byte)(x.value - 1));
		}

		public static Nibble operator +(Nibble x)
		{
			return new Nibble(x.value);
		}

		public static Nibble operator -(Nibble x, Nibble y)
		{
			return new Nibble(x.value - y.value);
		}

		public static Nibble operator *(Nibble x, Nibble y)
		{
			return new Nibble(x.value * y.value);
		}

		public static Nibble operator /(Nibble x, Nibble y)
		{
			// Integer division truncates, so 7 / 2 = 3; a zero divisor throws
			// DivideByZeroException.
			return new Nibble(x.value / y.value);
		}

		public static Nibble operator -(Nibble x)
		{
			// Only zero survives negation; any other value becomes negative and throws.
			return new Nibble(-x.value);
		}

		public static Nibble operator <<(Nibble x, int n)
		{
			// Shifting 8 left by one gives 16 and throws; a right shift of a value from 0 to 15
			// always stays in range.
			return new Nibble(x.value << n);
		}

		public static Nibble operator >>(Nibble x, int n)
		{
			return new Nibble(x.value >> n);
		}

		public static bool operator ==(Nibble x, Nibble y)
		{
			return x.value == y.value;
		}

		public static bool operator !=(Nibble x, Nibble y)
		{
			return x.value != y.value;
		}

		public static bool operator >(Nibble x, Nibble y)
		{
			return x.value > y.value;
		}

		public static bool operator <(Nibble x, Nibble y)
		{
			return x.value < y.value;
		}

		public static bool operator >=(Nibble x, Nibble y)
		{
			return x.value >= y.value;
		}

		public static bool operator <=(Nibble x, Nibble y)
		{
			return x.value <= y.value;
		}

		public static bool operator true(Nibble x)
		{
			return (x.value != 0);
		}

		public static bool operator false(Nibble x)
		{
			return x.value == 0;
		}

		public static implicit operator Nibble(int x)
		{
			return new Nibble(x);
		}
		
		public static implicit operator int(Nibble x)
		{
			return x.value;
		}

		public static explicit operator float(Nibble x)
		{
			return x.value;
		}

		public static implicit operator Nibble(byte x)
		{
			return new Nibble(x);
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

		public static Nibble Parse(string s)
		{
			// A string such as 16 parses as a byte but then fails the range check, while one
			// beyond the byte range already fails in byte.Parse.
			return (Nibble)byte.Parse(s);
		}
		
		#region IComparable Members

		public int CompareTo(object obj)
		{
			// A null argument throws NullReferenceException; any non-Nibble object throws
			// ArgumentException.
			if (obj == null)
				throw new NullReferenceException();
			if (obj is Nibble)
			{
				Nibble n = (Nibble)obj;
				return this.value.CompareTo(n.value);
			}
			else
			{
				throw new ArgumentException("Object is not a Nibble");
			}
		}

		#endregion
	}
}

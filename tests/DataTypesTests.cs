/*
 * Tests the saturating fraction type Frac16, the scaled SFrac16 built on it, and the range-checked
 * U24 and Nibble. Each test casts floats or ints in, applies operators, and casts the results back
 * to compare them. Frac16 results clamp at MinValue or MaxValue, while U24 and Nibble throw
 * OverflowException when a result leaves their range.
 */
using System;
using LANNERIO.DataTypes;
using Xunit;

namespace DRHX.Tests
{
	public class DataTypesTests
	{
		[Theory]
		[InlineData(0.5f, 0.5f, 0.25f)]
		[InlineData(-1f, -1f, 32767f / 32768f)]
		[InlineData(0.5f, 0f, 0f)]
		public void Frac16MultiplySaturates(float a, float b, float expected)
		{
			Assert.Equal(expected, (float)((Frac16)a * (Frac16)b));
		}

		[Fact]
		public void Frac16ArithmeticSaturatesAndParses()
		{
			// Adding Epsilon to MaxValue stays at MaxValue instead of wrapping. Negating MinValue
			// (-1) gives MaxValue for the same reason.
			Assert.Equal(Frac16.MaxValue, Frac16.MaxValue + Frac16.Epsilon);
			Assert.Equal(Frac16.MaxValue, -Frac16.MinValue);
			// Division by zero does not throw: it saturates to the limit that has the dividend's
			// sign.
			Assert.Equal(Frac16.MaxValue, (Frac16)0.5f / (Frac16)0f);
			Assert.Equal(Frac16.MinValue, (Frac16)(-0.5f) / (Frac16)0f);
			// 0.5 shifted left by 4 would be 8, so it clamps to MaxValue.
			Assert.Equal(Frac16.MaxValue, (Frac16)0.5f << 4);
			// The implicit float conversion throws when out of range, whereas ToFrac16 below
			// clamps 2 and -2.
			Assert.Throws<OverflowException>(() => { Frac16 f = 1.5f; });
			Frac16 value;
			Assert.True(Frac16.TryParse("0.5", out value));
			// 0.5 × 32768 = 0x4000.
			Assert.Equal(0x4000, value.RAW);
			Assert.False(Frac16.TryParse(null, out value));
			Assert.False(Frac16.TryParse("2", out value));
			// A failed parse leaves the out value at raw 0.
			Assert.Equal(0, value.RAW);
			// 5/10 gives 0x3fff, one step below the 0x4000 that parsing "0.5" gives.
			Assert.Equal(0x3fff, Frac16.ToFrac16ByScale(5, 10).RAW);
			Assert.Equal(Frac16.MaxValue, Frac16.ToFrac16(2f));
			Assert.Equal(Frac16.MinValue, Frac16.ToFrac16(-2f));
		}

		/// <summary>
		/// Each value is mantissa × 2^scale, with a mantissa of magnitude from 0.5 to below 1: 0.75
		/// × 4 = 3, 0.8 / 8 = 0.1, and -0.625 × 8 = -5.
		/// </summary>
		[Theory]
		[InlineData(3.0f, 0.75f, 2)]
		[InlineData(0.1f, 0.8f, -3)]
		[InlineData(-5.0f, -0.625f, 3)]
		public void SFrac16ScalesToKeepPrecision(float x, float mantissa, int scale)
		{
			SFrac16 s = x;
			Assert.Equal(scale, s.scale);
			Assert.Equal(mantissa, (float)s.frac16, 3);
			Assert.Equal(x, (float)s, 3);
		}

		[Fact]
		public void SFrac16ArithmeticAndParse()
		{
			Assert.Equal(5f, (float)((SFrac16)3.0f + (SFrac16)2.0f), 3);
			Assert.Equal(1f, (float)((SFrac16)3.0f - (SFrac16)2.0f), 3);
			Assert.Equal(6f, (float)((SFrac16)3.0f * (SFrac16)2.0f), 3);
			Assert.Equal(1.5f, (float)((SFrac16)3.0f / (SFrac16)2.0f), 3);
			// The quotient 8 lies outside Frac16's range, so the scale carries it.
			Assert.Equal(8f, (float)((SFrac16)1f / (SFrac16)(Frac16)0.125f), 3);
			SFrac16 value;
			Assert.False(SFrac16.TryParse(null, out value));
			Assert.Equal(0f, (float)value);
			// "-2" parses here, although Frac16.TryParse rejects "2".
			Assert.True(SFrac16.TryParse("-2", out value));
			Assert.Equal(-2f, (float)value, 3);
		}

		[Fact]
		public void SFrac16ComparesBySignAndMagnitude()
		{
			Assert.Equal(0.25f, (float)SFrac16.Abs((SFrac16)0.25f), 3);
			Assert.Equal(2f, (float)SFrac16.Abs((SFrac16)(-2f)), 3);
			Assert.True((SFrac16)(-4f) < (SFrac16)1f);
			// Operands with different scales still compare by value.
			Assert.True((SFrac16)(Frac16)0.25f < (SFrac16)0.3f);
			Assert.True((SFrac16)0.3f > (SFrac16)(Frac16)0.25f);
		}

		[Fact]
		public void SFrac16AddsAcrossExponentGaps()
		{
			// The 1e-10 operand lies far below 1 in exponent, so it must vanish instead of
			// disturbing the sum.
			Assert.Equal(1f, (float)((SFrac16)1e-10f + (SFrac16)1f), 3);
			Assert.Equal(1f, (float)((SFrac16)1f - (SFrac16)1e-10f), 3);
			// A zero operand must not impose its scale on 0.001, which is checked to six places.
			Assert.Equal(0.001f, (float)((SFrac16)0f + (SFrac16)0.001f), 6);
			Assert.Equal(0.001f, (float)((SFrac16)0.001f - (SFrac16)0f), 6);
		}

		[Fact]
		public void U24AndNibbleRangeChecks()
		{
			// U24 holds 0 to 0xffffff, so incrementing MaxValue, constructing -1 and parsing
			// 16777216 (2^24) all throw.
			Assert.Throws<OverflowException>(() => { U24 u = U24.MaxValue; u++; });
			Assert.Throws<OverflowException>(() => new U24(-1));
			Assert.Throws<OverflowException>(() => U24.Parse("16777216"));
			Assert.Equal(0xfffffe, (int)(U24.MaxValue - (U24)1));
			Assert.Equal(0x800000, (int)((U24)0x400000 << 1));
			// 0x800000 << 1 is 0x1000000, which needs more than 24 bits, so it throws; 0x400000 <<
			// 1 fits.
			Assert.Throws<OverflowException>(() => (U24)0x800000 << 1);
			Assert.Equal(0, (int)-(U24)0);
			// Negation succeeds only for zero.
			Assert.Throws<OverflowException>(() => -(U24)1);
			// Nibble holds 0 to 15, so 15 + 1, 8 << 1 = 16, decrementing MinValue and parsing "16"
			// all throw.
			Assert.Throws<OverflowException>(() => (Nibble)15 + (Nibble)1);
			Assert.Throws<OverflowException>(() => (Nibble)8 << 1);
			Assert.Throws<OverflowException>(() => { Nibble n = Nibble.MinValue; n--; });
			Assert.Throws<OverflowException>(() => Nibble.Parse("16"));
			Assert.Equal(7, (int)Nibble.Parse("7"));
			// Division by zero throws DivideByZeroException, not OverflowException.
			Assert.Throws<DivideByZeroException>(() => (Nibble)7 / (Nibble)0);
			Assert.Equal(1, ((Nibble)9).CompareTo((Nibble)8));
			// CompareTo accepts only its own type: a boxed int throws ArgumentException for both
			// Nibble and U24.
			Assert.Throws<ArgumentException>(() => ((Nibble)9).CompareTo(9));
			Assert.Throws<ArgumentException>(() => ((U24)9).CompareTo(9));
		}
	}
}

/*
 * Checks the LANNERIO types the tool builds on: firmware file names parsed into MCU, variant
 * letter, version, debug flag and hardware type; product names looked up in the product matrix;
 * the text, ordering and XML forms of the two config variant types; a time-stamped collection
 * queried by age; and an enum read from a register value.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using LANNERIO;
using LANNERIO.DV.Common;
using Xunit;

namespace DRHX.Tests
{
	public class CommonTests
	{
		/// <summary>
		/// A path, lower case or a .SREC ending still parses, yet FileName keeps the text exactly
		/// as given; a name without a version number gives version 0 and a debug build, and
		/// 1034E105 parses although it yields MCU.None and HWType.Unknown.
		/// </summary>
		[Theory]
		[InlineData(@"C:\fw\1034d105.app.s", MCU.MOC, "D", 105, false, HWType.All_H0)]
		[InlineData("/srv/fw/1034A210.APP.SREC", MCU.AOC, "A", 210, false, HWType.All_DV)]
		[InlineData("1034D_DHX_MOC.APP.S", MCU.MOC, "D", 0, true, HWType.All_H0)]
		[InlineData("1014__MOC.APP.S", MCU.MOC, "_", 0, true, HWType.Unknown)]
		[InlineData("1024P.SREC", MCU.HMI, "P", 0, true, HWType.HMI_3_5)]
		[InlineData("1042G101.APP.S", MCU.GOC, "G", 101, false, HWType.ULH)]
		[InlineData("1034C050.APP.S", MCU.AOC, "C", 50, true, HWType.H0_Constant_Speed | HWType.H0_modbus_analog)]
		[InlineData("1034E105.APP.S", MCU.None, "E", 105, false, HWType.Unknown)]
		public void SoftwareNameIsParsedAfterNormalising(string file, MCU mcu, string variant, int version, bool debug, HWType hw)
		{
			SoftwareStruct s;
			Assert.True(SoftwareStruct.TryParse(file, out s));
			Assert.Equal(file, s.FileName);
			Assert.Equal(mcu, s.MCU);
			Assert.Equal(variant, s.Variant);
			Assert.Equal(version, (int)s.Version.RAW);
			Assert.Equal(debug, s.DebugBuild);
			Assert.Equal(hw, s.HWType);
		}

		/// <summary>
		/// Refused: null, empty, a .hex ending, no variant letter, a non-digit first character and
		/// a one-digit version.
		/// </summary>
		[Theory]
		[InlineData(null)]
		[InlineData("")]
		[InlineData(@"C:\fw\1034D105.hex")]
		[InlineData("1034.APP.S")]
		[InlineData("X034D105.APP.S")]
		[InlineData("1034D1.APP.S")]
		public void SoftwareNameIsRefused(string file)
		{
			SoftwareStruct s;
			Assert.False(SoftwareStruct.TryParse(file, out s));
			// A refused name must leave the out value null, and IsSoftware must agree with
			// TryParse.
			Assert.Null(s);
			Assert.False(SoftwareStruct.IsSoftware(file));
		}

		[Fact]
		public void NormalisedNameIsBareUpperCase()
		{
			// Backslash and slash both count as separators, the rest is upper-cased, and null
			// passes through as null.
			Assert.Equal("1034D105.APP.S", CommonFunction.GetNomelizedFileName(@"c:\a/b\1034d105.app.s"));
			Assert.Null(CommonFunction.GetNomelizedFileName(null));
			Assert.True(SoftwareStruct.IsSoftware("/fw/1034c105.app.s"));
			// Parses, but 1034F is in no Product row.
			Assert.False(SoftwareStruct.IsSoftware("1034F105.APP.S"));
		}

		/// <summary>
		/// Raw 0 reads as "Empty" and 65535 as "Invalid"; any other value is five digits with
		/// leading zeros, 150 giving "00150".
		/// </summary>
		[Theory]
		[InlineData(0, "Empty")]
		[InlineData(150, "00150")]
		[InlineData(65534, "65534")]
		[InlineData(65535, "Invalid")]
		public void ControllerVariantTextRoundTrips(int raw, string text)
		{
			Assert.Equal(text, new ControllerConfigVariant((ushort)raw).ToString());
			Assert.Equal(raw, ControllerConfigVariant.Parse(text).RAW);
			// The text constructor ignores case: "empty" builds a value equal under == to raw 0.
			Assert.True(new ControllerConfigVariant(text.ToLower()) == new ControllerConfigVariant((ushort)raw));
		}

		/// <summary>
		/// Non-numeric, above-65535 and negative text must throw for both variant types; any
		/// exception type passes.
		/// </summary>
		[Theory]
		[InlineData("abc")]
		[InlineData("65536")]
		[InlineData("-1")]
		public void VariantParseRefusesBadText(string text)
		{
			Assert.ThrowsAny<Exception>(() => ControllerConfigVariant.Parse(text));
			Assert.ThrowsAny<Exception>(() => MotorFanConfigVariant.Parse(text));
		}

		[Fact]
		public void VariantRangesCompareAndSerialiseAsRaw()
		{
			// MinValue sorts above Empty and MaxValue below Invalid, so raw 0 and 65535 lie
			// outside the valid range.
			Assert.True(ControllerConfigVariant.MinValue.CompareTo(ControllerConfigVariant.Empty) > 0);
			Assert.True(ControllerConfigVariant.MaxValue.CompareTo(ControllerConfigVariant.Invalid) < 0);
			Assert.True(ControllerConfigVariant.MaxValue.CompareTo(new ControllerConfigVariant(300)) > 0);
			// Comparing with the other variant type gives exactly -1, not an order by value.
			Assert.Equal(-1, ControllerConfigVariant.MaxValue.CompareTo(new MotorFanConfigVariant(1)));
			Assert.True(ControllerConfigVariant.Empty != ControllerConfigVariant.Invalid);
			Assert.True(MotorFanConfigVariant.MinValue.CompareTo(new MotorFanConfigVariant(0)) > 0);
			Assert.True(MotorFanConfigVariant.MaxValue.CompareTo(new MotorFanConfigVariant(65535)) < 0);
			Assert.Equal("00042", new MotorFanConfigVariant(42).ToString());
			Assert.Equal(42, (ushort)MotorFanConfigVariant.Parse("00042"));

			// XmlSerializer must write the raw number in a RAW element, not the "00150" text.
			var w = new StringWriter();
			new XmlSerializer(typeof(ControllerConfigVariant)).Serialize(w, new ControllerConfigVariant(150));
			Assert.Contains("<RAW>150</RAW>", w.ToString());
		}

		[Fact]
		public void TimeStampCollectionQueriesBySpanAndAge()
		{
			var c = new TimeStampDataCollection<int>();
			c.Add(1);
			// The 400 ms pause puts the first entry outside a 200 ms window, so GetLastSpan and
			// RemoveOlderThan keep only the second, which then sits at index 0.
			Thread.Sleep(400);
			c.Add(2);
			Assert.Equal(new[] { 1, 2 }, c.GetAll().Select(p => p.Value));
			Assert.Equal(new[] { 2 }, c.GetLastSpan(TimeSpan.FromMilliseconds(200)).Select(p => p.Value));
			Assert.Equal(2, c.Last().Value);
			Assert.True(c[1].Key > c[0].Key);
			c.RemoveOlderThan(TimeSpan.FromMilliseconds(200));
			Assert.Equal(1, c.Count);
			Assert.Equal(2, c[0].Value);
		}

		[Theory]
		[InlineData("1034a", HWType.H1)]
		[InlineData("1034D", HWType.All_H0)]
		[InlineData("1014C", HWType.IOM)]
		[InlineData("1040F", HWType.DVI_3_5kW)]
		[InlineData("1024Q", HWType.HMI_3_5)]
		public void ProductMatrixGivesHardware(string name, HWType hw)
		{
			// "1034a" shows that the letter's case does not matter.
			Product.CheckIntegretyOfProductMatrix();
			Assert.Equal(hw, Product.Parse(name).HwType);
		}

		/// <summary>
		/// Refused: null, empty, no letter, a non-digit first character, and 1034F, which no
		/// Product row holds.
		/// </summary>
		[Theory]
		[InlineData(null)]
		[InlineData("")]
		[InlineData("1034")]
		[InlineData("X034A")]
		[InlineData("1034F")]
		public void ProductTextIsRefused(string name)
		{
			Product p;
			Assert.False(Product.TryParse(name, out p));
			Assert.False(Product.IsProduct(name));
		}

		[Fact]
		public void ProductLookupRules()
		{
			// An unknown pair is not an error: it gives null.
			Assert.Null(Product.Parse("1034F"));
			// Each value occurring more than once is listed once: 1 (three times) and 2 (twice),
			// but not 3.
			Assert.Equal(new[] { 1, 2 }, Product.GetDuplicates(new[] { 1, 2, 1, 1, 3, 2 }));
		}

		[Fact]
		public void RegisterValueGivesTheMemberOfAnIntEnum()
		{
			// The ushort 3 maps to the member whose value is 3, Wednesday.
			Assert.Equal(DayOfWeek.Wednesday, StaticExtentionClass.ParseEnum((ushort)3, DayOfWeek.Sunday));
		}
	}
}

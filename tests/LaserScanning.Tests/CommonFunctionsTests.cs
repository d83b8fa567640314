/*
 * Checks CommonFunctions' static helpers and LaserPoint's bit fields on in-memory data only. It
 * covers binary values written to a MemoryStream and read back, coordinate scaling, return and
 * class bits, id, name and sort helpers, the quadratic curve, and the error box's caption.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LaserScanning.Tests
{
    public class CommonFunctionsTests
    {
        [Fact]
        public void BinaryValues_RoundTripLittleAndBigEndian()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                CommonFunctions.WriteInt32_BE(stream, 9994);          // shape file code
                CommonFunctions.WriteInt32_LE(stream, -5);
                CommonFunctions.WriteUInt16_LE(stream, 227);
                CommonFunctions.WriteDouble64_LE(stream, 0.01);
                CommonFunctions.WriteSbyte(stream, CommonFunctions.String2SByte("LASF", 6));

                byte[] bytes = stream.ToArray();
                // 9994 big-endian is 00 00 27 0A, -5 little-endian is FB FF FF FF, and the UInt16
                // 227 comes low byte first.
                Assert.Equal(new byte[] { 0, 0, 0x27, 0x0A, 0xFB, 0xFF, 0xFF, 0xFF, 227, 0 }, bytes.Take(10).ToArray());
                // 4 + 4 + 2 + 8 + 6 bytes, so the four-letter string takes all six bytes asked
                // for.
                Assert.Equal(24, bytes.Length);

                stream.Position = 0;
                Assert.Equal(9994, CommonFunctions.ReadInt32_BE(stream));
                Assert.Equal(-5, CommonFunctions.ReadInt32_LE(stream));
                Assert.Equal(227, CommonFunctions.ReadUInt16_LE(stream));
                Assert.Equal(0.01, CommonFunctions.ReadDouble64_LE(stream));
                Assert.Equal("LASF", CommonFunctions.SByte2String(CommonFunctions.ReadSBytes(stream, 6)));
                // All 24 bytes are consumed, so even a two-byte read past the end throws.
                Assert.Throws<EndOfStreamException>(() => CommonFunctions.ReadInt16_LE(stream));
            }
        }

        [Fact]
        public void Scaling_RoundTripsAndRounds()
        {
            // The stored value is (1001.15 - 1000) / 0.01; truncating would give 114, so 115 shows
            // the helper rounds.
            int stored = CommonFunctions.GetScaleInt(1001.15, 0.01, 1000);
            Assert.Equal(115, stored);    // (1.15 / 0.01 is 114.99999...)
            Assert.Equal(1001.15, CommonFunctions.GetUnscaleDouble(stored, 0.01, 1000), 6);
        }

        [Fact]
        public void LaserPointBitFields_PackAndUnpack()
        {
            LaserPoint point = new LaserPoint();
            point.setDifferentBitNumber(2, 3, 0, 1);
            point.setClassificationBitField(5, 0, 1, 0);

            // 0x9A is 1001 1010: return number 2 in bits 0-2, number of returns 3 in bits 3-5,
            // then 0 and 1 in bits 6 and 7.
            Assert.Equal(0x9A, point.DifferentBitNumbers);
            // 0x45 is 0100 0101: class 5 in the low five bits, then 0, 1 and 0 in bits 5 to 7.
            Assert.Equal(0x45, point.ClassificationBitField);
            Assert.Equal(2, point.getReturnNumber());
            Assert.Equal(3, point.getNumberOfReturns());
            Assert.Equal(5, point.getClassification());
        }

        [Fact]
        public void SettingsLists_IdsNamesAndSorting()
        {
            List<ContourSettings> list = new List<ContourSettings>
            {
                new ContourSettings { Id = 3, Name = "b" },
                new ContourSettings { Id = 7, Name = "DEFAULT_1" },
                new ContourSettings { Id = 1, Name = "a" },
            };
            List<string> names = list.Select(o => o.Name).ToList();

            Assert.Equal(0, CommonFunctions.GetMaxId(new List<int>()));
            Assert.Equal(7, CommonFunctions.GetMaxId(list.Select(o => o.Id).ToList()));
            Assert.False(CommonFunctions.IsUniqueName(names, "a"));
            // The name check is case-sensitive, so "A" does not clash with "a".
            Assert.True(CommonFunctions.IsUniqueName(names, "A"));
            // The reserved name is replaced even though the list lacks it, and taken names are skipped.
            Assert.Equal("DEFAULT_2", CommonFunctions.GetUniqueName(names, "DEFAULT"));

            // DEFAULT_1 comes before b, which an ordinal comparison (capitals first) would not
            // give.
            Assert.Equal(new[] { "DEFAULT_1", "b", "a" },
                CommonFunctions.SortList(list, SortOrder.Descending, "Name").Select(o => o.Name));
            // With SortOrder.None the same list instance comes back.
            Assert.Same(list, CommonFunctions.SortList(list, SortOrder.None, "Name"));
        }

        [Fact]
        public void QuadricEquation_PlainAndOnPanelScale()
        {
            double y = 0;
            // With x = 255: -255 + 2 * 255 + 0 = 255.
            CommonFunctions.QuadricEquation(-1 / 255.0, 2, 0, 255, ref y);
            Assert.Equal(255, y, 9);

            // Pixel column 128 on a panel of 2.56 pixels per percent is 50 %; the grey value is
            // scaled by 2 pixels per grey level.
            CommonFunctions.QuadricEquation(0.01, 1, 5, 128, 2.56, 2, ref y);
            Assert.Equal((0.01 * 50 * 50 + 50 + 5) * 2, y, 9);
        }

        [Fact]
        public void ErrorBoxWithoutCaption_UsesApplicationName()
        {
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                CommonFunctions.ShowMessageBox_Error("broken file");
                // (Mono draws the message text itself; the caption is the form's text, last.)
                Assert.Contains(closer.Texts, t => t.EndsWith(" " + GeneralClient.Application));
            }
        }
    }
}

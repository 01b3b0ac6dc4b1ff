/*
 * Runs the file, conversion and polynomial helpers on fixed inputs and checks their exact results.
 * Only the comparison test touches the disk, and it works in a fresh temporary directory that a
 * finally block removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QUARAREN;
using QUARAREN.IO;
using Xunit;

namespace Security.Tests
{
    public class HelperTests
    {
        [Fact]
        public void FileHelperSplitsBackslashPaths()
        {
            Assert.Equal("a\\b", FileHelper.GetUpperDirectoryFromPath("a\\b\\c.txt"));
            // GetDirectoryFromPath cuts after the last "data" segment, so "x\\data\\y\\data\\z"
            // gives "x\\data\\y\\data". A path without that segment gives "".
            Assert.Equal("x\\data\\y\\data", FileHelper.GetDirectoryFromPath("x\\data\\y\\data\\z", "data"));
            Assert.Equal("", FileHelper.GetDirectoryFromPath("x\\y", "data"));
            Assert.Equal("c.txt", FileHelper.ExtractFileNameFromPath("a\\b\\c.txt"));
            // The name is taken from after a backslash, so a bare "c.txt" with no separator yields
            // "" here.
            Assert.Equal("", FileHelper.ExtractFileNameFromPath("c.txt"));
            Assert.Equal("txt", FileHelper.ExtractFileExtension("a\\b\\c.txt"));
            // A last segment with no dot has no extension and gives "".
            Assert.Equal("", FileHelper.ExtractFileExtension("a\\b\\c"));
        }

        [Fact]
        public void FileHelperComparesAndDeletesFiles()
        {
            // The GUID gives every run its own directory, so repeated or parallel runs never share
            // files.
            string dir = Path.Combine(Path.GetTempPath(), "filehelper-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(dir, "keep"));
            string a = Path.Combine(dir, "a"), b = Path.Combine(dir, "b"), c = Path.Combine(dir, "c");
            File.WriteAllText(a, "abcd");
            File.WriteAllText(b, "abxy");
            File.WriteAllText(c, "abc");
            try
            {
                Assert.Equal(0, FileHelper.CompareFiles(a, a));
                // Identical contents give 0. "abcd" against "abxy", which first differ at the
                // third byte, gives 2. "abcd" against its shorter prefix "abc" gives 1.
                Assert.Equal(2, FileHelper.CompareFiles(a, b));
                Assert.Equal(1, FileHelper.CompareFiles(a, c));
                Assert.Throws<FileNotFoundException>(() => FileHelper.CompareFiles(a, Path.Combine(dir, "missing")));

                // DeleteAllFiles empties only the top level: the three files go, but the "keep"
                // subdirectory must survive.
                FileHelper.DeleteAllFiles(dir);
                Assert.Empty(Directory.GetFiles(dir));
                Assert.True(Directory.Exists(Path.Combine(dir, "keep")));
            }
            finally
            {
                // The recursive delete runs even when an assertion above fails, so no temporary
                // files are left behind.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ConverterTurnsBytesIntoDottedStringsAndBack()
        {
            Assert.Equal("1.20.255", Converter.BytesToMultidottetString(new byte[] { 1, 20, 255 }));
            Assert.Equal("", Converter.BytesToMultidottetString(new byte[0]));
            Assert.Equal(new byte[] { 1, 20, 255 }, Converter.MultidottetStringToBytes("1.20.255"));
            // A trailing dot adds no element. A part above 255 cannot fit in a byte and raises
            // OverflowException.
            Assert.Equal(new byte[] { 1, 2 }, Converter.MultidottetStringToBytes("1.2."));
            Assert.Empty(Converter.MultidottetStringToBytes(""));
            Assert.Throws<OverflowException>(() => Converter.MultidottetStringToBytes("1.256"));
        }

        [Fact]
        public void SimpleSingleFunctionSumsFactorTimesPower()
        {
            SimpleSingleFunction function = new SimpleSingleFunction(new List<SimpleSingleFunction.FunctionElement>
            {
                new SimpleSingleFunction.FunctionElement { Factor = 2, Exponent = 0 },
                new SimpleSingleFunction.FunctionElement { Factor = 3, Exponent = 2 },
            });

            // 2·5^0 + 3·5^2 = 2 + 75 = 77. A null element list evaluates to 0 instead of failing.
            Assert.Equal(77f, function.GetYValue(5));
            Assert.Equal(0f, new SimpleSingleFunction(null).GetYValue(5));
            // ToString ends with the quoted terms written as FactorX^Exponent and joined by " + ".
            Assert.EndsWith(": \"2X^0 + 3X^2\"", function.ToString());
        }

        [Fact]
        public void SimpleDoubleFunctionSumsFactorTimesPower()
        {
            SimpleDoubleFunction function = new SimpleDoubleFunction(new List<SimpleDoubleFunction.FunctionElement>
            {
                new SimpleDoubleFunction.FunctionElement { Factor = 2, Exponent = 0 },
                new SimpleDoubleFunction.FunctionElement { Factor = 1, Exponent = -1 },
            });

            // 2·4^0 + 1·4^-1 = 2 + 0.25 = 2.25, which shows that negative exponents are evaluated
            // as reciprocals.
            Assert.Equal(2.25, function.GetYValue(4));
            Assert.EndsWith(": \"2X^0 + 1X^-1\"", function.ToString());
        }
    }
}

using System;
using taldario.PDFCreator.Utilities.UserUtility;
using Xunit;

namespace Enterprise.Tests.Utilities
{
    public class TextHelperTests
    {
        [Fact]
        public void RemoteInfoSplit_ReadsStringAndNumberValues()
        {
            Assert.Equal("abc", pubMethod.remoteInfoSplit("{\"name\":\"abc\",\"x\":1}", "name", "string"));
            // Numeric values come back as their digits without quotes, for type "number" as well
            // as "int".
            Assert.Equal("12", pubMethod.remoteInfoSplit("{\"a\":\"q\",\"count\":12,\"y\":3}", "count", "number"));
            Assert.Equal("42", pubMethod.remoteInfoSplit("{\"errmsg\":\"ok\",\"count\":42}", "count", "int"));
            // An empty quoted value gives an empty string.
            Assert.Equal("", pubMethod.remoteInfoSplit("{\"name\":\"\",\"x\":1}", "name", "string"));
        }

        [Fact]
        public void RemoteInfoSplit_MissingKeyThrows()
        {
            // If the key is not in the text, the lookup throws ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => pubMethod.remoteInfoSplit("{\"a\":1}", "zzz", "string"));
        }

        [Theory]
        [InlineData("ab", 3, "ab")]
        [InlineData("abcd", 3, "abcd..")]
        [InlineData("ABc", 3, "AB..")]
        [InlineData("\u4e2d\u6587x", 3, "\u4e2d\u6587..")]
        public void GetFirstString_CountsWideAndUpperCaseAsTwo(string text, int length, string expected)
        {
            // Wide and upper-case characters count two and others count one. Text that passes the
            // limit gets ".." appended: "ABc" measures 5 and gives "AB..".
            Assert.Equal(expected, pubMethod.GetFirstString(text, length));
        }

        [Fact]
        public void DeUnicode_DecodesEscapesAndKeepsTheRest()
        {
            Assert.Equal("A\u4e2d-x", pubMethod.DeUnicode("\\u0041\\u4e2d-x"));
        }

        [Fact]
        public void GetTimeStamp_IsUnixSeconds()
        {
            long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            // A margin of two seconds allows for the clock moving on between the two readings.
            Assert.InRange(long.Parse(pubMethod.GetTimeStamp()), now - 2, now + 2);
        }
    }
}

/*
 * Table-driven checks of FormatMatch's regex, space and length helpers. Each row pairs an input,
 * null included, with the expected result, so the bounds each format accepts can be read straight
 * from the data rows.
 */
using Xunit;

namespace Tests
{
    public class FormatMatchTests
    {
        /// <summary>
        /// Per these rows, an address passes with a dotted domain or a bracketed numeric host. A
        /// host with no dot fails, as does a seven-letter last label, and null gives false rather
        /// than throwing.
        /// </summary>
        [Theory]
        [InlineData("john.doe-1@mail.example.com", true)]
        [InlineData("user@[192.168.0.1]", true)]
        [InlineData("user@host", false)]
        [InlineData("user.host.com", false)]
        [InlineData("user@host.toolong", false)]
        [InlineData(null, false)]
        public void Mail(string s, bool ok) { Assert.Equal(ok, FormatMatch.MatchRegex(FormatMatch.MailFormat, s)); }

        /// <summary>
        /// The shortest and longest accepted names mark the range at 6 to 15 characters, and both
        /// ends of that range are tested on each side.
        /// </summary>
        [Theory]
        [InlineData("abcdef", true)]             // 6 characters, the shortest
        [InlineData("Abc_12345678901", true)]    // 15, the longest
        [InlineData("ABCDEF", true)]             // case is ignored
        [InlineData("abcde", false)]
        [InlineData("Abc_123456789012", false)]
        [InlineData("1abcdef", false)]           // must start with a letter
        [InlineData("abc def", false)]
        public void UserName(string s, bool ok) { Assert.Equal(ok, FormatMatch.MatchRegex(FormatMatch.UserNameFormat, s)); }

        /// <summary>
        /// At least eight characters are needed. Letters alone, digits alone or only _#@ all fail;
        /// letters with digits pass, and so do letters with a space and #.
        /// </summary>
        [Theory]
        [InlineData("abcd1234", true)]
        [InlineData("pass word#", true)]
        [InlineData("abcdefgh", false)]          // only letters
        [InlineData("_#@_#@_#", false)]          // only _#@
        [InlineData("abc1234", false)]           // 7 characters
        [InlineData("123456789", false)]         // only digits, however long
        public void Password(string s, bool ok) { Assert.Equal(ok, FormatMatch.MatchRegex(FormatMatch.PassWordFormat, s)); }

        /// <summary>
        /// A string that is all spaces counts as having a space; null gives false.
        /// </summary>
        [Theory]
        [InlineData("a b", true)]
        [InlineData(" ", true)]
        [InlineData("ab", false)]
        [InlineData(null, false)]
        public void SpaceCheckIsTrueWhenThereIsASpace(string s, bool hasSpace) { Assert.Equal(hasSpace, FormatMatch.MatchSpace(s)); }

        /// <summary>
        /// The minimum comes first. A string exactly at the minimum passes, yet a minimum of 0 with
        /// "abc" still fails, and null fails.
        /// </summary>
        [Theory]
        [InlineData(6, "abcdef", true)]
        [InlineData(6, "abcde", false)]
        [InlineData(0, "abc", false)]
        [InlineData(1, null, false)]
        public void Length(int min, string s, bool ok) { Assert.Equal(ok, FormatMatch.MatchLength(min, s)); }
    }
}

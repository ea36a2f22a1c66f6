/*
 * Checks TextHelper's whitespace collapsing and word counting on fixed strings.
 */
using Xunit;

namespace LSACreator.Tests
{
    public class TextHelperTests
    {
        [Fact]
        public void OptymalizeTextForTranslator_CollapsesWhitespaceAndKeepsLineBreaks()
        {
            // Runs of spaces and tabs become one space and are dropped at the start and end of
            // lines, while \n and \r\n stay as they were.
            Assert.Equal("a b\nc\r\nd", TextHelper.OptymalizeTextForTranslator("  a \t b \nc\r\nd  "));
            Assert.Equal("a\nb\r\nc", TextHelper.OptymalizeTextForTranslator("a\n  b \r\n\tc"));
        }

        [Fact]
        public void CalculateWordCount_JoinsHyphenatedWords()
        {
            // well-known counts as one word; the total over all tokens is 3.
            Assert.Equal(3, TextHelper.CalculateWordCount("well-known - words, 42"));
        }
    }
}

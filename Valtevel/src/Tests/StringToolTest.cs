/*
 * Unit tests for the StringTools helpers, each method marked with TestCase and run by the
 * PanMultiTestCase base. Each test builds inputs, calls one or more helpers and checks the result
 * with Assert, whose second argument is the failure message. The expected values here define the
 * helpers' behaviour on empty input, on edge cases and in round trips.
 */
using Valtevel.Core.Testing;
using Valtevel.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Valtevel.Tests
{
    /// <summary>
    /// Tests for <see cref="StringTools"/>
    /// </summary>
    public class StringToolTest : PanMultiTestCase
    {

        #region Quote Methods

        /// <summary>
        /// QuoteString is expected to split on the separator, wrap each piece in the quote string
        /// and rejoin with the same separator. Empty input must stay empty.
        /// </summary>
        [TestCase]
        public void TestQuoteString()
        {
            string s1 = "Test1, Test2";
            string s2 = "\"Test1\",\" Test2\"";
            string s3 = "Lorem ipsum dolor sit amet, consectetur adipiscing elit";
            string s4 = @"'Lorem' 'ipsum' 'dolor' 'sit' 'amet', 'consectetur' 'adipiscing' 'elit'";
            string s5 = "";
            Assert(StringTools.QuoteString(s3, @" ", "'") == s4, "Failed to Split lorem ipsum", StringTools.QuoteString(s3, @" ", "'") + " is not " + s4, false);
            Assert(StringTools.QuoteString(s5, @" ", "'") == s5, "Failed To Process empty string", "Result was not empty", false);
            // Whitespace inside a piece is kept. "Test1, Test2" split on "," gives "Test1" and "
            // Test2", so the second becomes "\" Test2\"" with its leading space inside the quotes.
            Assert(StringTools.QuoteString(s1, ",", "\"") == s2, "QuoteString fehlgeschlagen", null, false);
        }

        [TestCase]
        public void TestJoin()
        {
            List<string> list_ = new List<string>();
            string result_ = "";

            // An empty list must join to an empty string, and a single item must come back with no
            // separator added.
            Assert(StringTools.Join(list_, ",") == result_, "Join fehlgeschlagen", null, true);

            list_.Add("Test1");
            result_ = "Test1";

            Assert(StringTools.Join(list_, ",") == result_, "Join fehlgeschlagen", null, true);

            list_.Add("Test2");
            result_ = "Test1,Test2";

            Assert(StringTools.Join(list_, ",") == result_, "Join fehlgeschlagen", null, true);
        }
        #endregion

        #region Html methods

        [TestCase]
        public void TestHtml()
        {
            string htmlEmpty = "";
            // The trailing CRLF must not produce an empty seventh item. Converting this text with
            // ToUL and reading it back with FromUL must give exactly nums6, while htmlNewLines2,
            // which has no trailing newline, gives nums7.
            string htmlNewLines = "1\r\n2\r\n3\r\n4\r\n5\r\n6\r\n";
            string htmlNewLines2 = "1\r\n2\r\n3\r\n4\r\n5\r\n6\r\n7";

            List<string> empty = new List<string>();
            List<string> nums6 = new List<string>() { "1", "2", "3", "4", "5", "6" };
            List<string> nums7 = new List<string>() { "1", "2", "3", "4", "5", "6", "7" };

            string emptyUl = StringTools.Html.ToUL(htmlEmpty);
            string multiLineUl = StringTools.Html.ToUL(htmlNewLines);
            string multiLineUl2 = StringTools.Html.ToUL(htmlNewLines2);

            string emptyListUl = StringTools.Html.ToUL(empty);
            string nums6Ul = StringTools.Html.ToUL(nums6);
            string nums7Ul = StringTools.Html.ToUL(nums7);

            List<string> emptyUlList = StringTools.Html.FromUL(emptyUl);
            List<string> multiLineUlList = StringTools.Html.FromUL(multiLineUl);
            List<string> multiLineUl2List = StringTools.Html.FromUL(multiLineUl2);

            List<string> emptyList = StringTools.Html.FromUL(emptyListUl);
            List<string> nums6Ullist = StringTools.Html.FromUL(nums6Ul);
            List<string> nums7Ullist = StringTools.Html.FromUL(nums7Ul);

            // An empty string turned into a list with ToUL and read back with FromUL must yield a
            // list with no items.
            Assert(!emptyUlList.Any(), "eine leerer String ergibt keine leere Liste", null, true);
            Assert(multiLineUlList != null && multiLineUlList.SequenceEqual(nums6), "", null, false);
            Assert(multiLineUl2List != null && multiLineUl2List.SequenceEqual(nums7), "", null, false);
        }

        #endregion

        [TestCase]
        public void TestGetStreetWithoutNumber()
        {
            // Each key is the expected result for every address in its list. A trailing space or a
            // number suffix such as "221B" is removed, and input made only of a number part like
            // "123V" leaves an empty string.
            Dictionary<string, List<string>> DictList_ = new Dictionary<string, List<string>>
            {
                {"Bakerstreet",new List<string>{ "Bakerstreet 221B","Bakerstreet","Bakerstreet 221B ","Bakerstreet 1239"} },
                {"",new List<string>{ "123V","" } }
            };

            foreach (KeyValuePair<string, List<string>> pair_ in DictList_)
            {

                foreach (string dict_value_ in pair_.Value)
                {
                    Assert(pair_.Key == StringTools.GetStreetWithoutNumber(dict_value_), "Fehler beim extrahieren von " + dict_value_ + ": "+ StringTools.GetStreetWithoutNumber(dict_value_) + " entspricht nicht " + pair_.Key, null, false);
                }
            }
        }

        [TestCase]
        public void TestFill()
        {
            // FillLeft and FillRight are expected to add the given count of fill characters, ten
            // here, rather than pad up to a width of ten. "TEST" therefore becomes 14 characters
            // long.
            Assert(StringTools.FillLeft("TEST", 10, '_') == "__________TEST", "FillLeft Fails for filling up with _", null, false);
            Assert(StringTools.FillRight("TEST", 10, '_') == "TEST__________", "FillRight Fails for filling up with _", null, false);

            // An empty input must stay empty and receive no fill characters at all.
            Assert(StringTools.FillLeft("", 10, '#') == "", "FillLeft Fails To Fill an empty string with #", null, false);
            Assert(StringTools.FillRight("", 10, '#') == "", "FillRight Fails To Fill an empty string with #", null, false);
        }

        [TestCase]
        public void TestReverse()
        {
            Assert(StringTools.Reverse("") == "", "cannot handle empty strings", null, false);
            Assert(StringTools.Reverse("Sherlock") == "kcolrehS", "cannot handle empty strings", null, false);
        }

        [TestCase]
        public void TestLengthRestrictions()
        {
            // MaxLength keeps 7 characters plus the three-character "..." suffix so the whole
            // result is exactly 10 characters long.
            Assert(StringTools.MaxLength("Dies ist ein zu langer Test Text", 10, "...") == "Dies is...", "Failed To Reduce 'Dies ist ein zu langer Test Text' to 'Dies is...'", null, false);
            // SpecificLength cuts longer text to exactly 10 characters. The 5-character "Dies " is
            // padded with five spaces to reach the same length.
            Assert(StringTools.SpecificLength("Dies ist ein zu langer Test Text", 10, ' ') == "Dies ist e", "Failed To Reduce 'Dies ist ein zu langer Test Text' to 'Dies ist ei", null, false);
            Assert(StringTools.SpecificLength("Dies ", 10, ' ') == "Dies      ", "Failed To Expand 'Dies' to 'Dies      '", null, false);
        }
    }
}

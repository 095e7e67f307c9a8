/*
 * Pins down the shared helpers' behaviour by example: what InputChecker accepts and rejects for
 * numbers, dates, times, text and identity card numbers, how ApCommonModel's ciphers round-trip,
 * and how its date helpers and property-path Sort work. Only the age checks depend on the day they
 * run, since they build birth dates from today.
 */
using System;
using System.Collections.Generic;
using TORSAREL.Common;
using Xunit;

namespace TORSAREL.Tests
{
    /// <summary>
    /// The shared helpers' rules: input checks, ciphers, date helpers and Sort.
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void NumberChecks()
        {
            Assert.True(InputChecker.CheckNumber("-12.5"));
            // A signed decimal passes, but exponent notation is rejected.
            Assert.False(InputChecker.CheckNumber("1e5"));
            Assert.True(InputChecker.CheckInteger("42"));
            // A minus sign fails CheckInteger, so it takes only unsigned whole numbers.
            Assert.False(InputChecker.CheckInteger("-42"));
            Assert.True(InputChecker.CheckMoney("0.99"));
            // CheckMoney rejects a leading zero before other whole digits, and it rejects more
            // than two decimal places.
            Assert.False(InputChecker.CheckMoney("01.5"));
            Assert.False(InputChecker.CheckMoney("1.999"));
            // The limit is inclusive: 10 passes against 10, but 10.1 does not.
            Assert.True(InputChecker.CheckMaxNumber("10", 10));
            Assert.False(InputChecker.CheckMaxNumber("10.1", 10));
            Assert.True(InputChecker.CheckDecimalPoint("3.14", 2));
            // CheckDecimalPoint allows up to the given number of decimal places, so three places
            // fail against a limit of two.
            Assert.False(InputChecker.CheckDecimalPoint("3.141", 2));
            Assert.True(InputChecker.CheckDecimal("3.14"));
            // More than one decimal point, or dots alone, fail CheckDecimal.
            Assert.False(InputChecker.CheckDecimal("1.2.3"));
            Assert.False(InputChecker.CheckDecimal("..."));
        }

        [Fact]
        public void DateAndTimeChecks()
        {
            Assert.True(InputChecker.CheckMonth("12"));
            Assert.False(InputChecker.CheckMonth("13"));
            Assert.False(InputChecker.CheckDay("0"));
            Assert.False(InputChecker.CheckHour("24"));
            Assert.True(InputChecker.CheckHour("0"));
            Assert.False(InputChecker.CheckMinute("-1"));
            // Decimals and overlong digit strings pass CheckNumber but are no whole month, day...
            Assert.False(InputChecker.CheckMonth("1.5"));
            Assert.False(InputChecker.CheckDay("1.5"));
            Assert.False(InputChecker.CheckHour("1.5"));
            Assert.False(InputChecker.CheckMinute("1.5"));
            Assert.False(InputChecker.CheckYear("99999999999"));
            Assert.False(InputChecker.CheckMaxMinYear("2000.5"));
            Assert.True(InputChecker.CheckTime("23:59:59"));
            // Both a colon form with seconds and a four-digit form without colons pass, but 24 as
            // an hour fails.
            Assert.True(InputChecker.CheckTime("0930"));
            Assert.False(InputChecker.CheckTime("24:00"));
            Assert.True(InputChecker.CheckYearMonth("2024/12"));
            Assert.False(InputChecker.CheckYearMonth("202400"));
            // Leap years are honoured: 29 February passes in 2024 but not in 2023.
            Assert.True(InputChecker.CheckDateTime("2024", "2", "29"));
            Assert.False(InputChecker.CheckDateTime("2023", "2", "29"));
            Assert.True(InputChecker.CheckBirthday("19991231"));
            // CheckBirthday takes yyyyMMdd and rejects the impossible date 31 February.
            Assert.False(InputChecker.CheckBirthday("19990231"));
            // CheckDateTimeCompare returns 1 when the first date is earlier and -1 when it is
            // later.
            Assert.Equal(1, InputChecker.CheckDateTimeCompare(new DateTime(2024, 1, 1), new DateTime(2024, 1, 2)));
            Assert.Equal(-1, InputChecker.CheckDateTimeCompare(new DateTime(2024, 1, 2), new DateTime(2024, 1, 1)));
            // In the six-part form, the result is still 1 when the first three parts are empty.
            Assert.Equal(1, InputChecker.CheckDateTimeCompare("", "", "", "2024", "1", "1"));
        }

        [Fact]
        public void TextChecks()
        {
            Assert.True(InputChecker.CheckEmail("a.b@example.com"));
            Assert.False(InputChecker.CheckEmail("a.b@example"));
            Assert.True(InputChecker.CheckTelphone("010-12345678"));
            // CheckTelphone wants the area code split off by a hyphen, so the same digits run
            // together fail.
            Assert.False(InputChecker.CheckTelphone("01012345678"));
            Assert.True(InputChecker.CheckURL("HTTP://www.example.com/a?b=1"));
            // An upper-case HTTP scheme passes, but an ftp address fails.
            Assert.False(InputChecker.CheckURL("ftp://example.com"));
            Assert.True(InputChecker.AlpChk("user.name@x"));
            // AlpChk allows dots and @, but not a leading underscore.
            Assert.False(InputChecker.AlpChk("_user"));
            Assert.True(InputChecker.CheckPostalCode("100000"));
            Assert.False(InputChecker.CheckPostalCode("10000"));
            Assert.Equal("3119965", ApCommonModel.ConvertToAsscii("租A"));
        }

        [Fact]
        public void IdCardChecks()
        {
            // An 18-digit number may end in X, and a 15-digit number also passes.
            Assert.True(InputChecker.CheckIDCard("11010519800101123X"));
            Assert.True(InputChecker.CheckIDCard("110105800101123"));
            // Both of these 18-digit numbers fail: one has a 1949 birth date, and the other has 30
            // February.
            Assert.False(InputChecker.CheckIDCard("110105194901011234"));
            Assert.False(InputChecker.CheckIDCard("110105198002301234"));
            Assert.Equal(new DateTime(1980, 1, 1).ToShortDateString(), ApCommonModel.GetBirthday("11010519800101123X"));
            // The 15-digit form's two-digit year 80 reads as 1980, the same as the 18-digit form.
            // Results are compared as culture-dependent short date strings.
            Assert.Equal(new DateTime(1980, 1, 1).ToShortDateString(), ApCommonModel.GetBirthday("110105800101123"));

            // Age counts whole years: someone born exactly 30 years before today is 30, and
            // someone born a day later is 29, because that birthday has not come yet.
            DateTime today = DateTime.Today;
            DateTime born = today.AddYears(-30);
            Assert.Equal("30", ApCommonModel.GetAge("110105" + born.ToString("yyyyMMdd") + "1234"));
            born = today.AddYears(-30).AddDays(1);
            Assert.Equal("29", ApCommonModel.GetAge("110105" + born.ToString("yyyyMMdd") + "1234"));
            // Input too short to hold a birth date gives an empty string.
            Assert.Equal("", ApCommonModel.GetAge("123"));
        }

        [Fact]
        public void CiphersRoundTrip()
        {
            string secret = "租金 rent 100";
            // EncryptString round-trips the text with an eight-character key, CJK characters
            // included.
            string des = ApCommonModel.EncryptString(secret, "key12345");
            Assert.NotEqual(secret, des);
            Assert.Equal(secret, ApCommonModel.DecryptString(des, "key12345"));
            Assert.NotEqual(secret, ApCommonModel.DecryptString(des, "other123"));
            // DecryptString returns input that is not Base64 unchanged.
            Assert.Equal("not base64!", ApCommonModel.DecryptString("not base64!", "key12345"));
            // A key shorter than eight characters is an error, not plaintext passed off as ciphertext.
            Assert.ThrowsAny<Exception>(() => ApCommonModel.EncryptString(secret, "short"));

            // TripleDESEncryptString returns three $-separated parts, which decryption takes back
            // in the same order.
            string[] parts = ApCommonModel.TripleDESEncryptString(secret).Split('$');
            Assert.Equal(3, parts.Length);
            Assert.Equal(secret, ApCommonModel.TripleDESDecryptString(parts[0], parts[1], parts[2]));

            // md5 returns upper-case hex. The 16-digit form is the middle sixteen digits of the
            // 32-digit one, and empty input gives an empty string.
            Assert.Equal("21232F297A57A5A743894A0E4A801FC3", ApCommonModel.md5("admin", 32));
            Assert.Equal("7A57A5A743894A0E", ApCommonModel.md5("admin", 16));
            Assert.Equal("", ApCommonModel.md5("", 32));
        }

        [Fact]
        public void DateHelpers()
        {
            Assert.Equal(new DateTime(2024, 2, 1), ApCommonModel.GetFirstDayOfMonth(new DateTime(2024, 2, 15)));
            Assert.Equal(new DateTime(2024, 2, 29), ApCommonModel.GetLastDayOfMonth(new DateTime(2024, 2, 15)));
            // Weekday counts Sunday as 1 and Saturday as 7: 15 December 2024 is a Sunday and the
            // 14th is a Saturday.
            Assert.Equal(1, ApCommonModel.Weekday(new DateTime(2024, 12, 15)));
            Assert.Equal(7, ApCommonModel.Weekday(new DateTime(2024, 12, 14)));
            Assert.Equal(36, ApCommonModel.BothTimeDifferenceOfHour("2024-01-01 00:00", "2024-01-02 12:00"));
            // GetYearMonth pads the month to two digits and returns unparsable input unchanged.
            Assert.Equal("2024-03", ApCommonModel.GetYearMonth("2024/3/5"));
            Assert.Equal("abc", ApCommonModel.GetYearMonth("abc"));
        }

        /// <summary>
        /// A test type with a nested Parent, so Sort can be tried on a dotted property path.
        /// </summary>
        public class Item
        {
            public string Name { get; set; }
            public Item Parent { get; set; }
        }

        [Fact]
        public void SortByPropertyPath()
        {
            List<Item> list = new List<Item>
            {
                new Item { Name = "b", Parent = new Item { Name = "y" } },
                new Item { Name = "a", Parent = new Item { Name = "z" } },
                new Item { Name = "c", Parent = new Item { Name = "x" } },
            };
            Assert.Equal("abc", string.Concat(ApCommonModel.Sort(list, "Name", ApCommonModel.SortKind.ASC).ConvertAll(i => i.Name)));
            // Sorting by Parent.Name in descending order (z, y, x) puts the items in the order a,
            // b, c. A null list gives back null.
            Assert.Equal("abc", string.Concat(ApCommonModel.Sort(list, "Parent.Name", ApCommonModel.SortKind.DESC).ConvertAll(i => i.Name)));
            Assert.Null(ApCommonModel.Sort<Item>(null, "Name", ApCommonModel.SortKind.ASC));
        }
    }
}

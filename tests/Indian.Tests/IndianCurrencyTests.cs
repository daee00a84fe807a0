/*
 * Checks the static members of IndianCurrency and IndianDate with xUnit. The tests cover grouping
 * whole amounts into Indian tiers, rounding to paise, and reading formatted text back into a
 * number. They also cover amounts in words for English, Hindi and other languages, loading the
 * rupee font, and parsing dates. All tests share the static state of IndianCurrency, such as
 * StartupPath, which one test sets and none resets.
 */
using System;
using Xunit;

namespace Indian.Tests
{
    public class IndianCurrencyTests
    {
        [Fact]
        public void CurFromatGroupsInIndianTiers()
        {
            // The last three digits form one group and each group above them has two, so 12345678
            // becomes 1,23,45,678; the true flag adds the rupee sign and the trailing /-.
            Assert.Equal("1,23,45,678", IndianCurrency.CurFromat(12345678, false));
            Assert.Equal("₹ 1,23,45,678/-", IndianCurrency.CurFromat(12345678, true));
        }

        /// <summary>
        /// Each case adds two digits, so the amount moves into the next two-digit tier; 14 digits
        /// give six commas.
        /// </summary>
        [Theory]
        [InlineData(12345, "12,345")]
        [InlineData(123456, "1,23,456")]
        [InlineData(1234567890, "1,23,45,67,890")]
        [InlineData(123456789012, "1,23,45,67,89,012")]
        [InlineData(12345678901234, "1,23,45,67,89,01,234")]
        public void CurFromatPicksThePatternBySize(long amount, string text)
        {
            Assert.Equal(text, IndianCurrency.CurFromat(amount, false));
        }

        [Fact]
        public void CurFromatWthDecimalRoundsToPaise()
        {
            // The value is rounded to two decimal places, so .789 becomes .79.
            Assert.Equal("₹ 1,23,456.79/-", IndianCurrency.CurFromatWthDecimal(123456.789m, true));
        }

        [Fact]
        public void GetValReadsAFormattedAmountWithOrWithoutLanguage()
        {
            // getVal takes text in CurFromat's form, sign and /- included, and returns the whole
            // number; the language argument may be left out with the same result.
            Assert.Equal(123456, IndianCurrency.getVal("₹ 1,23,456/-"));
            Assert.Equal(123456, IndianCurrency.getVal("₹ 1,23,456/-", "en"));
        }

        [Fact]
        public void ToWordsInEnglish()
        {
            Assert.Equal("Rupees One lac twenty three thousand four hundred fifty six only", IndianCurrency.toWords(123456, "en", false));
            // An empty language gives the same English words as "en"; with paise on, the .50 is
            // read as fifty after "and paise".
            Assert.Equal("Rupees One lac twenty three thousand four hundred fifty six and paise fifty only", IndianCurrency.toWords(123456.50m, "", true));
            // A negative amount yields an empty string, not words.
            Assert.Equal("", IndianCurrency.toWords(-5, "en", false));
        }

        // Teens, tens with units, zero groups without a scale word, the scales, zero and one-digit paise.
        [Theory]
        [InlineData(0, false, "Rupees Zero only")]
        [InlineData(113, false, "Rupees One hundred thirteen only")]
        [InlineData(47, false, "Rupees Forty seven only")]
        [InlineData(1000005, false, "Rupees Ten lac five only")]
        [InlineData(21000000, false, "Rupees Two crore ten lac only")]
        [InlineData(1200000000000, false, "Rupees Twelve kharabh only")]
        [InlineData(30000000000000, false, "Rupees Three neel only")]
        [InlineData(12.5, true, "Rupees Twelve and paise fifty only")]
        public void ToWordsEnglishRules(decimal amount, bool paise, string words)
        {
            Assert.Equal(words, IndianCurrency.toWords(amount, "en", paise));
        }

        [Fact]
        public void ToWordsInHindi()
        {
            Assert.Equal("रुपये एक लाख तेईस हजार चार सौ छप्पन मात्र", IndianCurrency.toWords(123456, "hi", false));
        }

        // Zero groups take no word, the fraction is read as a whole number, and no paise gives the zero word.
        [Theory]
        [InlineData(0, false, "रुपये शून्य मात्र")]
        [InlineData(100, false, "रुपये एक सौ मात्र")]
        [InlineData(100000, false, "रुपये एक लाख मात्र")]
        [InlineData(2005, false, "रुपये दो हजार पांच मात्र")]
        [InlineData(12.05, true, "रुपये बारह पैसे पांच मात्र")]
        [InlineData(12, true, "रुपये बारह पैसे शुन्य मात्र")]
        public void ToWordsHindiRules(decimal amount, bool paise, string words)
        {
            Assert.Equal(words, IndianCurrency.toWords(amount, "hi", paise));
        }

        [Fact]
        public void ToWordsReadsOtherLanguagesFromLangFor()
        {
            IndianCurrency.StartupPath = AppContext.BaseDirectory;
            // StartupPath is set before these calls, and no other words test sets it; the expected
            // Marathi texts end in a space, unlike the English and Hindi ones.
            Assert.Equal("रुपये दोन हजार पाच पैसे पन्नास फक्त ", IndianCurrency.toWords(2005.50m, "mr", true));
            Assert.Equal("रुपये एक कोटी नव्याण्णव फक्त ", IndianCurrency.toWords(10000099, "mr", false));
            // An unknown code such as "zz" throws nothing: each word slot gets placeholder text,
            // and the amount's digits appear as they are.
            Assert.Equal("Invalid Identifier for Rupees Invalid identifier for 5 Invalid Identifier for Only ", IndianCurrency.toWords(5, "zz", false));
        }

        [Fact]
        public void IntFontLoadsTheRupeeFont()
        {
            IndianCurrency.intFont();
            // Passes only if intFont leaves a family named DejaVu Sans Mono among rupeeFont's
            // families.
            Assert.Contains(IndianCurrency.rupeeFont.Families, family => family.Name == "DejaVu Sans Mono");
        }

        [Fact]
        public void DateReadsDayBeforeMonthOrTheGivenFormat()
        {
            // With no format the date is read day first, so 05-06-2020 is 5 June; a given format
            // replaces that order.
            Assert.Equal(new DateTime(2020, 6, 5), IndianDate.date("05-06-2020"));
            Assert.Equal(new DateTime(2020, 6, 5), IndianDate.date("06-05-2020", "MM-dd-yyyy"));
        }
    }
}

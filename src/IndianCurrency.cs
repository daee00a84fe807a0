/*
 * Converts rupee amounts between numbers, Indian-grouped text and words, and parses dates in
 * day-month-year order. For words, toWords first rounds the amount to paise through
 * CurFromatWthDecimal, splits rupees from paise, and spells each part with one of two inWords
 * overloads. One overload is fixed English; the other uses word tables that are built in for Hindi
 * and read from langFor.xml under StartupPath for other languages. The formatters write the "₹ "
 * prefix and "/-" suffix that getVal accepts when parsing back. StartupPath is shared static state
 * and must be set before words are asked for in a language other than English or Hindi.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using XmlSetting;

namespace Indian
{
    public class IndianCurrency
    {
        /// <summary>
        /// Shared by all callers and holds no font until intFont has run; calling intFont again
        /// adds the font again.
        /// </summary>
        public static PrivateFontCollection rupeeFont = new PrivateFontCollection();
        /// <summary>
        /// Adds the embedded font to rupeeFont for GDI+ drawing, and registers the same memory with
        /// GDI through AddFontMemResourceEx so GDI-drawn text in this process can use it too. Any
        /// exception is swallowed, so a failed load leaves rupeeFont without the font and the
        /// caller is not told.
        /// </summary>
        public static void intFont() { 
          try
          {
              // The bytes are copied to unmanaged memory that is never freed, since GDI+ reads the
              // font from it for as long as rupeeFont is used.
              byte[] fontData = Indian.Properties.Resources.Rupakara;
              IntPtr fontMemPtr = Marshal.AllocCoTaskMem(fontData.Length);
              Marshal.Copy(fontData, 0, fontMemPtr, fontData.Length);
              // Receives the count of fonts GDI installed from the block.
              uint dummy = 0;
              rupeeFont.AddMemoryFont(fontMemPtr, fontData.Length);
              AddFontMemResourceEx(fontMemPtr, (uint)fontData.Length, IntPtr.Zero, ref dummy);
              
          }
          catch { }
        }

        /// <summary>
        /// Registers a font held in memory with GDI for this process only; the returned handle is
        /// zero on failure.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);

        /// <summary>
        /// Parses text in the form CurFromat writes with the symbol, e.g. "₹ 1,23,456/-" gives
        /// 123456. Under NumberStyles.Currency the trailing "/-" is taken as the positive sign, and
        /// group separators are matched without checking group sizes, so lakh grouping parses.
        /// int.Parse accepts a fractional part only if its digits are zeros and throws on other
        /// text.
        /// </summary>
        public static int getVal(string cur)
        {
            NumberFormatInfo info = new NumberFormatInfo();
            //now use built in class to parse
            info.CurrencyGroupSeparator = ",";
            info.CurrencySymbol = "₹ ";
            info.CurrencyDecimalSeparator = ".";
            info.PositiveSign = "/-";
            return int.Parse(cur, NumberStyles.Currency, info);
        }

        /// <summary>
        /// Parses the same way as getVal(string), with the symbol chosen by language. "en" and "hi"
        /// both expect "₹ "; any other code keeps the default symbol of a new NumberFormatInfo, so
        /// "₹ " in the text is not matched.
        /// </summary>
        public static int getVal(string cur, string lang)
        {
            NumberFormatInfo info = new NumberFormatInfo();
            info.CurrencyGroupSeparator = ",";
            info.CurrencyDecimalSeparator = ".";
            info.PositiveSign = "/-";
            if (lang == "en")
            {
                info.CurrencySymbol = "₹ ";
            }
            else if (lang == "hi")
            {
                info.CurrencySymbol = "₹ ";
            }
            return int.Parse(cur, NumberStyles.Currency, info);
        }
        /// <summary>
        /// Spells a non-negative amount in English words, lowercased, with a trailing space. The
        /// digits are read from the right in Indian groups. E.g. 123456 gives "FIFTY SIX", then
        /// "FOUR HUNDRED", then "TWENTY THREE THOUSAND", then "ONE LAC", which become "one lac
        /// twenty three thousand four hundred fifty six ".
        /// </summary>
        private static string inWords(long amt)
        {

            // x is the group being read: 1 is the last two digits, 2 the hundreds digit, and 3 to
            // 8 two digits each, from thousand up to neel. From 9 on, each group is a single digit
            // with no scale word.
            int x = 1;//determines during each loop
            long digit;//rem of single digit
            long rem = 0;//rem for last two digit
            // This is what an amount of 0 returns, since the loop never runs for it.
            string word = "Zero ";//buffer for each digit
            string res = "";//will finally contain the word
            while (amt != 0)
            {
                word = "";
                digit = amt % 10;
                amt = amt / 10;
                // Groups other than hundreds also take the next digit, held as tens (tens digit ×
                // 10). At x == 2 rem stays 0 from the reset at the end of the loop.
                if (x == 1 || x == 3 || x == 4 || x == 5 || x == 6 || x == 7 || x == 8)
                {
                    rem = amt % 10;
                    amt = amt / 10;
                    rem = rem * 10;
                }
                // A tens of 1 makes a teen word, e.g. rem 10 plus digit 3 is 13, "THIRTEEN".
                // Otherwise the tens word and the unit word are joined, and both are empty for a
                // 00 pair.
                if (rem == 10)
                {
                    rem += digit;
                    switch (rem)
                    {
                        case 10:
                            word = "TEN ";
                            break;
                        case 11:
                            word = "ELEVEN ";
                            break;
                        case 12:
                            word = "TWELVE ";
                            break;
                        case 13:
                            word = "THIRTEEN ";
                            break;
                        case 14:
                            word = "FOURTEEN ";
                            break;
                        case 15:
                            word = "FIFTEEN ";
                            break;
                        case 16:
                            word = "SIXTEEN ";
                            break;
                        case 17:
                            word = "SEVENTEEN ";
                            break;
                        case 18:
                            word = "EIGHTEEN ";
                            break;
                        case 19:
                            word = "NINETEEN ";
                            break;
                    }
                }
                else
                {
                    switch (rem)
                    {
                        case 20:
                            word = "TWENTY ";
                            break;
                        case 30:
                            word = "THIRTY ";
                            break;
                        case 40:
                            word = "FORTY ";
                            break;
                        case 50:
                            word = "FIFTY ";
                            break;
                        case 60:
                            word = "SIXTY ";
                            break;
                        case 70:
                            word = "SEVENTY ";
                            break;
                        case 80:
                            word = "EIGHTY ";
                            break;
                        case 90:
                            word = "NINETY ";
                            break;
                    }
                    switch (digit)
                    {
                        case 1:
                            word = word + "ONE ";
                            break;
                        case 2:
                            word = word + "TWO ";
                            break;
                        case 3:
                            word = word + "THREE ";
                            break;
                        case 4:
                            word = word + "FOUR ";
                            break;
                        case 5:
                            word = word + "FIVE ";
                            break;
                        case 6:
                            word = word + "SIX ";
                            break;
                        case 7:
                            word = word + "SEVEN ";
                            break;
                        case 8:
                            word = word + "EIGHT ";
                            break;
                        case 9:
                            word = word + "NINE ";
                            break;

                    }
                }
                // A scale word is added only for a non-zero group. So 10005000 gives "ONE CRORE
                // FIVE THOUSAND", with nothing for the empty lakh and hundreds.
                if (x == 2 && digit != 0)
                    word = word + "HUNDRED ";
                else if (digit != 0 || rem != 0)
                {
                    switch (x)
                    {
                        case 3:
                            word = word + "THOUSAND ";
                            break;
                        case 4:
                            word = word + "LAC ";
                            break;
                        case 5:
                            word = word + "CRORE ";
                            break;
                        case 6:
                            word = word + "ARABH ";
                            break;
                        case 7:
                            word = word + "KHARABH ";
                            break;
                        case 8:
                            word = word + "NEEL ";
                            break;
                    }
                }
                // Groups are read from the right, so each new word goes in front of the result.
                res = word + res;
                x = x + 1;
                // Cleared so that the hundreds step, which reads no tens digit, does not reuse the
                // previous tens.
                rem = 0;
            }
            // Lowercased as a whole; the zero case skips this and keeps "Zero ".
            if (res != "")
                word = res.ToLower();
            return word;
        }

        /// <summary>
        /// Same grouping as the English version, but each two-digit group is looked up whole in
        /// numberWords (0 to 99) and its scale word in scaleWords, from hundred at x == 2 upward.
        /// </summary>
        private static string inWords(long amt, string lang)
        {
            int x = 1;//determines during each loop
            long digit;//rem of single digit
            long rem = 0;//rem for last two digit
            string word = "";//buffer for each digit
            string res = "";//will finally contain the word
            // numberWords is indexed by a whole value from 0 to 99. scaleWords runs in order:
            // hundred, thousand, lakh, crore, arab, kharab, neel.
            string[] numberWords = new string[] { };
            string[] scaleWords = new string[] { };
            if (lang == "hi")
            {
                numberWords = new string[100] { "शून्य ", "एक ", "दो ", "तीन ", "चार ", "पांच ", "छः ", "सात ", "आठ ", "नौ ", "दस ", "ग्यारह ", "बारह ", "तेरह ", "चौदह ", "पन्द्रह ", "सोलह ", "सत्रह ", "अठारह ", "उन्नीस ", "बीस ", "इक्कीस ", "बाईस ", "तेईस ", "चौबीस ", "पच्चीस ", "छब्बीस ", "सत्ताईस ", "अठाईस ", "उनतीस ", "तीस ", "इकतीस ", "बत्तीस ", "तैंतीस ", "चौंतीस ", "पैंतीस ", "छत्तीस ", "सैंतीस ", "अड़तीस ", "उनचालीस ", "चालीस ", "इकतालीस ", "बयालीस ", "तिरालीस ", "चौवालीस ", "पैंतालीस ", "छियालीस ", "सैंतालीस ", "अड़तालीस ", "उनचास ", "पचास ", "इक्यावन ", "बावन ", "तिरेपन ", "चौवन ", "पचपन ", "छप्पन ", "सत्तावन ", "अट्ठावन ", "उनसठ ", "साठ ", "इकसठ ", "बासठ ", "तिरेसठ ", "चौसठ ", "पैंसठ ", "छियासठ ", "सरसठ ", "अड़सठ ", "उनहत्तर ", "सत्तर ", "इकत्तर ", "बहत्तर ", "तिहत्तर ", "चौहत्तर ", "पचहत्तर ", "छिहत्तर ", "सतहत्तर ", "अठहत्तर ", "उन्नासी ", "अस्सी ", "इक्यासी ", "बयासी ", "तिरासी ", "चौरासी ", "पचासी ", "छियासी ", "सत्तासी ", "अठासी ", "नवासी ", "नब्बे ", "इकानवे ", "बानवे ", "तिरानवे ", "चौरानवे ", "पंचानवे ", "छियानवे ", "सत्तानवे ", "अठानवे ", "निन्यानवे " };
                scaleWords = new string[] { "सौ ", "हजार ", "लाख ", "करोड़ ", "अरब ", "खरब ", "नील " };
            }
            else
            {
                // Each word is looked up by lang and by the number as text ("0" to "99", then each
                // scale value). A space is appended to each so words can be joined directly.
                XmlSetting.Settings IndL = new Settings("Indian", StartupPath + @"\langFor.xml");
                numberWords = new string[100];
                for (int n = 0; n < 100; n++)
                {
                    numberWords[n] = IndL.GetSettingStr(lang, n.ToString(), "Invalid identifier for " + n) + " ";
                }

                scaleWords = new string[7] {
                    IndL.GetSettingStr(lang, "100", "Invalid identifier for 100") + " ",
                    IndL.GetSettingStr(lang, "1000", "Invalid identifier for 1000") + " ",
                    IndL.GetSettingStr(lang, "100000", "Invalid identifier for 100000") + " ",
                    IndL.GetSettingStr(lang, "10000000", "Invalid identifier for 10000000") + " ",
                    IndL.GetSettingStr(lang, "1000000000", "Invalid identifier for 1000000000") + " ",
                    IndL.GetSettingStr(lang, "100000000000", "Invalid identifier for 100000000000") + " ",
                    IndL.GetSettingStr(lang, "10000000000000", "Invalid identifier for 10000000000000") + " "
                };
            }
            // Zero is spelled with entry 0 here, since the loop below never runs for it.
            if (amt == 0)
            {
                res = numberWords[0];
            }
            while (amt != 0)
            {
                word = "";
                digit = amt % 10;
                amt = amt / 10;
                // Groups 1 and 3 to 8 take two digits. The hundreds group and groups from 9 on
                // take one digit, and rem is cleared so no earlier tens carries over.
                if (x != 2 && x < 9)
                {
                    rem = amt % 10;
                    amt = amt / 10;
                    rem = rem * 10;
                }
                else
                {
                    rem = 0;
                }
                // E.g. 123456 gives entry 56, then entry 4 with the hundred word, then entry 23
                // with the thousand word, then entry 1 with the lakh word.
                rem += digit;
                if (rem != 0)
                    word = numberWords[(int)rem];
                // Group 1 has no scale word, and a zero group gets neither a number word nor a
                // scale word.
                if (x > 1)
                {
                    if (digit != 0 || rem != 0)
                    {
                        // scaleWords[0] is the hundred word, so group x uses index x - 2.
                        word = word + scaleWords[x - 2];
                    }
                }

                res = word + res;
                x = x + 1;
                rem = 0;
            }
            return res;
        }

        /// <summary>
        /// Chooses a pattern just wide enough for the value. Each \\, writes a literal comma, and a
        /// literal is written even when no digit precedes it, so a wider pattern would leave a
        /// leading comma. E.g. 1234567 uses "##\,##\,##0" and gives "12,34,567". Below 100000,
        /// "##,##0" groups with the culture's separator. Values of 16 or more digits put the extra
        /// digits before the first comma.
        /// </summary>
        public static string CurFromat(long x, bool symbl)
        {
            string res = "";
            if (x >= 10000000000000)
            {
                res = x.ToString("##\\,##\\,##\\,##\\,##\\,##\\,##0;");
            }
            else if (x >= 100000000000)
            {
                res = x.ToString("##\\,##\\,##\\,##\\,##\\,##0;");
            }
            else if (x >= 1000000000)
            {
                res = x.ToString("##\\,##\\,##\\,##\\,##0;");
            }
            else if (x >= 10000000)
            {
                res = x.ToString("##\\,##\\,##\\,##0;");
            }
            else if (x >= 100000)
            {
                res = x.ToString("##\\,##\\,##0;");
            }
            else
                res = x.ToString("##,##0;");
            // With the symbol, the text matches what getVal parses, e.g. "₹ 12,34,567/-".
            if (symbl)
                return "₹ " + res + "/-";
            else
                return res;
        }

        /// <summary>
        /// Uses the same pattern choice as CurFromat, with two decimal places, so the value is
        /// rounded to paise. E.g. 123456.789 gives "1,23,456.79".
        /// </summary>
        public static string CurFromatWthDecimal(decimal x, bool symbl)
        {
            string res = "";
            if (x >= 10000000000000)
            {
                res = x.ToString("##\\,##\\,##\\,##\\,##\\,##\\,##0.00;");
            }
            else if (x >= 100000000000)
            {
                res = x.ToString("##\\,##\\,##\\,##\\,##\\,##0.00;");
            }
            else if (x >= 1000000000)
            {
                res = x.ToString("##\\,##\\,##\\,##\\,##0.00;");
            }
            else if (x >= 10000000)
            {
                res = x.ToString("##\\,##\\,##\\,##0.00;");
            }
            else if (x >= 100000)
            {
                res = x.ToString("##\\,##\\,##0.00;");
            }
            else
                res = x.ToString("##,##0.00;");
            if (symbl)
                return "₹ " + res + "/-";
            else
                return res;
        }

        public static String toWords(decimal amnt, string lang, bool paise)
        {
            // Rounds to paise by formatting and parsing back. decimal.Parse's default style
            // accepts the commas as group separators, and the parsed value keeps its two decimal
            // places for the split below.
            amnt = decimal.Parse(CurFromatWthDecimal(amnt, false));
            String words = "";
            // A negative amount returns an empty string.
            if (amnt >= 0)
            {
                // An empty lang is treated as English.
                if (lang == "" || lang == "en")
                {
                    if (paise)
                    {
                        long num = 0;
                        // E.g. 1234.50 splits into "1234" and "50", giving "Rupees One thousand
                        // two hundred thirty four and paise fifty only".
                        string numstr = amnt.ToString();
                        string[] numara = numstr.Split('.');
                        Int64.TryParse(numara[0], out num);
                        string wrd = inWords(num);
                        // inWords returns lowercase text, so its first letter is uppercased and
                        // put back in front.
                        string low = wrd.Remove(0, 1);
                        wrd = wrd.Substring(0, 1).ToUpper();
                        if (numara.Length > 1)
                        {
                            // Padding with a zero and keeping two characters reads a one-digit
                            // part such as "5" as 50 paise, not 5.
                            numara[1] = numara[1] + "0";
                            numara[1] = numara[1].Substring(0, 2);
                            Int64.TryParse(numara[1], out num);
                            words = "Rupees " + low.Insert(0, wrd)+"and paise " + inWords(num)+"only";
                        }
                        else
                        {
                            words = "Rupees " + low.Insert(0, wrd) + "and paise zero only";
                        }
                    }
                    else if ((long)amnt == 0)
                    {
                        words = "Rupees Zero only";
                    }
                    else
                    {
                        // The cast drops any paise without rounding, e.g. 99.99 is spelled as 99.
                        string wrd = inWords((long)amnt);
                        string low = wrd.Remove(0, 1);
                        wrd = wrd.Substring(0, 1).ToUpper();
                        words = "Rupees " + low.Insert(0, wrd) + "only";
                    }
                }
                else
                {
                    // Holds, in order, the words for rupees, paise, zero and only.
                    string[] txt = new string[] { };

                    if (lang == "hi")
                    {
                        txt = new string[4] { "रुपये ", "पैसे ", "शुन्य ", "मात्र" };
                    }
                    else
                    {
                        // Reads the four words from langFor.xml under StartupPath by lang, with a
                        // space added to each.
                        XmlSetting.Settings IndL = new Settings("Indian", StartupPath + @"\langFor.xml");
                        txt = new string[4] { IndL.GetSettingStr(lang, "Rupees", "Invalid Identifier for Rupees") + " ", IndL.GetSettingStr(lang, "Paise", "Invalid Identifier for Paise") + " ", IndL.GetSettingStr(lang, "0", "Invalid Identifier for 0") + " ", IndL.GetSettingStr(lang, "Only", "Invalid Identifier for Only") + " " };
                    }
                    if (paise)
                    {
                        Int64 num;
                        string numstr = amnt.ToString();
                        string[] numara = numstr.Split('.');
                        Int64.TryParse(numara[0], out num);
                        string wrd = inWords(num, lang);
                        if (numara.Length > 1)
                        {
                            // The paise digits are parsed as they stand, with no padding, e.g.
                            // "05" gives 5.
                            Int64.TryParse(numara[1], out num);
                        }
                        else
                        {
                            num = 0;
                        }
                        // Zero paise is spelled with the language's zero word, txt[2].
                        if (num > 0)
                        {
                            words = txt[0] + wrd + txt[1] + inWords(num, lang) + txt[3];
                        }
                        else
                        {
                            words = txt[0] + wrd + txt[1] + txt[2] + txt[3];
                        }
                    }
                    else
                    {
                        // The cast drops paise; an amount under one rupee is spelled with
                        // numberWords[0].
                        string wrd = inWords((long)amnt, lang);
                        words = txt[0] + wrd + txt[3];
                    }
                }
            }
            return words;
        }
        /// <summary>
        /// Folder that holds langFor.xml; it is read each time words are built for a language other
        /// than English or Hindi.
        /// </summary>
        public static string StartupPath { get; set; }
    }
    public class IndianDate{

        /// <summary>
        /// A fresh DateTimeFormatInfo with this short date pattern reads a numeric date day first.
        /// Text that does not parse makes DateTime.Parse throw.
        /// </summary>
        public static DateTime date(string dt)
        {
            DateTimeFormatInfo info = new DateTimeFormatInfo();
            info.ShortDatePattern = "dd-MM-yyyy";
            return DateTime.Parse(dt, info);
        }

        /// <summary>
        /// Works like date(string), except the caller's short date pattern decides the order of
        /// day, month and year.
        /// </summary>
        public static DateTime date(string dt, string fmt)
        {
            DateTimeFormatInfo info = new DateTimeFormatInfo();
            info.ShortDatePattern = fmt;
            return DateTime.Parse(dt, info);
        }
    }
}

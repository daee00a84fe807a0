// The library's one short example: dotnet run --project example -- AMOUNT [LANG] [DATE]
using System;
using System.Globalization;
using Indian;

class Program
{
    static void Main(string[] args)
    {
        // The first argument is required and parsed with the invariant culture, so a dot is the
        // decimal separator on any machine locale.
        decimal amount = decimal.Parse(args[0], CultureInfo.InvariantCulture);
        string lang = args.Length > 1 ? args[1] : "en";
        // StartupPath is assigned before any other IndianCurrency call below.
        IndianCurrency.StartupPath = AppContext.BaseDirectory;
        IndianCurrency.intFont();
        foreach (var family in IndianCurrency.rupeeFont.Families)
            Console.WriteLine(family.Name);
        Console.WriteLine(IndianCurrency.CurFromatWthDecimal(amount, true));
        // The cast drops the fraction, so 12.9 becomes 12; the formatted text is then read back by
        // getVal.
        Console.WriteLine(IndianCurrency.getVal(IndianCurrency.CurFromat((long)amount, true)));
        Console.WriteLine(IndianCurrency.toWords(amount, lang, true));
        // The date argument is optional and is printed as year-month-day.
        if (args.Length > 2)
            Console.WriteLine(IndianDate.date(args[2]).ToString("yyyy-MM-dd"));
    }
}

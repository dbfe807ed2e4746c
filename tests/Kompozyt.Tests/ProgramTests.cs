/*
 * Runs the program's entry point with no arguments while Console output is captured in a
 * StringWriter, then compares the printed lines with the expected sections. Each section starts
 * with an empty line and its number. The seven people are listed in sections 1, 3 and 4, and
 * section 5 leaves out the first of them.
 */
using Kompozyt;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void MainPrintsTheFiveSections()
    {
        var wyjście = new StringWriter();
        var poprzednie = Console.Out;
        Console.SetOut(wyjście);
        // The finally block restores the previous Console.Out even if the entry point throws, so
        // later tests still write to the real console.
        try { typeof(Kierownik).Assembly.EntryPoint!.Invoke(null, new object[] { Array.Empty<string>() }); }
        finally { Console.SetOut(poprzednie); }

        string[] osoby =
        {
            "Jan Kowalski (rektor)",
            "Maria Nowak (prorektor ds współpracy z otoczeniem gospodarczym)",
            "Piotr Wiśniewski (dziekan)",
            "Katarzyna Lewandowska (prodziekan ds. studentów)",
            "Barbara Kamińska (prodziekan ds. finansów)",
            "Ewa Zielińska (kierownik katedry)",
            "Magdalena Wójcik (laborant, planista)",
        };
        var oczekiwane = new List<string> { "", "1" };
        oczekiwane.AddRange(osoby);
        oczekiwane.AddRange(new[] { "", "2", "Liczba elementów: 7", "", "3", "Liczba elementów w tablicy: 7" });
        oczekiwane.AddRange(osoby);
        oczekiwane.AddRange(new[] { "", "4", "Liczba elementów w tablicy: 7" });
        oczekiwane.AddRange(osoby);
        oczekiwane.AddRange(new[] { "", "5" });
        oczekiwane.AddRange(osoby.Skip(1));
        oczekiwane.AddRange(new[] { "6", "6" });

        // Split returns an empty element after the final newline, and SkipLast(1) drops it.
        Assert.Equal(oczekiwane, wyjście.ToString().Split(Environment.NewLine).SkipLast(1));
    }
}

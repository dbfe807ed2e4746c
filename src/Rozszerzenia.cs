/*
 * Runs a new counting or flattening visitor through the manager's PrzyjmijWizytę, starting from 0,
 * and returns what that visitor gathered.
 */
namespace Kompozyt;

public static class Rozszerzenia
{
    public static int Licz(this Kierownik kierownik)
    {
        OdwiedzającyZliczający zliczający = new();
        kierownik.PrzyjmijWizytę(zliczający, 0);
        return zliczający.Licznik;
    }

    public static IPracownik[] DoTablicy(this Kierownik kierownik)
    {
        OdwiedzającySpłaszczający spłaszczający = new();
        kierownik.PrzyjmijWizytę(spłaszczający, 0);
        // ToArray returns a new array copied from the visitor's list.
        return spłaszczający.Lista.ToArray();
    }
}

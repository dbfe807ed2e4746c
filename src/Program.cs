/*
 * Builds a small university hierarchy that contains a cycle and runs five traversals over it:
 * printing, counting, flattening with a local visitor, Kierownik.ToList, and direct enumeration
 * with LINQ. Each pass relies on the previous one having cleared every visited flag, which the
 * root's final Resetuj does.
 */
namespace Kompozyt
{
    using System.Linq;

    class Program
    {
        static void Main(string[] args)
        {
            // Przykład użycia wzorca Visitor do przechodzenia grafu hierarchii

            Pracownik prorektor = new Pracownik(
                "Maria", "Nowak",
                "prorektor ds współpracy z otoczeniem gospodarczym");
            Kierownik dziekan = new Kierownik(
                "Piotr", "Wiśniewski", "dziekan");
            Kierownik kierownik_katedry = new Kierownik(
                "Ewa", "Zielińska", "kierownik katedry");
            Kierownik prodziekan_studenci = new Kierownik(
                "Katarzyna", "Lewandowska", "prodziekan ds. studentów");
            Pracownik laborant = new Pracownik(
                "Magdalena", "Wójcik", "laborant, planista");
            Kierownik prodziekan_finanse = new Kierownik(
                "Barbara", "Kamińska", "prodziekan ds. finansów");
            Kierownik rektor = new Kierownik(
                "Jan", "Kowalski", "rektor");

            rektor.DodajPodwładnych(prorektor);
            rektor.DodajPodwładnych(dziekan);
            dziekan.DodajPodwładnych(prodziekan_studenci);
            dziekan.DodajPodwładnych(prodziekan_finanse);
            dziekan.DodajPodwładnych(kierownik_katedry);
            // This closes a cycle from dziekan to kierownik_katedry and back. The visited flag
            // skips the second dziekan, so seven distinct employees are reached.
            kierownik_katedry.DodajPodwładnych(dziekan);
            kierownik_katedry.DodajPodwładnych(laborant);

            Console.WriteLine("\n1");
            IOdwiedzający odwiedzającyWyświetlający = new OdwiedzającyWyświetlającyInformacje();
            // Output is in pre-order: rektor, prorektor, dziekan, both prodziekan nodes,
            // kierownik_katedry, then laborant.
            rektor.PrzyjmijWizytę(odwiedzającyWyświetlający);

            Console.WriteLine("\n2");
            OdwiedzającyZliczający odwiedzającyZliczający =
                                        new OdwiedzającyZliczający();
            // Licznik ends at 7, one per distinct node reached.
            rektor.PrzyjmijWizytę(odwiedzającyZliczający);
            Console.WriteLine($"Liczba elementów: " +
                                $"{odwiedzającyZliczający.Licznik}");

            Console.WriteLine("\n3");
            // Inside Program this name binds to the nested visitor below, not to the
            // namespace-level class of the same name, which is why TablicaPracowników is
            // available.
            OdwiedzającySpłaszczający odwiedzającySpłaszczający =
                    new OdwiedzającySpłaszczający();
            rektor.PrzyjmijWizytę(odwiedzającySpłaszczający);
            Console.WriteLine($"Liczba elementów w tablicy: " +
                $"{odwiedzającySpłaszczający.TablicaPracowników.Length}");

            foreach (IPracownik pracownik in
                                    odwiedzającySpłaszczający.
                                    TablicaPracowników)
            {
                Console.WriteLine(pracownik.ToString());
            }

            Console.WriteLine("\n4");
            // Returns the same seven nodes, with rektor first.
            List<IPracownik> tablicaPracowników = rektor.ToList();
            Console.WriteLine($"Liczba elementów w tablicy: " +
                              $"{tablicaPracowników?.Count}");
            foreach (IPracownik pracownik in tablicaPracowników)
            {
                Console.WriteLine(pracownik.ToString());
            }

            Console.WriteLine("\n5");
            // Enumeration skips index 0 of the flattened list, so this prints the six nodes below
            // rektor and not rektor itself.
            foreach(IPracownik pracownik in rektor)
            {
                Console.WriteLine(pracownik.ToString());
            }
            // Count walks the enumerator again, which rebuilds the list with a fresh traversal,
            // and prints 6.
            Console.WriteLine(rektor.Count());

            IEnumerable<string> tablicaStanowisk = rektor.
                Select(pracownik => pracownik.ToString());

            // Select is lazy; Count triggers another traversal and also prints 6.
            Console.WriteLine(tablicaStanowisk.Count());
        }

        class OdwiedzającyWyświetlającyInformacje : IOdwiedzający
        {
            public void Odwiedź(IPracownik pracownik)
            {
                Console.WriteLine(pracownik.ToString());
            }
        }

        class OdwiedzającyZliczający : IOdwiedzający
        {
            public int Licznik { get; private set; }

            public void Odwiedź(IPracownik pracownik)
            {
                Licznik += 1;
            }
        }

        class OdwiedzającySpłaszczający : IOdwiedzający
        {
            List<IPracownik> lista = new List<IPracownik>();

            public IPracownik[] TablicaPracowników
            {
                // Each read copies the list into a new array.
                get { return lista.ToArray(); }
            }

            public void Odwiedź(IPracownik pracownik)
            {
                lista.Add(pracownik);
            }
        }
    }
}

/*
 * Builds a small hierarchy of managers and workers and checks how it is traversed. The hierarchy
 * includes a two-manager cycle and a manager with no subordinates. A collecting visitor records
 * the order in which PrzyjmijWizytę reaches people, while ToList, DoTablicy, Licz and plain
 * enumeration are checked against the same depth-first order. People are compared through their
 * string forms because they are themselves enumerable.
 */
using Kompozyt;
using Xunit;

public class HierarchiaTests
{
    /// <summary>
    /// Visitor that only appends each person it is handed, so its list shows both the visit order
    /// and any repeats.
    /// </summary>
    class Zbierający : IOdwiedzający
    {
        public List<IPracownik> Lista { get; } = new();
        public void Odwiedź(IPracownik pracownik) => Lista.Add(pracownik);
    }

    // Kierownik is itself enumerable, so xunit would compare managers element by element, through the cycle.
    static void Równe(IEnumerable<IPracownik> oczekiwane, IEnumerable<IPracownik> rzeczywiste) =>
        Assert.Equal(oczekiwane.Select(o => o.ToString()), rzeczywiste.Select(r => r.ToString()));

    // szef → [a, d, pusty]; d → [k]; k → [d, p]: a cycle d ↔ k, and pusty with no subordinates.
    static (Kierownik szef, Kierownik d, Kierownik k, Kierownik pusty, IPracownik[] wszyscy) Hierarchia()
    {
        var szef = new Kierownik("Jan", "Szef", "rektor");
        var a = new Pracownik("Anna", "A", "sekretarka");
        var d = new Kierownik("Dawid", "D", "dziekan");
        var k = new Kierownik("Kinga", "K", "kierownik katedry");
        var p = new Pracownik("Paweł", "P", "laborant");
        var pusty = new Kierownik("Piotr", "Pusty", "prodziekan");
        szef.DodajPodwładnych(a, d, pusty);
        d.DodajPodwładnych(k);
        k.DodajPodwładnych(d, p);
        return (szef, d, k, pusty, new IPracownik[] { szef, a, d, k, p, pusty });
    }

    [Fact]
    public void WalkVisitsEachPersonOnceDepthFirstAndCanBeRepeated()
    {
        var h = Hierarchia();
        var pierwszy = new Zbierający();
        var drugi = new Zbierający();
        var odK = new Zbierający();

        // Visiting twice from the same root must give the same list both times, so the walk keeps
        // no leftover state between calls.
        h.szef.PrzyjmijWizytę(pierwszy);
        h.szef.PrzyjmijWizytę(drugi);
        h.k.PrzyjmijWizytę(odK);

        Równe(h.wszyscy, pierwszy.Lista);
        Równe(h.wszyscy, drugi.Lista);
        // Starting at k gives k, then d, then p (wszyscy[4]), and d's own subordinate k is not
        // visited a second time.
        Równe(new[] { h.k, h.d, h.wszyscy[4] }, odK.Lista);
    }

    [Fact]
    public void ToListStartsWithTheManager()
    {
        var h = Hierarchia();

        Równe(h.wszyscy, h.szef.ToList());
        Równe(new IPracownik[] { h.pusty }, h.pusty.ToList());
    }

    [Fact]
    public void EnumerationSkipsTheManagerAndWorksOnASnapshot()
    {
        var h = Hierarchia();
        // Plain enumeration yields everyone reachable except szef himself.
        Równe(h.wszyscy.Skip(1), h.szef);

        using var iterator = h.szef.GetEnumerator();
        // This subordinate is added after GetEnumerator and must not appear, so the enumerator
        // works on the list as it was when the enumerator was created.
        h.szef.DodajPodwładnych(new Pracownik("Nowy", "N", "asystent"));
        var widziani = new List<IPracownik>();
        while (iterator.MoveNext())
            widziani.Add(iterator.Current);
        Równe(h.wszyscy.Skip(1), widziani);

        // After Reset, the first element is again Anna, the first subordinate.
        iterator.Reset();
        Assert.True(iterator.MoveNext());
        Assert.Same(h.wszyscy[1], iterator.Current);
    }

    [Fact]
    public void LiczAndDoTablicyCoverEveryoneReachable()
    {
        var h = Hierarchia();

        // Six counts szef plus each reachable person once, although d and k point at each other.
        Assert.Equal(6, h.szef.Licz());
        Równe(h.szef.ToList(), h.szef.DoTablicy());
    }
}

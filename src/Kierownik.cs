/*
 * Makes a manager a composite node: a visit goes to the manager, then depth-first to each
 * subordinate whose odwiedzony flag is unset, which breaks cycles. When a manager's outermost call
 * ends, it clears the flags it set so the next traversal starts fresh. ToList and enumeration each
 * run such a traversal.
 */
namespace Kompozyt
{
    public class Kierownik : Pracownik, IEnumerable<IPracownik>
    {
        List<IPracownik> podwładni = new List<IPracownik>();
        /// <summary>
        /// Holds the depth at which this manager's outermost visit began. It is null between
        /// traversals, so only that outermost call resets the flags.
        /// </summary>
        int? głębokośćPierwszegoKierownika = null;

        public Kierownik(string imię, string nazwisko, string stanowisko) :
            base(imię, nazwisko, stanowisko)
        { }

        public void DodajPodwładnych(params IPracownik[] podwładni)
        {
            this.podwładni.AddRange(podwładni);
        }

        public override void PrzyjmijWizytę(IOdwiedzający odwiedzający, int głębokość = 0)
        {
            if (głębokośćPierwszegoKierownika == null) 
                głębokośćPierwszegoKierownika = głębokość;

            base.PrzyjmijWizytę(odwiedzający, głębokość);

            if (podwładni.Count > 0)
            {
                // The cast requires every subordinate to derive from Pracownik; any other
                // IPracownik implementation throws InvalidCastException here.
                foreach (Pracownik podwładny in podwładni)
                {
                    if (!podwładny.odwiedzony)
                        podwładny.PrzyjmijWizytę(odwiedzający, głębokość + 1);
                }
            }

            if (głębokość == głębokośćPierwszegoKierownika)
            {
                Resetuj();
                głębokośćPierwszegoKierownika = null;
            }
        }

        public override void Resetuj()
        {
            // Clearing this node first stops the recursion on a cycle: when a subordinate loops
            // back here, this flag already reads false.
            base.Resetuj();
            foreach (Pracownik podwładny in podwładni)
            {
                if (podwładny.odwiedzony)
                    podwładny.Resetuj();
            }
        }

        public List<IPracownik> ToList()
        {
            OdwiedzającySpłaszczający odwiedzającySpłaszczający = 
                new OdwiedzającySpłaszczający();        
            PrzyjmijWizytę(odwiedzającySpłaszczający);
            return odwiedzającySpłaszczający.Lista;
        }

        public IEnumerator<IPracownik> GetEnumerator()
        {
            return new IteratorPodwładnych(this);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    class OdwiedzającySpłaszczający : IOdwiedzający
    {
        public List<IPracownik> Lista { get; private set; } = 
            new List<IPracownik>();
        
        public void Odwiedź(IPracownik pracownik)
        {
            Lista.Add(pracownik);
        }
    }
}

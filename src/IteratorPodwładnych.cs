/*
 * Enumerates a manager's hierarchy over a list snapshot taken once, at construction, through
 * Kierownik.ToList.
 */
namespace Kompozyt
{
    using System.Collections;

    public class IteratorPodwładnych : IEnumerator<IPracownik>
    {
        int indeksBieżącegoElementu = 0;
        List<IPracownik> listaPodwładnych = null;

        public IteratorPodwładnych(Kierownik kierownik)
        {
            listaPodwładnych = kierownik.ToList();
        }

        public IPracownik Current
        {
            get { return listaPodwładnych[indeksBieżącegoElementu]; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public void Dispose()
        { }

        public bool MoveNext()
        {
            // The first call moves to index 1, so element 0 is never yielded; ToList fills that
            // slot with the manager itself.
            indeksBieżącegoElementu++;
            return indeksBieżącegoElementu < listaPodwładnych.Count;
        }

        public void Reset()
        {
            indeksBieżącegoElementu = 0;
        }
    }
}

/*
 * Visitor that ignores the visited IPracownik and only counts Odwiedź calls in Licznik, starting
 * at zero.
 */
namespace Kompozyt
{
    internal class OdwiedzającyZliczający : IOdwiedzający
    {
        public int Licznik { get; private set; }

        public void Odwiedź(IPracownik pracownik)
        {
            Licznik++;
        }
    }
}

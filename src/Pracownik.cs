/*
 * Holds one leaf employee, formatted as names plus position, and a visited flag that managers read
 * and clear during traversals.
 */
namespace Kompozyt
{
    public class Pracownik : IPracownik
    {
        private string imię;
        private string nazwisko;
        private string stanowisko;
        protected internal bool odwiedzony = false;

        public Pracownik(string imię, string nazwisko, string stanowisko)
        {
            this.imię = imię;
            this.nazwisko = nazwisko;
            this.stanowisko = stanowisko;
        }

        public override string ToString()
        {
            return $"{imię} {nazwisko} ({stanowisko})";
        }

        public virtual void PrzyjmijWizytę(IOdwiedzający odwiedzający, int głębokość = 0)
        {
            odwiedzający.Odwiedź(this);
            // The flag stays true until Resetuj clears it, which Kierownik does when its outermost
            // visit ends.
            odwiedzony = true;
        }

        public virtual void Resetuj()
        {
            odwiedzony = false;
        }
    }
}

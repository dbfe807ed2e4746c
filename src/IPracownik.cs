/*
 * Declares the node side of the visitor: accepting a visitor at a given depth.
 */
namespace Kompozyt
{
    public interface IPracownik
    {
        void PrzyjmijWizytę(IOdwiedzający odwiedzający, int głębokość);
    }
}

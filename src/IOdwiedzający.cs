/*
 * Declares the visitor callback that each employee node invokes on itself.
 */
namespace Kompozyt
{
    public interface IOdwiedzający
    {
        void Odwiedź(IPracownik pracownik);
    }
}

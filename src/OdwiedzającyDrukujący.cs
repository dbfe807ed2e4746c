/*
 * Writes each visited employee to the console using its ToString text.
 */
namespace Kompozyt;

internal class OdwiedzającyDrukujący : IOdwiedzający
{
    public void Odwiedź(IPracownik pracownik)
    {
        Console.WriteLine(pracownik);
    }
}

/*
 * Visitor that writes each visited IPracownik's ToString result to the console as one line.
 */
using System;

namespace Kompozyt
{
    internal class OdwiedzającyWyświetlającyInformację : IOdwiedzający
    {
        public void Odwiedź(IPracownik pracownik)
        {
            Console.WriteLine(pracownik.ToString());
        }
    }
}

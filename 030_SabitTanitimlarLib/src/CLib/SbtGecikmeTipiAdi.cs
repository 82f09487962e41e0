/*
 * Serializable id-and-name pair, filled by SbtGecikmeTipiIslem.GecikmeTipiListe with codes 1 to 4.
 */
using System;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable]
    public class SbtGecikmeTipiAdi
    {
        public int Id = 0;
        public string Adi = "";
    }
}

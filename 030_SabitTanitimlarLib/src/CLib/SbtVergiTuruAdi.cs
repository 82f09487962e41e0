/*
 * Serializable code-and-name pair that SbtVergiTuruIslem fills for codes 1 to 12.
 */
using System;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable]
    public class SbtVergiTuruAdi
    {
        public int Id = 0;

        public string Adi = "";
    }
}

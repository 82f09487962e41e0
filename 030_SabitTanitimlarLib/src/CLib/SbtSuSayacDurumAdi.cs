/*
 * Serializable code-and-name pair returned by SbtSuSayacDurum for one entry.
 */
using System;

namespace SabitTanitimlar.Lib.CLib
{
   [Serializable]
   public class SbtSuSayacDurumAdi
    {
       public int Id = 0;

       public string Adi = "";
    }
}

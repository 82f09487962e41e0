/*
 * Holds one declaration type entry, an int code with a full and a short display name, and a
 * wrapper class that carries a list of such entries.
 */
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CLib
{
    public class GelirBeyanTipiAdi
    {
        public int Tipi = 0;
        public string TipiAdi = "";
        public string TipiKisaAdi = "";
    }


    public class GelirBeyanListe
    {
        public List<GelirBeyanTipiAdi> BeyanListe = new List<GelirBeyanTipiAdi>();
    }
}

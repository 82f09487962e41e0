/*
 * Holds one beyan row for mobile output. Text fields start as empty strings, the two dates start
 * as null, and KayitVarMi stays false until the filler marks the row as found.
 */
using System;

namespace BireyKurum.Lib.EMobil.Lib
{
    public class EMobilBeyanCL
    {
        public long Id { get; set; }
        public string BolgeAdi { get; set; }
        public string BeyanTipi { get; set; }
        public long BeyanSicilSira { get; set; }
        public string BeyanAciklama { get; set; }
        /// <summary>
        /// Null here means no date is present.
        /// </summary>
        public Nullable<DateTime> BeyanTarihi { get; set; } //Nullable
        public Nullable<DateTime> KabulTarihi { get; set; } //Nullable
        public string BeyanAdres { get; set; }
        public bool BeyanKapalimi { get; set; }
        public bool KayitVarMi { get; set; }

        /// <summary>
        /// Strings are set to "" rather than left null, so a serialized empty object carries empty
        /// text.
        /// </summary>
        public EMobilBeyanCL()
        {
            Id = 0;
            this.BolgeAdi = "";
            this.BeyanTipi = "";
            this.BeyanSicilSira = 0;
            this.BeyanAciklama = "";
            this.BeyanTarihi = null;
            this.KabulTarihi = null;
            this.BeyanAdres = "";
            this.BeyanKapalimi = false;
            this.KayitVarMi = false;
        }
    }
}

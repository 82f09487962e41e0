/*
 * Holds everything one call exchanges in a single object: search fields, a user id, a result flag
 * with its message, a HareketGormusMu flag, one SbtVergiKalemiCL, lists of items, groups and type
 * names, a DataSet and a ServisIstek.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{ 
    public class SbtVergiKalemiType
    {
        /// <remarks/>
        public int aramaTuru = 0;

        /// <remarks/>
        public long aramaKodu = 0;

        /// <remarks/>
        public string aramaAdi = "";

        /// <remarks/>
        public long KulaniciId = 0;

        /// <remarks/>
        public bool IslemSonuc = false;

        /// <remarks/>
        public string IslemSonucAciklama = "";

        /// <remarks/>
        public bool HareketGormusMu = false;

        /// <remarks/>
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();

        /// <remarks/>
        public List<SbtVergiKalemiCL> Liste = new List<SbtVergiKalemiCL>();

        /// <remarks/>
        public List<SbtVergiGrubuCL> VergiGrubu = new List<SbtVergiGrubuCL>();

        /// <remarks/>
        public List<SbtVergiTuruAdi> VergiTurleri = new List<SbtVergiTuruAdi>();

        /// <remarks/>
        public List<SbtGecikmeTipiAdi> GecikmeTurleri = new List<SbtGecikmeTipiAdi>();

        /// <remarks/>
        public DataSet Data = new DataSet();

        /// <remarks/>
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Every field starts non-null: a new instance has zero search codes, empty strings,
        /// IslemSonuc false and empty lists, so callers can add to the lists without null checks.
        /// The constructor repeats the initializer values for six fields and leaves the rest as
        /// initialized.
        /// </summary>
        public SbtVergiKalemiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            KulaniciId = 0;
            VergiKalemi = new SbtVergiKalemiCL();
            Liste = new List<SbtVergiKalemiCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}

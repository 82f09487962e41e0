/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and message, one SbtMeslekOdaCL, a
 * list of them, a ServisIstek and two DataSets, DtmeslekOdasiListe and Data, as public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtMeslekOdaType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtMeslekOdaCL MeslekOda = new SbtMeslekOdaCL();
        public List<SbtMeslekOdaCL> Liste = new List<SbtMeslekOdaCL>();

        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Both DataSets come only from their initializers, and the constructor replaces neither of
        /// them.
        /// </summary>
        public DataSet DtmeslekOdasiListe = new DataSet();
        public DataSet Data = new DataSet();

        public SbtMeslekOdaType()
        {
            // Assigns the lookup fields, the record, the list and ServisKontrol, and leaves the
            // result pair and both DataSets at their initializer values.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            MeslekOda = new SbtMeslekOdaCL();
            Liste = new List<SbtMeslekOdaCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}

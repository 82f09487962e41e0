/*
 * Bundles aramaTuru, aramaKodu and aramaAdi with a result flag and message, one SbtUyrukCL, a list
 * of them, a ServisIstek and two DataSets, DtUyrukListe and Data, as public fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtUyrukType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public SbtUyrukCL Uyruk = new SbtUyrukCL();
        public List<SbtUyrukCL> Liste = new List<SbtUyrukCL>();

        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Neither DataSet is replaced in the constructor, so each comes from its initializer.
        /// </summary>
        public DataSet DtUyrukListe = new DataSet();
        public DataSet Data = new DataSet();

        public SbtUyrukType()
        {
            // Assigns the search fields, Uyruk, Liste and ServisKontrol, and leaves the result
            // pair and the DataSets as their initializers set them.
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            Uyruk = new SbtUyrukCL();
            Liste = new List<SbtUyrukCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}

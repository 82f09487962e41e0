/*
 * Carries a request and its result. Going in are header and detail records for the tanitim and fis
 * data, a Beyan, a VergiKalemi, the BeyanTipiVergiListe list and a TahakkukDetayList. IslemSonuc,
 * IslemSonucAciklama, MaxFisNo and Data come back. Members mix fields and properties, but between
 * the initializers and the constructor every reference member is created, so a fresh object has no
 * null record or list.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using GenThk.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class PazarYeriTopluTahakkukType
    {
        public ServisIstek ServisKontrol { get; set; }
        public Boolean IslemSonuc { get; set; }
        public Int64 MaxFisNo { get; set; }
        public int ModulKodu = 0;
        /// <summary>
        /// TahakkukDetayKayitEdilsinmi starts false, and ModulKodu and BeyanTipi start at 0.
        /// </summary>
        public Boolean TahakkukDetayKayitEdilsinmi = false;
        /// <summary>
        /// InNotDetayIdler and InDetayIdler hold their ids as strings, not lists. Both start empty.
        /// </summary>
        public string InNotDetayIdler = "";
        public string InDetayIdler = "";
        public Int64 UniqueIndexKontrol { get; set; }

        public List<BvkTahakkukDetayCL> TahakkukDetayList = new List<BvkTahakkukDetayCL>();
        public string LogIslemNo = "";

        public string IslemSonucAciklama = "";
        public GenThkPazarYeriTanitimBaslikCL PazarYeriTanitimBaslik { get; set; }
        public GenThkPazarYeriTanitimDetayCL PazarYeriTanitimDetay { get; set; }
        public int BeyanTipi = 0;
        public List<SbtBeyanTipiVergiKalemiCL> BeyanTipiVergiListe = new List<SbtBeyanTipiVergiKalemiCL>();
        public SbtVergiKalemiCL VergiKalemi { get; set; }
        public BvkBeyanCL Beyan { get; set; }

        public GenThkPazarYeriFisBaslikCL GenThkPazarYeriFisBaslikCL { get; set; }
        public GenThkPazarYeriFisDetayCL GenThkPazarYeriFisDetayCL { get; set; }


        public DataSet Data { get; set; }
        /// <summary>
        /// TahakkukTarihi is a public field with no initializer, and the constructor does not touch
        /// it. It therefore starts null, unlike the MinValue dates in sibling types.
        /// </summary>
        public System.Nullable<DateTime> TahakkukTarihi;

        public PazarYeriTopluTahakkukType()
        {
            ServisKontrol = new ServisIstek();
            IslemSonuc = false;
            IslemSonucAciklama = "";
            InNotDetayIdler = "";
            // LogIslemNo starts as "0", which replaces the empty string from its initializer.
            LogIslemNo = "0";
            PazarYeriTanitimBaslik = new GenThkPazarYeriTanitimBaslikCL();
            PazarYeriTanitimDetay = new GenThkPazarYeriTanitimDetayCL();
            Data = new DataSet();
            MaxFisNo = 0;
            BeyanTipi = 0;
            UniqueIndexKontrol = 0;
            VergiKalemi = new SbtVergiKalemiCL();

            GenThkPazarYeriFisBaslikCL = new GenThkPazarYeriFisBaslikCL();
            GenThkPazarYeriFisDetayCL = new GenThkPazarYeriFisDetayCL();
            Beyan = new BvkBeyanCL();
        }
    }
}

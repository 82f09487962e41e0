/*
 * Defines SbtVergiKalemiOdemePlaniTablo, a row for one VergiKalemi in a Yili with its installment
 * count, OdemePlaniSira and up to four VadeTarihi values. It also defines a carrier with Yili,
 * BeyanTipi and LogIslemNo, one SbtVergiKalemiOdemePlaniCL, a list of these rows, a
 * GelirBeyanListe and a ServisIstek.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    /// <summary>
    /// There is no constructor, so VergiKalemiAdi starts as null and the numbers start at 0.
    /// </summary>
    public class SbtVergiKalemiOdemePlaniTablo
    {
        public long Id { get; set; }
        public int Yili { get; set; }
        public long VergiKalemiId { get; set; }
        public long VergiKalemiKodu { get; set; }
        public string VergiKalemiAdi { get; set; }
        public int VergiKalemiTaksitSayisi { get; set; }
        public int OdemePlaniSira { get; set; }
        /// <summary>
        /// The four dates are nullable, so a row can leave any of them as null, and readers must
        /// check HasValue before they use Value.
        /// </summary>
        public DateTime? VadeTarihi1 { get; set; }
        public DateTime? VadeTarihi2 { get; set; }
        public DateTime? VadeTarihi3 { get; set; }
        public DateTime? VadeTarihi4 { get; set; }
    }

    public class SbtVergiKalemiOdemePlaniType
    {
        public int Yili = 0;
        public int BeyanTipi = 0;
        public string LogIslemNo = "";
        public SbtVergiKalemiOdemePlaniCL VergiKalemiOdemePlani = new SbtVergiKalemiOdemePlaniCL();
        public List<SbtVergiKalemiOdemePlaniTablo> Tablo = new List<SbtVergiKalemiOdemePlaniTablo>();
        public GelirBeyanListe GelirBeyanListe = new GelirBeyanListe();

        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Sets LogIslemNo to "0" in place of "", resets Yili and BeyanTipi to 0, and creates a new
        /// record, a row list, a GelirBeyanListe and a ServisIstek for each instance.
        /// </summary>
        public SbtVergiKalemiOdemePlaniType()
        {
            LogIslemNo = "0";
            Yili = 0;
            BeyanTipi = 0;
            VergiKalemiOdemePlani = new SbtVergiKalemiOdemePlaniCL();
            Tablo = new List<SbtVergiKalemiOdemePlaniTablo>();
            GelirBeyanListe = new GelirBeyanListe();
            ServisKontrol = new ServisIstek();
        }
    }
}

/*
 * Defines SbtVergiKalemiFiyatlariTablo, a row with Fiyati and installment count for one
 * VergiKalemi in a Yili and FiyatGrubuId. It also defines a carrier that holds the keys Yili,
 * BolgeId, FiyatGrubuId and BeyanTipiId with one SbtVergiKalemiFiyatlariCL, a list of rows, a
 * DataSet and a ServisIstek.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CInterface
{
    /// <summary>
    /// There is no constructor, so VergiKalemiAdi starts as null and every numeric property starts
    /// at 0.
    /// </summary>
    public class SbtVergiKalemiFiyatlariTablo
    {
        public long Id { get; set; }
        public int Yili { get; set; }
        public long FiyatGrubuId { get; set; }
        public long VergiKalemiId { get; set; }
        public long VergiKalemiKodu { get; set; }
        public string VergiKalemiAdi { get; set; }
        public int VergiKalemiTaksitSayisi { get; set; }
        public decimal Fiyati { get; set; }
    }

    public class SbtVergiKalemiFiyatlariType
    {
        /// <summary>
        /// The constructor does not assign these four keys, so each of them starts at 0.
        /// </summary>
        public int Yili = 0;
        public long BolgeId = 0;
        public long FiyatGrubuId = 0;
        public int BeyanTipiId = 0;
        public string LogIslemNo = "";
        public SbtVergiKalemiFiyatlariCL VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCL();
        public List<SbtVergiKalemiFiyatlariTablo> Tablo = new List<SbtVergiKalemiFiyatlariTablo>();
        /// <summary>
        /// Data is created only by this initializer, and the constructor leaves it as it is.
        /// </summary>
        public DataSet Data = new DataSet();

        public ServisIstek ServisKontrol = new ServisIstek();
        public SbtVergiKalemiFiyatlariType()
        {
            // Replaces the "" initializer, so LogIslemNo starts as "0".
            LogIslemNo = "0";
            VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCL();
            Tablo = new List<SbtVergiKalemiFiyatlariTablo>();
            ServisKontrol = new ServisIstek();
        }
    }
}

/*
 * Request and result object for a file listing. The BolumTipi, BeyanTipi, TCKimlikNo, DosyaNo and
 * sicil properties carry the query, and Data, Beyan, IslemSonuc and IslemSonucAciklama carry the
 * response.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    /// <summary>
    /// Marked for runtime serialization, which needs every serialized field type to be serializable
    /// as well.
    /// </summary>
    [System.Serializable]
    public class DosyaListesiType
    {
        public int BolumTipi { get; set; }
        public int BeyanTipi { get; set; }
        public long TCKimlikNo { get; set; }
        public long BeyanId { get; set; }
        public long DosyaNo { get; set; }
        public long SicilId { get; set; }
        public long SicilKodu { get; set; }
        public long VergiNo { get; set; }
        public string SicilAdSoyad { get; set; }
        public string Unvan { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();

        public DataSet Data = new DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public CLib.BvkBeyanCL Beyan = new CLib.BvkBeyanCL();

        public DosyaListesiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
            DosyaNo = 0;
        }
    }
}

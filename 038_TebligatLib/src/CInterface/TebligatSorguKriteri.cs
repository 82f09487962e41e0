/*
 * Serializable query criteria holding a ServisIstek, a year, Bsl and Bts pairs for sicil, dosya
 * and vergi codes, BolumTipi, ilce, Mahalle, TebligatTipi, GecikmeTarihi and a DataSet. There is
 * no constructor, so Istek and BolumTipi start null and GecikmeTarihi starts at DateTime.MinValue
 * unless a caller sets them.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatSorguKriteri
    {
        public ServisIstek Istek { get; set; } = null;
        public long Yil { get; set; } = 0L;
        public long BslSicilKodu { get; set; } = 0L;
        public long BtsSicilKodu { get; set; } = 0L;
        public long BslDosyaKodu { get; set; } = 0L;
        public long BtsDosyaKodu { get; set; } = 0L;
        public long BslVergiKodu { get; set; } = 0L;
        public long BtsVergiKodu { get; set; } = 0L;
        public string BolumTipi { get; set; }
        public long ilce { get; set; }
        public long Mahalle { get; set; }
        public int TebligatTipi { get; set; } = 0;
        public DateTime GecikmeTarihi { get; set; }
        public DataSet dsSicilBorc = new DataSet();
    }
}

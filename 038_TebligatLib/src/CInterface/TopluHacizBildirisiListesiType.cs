/*
 * Serializable object holding a ServisIstek, bsl and bts pairs for sicil code, belge year and
 * belge number, a tebligDurumu flag and a DataSet. The constructor sets every field back to its
 * declared default and creates a new ServisIstek and DataSet.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TopluHacizBildirisiListesiType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public long bslSicilKodu = 0L;
        public long btsSicilKodu = 0L;
        public long bslBelgeYili = 0L;
        public long btsBelgeYili = 0L;
        public long bslBelgeNo = 0L;
        public long btsBelgeNo = 0L;
        public bool tebligDurumu = false;

        public DataSet data = new DataSet();

        public TopluHacizBildirisiListesiType()
        {
            bslSicilKodu = 0L;
            btsSicilKodu = 0L;
            bslBelgeYili = 0L;
            btsBelgeYili = 0L;
            bslBelgeNo = 0L;
            btsBelgeNo = 0L;
            tebligDurumu = false;

            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            data = new DataSet();
        }
    }
}

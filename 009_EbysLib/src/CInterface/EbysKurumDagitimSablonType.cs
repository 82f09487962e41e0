/*
 * Carries one institution distribution template record with its ServisIstek, a result flag and
 * message, the aramaTuru, aramaKodu and aramaAdi search fields, and a DataSet for list results.
 */
using System;
using System.Data;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Request and response container for institution distribution templates (EBYSKURUMDAGITIMSABLON).
    /// </summary>
    public class EbysKurumDagitimSablonType
    {
        /// <summary>
        /// IslemSonuc starts false and IslemSonucAciklama starts empty, so an instance nobody has
        /// filled in reads as not succeeded.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EbysKurumDagitimSablonBean EbysKurumDagitimSablonBilgisi = new EbysKurumDagitimSablonBean();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";

        public DataSet gridListe = new DataSet();

        public EbysKurumDagitimSablonType()
        {
            EbysKurumDagitimSablonBilgisi = new EbysKurumDagitimSablonBean();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}

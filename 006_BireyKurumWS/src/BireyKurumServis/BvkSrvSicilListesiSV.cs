/*
 * Exposes sicil-related lookup lists as DataTables. Each method first passes its request to
 * ServisIstekIslemCI.IstekKontrol, then hands the query to BvkSicilListesiCI and returns that
 * table unchanged. BinaListesi takes the request from the criteria's Istek and passes the whole
 * criteria to SicilListesi.
 */
using System.Data;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CInterface;



namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkSrvSicilListesiSV : IBvkSrvSicilListesiSV
    {

        public DataTable BinaListesi(BvkBeyanSicilSorguKriteri gType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(gType.Istek);
            return BvkSicilListesiCI.SicilListesi(gType);
        }
        public DataTable SicilGrupListesi(BelmeRo.Lib.CIstek.ServisIstek Istek)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(Istek);
            return BvkSicilListesiCI.SicilGrupListesi();
        }
        public DataTable MeslekOdaListesi(BelmeRo.Lib.CIstek.ServisIstek Istek)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(Istek);
            return BvkSicilListesiCI.MeslekOdaListesi();
        }

    }
}

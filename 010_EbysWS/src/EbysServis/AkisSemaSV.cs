/*
 * Exposes the six IAkisSema queries, each returning a DataSet. Every method first passes the
 * request carried in the criteria to ServisIstekIslemCI.IstekKontrol. Only then does it forward
 * the same criteria object, unchanged, to the matching static AkisSemaCI method.
 */
using Ebys.WS.CIslem;
using Ebys.Lib.CInterface;
using BelmeRo.WS.CIslem;
using System.Data;

namespace Ebys.WS.EbysServis
{
    public class AkisSemaSV : IAkisSema
    {
        public DataSet GelenAkisSemasi(AkisSemaSorguKriteri kriter)
        {
            // The check must stay ahead of the query call. A null kriter fails here with a
            // NullReferenceException before any data is read.
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return AkisSemaCI.GelenAkisSemasiRapor(kriter);
        }
        public DataSet GidenAkisSemasi(AkisSemaSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return AkisSemaCI.GidenAkisSemasiRapor(kriter);
        }
        public DataSet ArsivBul(AkisSemaSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return AkisSemaCI.ArsivBul(kriter);
        }
        public DataSet PostaBul(AkisSemaSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return AkisSemaCI.PostaBul(kriter);
        }
        public DataSet ZimmetBul(AkisSemaSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return AkisSemaCI.ZimmetBul(kriter);
        }
        public DataSet EvrakCevapBul(AkisSemaSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);

            return AkisSemaCI.EvrakCevapBul(kriter);
        }
    }
}

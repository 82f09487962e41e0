/*
 * Returns a list of tax items (ID, code, name) from SBTVERGIKALEMI that are linked through
 * SBTBEYANTIPIVERGIKALEMI to declaration type 9 and have BEYANANAGELIRIMI = 1. An optional name
 * fragment narrows the list, and the result is sorted by name and placed in GridListe.
 */
using System.ServiceModel;

using System.Data;

using Reklam.Lib.CInterface;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// Reklam Vergi Kalems Liste servisleri (redklam için özel)
    /// </summary>
    public class ReklamVergiKalemiListeSV : IReklamVergiKalemiListeSV
    {
        /// <summary>
        /// Reklam vergi kalemi listesi oku aksiyonu
        /// </summary>
        /// <param name="pType">ReklamVergiKalemiListeType</param>
        /// <returns>ReklamVergiKalemiListeType</returns>
        public ReklamVergiKalemiListeType Liste(ReklamVergiKalemiListeType pType)
        {
            ReklamVergiKalemiListeType vType = new ReklamVergiKalemiListeType();

            // The request's control data is checked before any SQL is built or run.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            /// Liste okunuyor.
            DataTable dt = new DataTable();
            string SQL = "";
            SQL += " SELECT V.ID, V.KODU, V.ADI ";
            SQL += " FROM SBTBEYANTIPIVERGIKALEMI B, SBTVERGIKALEMI V WHERE B.ID > 0 ";
            SQL += "  AND B.SBTVERGIKALEMIID = V.ID ";
            SQL += "  AND B.BEYANTIPI = 9 ";

            SQL += "  AND V.BEYANANAGELIRIMI = 1 ";

            // A non-empty search text is wrapped in percent signs, so "abc" becomes "%abc%" and
            // matches anywhere in V.ADI; the caller's request object keeps the wrapped value after
            // the call.
            if (pType.aramaAdi.Length > 0)
            {
                pType.aramaAdi = "%" + pType.aramaAdi + "%";
                SQL = SQL + " AND V.ADI LIKE " + SqlVtIslem.SqlKolonEkle(pType.aramaAdi);
            }
            SQL += " ORDER BY V.ADI ";
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(SQL);
            // The table is named so the caller can find it by name inside the GridListe data set.
            dt.TableName = "REKLAMLISTE";
            vType.GridListe.Tables.Add(dt);

            return vType;
        }
    }
}

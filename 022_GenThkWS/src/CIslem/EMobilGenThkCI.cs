/*
 * Looks up tax item prices for a region, year and tax group, and turns numeric error codes into
 * messages. VergiKalemiFiyatlariList queries the database on every call and builds a new list each
 * time. HataAciklama is a static lookup with no state and no database access.
 */
using GenThk.Lib.CLib;
using GenThk.Lib.EMobil.Lib;
using Kent.Common;
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CIslem
{
    public class EMobilGenThkCI
    {
        /// <summary>
        /// Returns the active (DURUM=1) price rows for one region, year and tax group, each joined
        /// to its tax item code and name and sorted by code. When nothing matches, the result is an
        /// empty list, not null.
        /// </summary>
        public List<ECihazVergiKalemiFiyatlariCL> VergiKalemiFiyatlariList(long pBolgeId, int pYili, long pVergiGrubu)
        {
            List<ECihazVergiKalemiFiyatlariCL> list = new List<ECihazVergiKalemiFiyatlariCL>();

            string strSql = "SELECT M.ID,M.SBTBOLGEID,M.YILI,M.VERGIGRUBU,M.SIRA,M.SBTVERGIKALEMIID,V.KODU SBTVERGIKALEMIKODU,V.ADI SBTVERGIKALEMIADI,M.FIYAT " +
                            " FROM BVKMOBILVERGIKALEMI M" +
                            " INNER JOIN SBTVERGIKALEMI V ON M.SBTVERGIKALEMIID=V.ID WHERE M.ID > 0 AND M.DURUM=1" +
                            "        AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId);
            strSql = strSql + "  AND M.YILI = " + SqlVtIslem.SqlKolonEkle(pYili);
            strSql = strSql + "  AND M.VERGIGRUBU = " + SqlVtIslem.SqlKolonEkle(pVergiGrubu);
            strSql += " ORDER BY V.KODU";
            DataTable tablo = VtIslem.ExecuteReader(strSql);
            foreach (DataRow row in tablo.Rows)
            {

                ECihazVergiKalemiFiyatlariCL bilgi = new ECihazVergiKalemiFiyatlariCL();
                // One new object is created per row, so the list order follows the ORDER BY on
                // V.KODU.
                bilgi.Id = Kent.Common.ObjeDonustur.KentDbLong(row["ID"]);
                bilgi.BolgeId = Kent.Common.ObjeDonustur.KentDbLong(row["SBTBOLGEID"]);
                bilgi.Yili = Kent.Common.ObjeDonustur.KentDbInt(row["YILI"]);
                bilgi.VergiGrubuId = Kent.Common.ObjeDonustur.KentDbLong(row["VERGIGRUBU"]);
                bilgi.Sira = Kent.Common.ObjeDonustur.KentDbLong(row["SIRA"]);
                bilgi.VergiKalemiId = Kent.Common.ObjeDonustur.KentDbLong(row["SBTVERGIKALEMIID"]);
                // The code and name come from the joined SBTVERGIKALEMI row through the aliases in
                // the SELECT.
                bilgi.VergiKalemiKodu = Kent.Common.ObjeDonustur.KentDbLong(row["SBTVERGIKALEMIKODU"]);
                bilgi.VergiKalemiAdi = Kent.Common.ObjeDonustur.KentDbString(row["SBTVERGIKALEMIADI"]);
                bilgi.VergiFiyat = Kent.Common.ObjeDonustur.KentDbDecimal(row["FIYAT"]);
                list.Add(bilgi);
            }
            return list;
        }
        /// <summary>
        /// Maps three codes to messages; for example, 11311 gives "Sicil tanımlı değil". Any other
        /// code, including 0, returns an empty string.
        /// </summary>
        public static string HataAciklama(int pHataKodu)
        {
            string sonuc = "";
            if (pHataKodu == 11301)
            {
                sonuc = "Sistem giriş hatası";
            };
            if (pHataKodu == 11311)
            {
                sonuc = "Sicil tanımlı değil";
            };
            if (pHataKodu == 11312)
            {
                sonuc = "Vergi Kalemi tanımlı değil";
            };
            return sonuc;
        }
    }
}

/*
 * Serves the rent declaration list screen. Liste joins rent declaration detail, declaration and
 * movable property tables, then adds a filter for each search value the caller set. After the
 * query it adds a DURUM text column derived from the closed flag. SicilDoldur and MenkulDoldur
 * look up a single name for a typed code, SabitYukleme loads the region list for selection, and
 * BeyanOku reads one declaration by Id. Every method runs the request check on ServisKontrol
 * before doing any work.
 */
using BelmeRo.WS.CIslem;
using Kira.Lib.CInterface;
using Kent.Common;
using System.Data;

namespace Kira.WS.KiraServis
{
    public class KiraListeBeyanTahakkukSV : IKiraListeBeyanTahakkukSV
    {
        public KiraBeyanListesiType Liste(KiraBeyanListesiType gType)
        {
            KiraBeyanListesiType vType = new KiraBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            string ss = string.Empty;
            // The query starts with B.BVKBEYANID>0 so each optional condition below can be
            // appended with AND.
            ss = @"SELECT B.BVKBEYANID,T.KODU MENKULKDOU,T.ADI MENKULADI ,B.SICILKODU,B.SICILADI||' '||B.SICILSOYADI ADSOYAD,B.SICILTCKIMLIKNO,B.BEYANTARIHI,
                           B.BEYANKAPANMISMI,B.BEYANKAPANISTARIHI,K.SOZLESMEBASLAMATARIHI,K.SOZLESMETARIHI, 
                           K.SOZLESMEBITISTARIHI,K.TEMINATTARIHI,K.TEMINATTUTARI, B.BEYANADRES
                    FROM BVKBEYANDETAYKIRA K
                        INNER JOIN V_BVKBEYAN B ON K.BVKBEYANID=B.BVKBEYANID
                        INNER JOIN KIRAMENKULTANIMI T ON K.KIRAMENKULTANIMIID=T.ID
                    WHERE B.BVKBEYANID>0";
            // Numeric filters apply only when greater than zero. For example, BolgeId 3 with
            // SicilKodu and MenkulKodu at 0 appends only the SBTBOLGEID condition.
            if (gType.BolgeId > 0)
            {
                ss = ss + " AND B.SBTBOLGEID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.BolgeId);
            }
            if (gType.SicilKodu > 0)
            {
                ss = ss + " AND B.SICILKODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.SicilKodu);
            }
            if (gType.MenkulKodu > 0)
            {
                ss = ss + " AND T.KODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.MenkulKodu);
            }
            // Date filters apply only when KentIsDate accepts the value. The two declaration date
            // bounds test BEYANTARIHI strictly and have no NULL escape.
            if (ObjeDonustur.KentIsDate(gType.BeyanBslTarihi))
            {
                ss = ss + " AND B.BEYANTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.BeyanBslTarihi);
            }
            if (ObjeDonustur.KentIsDate(gType.BeyanBtsTarihi))
            {
                ss = ss + " AND B.BEYANTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.BeyanBtsTarihi);
            }
            // The closing date bounds also keep rows whose BEYANKAPANISTARIHI is NULL, so
            // declarations that are still open pass any closing range.
            if (ObjeDonustur.KentIsDate(gType.KapanisBslTarihi))
            {
                ss = ss + " AND (B.BEYANKAPANISTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.KapanisBslTarihi) + " OR B.BEYANKAPANISTARIHI IS NULL)";
            }
            if (ObjeDonustur.KentIsDate(gType.KapanisBtsTarihi))
            {
                ss = ss + " AND (B.BEYANKAPANISTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.KapanisBtsTarihi) + " OR B.BEYANKAPANISTARIHI IS NULL)";
            }
            // The contract start bounds test SOZLESMEBASLAMATARIHI and keep rows with no
            // contract start date.
            if (ObjeDonustur.KentIsDate(gType.SozlesmeBslBslTarihi))
            {
                ss = ss + " AND (K.SOZLESMEBASLAMATARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.SozlesmeBslBslTarihi) + " OR K.SOZLESMEBASLAMATARIHI IS NULL)";
            }
            if (ObjeDonustur.KentIsDate(gType.SozlesmeBslBtsTarihi))
            {
                ss = ss + " AND (K.SOZLESMEBASLAMATARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.SozlesmeBslBtsTarihi) +
                    " OR K.SOZLESMEBASLAMATARIHI IS NULL)";
            }
            // The contract end bounds follow the same pattern on SOZLESMEBITISTARIHI, and rows
            // with no end date are kept.
            if (ObjeDonustur.KentIsDate(gType.SozlesmeBtsBslTarihi))
            {
                ss = ss + " AND (K.SOZLESMEBITISTARIHI>=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.SozlesmeBtsBslTarihi) + " OR K.SOZLESMEBITISTARIHI IS NULL)";
            }
            if (ObjeDonustur.KentIsDate(gType.SozlesmeBtsBtsTarihi))
            {
                ss = ss + " AND (K.SOZLESMEBITISTARIHI<=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gType.SozlesmeBtsBtsTarihi) + " OR K.SOZLESMEBITISTARIHI IS NULL)";
            }

            DataTable dt = new DataTable();
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(ss);
            // DURUM is not a database column; it is added to the result table and filled row by
            // row after the query.
            dt.Columns.Add("DURUM", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A BEYANKAPANMISMI value that converts to 1 gives "Pasif"; every other value
                // gives "Aktif".
                if (ObjeDonustur.KentLong(dt.Rows[i]["BEYANKAPANMISMI"]) == 1)
                {
                    dt.Rows[i]["DURUM"] = "Pasif";
                }
                else
                {
                    dt.Rows[i]["DURUM"] = "Aktif";
                }
            }
            dt.TableName = "LISTE";
            vType.Data.Tables.Add(dt);
            return vType;
        }

        public KiraBeyanListesiType SicilDoldur(KiraBeyanListesiType gType)
        {
            KiraBeyanListesiType vType = new KiraBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            // The sicil is read by code, and the reply carries only the first name and surname
            // joined by one space.
            BireyKurum.Lib.CLib.BvkSicilCL vSicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(gType.SicilKodu);
            vType.SicilAdSoyad = vSicil.Adi + " " + vSicil.Soyadi;
            return vType;
        }

        public KiraBeyanListesiType MenkulDoldur(KiraBeyanListesiType gType)
        {
            KiraBeyanListesiType vType = new KiraBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            // Only the movable property's Adi is returned; the rest of the definition read by code
            // is dropped.
            Kira.Lib.CLib.KiraMenkulTanimiCL vTanimi = new Kira.WS.CIslem.KiraMenkulTanimiCI().OkuKey(gType.MenkulKodu);
            vType.MenkulAdi = vTanimi.Adi;
            return vType;
        }

        public KiraBeyanListesiType SabitYukleme(KiraBeyanListesiType gType)
        {
            KiraBeyanListesiType vType = new KiraBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            // The region list is renamed SBTBOLGE so the client can find it by that name in Data.
            DataTable dt = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, "");
            dt.TableName = "SBTBOLGE";
            vType.Data.Tables.Add(dt);
            return vType;
        }

        public KiraBeyanListesiType BeyanOku(KiraBeyanListesiType pType)
        {
            KiraBeyanListesiType vType = new KiraBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vType.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.BeyanId);
            // An unknown declaration Id is reported through IslemSonuc and IslemSonucAciklama,
            // while the Beyan that was read is still returned. Both paths return the same vType.
            if (vType.Beyan.KayitVarmi == false)
            {
                vType.IslemSonuc = true;
                vType.IslemSonucAciklama="Beyan tanımsız";
                return vType;
            }
            return vType;
        }
    }
}

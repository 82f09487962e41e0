/*
 * Answers service requests about declarations: every method first runs
 * ServisIstekIslemCI.IstekKontrol on the caller's ServisKontrol and then fills a new
 * BeyanListesiType for the reply. Liste builds a SQL query from whichever filters are set, runs it
 * and adds a derived status column. The other methods return a combined first and last name, a
 * region table, or a single record looked up by id. The methods keep no shared state, so they can
 * be called in any order.
 */
using Reklam.Lib.CInterface;
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CIslem;
using Kent.Common;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.WS.CIslem;
using System.Data;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;

namespace Reklam.WS.ReklamServis
{
    public class ReklamListeBeyanSV : IReklamListeBeyanSV
    {
        public BeyanListesiType Liste(BeyanListesiType gType)
        {
            BeyanListesiType qType = new BeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            string qSql = "";
            // The fixed condition R.BVKBEYANID>0 lets each optional filter below be appended as a
            // plain " AND ..." clause.
            qSql = @"SELECT R.SICILKODU,R.SICILADI || ' ' || R.SICILSOYADI AS ADSOYAD,R.TCKIMLIKNO,R.BEYANTARIHI,R.EBAT1,R.EBAT2,
                        R.TOPLAMALAN,R.BVKBEYANID,R.BEYANKAPANISTARIHI,R.REKLAMSIRA,R.ACIKLAMA,B.SBTBOLGEID,R.BEYANKAPANMISMI,
                        R.BEYANADRES,R.ADRESNO

                        FROM V_REKLAMBEYANDAKIREKLAMLAR R
                        LEFT JOIN BVKBEYAN B ON B.ID=R.BVKBEYANID

                        WHERE R.BVKBEYANID>0";

            // A filter is added only for a positive id or a value that passes KentIsDate. For
            // example, BolgeId 5 with every other field zero or not a date yields just the region
            // condition.
            if (gType.BolgeId > 0)
            {
                // The region comes from the LEFT JOINed BVKBEYAN, so rows with no matching
                // BVKBEYAN row have a null SBTBOLGEID and are dropped whenever this filter is
                // applied.
                qSql += " AND B.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(gType.BolgeId);
            }

            if (gType.SicilKodu > 0)
            {
                qSql += " AND R.SICILKODU=" + SqlVtIslem.SqlKolonEkle(gType.SicilKodu);
            }

            if (gType.ReklamKodu > 0)
            {
                qSql += " AND R.VERGIKODU=" + SqlVtIslem.SqlKolonEkle(gType.ReklamKodu);
            }

            if (ObjeDonustur.KentIsDate(gType.BeyanBslTarihi))
            {
                qSql += " AND R.BEYANTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.BeyanBslTarihi);
            }

            if (ObjeDonustur.KentIsDate(gType.BeyanBtsTarihi))
            {
                qSql += " AND R.BEYANTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.BeyanBtsTarihi);
            }

            if (ObjeDonustur.KentIsDate(gType.KapanisBslTarihi))
            {
                // Both closing-date bounds also keep rows with a null BEYANKAPANISTARIHI, so
                // declarations with no closing date pass either bound.
                qSql += " AND (R.BEYANKAPANISTARIHI>=" + SqlVtIslem.SqlKolonEkle(gType.KapanisBslTarihi) + " OR R.BEYANKAPANISTARIHI IS NULL)";
            }

            if (ObjeDonustur.KentIsDate(gType.KapanisBtsTarihi))
            {
                qSql += " AND (R.BEYANKAPANISTARIHI<=" + SqlVtIslem.SqlKolonEkle(gType.KapanisBtsTarihi) + " OR R.BEYANKAPANISTARIHI IS NULL)";
            }

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(qSql);

            dt.Columns.Add("DURUM", typeof(string));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // BEYANKAPANMISMI equal to 1 gives "Pasif"; any other value gives "Aktif".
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
            qType.Data.Tables.Add(dt);

            return qType;
        }


        public BeyanListesiType SicilDoldur(BeyanListesiType gType)
        {
            BeyanListesiType qType = new BeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            // Only SicilAdSoyad is set on the reply, built as first name, a space, then last name.
            BvkSicilCL gTypeBvk = new BvkSicilCI().OkuKey(gType.SicilKodu);
            qType.SicilAdSoyad = gTypeBvk.Adi + " " + gTypeBvk.Soyadi;

            return qType;
        }

        public BeyanListesiType SabitYukleme(BeyanListesiType gType)
        {
            BeyanListesiType qType = new BeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);

            DataTable dtBolge = new SbtBolgeCI().BolgeListe(1, 0, "");
            dtBolge.TableName = "SBTBOLGE";
            qType.Data.Tables.Add(dtBolge);

            return qType;
        }

        public BeyanListesiType BeyanOku(BeyanListesiType pType)
        {
            BeyanListesiType nType = new BeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            nType.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);

            // When no record is found, IslemSonuc is set to true and the message is set before
            // returning early. When a record is found, those two fields are left at their
            // defaults.
            if (!nType.Beyan.KayitVarmi)
            {
                nType.IslemSonuc = true;
                nType.IslemSonucAciklama = "Beyan tanımsız";
                return nType;
            }

            return nType;
            
        }
    }
}

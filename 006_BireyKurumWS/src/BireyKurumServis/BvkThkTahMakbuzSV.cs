/*
 * Reads receipt lines for tahakkuk collections and returns them as a MAKBUZDETAY table.
 * MakbuzDetayOku can first fill summary fields from V_BVKTAHAKKUKTAHSILATDETAY for one tahakkuk
 * detail, plus tutanak text for the Kabahatler beyan type. It then queries non-cancelled receipt
 * header and detail rows, narrowed by whichever ids the request carries. MakbuzDetayoOmisOku reads
 * comparable lines from the OMIS schema for one collection id. Both add the table even when it is
 * empty, and they flag that case with IslemSonuc = true and a message.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System;
using System.Data;
using Kent.Common;
using System.Transactions;

namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkThkTahMakbuzSV : BireyKurum.Lib.CInterface.IBvkThkTahMakbuzSV
    {
        /// <summary>
        /// The summary part runs only for a positive TahakkukDetayId, while the receipt query below
        /// runs on every call.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkThkTahMakbuzType MakbuzDetayOku(BireyKurum.Lib.CInterface.BvkThkTahMakbuzType pType)
        {
            BireyKurum.Lib.CInterface.BvkThkTahMakbuzType pReturn = new BireyKurum.Lib.CInterface.BvkThkTahMakbuzType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string Sql = "";
            DataTable dTmp = null;
            //---
            if (pType.TahakkukDetayId > 0)
            {

                // Only the first row of this view result is used for the summary fields, whatever
                // the number of matching rows.
                Sql = @"SELECT V.BVKBEYANID, V.BEYANTIPI, V.VERGIADI, V.TAKSITNO, V.VADETARIHI, V.TOPLAM, V.IPTALTOPLAM                        
                     FROM V_BVKTAHAKKUKTAHSILATDETAY V
                     WHERE V.BVKTAHAKKUKDETAYID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId);
                dTmp = null;
                dTmp = VtIslem.ExecuteReader(Sql);
                // These stay 0 when the view returns no row, which skips the tutanak lookup
                // further down.
                Int64 pBeyanId = 0;
                int pBeyanTipi = 0;
                if (dTmp.Rows.Count > 0)
                {
                    // The text is TAKSITNO, a slash, then VERGIADI, so installment 2 of tax X
                    // gives "2/X".
                    pReturn.TahakkukAciklama = ObjeDonustur.KentString(dTmp.Rows[0]["TAKSITNO"]) + "/" + ObjeDonustur.KentString(dTmp.Rows[0]["VERGIADI"]);
                    pReturn.VadeTarihi = ObjeDonustur.KentDate(dTmp.Rows[0]["VADETARIHI"]);
                    pReturn.Tahakkuk = ObjeDonustur.KentDecimal(dTmp.Rows[0]["TOPLAM"]);
                    pReturn.IptalTahakkuk = ObjeDonustur.KentDecimal(dTmp.Rows[0]["IPTALTOPLAM"]);
                    pBeyanId = ObjeDonustur.KentLong(dTmp.Rows[0]["BVKBEYANID"]);
                    pBeyanTipi = ObjeDonustur.KentInt(dTmp.Rows[0]["BEYANTIPI"]);

                }

                // Reset first so the field holds an empty string whenever the beyan is not
                // Kabahatler or has no detail row.
                pReturn.BeyanTipiOzelAciklama = "";
                if (pBeyanId > 0 && pBeyanTipi > 0)
                {
                    SabitTanitimlar.Lib.CLib.GelirBeyanTipleri Beyantipi = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
                    // The beyan type is compared with the BeyanTipi_Kabahatler value read from a
                    // new GelirBeyanTipleri instance.
                    if (pBeyanTipi == Beyantipi.BeyanTipi_Kabahatler)
                    {
                        Sql = "SELECT * FROM BVKBEYANDETAYKABAHATLER WHERE BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBeyanId);
                        dTmp = null;
                        dTmp = VtIslem.ExecuteReader(Sql);
                        if (dTmp.Rows.Count > 0)
                        {
                            DateTime? pTutanakTarihi;
                            string pTutanakNo = "";
                            pTutanakTarihi = ObjeDonustur.KentDate(dTmp.Rows[0]["TUTANAKTARIHI"]);
                            pTutanakNo = ObjeDonustur.KentString(dTmp.Rows[0]["TUTANAKNO"]);
                            // The text combines the first detail row's tutanak date, formatted by
                            // KentDateString, with its tutanak number.
                            pReturn.BeyanTipiOzelAciklama = "Tutanak Tarihi : " + ObjeDonustur.KentDateString(pTutanakTarihi) + " - TutanakNo :" + pTutanakNo;
                        }
                    }
                }
            }


            //---
            dTmp = new DataTable();
            // The join links each receipt detail to its beyan and sicil through the tahakkuk
            // detail id. Only headers with IPTALDURUMU = 0 are kept. When the sicil id is 1, name,
            // surname, TC number and code come from the receipt header, with "(VEZNE TAHAKKUK)"
            // appended to the code. Any other sicil id takes these from BVKSICIL.
            Sql =   @"SELECT MB.YILI, (SELECT V.KODU FROM TAHSVEZNE V WHERE MB.TAHSVEZNEID = V.ID) AS VEZNEKODU,MB.MAKBUZSERI, MB.MAKBUZNO,MB.MAKBUZTARIHI,
                            (SELECT V.ADI FROM TAHSVEZNE V WHERE MB.TAHSVEZNEID = V.ID) AS VEZNEADI, MB.ODEMENO,MB.ODEMETARIHI, MD.MAKBUZSATIRNO, MD.ACIKLAMA,
                            MD.TUTAR, MD.KDV, MD.TOPLAM,MD.GECIKME, MD.SONUCTOPLAM,S.VERGINO,FN_SERVISKULLANICIADI(MD.SONKAYITKULLANICIID) AS SONKULLANICIADI,                             
                            CASE S.BVKSICILID
                            WHEN 1 THEN MB.SICILADI
                            ELSE S.ADI
                            END ADI,                            
                            CASE S.BVKSICILID
                            WHEN 1 THEN MB.SICILSOYADI
                            ELSE S.SOYADI
                            END SOYADI,                            
                            CASE S.BVKSICILID
                            WHEN 1 THEN nvl(MB.SICILTCKIMLIKNO,0)
                            ELSE TO_NUMBER(S.TCKIMLIKNO)
                            END TCKIMLIKNO,                            
                            CASE S.BVKSICILID
                            WHEN 1 THEN MB.SICILKODU||'(VEZNE TAHAKKUK)'
                            ELSE S.KODU||''
                            END SICILKODU,
                            S.BEYANACIKLAMA                              
                            
                        FROM  BVKTAHSILATMAKBUZBASLIK MB, BVKTAHSILATMAKBUZDETAY MD,
                             (SELECT S.ID BVKSICILID,S.KODU, S.TCKIMLIKNO, S.ADI, S.SOYADI,T.BVKTAHAKKUKDETAYID,T.SUENDEXID,S.VERGINO,B.ACIKLAMA BEYANACIKLAMA 
                                            FROM BVKBEYAN B 
                                            LEFT JOIN BVKSICIL S ON B.BVKSICILID=S.ID 
                                            LEFT JOIN (SELECT TB.BVKBEYANID,TD.ID BVKTAHAKKUKDETAYID,TD.SUENDEXID 
                                                            FROM BVKTAHAKKUKBASLIK TB 
                                                            LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID) T ON B.ID=T.BVKBEYANID ) S

                      WHERE MD.BVKTAHSILATMAKBUZBASLIKID =  MB.ID
                            AND MD.BVKTAHAKKUKDETAYID = S.BVKTAHAKKUKDETAYID                            
                            AND MB.IPTALDURUMU = 0";

            // Each filter is added only for a positive id, so with all three ids at 0 the query
            // returns every non-cancelled receipt line.
            if (pType.TahakkukDetayId > 0)
                Sql = Sql + " AND MD.BVKTAHAKKUKDETAYID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId);

            if (pType.MakbuzBaslikId > 0)
                Sql = Sql + " AND MB.ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.MakbuzBaslikId);

            // This filter also has a leading space before AND, so the text stays apart from the
            // previous clause.
            if (pType.SuEndexId > 0)
                Sql = Sql + " AND S.SUENDEXID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SuEndexId);

            // ORDER BY is appended after every optional filter, so it always ends the statement;
            // the VEZNEKODU alias comes from the select list.
            Sql += " ORDER BY MB.YILI, VEZNEKODU, MB.MAKBUZSERI, MB.MAKBUZNO, MB.MAKBUZTARIHI, MD.MAKBUZSATIRNO ";

            dTmp = VtIslem.ExecuteReader(Sql);
            dTmp.TableName = "MAKBUZDETAY";
            pReturn.Data.Tables.Add(dTmp);
            // An empty result is still added to Data but flagged with IslemSonuc = true; both
            // branches return the same pReturn.
            if (!(dTmp.Rows.Count > 0))
            {
                pReturn.IslemSonuc = true;
                pReturn.IslemSonucAciklama = "Makbuz bilgisi bulunamadı";
            }
            else
            {
                return pReturn;
            }
            //---
            return pReturn;
        }

        /// <summary>
        /// MakbuzBaslikId is used as the OMIS TAHSILAT_ID. GENELTOPLAM is TUTAR plus GECIKME per
        /// row, so 100 and 5 give 105.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkThkTahMakbuzType MakbuzDetayoOmisOku(BireyKurum.Lib.CInterface.BvkThkTahMakbuzType pType)
        {
            BireyKurum.Lib.CInterface.BvkThkTahMakbuzType pReturn = new BireyKurum.Lib.CInterface.BvkThkTahMakbuzType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string Sql = "";
            DataTable dTmp = null;
            //---
            Sql= @"SELECT T.TAHSILAT_TARIHI ,T.TAHSILAT_TIPI, T.MAKBUZ_SERI, T.MAKBUZ_NO, B.BEYAN_YILI,B.TAHAKKUK_TARIHI,B.SON_ODEME_TARIHI,TR.ACIKLAMA  ,D.TUTAR,D.GECIKME ,D.TUTAR+D.GECIKME GENELTOPLAM FROM OMIS.GLR_TAHSILAT T
                INNER JOIN OMIS.GLR_TAHSILAT_DETAY D  ON t.ID=D.TAHSILAT_ID
                INNER JOIN OMIS.GLR_BORC B ON D.BORC_ID=B.ID
                INNER JOIN OMIS.GLR_TARIFE TR ON B.TARIFE_ID=TR.ID
                WHERE  D.TAHSILAT_ID= " + pType.MakbuzBaslikId.ToString();

            dTmp = VtIslem.ExecuteReader(Sql);
            dTmp.TableName = "MAKBUZDETAY";
            pReturn.Data.Tables.Add(dTmp);
            // As in MakbuzDetayOku, the empty table stays in Data, and only the flag and message
            // mark that no row was found.
            if (!(dTmp.Rows.Count > 0))
            {
                pReturn.IslemSonuc = true;
                pReturn.IslemSonucAciklama = "Makbuz bilgisi bulunamadı";
            }
            else
            {
                return pReturn;
            }
            return pReturn;
        }
    }
}

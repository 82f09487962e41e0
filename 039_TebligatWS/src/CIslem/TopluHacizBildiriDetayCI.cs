/*
 * Saves rows of TOPLUHACIZBILDIRISIDETAY, each tying one BVKTEBHACIZBASLIK row (HACIZBASLIKID) to
 * one TOPLUHACIZBILDIRISIBASLIK row (TOPLUBILDIRIBASLIKID) at position DETAYSIRA. It also reads
 * the rows under a header back as named DataTables. Kayit follows the same insert-then-update path
 * as the header class. Both readers take the header's ID, not its BILDIRINO, and attach debt
 * totals summed from BVKTEBHACIZDETAY.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BelmeRo.WS.Vt;
using Tebligat.Lib.CLib;

namespace Tebligat.WS.CIslem
{
    public class TopluHacizBildiriDetayCI
    {
        public TopluHacizBildirisiDetayCL Kayit(TopluHacizBildirisiDetayCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string lSql = "";
            TopluHacizBildirisiDetayCL lObje = new TopluHacizBildirisiDetayCL();

            lObje = paramSicil;
            lObje.SetDegisenler(lObje.LogIslemNo = paramSicil.LogIslemNo);
            lObje.SetDegisenler(lObje.LinkId = paramIstek.LinkNo);
            lObje.SetDegisenler(lObje.SonKayitKullaniciId = paramIstek.KullaniciId);
            lObje.SetDegisenler(lObje.SonKayitTarihi = paramIstek.SistemTarih);

            lObje.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            lObje.SetDegisenlerBosalt("ILKKAYITTARIHI");

            lObje.KayitEdildimi = false;
            if (lObje.KayitVarmi == false && Kent.Common.ObjeDonustur.KentLong(lObje.Id) == 0)
            {
                KentIdReturn lReturn = new KentIdReturn();
                // Unlike the header, this uses IdArttirKeyYok with a null key list, so only a new
                // ID comes back. DETAYSIRA is stored exactly as sent, and nothing here checks it
                // against other rows.
                lReturn = VtIslem.VtDorlezaId("TOPLUHACIZBILDIRISIDETAY", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok,
                    null,
                    new System.Collections.Generic.List<KentColumn>()
                    {
                        new KentColumn() {ColAd = "DETAYSIRA",ColValue = lObje.DetaySira},
                        new KentColumn() {ColAd = "HACIZBASLIKID",ColValue = lObje.HacizBaslikId},
                        new KentColumn() {ColAd = "TOPLUBILDIRIBASLIKID",ColValue = lObje.TopluBildiriBaslikId},
                        new KentColumn() {ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                        new KentColumn() {ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                        new KentColumn() {ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                        new KentColumn() {ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                        new KentColumn() {ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo}
                    });


                lObje.SetDegisenler(lObje.Id = lReturn.PkValue);

            }

            // The update runs for new and existing rows alike, and its errors land in
            // KayitEdildimi and SonucAciklama.
            lSql = lObje.GetUpdate();
            try
            {
                VtIslem.ExecuteNonQuery(lSql);
                lObje.KayitEdildimi = true;
            }
            catch (Exception lEx)
            {
                lObje.KayitEdildimi = false;
                lObje.SonucAciklama = lEx.Message;
            }

            return lObje;
        }

        /// <summary>
        /// Returns one row per detail under header id. Each detail is joined to the header, to its
        /// BVKTEBHACIZBASLIK row, to the BVKTEBHACIZBILDIRISIBASLIK row pointing at the same
        /// header, and to the BVKTEBHACIZBILDIRISIDETAY row matching both, whose ID becomes
        /// TEKLIBILDIRIDETAYID. All joins are inner, so a detail missing any of these rows or any
        /// BVKTEBHACIZDETAY rows is left out, and several matching rows repeat it.
        /// </summary>
        public DataTable DetayOku(long id)
        {
            TopluHacizBildirisiDetayCL lObje = new TopluHacizBildirisiDetayCL();

            string lSql = "";

            // DTY sums per BVKTEBHACIZBASLIKID, so details of 100 with 20 delay and 50 with 5 give
            // BORCTOPLAM 150 and SONUCTOPLAM 175. DECODE maps TEBLIGDURUMU 1 and 0 to text and any
            // other value to NULL.
            lSql = @"Select D.ID,D.TOPLUBILDIRIBASLIKID,D.HACIZBASLIKID,B.BILDIRINO,BD.ID AS TEKLIBILDIRIDETAYID,
                                D.DETAYSIRA AS EK_SIRA,H.YILI,
                                H.TCKIMLIKNO,B.KURUMTIPIID,B.KURUMID,H.TEBLIGDURUMU,
                                D.TEBLIGTARIHI AS BILDIRITEBLIGTARIH,D.TEBLIGDURUMU AS BILDIRITEBLIGDURUMU,
                                D.IPTALTARIHI AS BILDIRIIPTALTARIHI,D.IPTALDURUMU AS BILDIRIIPTALDURUMU,
                                D.KURUMACIKLAMA,D.KURUMCEVAPTARIH,
                                DECODE(H.TEBLIGDURUMU,1,'Tebliğ Edilmiş',0,'Tebliğ Edilmemiş') as TEBLIGDURUMACIKLAMA,
                                H.ADI ||' '|| H.SOYADI AS ADISOYADI,DTY.TOPLAM AS BORCTOPLAM,SONUCTOPLAM from TOPLUHACIZBILDIRISIDETAY D 
                                INNER join TOPLUHACIZBILDIRISIBASLIK B ON B.ID=D.TOPLUBILDIRIBASLIKID 
                                INNER join BVKTEBHACIZBASLIK H ON H.ID=D.HACIZBASLIKID
                                INNER JOIN BVKTEBHACIZBILDIRISIBASLIK BSL ON  BSL.TOPLUBILDIRIBASLIKID= B.ID 
                                INNER JOIN BVKTEBHACIZBILDIRISIDETAY BD ON  H.ID=BD.HACIZBASLIKID  AND BSL.ID=BD.BILDIRIBASLIKID
                                INNER JOIN (SELECT SUM(BORCTOPLAM) AS TOPLAM, SUM(BORCTOPLAM)+SUM(BORCGECIKME) AS SONUCTOPLAM,BVKTEBHACIZBASLIKID 
                                FROM BVKTEBHACIZDETAY  
                                GROUP BY BVKTEBHACIZBASLIKID) DTY ON D.HACIZBASLIKID=DTY.BVKTEBHACIZBASLIKID 
                                WHERE  B.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            lSql += " Order BY D.ID,D.DETAYSIRA";

            DataTable lTablo = VtIslem.ExecuteReader(lSql);
            // DataTable XML serialization needs a non-empty TableName, and callers see the result
            // under this name.
            lTablo.TableName = "TABLO";

            return lTablo;
        }

        /// <summary>
        /// Lists the BVKTEBHACIZBASLIK rows under the header with the given ID, ordered by
        /// DETAYSIRA. Each row carries its document fields, the same debt totals as DetayOku, and
        /// the detail's cancel and notice dates. Fewer tables are joined than in DetayOku, so a row
        /// with no per-item notice rows still appears as long as it has BVKTEBHACIZDETAY rows.
        /// </summary>
        public DataTable BildiriListesi(long pHacizBildiriBaslikId)
        {
            string lSql = "";
            lSql = @"SELECT B.ID, B.YILI, B.TEBLIGATNO, B.BELGETARIHI, B.SICILKODU, B.ADI||' '||B.SOYADI AS ADISOYADI,
                                            B.TCKIMLIKNO,D.TOPLAM AS BORCTOPLAM,SONUCTOPLAM,HCZ.IPTALTARIHI,HCZ.TEBLIGTARIHI,HCZ.DETAYSIRA
                                            FROM BVKTEBHACIZBASLIK B 
                                            INNER JOIN (SELECT SUM(BORCTOPLAM) AS TOPLAM,SUM(BORCTOPLAM)+SUM(BORCGECIKME) AS SONUCTOPLAM,BVKTEBHACIZBASLIKID 
                                                        FROM BVKTEBHACIZDETAY  
                                                        GROUP BY BVKTEBHACIZBASLIKID) D ON D.BVKTEBHACIZBASLIKID=B.ID 
                                            INNER JOIN TOPLUHACIZBILDIRISIDETAY HCZ ON HCZ.HACIZBASLIKID=B.ID      
                                            INNER JOIN TOPLUHACIZBILDIRISIBASLIK HC ON HCZ.TOPLUBILDIRIBASLIKID=HC.ID 
                                             WHERE HC.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pHacizBildiriBaslikId);
            lSql += "order by hcz.DETAYSIRA";

            DataTable lTablo = VtIslem.ExecuteReader(lSql);
            lTablo.TableName = "BILDIRILISTE";

            return lTablo;
        }
    }
}

/*
 * Maps sicil ids to file numbers in BVKSICILDOSYANO, with each mapping scoped by region, section
 * type and declaration type. The three lookups first read the general parameters. If any of the
 * four shared-number flags is set, they replace the section and declaration types with 1 and 0, so
 * every type draws on one pool. Kayit calls SicildenDosyaNoBulma to skip writing when the sicil
 * already holds the requested number, and otherwise hands the key and audit columns to
 * VtDorlezaId. Iptal stamps the matching rows with the current log number and user, then deletes
 * them inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BireyKurum.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using System.Transactions;
using Oracle.DataAccess.Client;

namespace BireyKurum.WS.CIslem
{
    public class BvkSicilDosyaNoCI
    {

        #region "DosyaNodanSicilBulma"
        /// <summary>
        /// Finds the sicil id that holds a given file number in a region. The caller's section and
        /// declaration types are used only when no shared-number flag is on.
        /// </summary>
        public long DosyaNodanSicilBulma(long pBolgeId, int pBolumTipi,int pBeyanTipi,long pDosyaNo)
        {            
            // Parameters are fetched through a new BvkGenelParametreCI on every call rather than
            // held in a field.
            BireyKurum.Lib.CLib.BvkGenelParametreCL varGenelParam = new BvkGenelParametreCI().Oku();
            int pParametreliBolumTipi = pBolumTipi;
            int pParametreliBeyanTipi = pBeyanTipi;
            // The four flags are checked independently and each sets the same pair, so their order
            // does not matter and one set flag is enough. With pBolumTipi 3, pBeyanTipi 2 and only
            // KiraDosyaNoOrtakmi on, the query runs with BOLUMTIPI 1 and BEYANTIPI 0.
            if(ObjeDonustur.KentBool(varGenelParam.CtvDosyaNoOrtakmi)) 
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0 ;
            }
            if (ObjeDonustur.KentBool(varGenelParam.ReklamDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }
            if (ObjeDonustur.KentBool(varGenelParam.KiraDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }
            if (ObjeDonustur.KentBool(varGenelParam.GenelDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }

            // Each value passes through SqlKolonEkle and is concatenated into the SQL text. The ID
            // > 0 condition leaves out rows whose ID is zero or negative.
            String strSql = "Select BVKSICILID FROM BVKSICILDOSYANO WHERE ID > 0 " +
    " AND SBTBOLGEID = " + pBolgeId.SqlKolonEkle() +
    " AND BOLUMTIPI = " + pParametreliBolumTipi.SqlKolonEkle() +
    " AND BEYANTIPI = " + pParametreliBeyanTipi.SqlKolonEkle() +
    " AND DOSYANO = " + pDosyaNo.SqlKolonEkle() + "";

            // The single value from VtIslem.ExecuteScalar is converted with KentLong. What comes
            // back for no matching row depends on how KentLong treats that value.
            Int64 longSicilId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));
            return longSicilId;
        }
        #endregion

        #region "SicildenDosyaNobulma"
        /// <summary>
        /// Reverse of DosyaNodanSicilBulma. It applies the same remapping of section and
        /// declaration types, but filters on BVKSICILID and returns DOSYANO. Kayit relies on it to
        /// tell whether a sicil already holds the requested number.
        /// </summary>
        public long SicildenDosyaNoBulma(long pBolgeId, int pBolumTipi, int pBeyanTipi, long pSicilId)
        {
            BireyKurum.Lib.CLib.BvkGenelParametreCL varGenelParam = new BvkGenelParametreCI().Oku();
            int pParametreliBolumTipi = pBolumTipi;
            int pParametreliBeyanTipi = pBeyanTipi;
            if (ObjeDonustur.KentBool(varGenelParam.CtvDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }
            if (ObjeDonustur.KentBool(varGenelParam.ReklamDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }
            if (ObjeDonustur.KentBool(varGenelParam.KiraDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }
            if (ObjeDonustur.KentBool(varGenelParam.GenelDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }
            String strSql = "";
            strSql = "Select DOSYANO FROM BVKSICILDOSYANO WHERE ID > 0 " +
    " AND SBTBOLGEID = " + pBolgeId.SqlKolonEkle() +
    " AND BOLUMTIPI = " + pParametreliBolumTipi.SqlKolonEkle() +
    " AND BEYANTIPI = " + pParametreliBeyanTipi.SqlKolonEkle() + "  " +
    " AND BVKSICILID = " + pSicilId.SqlKolonEkle() + "";

            Int64 longDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));
            return longDosyaNo;
        }
        #endregion

        #region "SonDosyaNo"
        /// <summary>
        /// Returns the highest file number recorded for the region and the possibly remapped types.
        /// When a shared flag is on, all types therefore share one maximum.
        /// </summary>
        public long SonDosyaNo(long pBolgeId, int pBolumTipi, int pBeyanTipi)
        {
            BireyKurum.Lib.CLib.BvkGenelParametreCL varGenelParam = new BvkGenelParametreCI().Oku();
            int pParametreliBolumTipi = pBolumTipi;
            int pParametreliBeyanTipi = pBeyanTipi;
            if (ObjeDonustur.KentBool(varGenelParam.CtvDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }
            if (ObjeDonustur.KentBool(varGenelParam.ReklamDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }
            if (ObjeDonustur.KentBool(varGenelParam.KiraDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }
            if (ObjeDonustur.KentBool(varGenelParam.GenelDosyaNoOrtakmi))
            {
                pParametreliBolumTipi = 1;
                pParametreliBeyanTipi = 0;
            }

            Int64 longDosyaNo = 0;
            String strSql = "";
            // Without GROUP BY, MAX yields one row even when nothing matches. NOSU is then NULL,
            // and the returned value is whatever KentLong makes of it.
            strSql = "Select MAX(DOSYANO) AS NOSU FROM BVKSICILDOSYANO WHERE ID > 0 " +
    " AND SBTBOLGEID = " + pBolgeId.SqlKolonEkle() +
    " AND BOLUMTIPI = " + pParametreliBolumTipi.SqlKolonEkle() +
    " AND BEYANTIPI = " + pParametreliBeyanTipi.SqlKolonEkle() + "";
            DataTable DtData = null;
            DtData = VtIslem.ExecuteReader(strSql);
            // Rows.Count guards the read of Rows[0]. longDosyaNo stays 0 if the table comes back
            // empty.
            if (DtData.Rows.Count > 0)
            {
                longDosyaNo = ObjeDonustur.KentLong(DtData.Rows[0]["NOSU"]);
            }
            return longDosyaNo;

        }
        #endregion

        #region "Kayit"
        /// <summary>
        /// Links pDosyaNo to the sicil and returns pDosyaNo. Example: if SicildenDosyaNoBulma
        /// returns 15 and pDosyaNo is 15, the method returns 15 without touching the table. If
        /// pDosyaNo is 16, VtDorlezaId is called and 16 is returned.
        /// </summary>
        public long Kayit(long pBolgeId,int pBolumTipi,int  pBeyanTipi,long pSicilId,long pDosyaNo,ServisIstek pIstek,String sLogIslemNo)
        {
            long pSicilIdBvkSicilDosyaNo = 0;

            //Bvk Sicilinden dosya numarası alınıyor
            pSicilIdBvkSicilDosyaNo = SicildenDosyaNoBulma(pBolgeId , pBolumTipi, pBeyanTipi, pSicilId);

            //Aynı numara zaten sicile bağlıysa işlem yapmaya gerek kalmıyor
            if (pSicilIdBvkSicilDosyaNo == pDosyaNo) return pSicilIdBvkSicilDosyaNo;

            KentIdReturn varPkDonus = new KentIdReturn();
            // VtDorlezaId is called with IdArttirKeySabit and ID 0. Region, section type,
            // declaration type and file number form the first column list. The second list holds
            // the sicil id, the first and last record user and date, the link number and the log
            // number.
            varPkDonus = VtIslem.VtDorlezaId("BVKSICILDOSYANO", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit, 
            new List<KentColumn>() { 
                new KentColumn { ColAd = "SBTBOLGEID", ColValue = pBolgeId } ,                 
                new KentColumn { ColAd = "BOLUMTIPI", ColValue = pBolumTipi },
                 new KentColumn { ColAd = "BEYANTIPI", ColValue = pBeyanTipi },
                new KentColumn { ColAd = "DOSYANO", ColValue = pDosyaNo }  },
           
             new List<KentColumn>() { 
                new KentColumn { ColAd = "BVKSICILID", ColValue = pSicilId } ,
                new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId } ,
                new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih } ,
                new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId } ,
                new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih } ,
                new KentColumn { ColAd = "LINKID", ColValue = pIstek.LinkNo } ,
                new KentColumn { ColAd = "LOGISLEMNO", ColValue = sLogIslemNo } });
                // The value returned is the requested number itself, not anything read back from
                // VtDorlezaId.
                pSicilIdBvkSicilDosyaNo = pDosyaNo;
                return pSicilIdBvkSicilDosyaNo;
        }
        #endregion

        #region "Iptal"
        /// <summary>
        /// Removes the sicil's rows for the region and types given. The types are used as passed,
        /// without the shared-number remapping the lookups apply.
        /// </summary>
        public void Iptal(long pBolgeId, int pBolumTipi, int pBeyanTipi,long pSicilId, ServisIstek pIstek, String sLogIslemNo)
        {
            String strSql = "";
            // The update and the delete share one TransactionScope. Each catch rethrows, so an
            // Oracle error leaves the scope disposed without Complete, which aborts the
            // transaction.
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    // Before deletion, the matching rows get the current log number, user id and
                    // system date. These values are therefore on the rows at the moment they are
                    // removed.
                    strSql = String.Format(@"UPDATE BVKSICILDOSYANO
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID > 0 
                                         AND SBTBOLGEID = " + pBolgeId.SqlKolonEkle() +
                                         " AND BOLUMTIPI = " + pBolumTipi.SqlKolonEkle() +
                                         " AND BEYANTIPI = " + pBeyanTipi.SqlKolonEkle() +
                                         " AND BVKSICILID = " + pSicilId.SqlKolonEkle() + "", sLogIslemNo.SqlKolonEkle(), pIstek.KullaniciId.SqlKolonEkle(), pIstek.SistemTarih.SqlKolonEkle());
                    VtIslem.ExecuteNonQuery(strSql);
                }
                catch (OracleException)
                {
                    throw;
                }

                try
                {

                    strSql = "DELETE FROM BVKSICILDOSYANO WHERE ID > 0 " +
                             " AND SBTBOLGEID = " + pBolgeId.SqlKolonEkle() +
                             " AND BOLUMTIPI = " + pBolumTipi.SqlKolonEkle() +
                             " AND BEYANTIPI = " + pBeyanTipi.SqlKolonEkle() +
                             " AND BVKSICILID = " + pSicilId.SqlKolonEkle() + "";
                    VtIslem.ExecuteNonQuery(strSql);
                }
                catch (OracleException)
                {
                    throw;
                }
                // Complete is reached only when both statements succeeded. The scope commits when
                // the using block ends.
                ts.Complete();
            }
            VtIslem.ExecuteNonQuery(strSql);
        }
        #endregion

    }
}

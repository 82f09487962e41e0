/*
 * Reads a taxpayer's accrued debts and deferral installments from the database and attaches
 * accrual details to a deferral header. Three query methods build SQL by concatenation, run it
 * through VtIslem.ExecuteReader and return a named DataTable. The write method updates rows
 * through VtIslem.ExecuteNonQuery. The tax-item ids for the deferral principal, deferral interest
 * and TEFE-UFE difference come from TecilGenelParametreCI().Oku(), which is called again in each
 * method. TahakkukTecilliYapKayit needs a header that already exists and returns an empty string
 * on success or a message on the first failed check.
 */
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using Tecil.Lib.CLib;

namespace Tecil.WS.CIslem
{

    public partial class TecilTahakkukCI
    {

        /// <summary>
        /// Returns the accrued debt rows for one sicil code in one region that can be put into a
        /// deferral. Each row carries a delay amount computed for pIslemTarihi, and the rows are
        /// sorted by due date.
        /// </summary>
        public System.Data.DataTable TahakkukBorc(long pBolgeId, int pTecilTipi, long pSicilKodu, long pAboneKodu, int pBolumTipi,
             DateTime pIslemTarihi, Boolean pPesinOdemeyeCevirmeIslemiMi, long pTecilBaslikId)
        {

            // The three tax-item ids read here are excluded from the query below, so the result
            // holds only debts that were not booked under the deferral items themselves.
            TecilGenelParametreCL mTecilGenelParametreCL = new TecilGenelParametreCI().Oku();

            long mVergiKalemiIdTecil = 0;
            long mVergiKalemiIdTecilFaizi = 0;
            long mVergiKalemiIdTecilTefeUfe = 0;

            mVergiKalemiIdTecil = ObjeDonustur.KentLong(mTecilGenelParametreCL.VergiKalemiIdTecil);
            mVergiKalemiIdTecilFaizi = ObjeDonustur.KentLong(mTecilGenelParametreCL.VergiKalemiIdTecilFaizi);
            mVergiKalemiIdTecilTefeUfe = ObjeDonustur.KentLong(mTecilGenelParametreCL.VergiKalemiIdTecilTefeUfe);

            System.Data.DataTable mDTTecilTahakkuk = new System.Data.DataTable();
            String mIslemTarihi = ObjeDonustur.KentDateString(pIslemTarihi);

            bool mAboneVarMi = false;
            VtIslem mVtIslem = new VtIslem();
            // FN_SUBEYANABONENO is called in the select list only if the database has an object
            // with that name. Otherwise ABONENO is returned as a constant 0, so the column exists
            // either way.
            if (mVtIslem.VtObjeVarmi("FN_SUBEYANABONENO"))
            {
                mAboneVarMi = true;
            }

            String mSQL = "";
            // GECIKME is computed in the database by FN_GECIKMEHESAP for each detail id. It uses
            // the process date passed as a formatted string, so the same debt gives different
            // amounts for different pIslemTarihi values.
            mSQL = @" SELECT V.BVKTAHAKKUKDETAYID, V.BUTCEKODUID,  V.BEYANTIPI,V.SICILBEYANSIRA,FN_BVKBEYANTIPIADI(V.BEYANTIPI) EK_BEYANTIPIADI,
    V.VERGIADI, V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM,
    FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(mIslemTarihi) + @" ) AS GECIKME, 
                  V.TAHAKKUKTARIHI, V.VADETARIHI, V.YILI, V.DONEM, V.TAKSITNO, V.SBTVERGIKALEMIID  ,V.PESINODEMEINDIRIMORANI ";

            if (mAboneVarMi)
                mSQL += " ,NVL(FN_SUBEYANABONENO(V.DETAYKOD),0) ABONENO";
            else
                mSQL += " ,0 ABONENO";

            // The join to SBTVERGIKALEMI drops every tax item whose YAPILANDIRGIRMEZ flag is set,
            // and NVL treats a null flag as 0.
            mSQL = mSQL + @" FROM V_BVKBORCEX V
                INNER JOIN BVKSICIL S ON V.BVKSICILID = S.ID
                INNER JOIN SBTVERGIKALEMI vk ON V.SBTVERGIKALEMIID = VK.ID
                WHERE  S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @"
                AND NVL(vk.YAPILANDIRGIRMEZ,0)=0 AND V.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                AND V.SBTVERGIKALEMIID NOT IN ( " + SqlVtIslem.SqlKolonEkle(mVergiKalemiIdTecil) + "," + SqlVtIslem.SqlKolonEkle(mVergiKalemiIdTecilFaizi) + "," + SqlVtIslem.SqlKolonEkle(mVergiKalemiIdTecilTefeUfe) + " ) ";

            // A pBolumTipi or pAboneKodu of 0 or less adds no filter, so all section types and
            // subscriber numbers of the sicil are returned.
            if (pBolumTipi > 0)
                mSQL = mSQL + " AND V.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pBolumTipi);

            if (pAboneKodu > 0)
                mSQL = mSQL + " AND FN_SUBEYANABONENO(V.DETAYKOD)= " + SqlVtIslem.SqlKolonEkle(pAboneKodu);

            // Each deferral type from 2 to 10 adds an upper limit on the due date. For example,
            // pTecilTipi 4 adds its limit and then also drops BEYANTIPI 10 and 53 in the next
            // condition. Type 1 and any unlisted value add no due-date limit.
            if (pTecilTipi == 2)
                mSQL = mSQL + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentStringDate("28/02/2011"));

            if (pTecilTipi == 3)
                mSQL = mSQL + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentStringDate("31/12/2014"));

            if (pTecilTipi == 4)
                mSQL = mSQL + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentStringDate("30/06/2016"));
            if (pTecilTipi == 4)
                mSQL += " AND V.BEYANTIPI NOT IN (10,53) ";

            if (pTecilTipi == 5)
                mSQL = mSQL + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentStringDate("31/03/2017"));
            if (pTecilTipi == 5)
                mSQL += " AND V.BEYANTIPI NOT IN (10) ";

            if (pTecilTipi == 6)
                mSQL = mSQL + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentStringDate("31/03/2018"));
            if (pTecilTipi == 6)
                mSQL += " AND V.BEYANTIPI NOT IN (52,53) ";


            if (pTecilTipi == 7)
                mSQL = mSQL + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentStringDate("31/08/2020"));

            if (pTecilTipi == 8)
                mSQL = mSQL + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentStringDate("30/04/2021"));

            if (pTecilTipi == 9)
                mSQL = mSQL + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentStringDate("31/12/2022"));

            if (pTecilTipi == 10)
                mSQL = mSQL + " AND V.VADETARIHI <= " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentStringDate("12/06/2026"));
           
            // In the pay-in-advance conversion mode, only details whose
            // BVKTAHAKKUKTECILBASLIKIDIPTGEL equals the given header are kept. The mode needs both
            // the flag and a positive header id, and otherwise the condition is not added.
            if (pPesinOdemeyeCevirmeIslemiMi && pTecilBaslikId > 0)
                mSQL = mSQL + " AND EXISTS (SELECT * FROM BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKTECILBASLIKIDIPTGEL =" + SqlVtIslem.SqlKolonEkle(pTecilBaslikId) + " AND ID=V.BVKTAHAKKUKDETAYID) ";

            mSQL += " ORDER BY  V.VADETARIHI ";

            mDTTecilTahakkuk = VtIslem.ExecuteReader(mSQL);
            mDTTecilTahakkuk.TableName = "TAHAKKUKTECILBORCDETAY";

            return mDTTecilTahakkuk;
        }

        /// <summary>
        /// Returns the open installments of a deferral declaration, with the matching interest or
        /// TEFE-UFE amount placed beside each installment that has the same TAKSITNO.
        /// </summary>
        public DataTable TahakkukTecilYeniTaksitDetaylari(int pTecilTipi, long pBeyanId)
        {

            TecilGenelParametreCL mTecilGenelParametreCL = new TecilGenelParametreCI().Oku();

            long mVergiKalemiIdTecil = 0;
            long mVergiKalemiIdTecilFaizi = 0;
            long mVergiKalemiIdTecilTefeUfe = 0;

            mVergiKalemiIdTecil = ObjeDonustur.KentLong(mTecilGenelParametreCL.VergiKalemiIdTecil);
            mVergiKalemiIdTecilFaizi = ObjeDonustur.KentLong(mTecilGenelParametreCL.VergiKalemiIdTecilFaizi);
            mVergiKalemiIdTecilTefeUfe = ObjeDonustur.KentLong(mTecilGenelParametreCL.VergiKalemiIdTecilTefeUfe);

            System.Data.DataTable mDTTecilTahakkuk = new System.Data.DataTable();
            String mSQL = "";

            // The base query selects only rows under the deferral principal item that still have a
            // positive amount after cancellations. It fills the interest and TEFE-UFE columns with
            // zeros so the loop below can write into them.
            mSQL += " SELECT V.BVKTAHAKKUKDETAYID, V.TAKSITNO, V.VADETARIHI, (V.TOPLAM - V.IPTALTOPLAM) AS TUTAR,0 GECIKME,  V.TAHSILATTOPLAM, ";
            mSQL += @"                                0 AS TECILFAIZI, 0 AS TECILFAIZITAHSILAT, 0 AS BVKTAHAKKUKDETAYTECILFAIZID, 
                                0 AS TECILTEFEUFE, 0 AS TECILTEFEUFETAHSILAT, 0 AS BVKTAHAKKUKDETAYTECILTEFEUFEID 
                            FROM V_BVKTAHAKKUKTAHSILATDETAY V 
                            WHERE (V.TOPLAM - V.IPTALTOPLAM)>0 AND V.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pBeyanId) + @"
                                AND V.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(mVergiKalemiIdTecil) + @"
                            ORDER BY TAKSITNO ";

            mDTTecilTahakkuk = VtIslem.ExecuteReader(mSQL);

            // One extra query runs for each installment row, so the number of round trips grows
            // with the number of installments.
            foreach (DataRow mDR in mDTTecilTahakkuk.Rows)
            {

                int mTaksitNo = 0;
                long mVergiKalemiId = 0;

                mTaksitNo = ObjeDonustur.KentInt(mDR["TAKSITNO"]);

                // Type 1 looks for interest rows, and types 2 to 9 look for TEFE-UFE rows. For any
                // other type mVergiKalemiId stays 0 and the added columns keep their zeros.
                if (pTecilTipi == 1)
                    mVergiKalemiId = mVergiKalemiIdTecilFaizi;

                if (pTecilTipi == 2)
                    mVergiKalemiId = mVergiKalemiIdTecilTefeUfe;
                if (pTecilTipi == 3)
                    mVergiKalemiId = mVergiKalemiIdTecilTefeUfe;
                if (pTecilTipi == 4)
                    mVergiKalemiId = mVergiKalemiIdTecilTefeUfe;
                if (pTecilTipi == 5)
                    mVergiKalemiId = mVergiKalemiIdTecilTefeUfe;
                if (pTecilTipi == 6)
                    mVergiKalemiId = mVergiKalemiIdTecilTefeUfe;
                if (pTecilTipi == 7)
                    mVergiKalemiId = mVergiKalemiIdTecilTefeUfe;
                if (pTecilTipi == 8)
                    mVergiKalemiId = mVergiKalemiIdTecilTefeUfe;
                if (pTecilTipi == 9)
                    mVergiKalemiId = mVergiKalemiIdTecilTefeUfe;

                // This selects the row under the chosen tax item with the same declaration and
                // installment number, again only if its net amount is positive.
                mSQL = "";

                mSQL += " SELECT V.BVKTAHAKKUKDETAYID, ";
                mSQL += "        (V.TOPLAM - V.IPTALTOPLAM) AS TUTAR, V.TAHSILATTOPLAM ";
                mSQL += " FROM V_BVKTAHAKKUKTAHSILATDETAY V ";
                mSQL += " WHERE (V.TOPLAM - V.IPTALTOPLAM)>0 AND V.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pBeyanId);
                mSQL += "       AND V.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(mVergiKalemiId);
                mSQL += "       AND V.TAKSITNO = " + SqlVtIslem.SqlKolonEkle(mTaksitNo);

                DataTable mDTTecilTaksitDetayTahakkuk = null;
                mDTTecilTaksitDetayTahakkuk = VtIslem.ExecuteReader(mSQL);

                decimal mBorcTutar = 0;
                decimal mTahsilatToplam = 0;
                long mBvkTahakkukDetayId=0;
                // If several rows match, the amounts and id of the last row read are kept. If none
                // match, 0 is written.
                if (mDTTecilTaksitDetayTahakkuk.Rows.Count > 0)
                {
                    for (int i = 0; i < mDTTecilTaksitDetayTahakkuk.Rows.Count; i++)
                    {
                        mBvkTahakkukDetayId = ObjeDonustur.KentLong(mDTTecilTaksitDetayTahakkuk.Rows[i]["BVKTAHAKKUKDETAYID"]);
                        mBorcTutar = ObjeDonustur.KentDecimal(mDTTecilTaksitDetayTahakkuk.Rows[i]["TUTAR"]);
                        mTahsilatToplam = ObjeDonustur.KentDecimal(mDTTecilTaksitDetayTahakkuk.Rows[i]["TAHSILATTOPLAM"]);
                    }
                }

                // For example, with type 1 and installment 3, the net amount, collected total and
                // detail id of interest installment 3 go into the three TECILFAIZI columns of row
                // 3.
                if (pTecilTipi == 1)
                {
                    mDR["TECILFAIZI"] = ObjeDonustur.KentDecimal(mBorcTutar);
                    mDR["TECILFAIZITAHSILAT"] = ObjeDonustur.KentDecimal(mTahsilatToplam);
                    mDR["BVKTAHAKKUKDETAYTECILFAIZID"] = ObjeDonustur.KentLong(mBvkTahakkukDetayId);
                }

                if (pTecilTipi == 2 || pTecilTipi == 3 || pTecilTipi == 4 || pTecilTipi == 5 || pTecilTipi == 6 
                    || pTecilTipi == 7 || pTecilTipi == 8 || pTecilTipi == 9)
                {
                    mDR["TECILTEFEUFE"] = ObjeDonustur.KentDecimal(mBorcTutar);
                    mDR["TECILTEFEUFETAHSILAT"] = ObjeDonustur.KentDecimal(mTahsilatToplam);
                    mDR["BVKTAHAKKUKDETAYTECILTEFEUFEID"] = ObjeDonustur.KentLong(mBvkTahakkukDetayId);
                }
            }
            
            mDTTecilTahakkuk.TableName = "TAHAKKUKTECILTAKSITDETAY";

            return mDTTecilTahakkuk;
        }

        /// <summary>
        /// Returns every collateral row of one deferral header, sorted by DETAYSIRA. An unknown
        /// header gives an empty table.
        /// </summary>
        public DataTable TahakkukTecilTeminatDetaylari(long pTecilBaslikId)
        {

            TecilGenelParametreCL mTecilGenelParametreCL = new TecilGenelParametreCI().Oku();

            System.Data.DataTable mDTTecilTeminat = new System.Data.DataTable();
            String mSQL = "";

            mSQL += @" SELECT *  FROM BVKTAHAKKUKTECILTEMINAT
                        WHERE BVKTAHAKKUKTECILBASLIKID = " + SqlVtIslem.SqlKolonEkle(pTecilBaslikId) + @"
                        ORDER BY DETAYSIRA ";

            mDTTecilTeminat = VtIslem.ExecuteReader(mSQL);
            mDTTecilTeminat.TableName = "TAHAKKUKTECILTEMINAT";

            return mDTTecilTeminat;
        }

        /// <summary>
        /// Links each given accrual detail to the deferral header and stamps it with the request's
        /// system date, user id and the detail's own log number. Every check runs before any
        /// update.
        /// </summary>
        public string TahakkukTecilliYapKayit(long pTahakkukTecilBaslikId, List<BvkTahakkukTecilDetayCL> pDetay, ServisIstek pIstek)
        {
            string pSonuc = "";

            // An empty list is rejected with a message and nothing is written.
            if (pDetay.Count <= 0)
            {
                pSonuc = "Tahakkuk tecil detay kayıtları mevcut değil(TecilTahakkukCI_TahakkukTecilliYapKayit)";
                return pSonuc;
            }
            // The header must already exist, so it has to be saved before this method is called.
            BvkTahakkukTecilBaslikCL mTahakkukTecilBaslikCL = new BvkTahakkukTecilCI().TahakkukTecilBaslikOkuId(pTahakkukTecilBaslikId);

            if (!mTahakkukTecilBaslikCL.KayitVarmi)
            {
                pSonuc = "TahakkukTecilBaslik tanımlı değil(TecilTahakkukCI_TahakkukTecilliYapKayit)";
                return pSonuc;
            }

            bool mKayitVarMi = false;

            // The first detail whose accrual row cannot be found stops the method with a message.
            // Because this happens before the update loop, no row has been changed at that point.
            foreach (BvkTahakkukTecilDetayCL mBvkTahakkukTecilDetayCL in pDetay)
            {

                // At least one detail must be new (Id 0) with a positive BorcToplam. For example,
                // a list with one item of Id 5 and one of Id 0 and BorcToplam 100 passes, but a
                // list of only saved items is rejected below.
                if (ObjeDonustur.KentLong(mBvkTahakkukTecilDetayCL.Id) == 0 && ObjeDonustur.KentDecimal(mBvkTahakkukTecilDetayCL.BorcToplam) > 0)
                    mKayitVarMi = true;

                BvkTahakkukDetayCL mBvkTahakkukDetayCL = new BvkTahakkukCI().TahakkukDetayOkuId(mBvkTahakkukTecilDetayCL.TahakkukDetayId);

                if (!mBvkTahakkukDetayCL.KayitVarmi)
                {
                    pSonuc = "TahakkukDetay kaydı tanımlı değil(TecilTahakkukCI_TahakkukTecilliYapKayit)";
                    return pSonuc;
                }

            }

            if (!mKayitVarMi)
            {
                pSonuc = "TahakkukTecilDetay kayıtları bulunamadı(TecilTahakkukCI_TahakkukTecilliYapKayit)";
                return pSonuc;
            }

            string mSQL;

            // Every detail in the list is updated, including items whose Id is not 0, one UPDATE
            // statement per item, keyed by TahakkukDetayId.
            foreach (BvkTahakkukTecilDetayCL mBvkTahakkukTecilDetayCL in pDetay)
            {

                mSQL = "";

                mSQL += " UPDATE BVKTAHAKKUKDETAY SET ";
                mSQL = mSQL + " BVKTAHAKKUKTECILBASLIKID = " + SqlVtIslem.SqlKolonEkle(pTahakkukTecilBaslikId) + ",";
                mSQL = mSQL + " SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih) + ",";
                mSQL = mSQL + " SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId) + ",";
                mSQL = mSQL + " LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(mBvkTahakkukTecilDetayCL.LogIslemNo);
                mSQL = mSQL + " WHERE ID = " + SqlVtIslem.SqlKolonEkle(mBvkTahakkukTecilDetayCL.TahakkukDetayId);
                VtIslem.ExecuteNonQuery(mSQL);
            }

            // At this point pSonuc is still the empty string it started as, which callers can
            // treat as success.
            return pSonuc;
        }

    }

}

/*
 * Reads and saves rows of the BVKMOBILTAHAKKUK table as BvkMobilTahakkukCL objects. OkuId selects
 * every column for one ID and copies each into the object, passing each assignment through
 * SetDegisenler. OkuKey finds IDs by mobile user, tax group, year and operation number and hands
 * each one to OkuId. Kayit stamps the request's link, user and date onto the passed object, asks
 * VtIslem.VtDorlezaId for a key when its Id is 0, and then runs the statement built by GetUpdate.
 * Every query is built as text, with each value passed through SqlVtIslem.SqlKolonEkle first.
 */
namespace BireyKurum.WS.CIslem
{
    using BireyKurum.Lib.CLib;
    using BelmeRo.Lib.CIstek;
    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;
    using Kent.Common;
    using Oracle.DataAccess.Client;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Transactions;

    public class BvkMobilTahakkukCI
    {
        /// <summary>
        /// Tabloda ID ile okur
        /// </summary>
        /// <param name="pId">ID</param>
        /// <returns>BvkMobilTahakkukCL</returns>
        public BvkMobilTahakkukCL OkuId(long pId)
        {
            // Returned as is when no row matches: KayitVarmi is set only inside the loop, so a
            // miss leaves it and every field at their constructor values.
            BvkMobilTahakkukCL vAlan = new BvkMobilTahakkukCL();
            // All columns are selected because every one of them is copied into the object below.
            string vSql = "Select * FROM BVKMOBILTAHAKKUK WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId);
            DataTable vDt = null;
            vDt = VtIslem.ExecuteReader(vSql);

            if (vDt.Rows.Count > 0)
            {

                // If several rows came back, each pass overwrites the same object, so the last
                // row's values are returned.
                for (int i = 0; i < vDt.Rows.Count; i++)
                {
                    vAlan.KayitVarmi = true;
                    // Each assignment's result goes through SetDegisenler, the same call Kayit
                    // uses before GetUpdate. The KentDb conversions take the raw cell, which may
                    // hold DBNull.
                    vAlan.SetDegisenler(vAlan.Id = ObjeDonustur.KentDbLong(vDt.Rows[i]["ID"]));
                    vAlan.SetDegisenler(vAlan.MobilBeyanId = ObjeDonustur.KentDbLong(vDt.Rows[i]["BVKMOBILBEYANID"]));
                    vAlan.SetDegisenler(vAlan.Sira = ObjeDonustur.KentDbLong(vDt.Rows[i]["SIRA"]));
                    // SBTVERGIKALEMIID is read into VergiId and BVKTAHAKKUKDETAYID into
                    // TahakkukId. The names differ from the columns, so keep these pairings when
                    // editing.
                    vAlan.SetDegisenler(vAlan.VergiId = ObjeDonustur.KentDbLong(vDt.Rows[i]["SBTVERGIKALEMIID"]));
                    vAlan.SetDegisenler(vAlan.TahakkukId = ObjeDonustur.KentDbLong(vDt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    vAlan.SetDegisenler(vAlan.Fiyati = ObjeDonustur.KentDbDecimal(vDt.Rows[i]["FIYATI"]));
                    vAlan.SetDegisenler(vAlan.Carpan = ObjeDonustur.KentDbDecimal(vDt.Rows[i]["CARPAN"]));
                    vAlan.SetDegisenler(vAlan.Bolen = ObjeDonustur.KentDbDecimal(vDt.Rows[i]["BOLEN"]));
                    vAlan.SetDegisenler(vAlan.Tutar = ObjeDonustur.KentDbDecimal(vDt.Rows[i]["TUTAR"]));
                    vAlan.SetDegisenler(vAlan.Kdv = ObjeDonustur.KentDbDecimal(vDt.Rows[i]["KDV"]));
                    vAlan.SetDegisenler(vAlan.Toplam = ObjeDonustur.KentDbDecimal(vDt.Rows[i]["TOPLAM"]));
                    vAlan.SetDegisenler(vAlan.LogIslemNo = ObjeDonustur.KentDbString(vDt.Rows[i]["LOGISLEMNO"]));
                    vAlan.SetDegisenler(vAlan.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(vDt.Rows[i]["ILKKAYITKULLANICIID"]));
                    vAlan.SetDegisenler(vAlan.SonKayitKullaniciId = ObjeDonustur.KentDbLong(vDt.Rows[i]["SONKAYITKULLANICIID"]));
                    vAlan.SetDegisenler(vAlan.IlkKayitTarihi = ObjeDonustur.KentDbDate(vDt.Rows[i]["ILKKAYITTARIHI"]));
                    vAlan.SetDegisenler(vAlan.SonKayitTarihi = ObjeDonustur.KentDbDate(vDt.Rows[i]["SONKAYITTARIHI"]));
                    vAlan.SetDegisenler(vAlan.LinkId = ObjeDonustur.KentDbLong(vDt.Rows[i]["LINKID"]));
                }
            }
            return vAlan;
        }

        /// <summary>
        /// Tabloda KEY ile okur
        /// </summary>
        /// <param name="pMobilKullaniciId">KullaniciId</param>
        /// <param name="pVergiGrubud">VergiGrubu</param>
        /// <param name="IslemYili">IslemYili</param>
        /// <param name="pIslemNo">IslemNo</param>
        /// <returns>BvkMobilTahakkukCL</returns>
        public BvkMobilTahakkukCL OkuKey(long pMobilKullaniciId, long pVergiGrubud, int IslemYili, long pIslemNo)
        {
            // Stays an empty object when nothing matches, the same result shape as a miss in
            // OkuId.
            BvkMobilTahakkukCL vAlan = new BvkMobilTahakkukCL();
            // Only the ID is selected here; the full row is fetched afterwards by OkuId, which
            // costs one extra query per matching row.
            string vSql = "Select ID FROM BVKMOBILTAHAKKUK WHERE ID > 0 " +
"\r\n                                   AND BVKMOBILKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pMobilKullaniciId);

            // All four filters must match together. BVKMOBILKULLANICIID, VERGIGRUBU, ISLEMYILI and
            // ISLEMNO are not copied into the object by OkuId.
            vSql += "  AND VERGIGRUBU=" + SqlVtIslem.SqlKolonEkle(pVergiGrubud);
            vSql += "  AND ISLEMYILI=" + SqlVtIslem.SqlKolonEkle(IslemYili);
            vSql += "  AND ISLEMNO=" + SqlVtIslem.SqlKolonEkle(pIslemNo);
            DataTable vDt = null;
            vDt = VtIslem.ExecuteReader(vSql);

            if (vDt.Rows.Count > 0)
            {

                for (int i = 0; i < vDt.Rows.Count; i++)
                {
                    // Each found ID replaces vAlan. For example, with matches 7 and 9 in that
                    // order, the row for 9 is returned.
                    vAlan = OkuId(ObjeDonustur.KentLong(vDt.Rows[i]["ID"]));
                }
            }
            return vAlan;
        }

        /// <summary>
        /// Değişenleri tabloya kayıt eder
        /// </summary>
        /// <param name="pIslem">BvkMobilTahakkukCL</param>
        /// <param name="pIstek">ServisIstek</param>
        /// <returns>BvkMobilTahakkukCL</returns>
        public BvkMobilTahakkukCL Kayit(BvkMobilTahakkukCL pIslem, ServisIstek pIstek)
        {
            BvkMobilTahakkukCL vAlan = new BvkMobilTahakkukCL();
            string vSql = "";
            // vYeniKayit is true when Id is positive. The insert branch needs it false and Id
            // equal to 0, so only Id 0 gets a new key; positive and negative Ids go straight to
            // the update.
            bool vYeniKayit = pIslem.Id > 0L;
            long vPkEskiId = pIslem.Id;
            // vAlan is the caller's object itself, so the stamps below and KayitEdildimi also
            // change pIslem.
            vAlan = pIslem;
            // LogIslemNo is assigned to itself only so that it passes through SetDegisenler. The
            // link, last user and last date come from the request.
            vAlan.SetDegisenler(vAlan.LogIslemNo = pIslem.LogIslemNo);
            vAlan.SetDegisenler(vAlan.LinkId = pIstek.LinkNo);
            vAlan.SetDegisenler(vAlan.SonKayitKullaniciId = pIstek.KullaniciId);
            vAlan.SetDegisenler(vAlan.SonKayitTarihi = pIstek.SistemTarih);
            // Stays false until ExecuteNonQuery returns, so if a database call throws, the
            // caller's object is left with false.
            vAlan.KayitEdildimi = false;
            // The first-save user and date are passed to SetDegisenlerBosalt before GetUpdate
            // runs. On a new row they are written only through VtDorlezaId's column list.
            vAlan.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            vAlan.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // When TahakkukId is 0, BVKTAHAKKUKDETAYID is also passed to SetDegisenlerBosalt; the
            // insert list below still sends TahakkukId as is.
            if (vAlan.TahakkukId == 0)
            {
                vAlan.SetDegisenlerBosalt("BVKTAHAKKUKDETAYID");
            }
            // New row: the ID comes from VtDorlezaId with the Sp kind; BVKMOBILBEYANID and SIRA go
            // in one list, and the accrual link and audit columns go in the other.
            if (!vYeniKayit && vPkEskiId == 0L)
            {
                KentIdReturn vIdReturn = new KentIdReturn();
                // FIYATI, CARPAN, BOLEN, TUTAR, KDV and TOPLAM are in neither list, so on a new
                // row they reach the table only through the GetUpdate statement that follows.
                vIdReturn = VtIslem.VtDorlezaId("BVKMOBILTAHAKKUK", 
                    new KentColumn() { ColAd = "ID", ColValue = 0 }, 
                    KentIdIslemTuru.IdArttirKeySabit, 
                    new List<KentColumn>() 
                    { 
                        new KentColumn() { ColAd = "BVKMOBILBEYANID", ColValue = vAlan.MobilBeyanId },
                        new KentColumn() { ColAd = "SIRA", ColValue = vAlan.Sira }
                    },
                    new List<KentColumn>() 
                    { 
                        new KentColumn() { ColAd = "SBTVERGIKALEMIID", ColValue = vAlan.VergiId },
                        new KentColumn() { ColAd = "BVKTAHAKKUKDETAYID", ColValue = vAlan.TahakkukId },
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih  },
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }
                    }
                    );

                // Id is set before GetUpdate is called, so the statement is built with the new key
                // instead of 0.
                vAlan.SetDegisenler(vAlan.Id = vIdReturn.PkValue);

            }
            // Runs on both paths: for an existing Id it is the only write, and for a new row it
            // follows the key insert.
            vSql = vAlan.GetUpdate();
            VtIslem.ExecuteNonQuery(vSql);
            // Reached only when the statement ran without an exception.
            vAlan.KayitEdildimi = true;
            return vAlan;
        }
    }
}

/*
 * Reads, saves and removes the BVKBEYANDETAYEMLAK row for one beyan id by sending SQL text through
 * VtIslem. OkuId loads the row into a BvkBeyanDetayEmlakCL. Kayit calls OkuId only to learn
 * whether the row exists, then chooses between the record's GetUpdate and GetInsert SQL. Iptal
 * writes log and user data to the row and then deletes it, with both statements in one
 * TransactionScope. Validation and Oracle failures in Iptal, and the missing-id case in Kayit,
 * come back to the caller as flags and SonucAciklama text on the returned record rather than as
 * exceptions.
 */
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System.Data;
using System.Transactions;

namespace Emlak.WS.CIslem
{
    public class BvkBeyanDetayEmlakCI
    {
        /// <summary>
        /// Returns a new record in every case; when no row matches, KayitVarmi stays false and no
        /// field is set.
        /// </summary>
        public Emlak.Lib.CLib.BvkBeyanDetayEmlakCL OkuId(long beyanId)
        {
            Lib.CLib.BvkBeyanDetayEmlakCL ctrKayit = new Lib.CLib.BvkBeyanDetayEmlakCL();

            // The BVKBEYANID > 0 condition means an id of zero or below never matches, so such
            // input gives an empty record.
            string sql = "Select * FROM BVKBEYANDETAYEMLAK WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count > 0)
            {
                // If several rows match, each row overwrites the same fields, so the values from
                // the last row read are returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ctrKayit.KayitVarmi = true;
                    ctrKayit.SetDegisenler(ctrKayit.BeyanId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    ctrKayit.SetDegisenler(ctrKayit.TasinmazId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["TASINMAZID"]));
                    ctrKayit.SetDegisenler(ctrKayit.HisseId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["HISSEID"]));
                    ctrKayit.SetDegisenler(ctrKayit.YapiRuhsatıVarmı = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["YAPIRUHSATIVARMI"]));
                    ctrKayit.SetDegisenler(ctrKayit.TapuMahalle = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["TAPUMAHALLE"]));
                    ctrKayit.SetDegisenler(ctrKayit.RayicdenmiArtacak = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["RAYICDENMIARTACAK"]));
                    ctrKayit.SetDegisenler(ctrKayit.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    ctrKayit.SetDegisenler(ctrKayit.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    ctrKayit.SetDegisenler(ctrKayit.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    ctrKayit.SetDegisenler(ctrKayit.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    ctrKayit.SetDegisenler(ctrKayit.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    ctrKayit.SetDegisenler(ctrKayit.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));

                }
            }

            return ctrKayit;
        }

        public Emlak.Lib.CLib.BvkBeyanDetayEmlakCL Kayit(Emlak.Lib.CLib.BvkBeyanDetayEmlakCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            Lib.CLib.BvkBeyanDetayEmlakCL ctKayit = new Lib.CLib.BvkBeyanDetayEmlakCL();

            // Ids of zero or below are rejected before any database access; the message comes back
            // on an otherwise empty record with KayitEdildimi left unset.
            if (pIslem.BeyanId <= 0)
            {
                ctKayit.SonucAciklama = "Beyan Id tanımlı değil(Ctv.WS.BvkBeyanDetayCI_Kayit)";
                return ctKayit;
            }

            string sql = "";
            // Only the existence flag from the read is kept; the loaded record is discarded and a
            // fresh one is filled from pIslem and pIstek.
            ctKayit = new BvkBeyanDetayEmlakCI().OkuId(pIslem.BeyanId);
            bool kayitVarmi = ctKayit.KayitVarmi;
            ctKayit = new Lib.CLib.BvkBeyanDetayEmlakCL();

            ctKayit.SetDegisenler(ctKayit.BeyanId = pIslem.BeyanId);
            ctKayit.SetDegisenler(ctKayit.TasinmazId = pIslem.TasinmazId);
            ctKayit.SetDegisenler(ctKayit.HisseId = pIslem.HisseId);
            ctKayit.SetDegisenler(ctKayit.YapiRuhsatıVarmı = pIslem.YapiRuhsatıVarmı);
            ctKayit.SetDegisenler(ctKayit.TapuMahalle = pIslem.TapuMahalle);
            ctKayit.SetDegisenler(ctKayit.RayicdenmiArtacak = pIslem.RayicdenmiArtacak);
            ctKayit.SetDegisenler(ctKayit.LogIslemNo = pIslem.LogIslemNo);
            // LinkId and the last-change user and time come from the request, not from the
            // incoming record.
            ctKayit.SetDegisenler(ctKayit.LinkId = pIstek.LinkNo);
            ctKayit.SetDegisenler(ctKayit.SonKayitKullaniciId = pIstek.KullaniciId);
            ctKayit.SetDegisenler(ctKayit.SonKayitTarihi = pIstek.SistemTarih);


            ctKayit.KayitEdildimi = false;

            //Update Sql ifadesi
            if (kayitVarmi)
            {
                sql = ctKayit.GetUpdate();


                // There is no catch here, so a database error propagates out of Kayit and no
                // record is returned.
                VtIslem.ExecuteNonQuery(sql);

                ctKayit.KayitEdildimi = true;
            }

            //Insert Sql ifadesi
            if (!kayitVarmi)
            {
                // The creation user and date are set only on this insert path; the update path
                // never sets them on the record it builds.
                ctKayit.SetDegisenler(ctKayit.IlkKayitKullaniciId = pIstek.KullaniciId);
                ctKayit.SetDegisenler(ctKayit.IlkKayitTarihi = pIstek.SistemTarih);

                sql = ctKayit.GetInsert();


                VtIslem.ExecuteNonQuery(sql);

                ctKayit.KayitEdildimi = true;
            }

            return ctKayit;
        }

        public Emlak.Lib.CLib.BvkBeyanDetayEmlakCL Iptal(Emlak.Lib.CLib.BvkBeyanDetayEmlakCL pIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sql = "";
            Lib.CLib.BvkBeyanDetayEmlakCL ctrKayit = new Lib.CLib.BvkBeyanDetayEmlakCL();

            // Ids of zero or below skip all database work; the caller then gets an empty record
            // with IptalEdildimi unset.
            if (Kent.Common.ObjeDonustur.KentLong(pIslem.BeyanId) > 0)
            {
                ctrKayit = OkuId(pIslem.BeyanId);
                // The update and the delete share this transaction; leaving the scope without
                // Complete rolls both back.
                using (TransactionScope ts = new TransactionScope())
                {
                    //Sil Sql
                    try
                    {
                        // The log number, user and time are written to the row before it is
                        // deleted, and both run inside the same transaction.
                        sql = string.Format(@"UPDATE BVKBEYANDETAYEMLAK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pIslem.BeyanId),
                                        SqlVtIslem.SqlKolonEkle(pIslem.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                        );

                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // This catch returns the raw Oracle message on the record loaded by OkuId.
                        ctrKayit.SonucAciklama = ex.Message;
                        ts.Dispose();
                        return ctrKayit;
                    }

                    try
                    {
                        sql = "Delete FROM BVKBEYANDETAYEMLAK WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pIslem.BeyanId);
                        VtIslem.ExecuteNonQuery(sql);

                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // This catch maps the Oracle error number to text through
                        // KentHata.GetHata, or uses "İptal edilemiyor" when that returns null.
                        ctrKayit.SonucAciklama = Kent.Common.KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return ctrKayit;
                    }

                    // Only this call commits; it runs only after both statements succeed.
                    ts.Complete();
                }

                // After a successful cancel, the loaded record is replaced by an empty one with
                // only IptalEdildimi set.
                ctrKayit = new Lib.CLib.BvkBeyanDetayEmlakCL();
                ctrKayit.IptalEdildimi = true;
            }

            return ctrKayit;
        }

    }
}

/*
 * Builds SQL text from its parameters, runs it through VtIslem and maps the returned DataTable
 * rows onto BvkTahakkukIptalBaslikCL and BvkTahakkukIptalDetayCL objects for the header table
 * BVKTAHAKKUKIPTALBASLIK and its detail table BVKTAHAKKUKIPTALDETAY. The readers by key and the
 * list reader first fetch only IDs and then load each record through the by-Id readers, so every
 * full load uses the same column mapping. A header is saved first, and TahakkukIptalBaslikKayit
 * assigns Id and IslemNo to a new one. Detail rows are then saved against that header Id, and each
 * inserted detail row triggers a balance recalculation of its referenced BVKTAHAKKUKDETAY line
 * through BvkTahakkukCI. Approval writes only approval and audit fields onto an existing header,
 * and the two delete methods stamp a row and then delete it inside a TransactionScope. Validation
 * failures come back in SonucAciklama or in a returned message string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib.CIslem;

using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.WS.CIslem;

using Kent.Common;






namespace BireyKurum.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so every method works only from its arguments and the database, and the
    /// helper classes it uses (BvkSicilCI, BvkTahakkukCI) are created inside the methods that need
    /// them.
    /// </summary>
    public class BvkTahakkukIptalCI
    {

        #region "TahakkukIptalBaslik"



        /// <summary>
        /// Loads one header row by ID into a new object. When no row matches, the object comes back
        /// with KayitVarmi at its default, and the other methods in this class test that flag to
        /// decide whether the record exists. Because of the WHERE ID &gt; 0 term, an id of zero or
        /// less never finds a row.
        /// </summary>
        public BvkTahakkukIptalBaslikCL TahakkukIptalBaslikOkuId(long id)
        {
            BvkTahakkukIptalBaslikCL tahakkukIptalBaslikCL = new BvkTahakkukIptalBaslikCL ();

            string sqlCumlesi = "Select * FROM BVKTAHAKKUKIPTALBASLIK WHERE ID > 0 " +
                "AND ID = " + SqlVtIslem.SqlKolonEkle(id);


            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlCumlesi);

            if (dt.Rows.Count > 0)
            {
                // Each row overwrites the same object, so if several rows came back the last row's
                // values would remain; with ID as the filter this loop normally runs once.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    tahakkukIptalBaslikCL.KayitVarmi = true;

                    // Every column is converted with the ObjeDonustur KentDb* helper that matches
                    // the property type, and each assigned value is passed through SetDegisenler,
                    // the same call the save methods use before GetUpdate.
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.Yili = ObjeDonustur.KentDbInt(dt.Rows[i]["YILI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.IslemNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ISLEMNO"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.SicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.BolumTipi = ObjeDonustur.KentDbInt(dt.Rows[i]["BOLUMTIPI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.IptalTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["IPTALTARIHI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.IptalAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["IPTALACIKLAMA"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.DuzenlemeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DUZENLEMETARIHI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.DuzenleyenKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["DUZENLEYENKULLANICIID"]));
                    // The editor's display name needs its own query for each record and is set
                    // only when that user exists; it is assigned directly, not through
                    // SetDegisenler, because no column is read for it.
                    KullaniciCL kullaniciCL = KullaniciIslemleriCI.OkuId(tahakkukIptalBaslikCL.DuzenleyenKullaniciId);
                    if (kullaniciCL.KayitVarmi) tahakkukIptalBaslikCL.DuzenleyenKullaniciAdi = kullaniciCL.ADI;
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.DuzenlemeVtTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DUZENLEMEVTTARIHI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.OnayDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["ONAYDURUMU"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.OnayTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ONAYTARIHI"]));
                    // The column ONAYLAYANKULLANICIID feeds OnayKullaniciId; the save method
                    // refers to that same column name when it clears approval data.
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.OnayKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ONAYLAYANKULLANICIID"]));
                    // The same lookup is repeated for the approving user by reusing kullaniciCL,
                    // and the name keeps its default when no user is found.
                    kullaniciCL = KullaniciIslemleriCI.OkuId(tahakkukIptalBaslikCL.OnayKullaniciId);
                    if (kullaniciCL.KayitVarmi) tahakkukIptalBaslikCL.OnayKullaniciAdi = kullaniciCL.ADI;
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.OnayVtTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ONAYVTTARIHI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.CezaPesinOdemeIndirimi = ObjeDonustur.KentDbInt(dt.Rows[i]["CEZAPESINODEMEINDIRIMI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.TahakkukDetayIdPesinOdemeCeza = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYIDPESINODMCEZA"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.TahsilatMakbuzBaslikIdPesinOdemeCeza = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHSILATMAKBUZBASLIKIDPOC"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.Reddedildimi = ObjeDonustur.KentDbInt(dt.Rows[i]["REDDEDILDIMI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.ReddemeAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["REDDEMEACIKLAMA"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.OnayIptalDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["ONAYIPTALDURUMU"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.OnayIptalAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ONAYIPTALACIKLAMA"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.TopluIptal6736 = ObjeDonustur.KentDbInt(dt.Rows[i]["TOPLUIPTAL6736"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    tahakkukIptalBaslikCL.SetDegisenler(tahakkukIptalBaslikCL.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                    
                }
            }


            return tahakkukIptalBaslikCL;
        }

        /// <summary>
        /// Finds a header by the YILI and ISLEMNO pair. Only the ID is selected and the full record
        /// is then loaded through TahakkukIptalBaslikOkuId. No match returns an empty object with
        /// KayitVarmi at its default, and if several rows share the pair, the one read last is
        /// returned.
        /// </summary>
        public BvkTahakkukIptalBaslikCL TahakkukIptalBaslikOkuKey(Int32 yili, Int64 islemNo)
        {
            BvkTahakkukIptalBaslikCL tahakkukIptalBaslikCL = new BvkTahakkukIptalBaslikCL ();

            string sqlCumlesi = "Select ID FROM BVKTAHAKKUKIPTALBASLIK WHERE ID > 0 " +
                " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili) +
                " AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(islemNo);
            


            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlCumlesi);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    tahakkukIptalBaslikCL = TahakkukIptalBaslikOkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }

            return tahakkukIptalBaslikCL;
        }

        /// <summary>
        /// Returns the highest ISLEMNO stored for the given year from a single aggregate row named
        /// NOSU. For a year with numbers 3, 7 and 12 it returns 12, and the loop runs once because
        /// MAX without GROUP BY always yields exactly one row.
        /// </summary>
        public long TahakkukIptalSonIslemNo(int yili)
        {
            long islemNo = 0;

            string sqlCumlesi = "Select MAX(ISLEMNO) AS NOSU FROM BVKTAHAKKUKIPTALBASLIK WHERE ID > 0 " +
                " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili);


            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlCumlesi);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    islemNo = ObjeDonustur.KentLong(dt.Rows[i]["NOSU"]);
                }
            }


            return islemNo;
        }

        /// <summary>
        /// Validates and saves a header. When Id is 0 it inserts the header first and then updates
        /// it, and it returns the very instance the caller passed in with Id, IslemNo and audit
        /// fields filled. When a check fails it instead returns a fresh object whose SonucAciklama
        /// names the first failing rule, with KayitEdildimi at its default.
        /// </summary>
        public BvkTahakkukIptalBaslikCL TahakkukIptalBaslikKayit(BvkTahakkukIptalBaslikCL pIslem, ServisIstek pIstek)
        {
            BvkTahakkukIptalBaslikCL iptalBaslikCL = new BvkTahakkukIptalBaslikCL();

            // The checks run in a fixed order and stop at the first failure. The sicil must exist,
            // BolumTipi must be positive, both dates must be valid dates, the description must be
            // non-empty and the editing user id must be positive.
            BvkSicilCI sicilISL = new BvkSicilCI();
            BvkSicilCL sicilCL = sicilISL.OkuId(pIslem.SicilId);
            if (sicilCL.KayitVarmi == false)
            {
                iptalBaslikCL.SonucAciklama = "Sicil kodu tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return iptalBaslikCL;
            }

            if (pIslem.BolumTipi <= 0)
            {
                iptalBaslikCL.SonucAciklama = "Bölüm tipi tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return iptalBaslikCL;
            }

            if (ObjeDonustur.KentIsDate(pIslem.IptalTarihi) == false)
            {
                iptalBaslikCL.SonucAciklama = "İptal tarihi tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return iptalBaslikCL;
            }

            // KentString converts the value before Length is read, so the check runs on the
            // converted text, and an empty description fails here.
            if (ObjeDonustur.KentString(pIslem.IptalAciklama).Length <= 0)
            {
                iptalBaslikCL.SonucAciklama = "İptal açıklama metni tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return iptalBaslikCL;
            }

            if (ObjeDonustur.KentIsDate(pIslem.DuzenlemeTarihi) == false)
            {
                iptalBaslikCL.SonucAciklama = "Düzenleme tarihi tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return iptalBaslikCL;
            }

            if (pIslem.DuzenleyenKullaniciId <= 0)
            {
                iptalBaslikCL.SonucAciklama = "Düzenleyen kullanıcı tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return iptalBaslikCL;
            }


            string sqlCumlesi = "";
            iptalBaslikCL = new BvkTahakkukIptalBaslikCL();

           

            // yeniMi is set to true only for an Id above zero. The insert below runs only when
            // yeniMi is false and Id is exactly 0, so an existing header goes straight to the
            // update. A negative Id also skips the insert.
            bool yeniMi = false;

            long id = pIslem.Id;
            if (id > 0)
            {
                yeniMi = true;
            }

            iptalBaslikCL = new BvkTahakkukIptalBaslikCL();
            // From here the caller's object itself is changed and returned, so the caller sees the
            // new Id, IslemNo and audit values on the instance it passed in.
            iptalBaslikCL = pIslem;
            // An unapproved header (OnayDurumu 0) gets approval user 0 and a null approval date,
            // and the two matching column names are then handed to SetDegisenlerBosalt.
            if (iptalBaslikCL.OnayDurumu == 0)
            {
                long onaylayanKullaniciId;
                iptalBaslikCL.SetDegisenler(iptalBaslikCL.OnayKullaniciId = onaylayanKullaniciId = 0);

                DateTime? onayTarihi;
                iptalBaslikCL.SetDegisenler(iptalBaslikCL.OnayTarihi = onayTarihi = null);

                iptalBaslikCL.SetDegisenlerBosalt("ONAYLAYANKULLANICIID");
                iptalBaslikCL.SetDegisenlerBosalt("ONAYTARIHI");
            }

            // The link number, last-saved user and last-saved time come from the request, not from
            // pIslem, so they always reflect the caller of this request.
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.LogIslemNo = pIslem.LogIslemNo);
            long linkI;
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.LinkId = linkI = pIstek.LinkNo);
            long sonKayitKullaniciId;
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.SonKayitKullaniciId = sonKayitKullaniciId = pIstek.KullaniciId);
            DateTime? sonKayitTarihi;
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.SonKayitTarihi = sonKayitTarihi = pIstek.SistemTarih);
            // KayitEdildimi stays false until the final statement has run, so an exception from a
            // database call leaves it false on the caller's object.
            iptalBaslikCL.KayitEdildimi = false;

            // The first-record user and date are passed to SetDegisenlerBosalt before GetUpdate;
            // on the insert path these values are written through the VtDorlezaIdSEQ column list
            // instead.
            iptalBaslikCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            iptalBaslikCL.SetDegisenlerBosalt("ILKKAYITTARIHI");

            if (yeniMi == false && id == 0)
            {
                // For a new header, VtDorlezaIdSEQ is called with IdArttirKeyArttir and is given
                // the YILI and ISLEMNO pair as key columns together with the listed column values.
                // CEZAPESINODEMEINDIRIMI is written as 0 whatever the incoming object holds.
                KentIdReturn idNo = new KentIdReturn();
                idNo = VtIslem.VtDorlezaIdSEQ("BVKTAHAKKUKIPTALBASLIK",
                                               new KentColumn { ColAd = "ID", ColValue = 0 },
                                               KentIdIslemTuru.IdArttirKeyArttir,
                                               new List<KentColumn> { new KentColumn { ColAd = "YILI", ColValue = iptalBaslikCL.Yili },
                                                                      new KentColumn { ColAd = "ISLEMNO", ColValue = iptalBaslikCL.IslemNo } },
                                               new List<KentColumn> { new KentColumn { ColAd = "BVKSICILID", ColValue = iptalBaslikCL.SicilId },
                                                                      new KentColumn { ColAd = "BOLUMTIPI", ColValue = iptalBaslikCL.BolumTipi },
                                                                      new KentColumn { ColAd = "IPTALTARIHI", ColValue = iptalBaslikCL.IptalTarihi },
                                                                      new KentColumn { ColAd = "DUZENLEMETARIHI", ColValue = iptalBaslikCL.DuzenlemeTarihi },
                                                                      new KentColumn { ColAd = "DUZENLEYENKULLANICIID", ColValue = iptalBaslikCL.DuzenleyenKullaniciId },
                                                                      new KentColumn { ColAd = "ONAYDURUMU", ColValue = iptalBaslikCL.OnayDurumu },
                                                                      new KentColumn { ColAd = "CEZAPESINODEMEINDIRIMI", ColValue = 0},
                                                                      new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                      new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                      new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                      new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                      new KentColumn { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo } });
                // PkValue becomes the header Id and UiValue becomes IslemNo, so the IslemNo on the
                // returned object is the one VtDorlezaIdSEQ reports, and it can differ from the
                // number the caller sent.
                iptalBaslikCL.SetDegisenler(iptalBaslikCL.Id = idNo.PkValue);
                iptalBaslikCL.SetDegisenler(iptalBaslikCL.IslemNo = ObjeDonustur.KentLong(idNo.UiValue));
            }

            
            // The statement built by GetUpdate runs on both paths; for a new header it runs after
            // the insert, so it targets the Id just assigned.
            sqlCumlesi = iptalBaslikCL.GetUpdate();


            VtIslem.ExecuteNonQuery(sqlCumlesi);
            iptalBaslikCL.KayitEdildimi = true;
            return iptalBaslikCL;
        }


        /// <summary>
        /// Deletes one header row by Id. A non-positive Id touches nothing and returns an empty
        /// object with IptalEdildimi at its default. Success returns an empty object with
        /// IptalEdildimi true, and a database error returns the loaded record with SonucAciklama
        /// set.
        /// </summary>
        public BvkTahakkukIptalBaslikCL Iptal(BvkTahakkukIptalBaslikCL paramIslem, ServisIstek paramIstek)
        {
            string sqlCumlesi = "";

            BvkTahakkukIptalBaslikCL iptalBaslikCL = new BvkTahakkukIptalBaslikCL ();

            if (ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                // This loaded row is what the error paths return; the statements below are built
                // from paramIslem and paramIstek, not from this object.
                iptalBaslikCL = TahakkukIptalBaslikOkuId(paramIslem.Id);

                

                // Both statements run in one TransactionScope. Each catch disposes the scope
                // without calling Complete, which aborts the ambient transaction, and returns at
                // once, so this scope commits neither statement unless both succeed.
                using (TransactionScope transaction = new TransactionScope())
                {
                    try
                    {
                        // Stamps the row with the request's log number, user and time before the
                        // delete. The three placeholders receive SqlKolonEkle-formatted values,
                        // while the Id is concatenated directly into the format string.
                        sqlCumlesi =
                            string.Format(@"UPDATE BVKTAHAKKUKIPTALBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));


                        VtIslem.ExecuteNonQuery(sqlCumlesi);


                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // Only OracleException is caught, and its raw message is returned. Any
                        // other exception leaves the using block, which disposes the scope, and
                        // then propagates to the caller.
                        iptalBaslikCL.SonucAciklama = ex.Message;
                        transaction.Dispose();
                        return iptalBaslikCL;
                    }




                    try
                    {
                        // The delete targets exactly the given Id; ID > 0 repeats the guard used
                        // by the readers.
                        sqlCumlesi = "Delete FROM BVKTAHAKKUKIPTALBASLIK WHERE ID > 0 " +
                            "AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id);

                        VtIslem.ExecuteNonQuery(sqlCumlesi);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // Delete errors are translated by looking up the Oracle error number with
                        // KentHata.GetHata; when that yields null, the fixed text İptal edilemiyor
                        // is used instead.
                        iptalBaslikCL.SonucAciklama = KentHata.GetHata(Convert.ToInt64(ex.Number)) ?? "İptal edilemiyor";
                        transaction.Dispose();
                        return iptalBaslikCL;
                    }

                    // Complete is reached only when both statements succeeded, and the transaction
                    // is committed when the using block disposes the scope.
                    transaction.Complete();
                }

                // A fresh object replaces the loaded one, so a successful result carries only
                // IptalEdildimi true and none of the deleted row's values.
                iptalBaslikCL = new BvkTahakkukIptalBaslikCL();
                iptalBaslikCL.IptalEdildimi = true;
            }

            return iptalBaslikCL;
        }


        /// <summary>
        /// Writes approval or rejection data onto an existing header. The header must exist, the
        /// approval date must be a valid date and the approving user id must be positive, and a
        /// failure returns a fresh object with SonucAciklama set. On success it returns a new
        /// object holding only the values set here, with KayitEdildimi true, not the full record.
        /// </summary>
        public BvkTahakkukIptalBaslikCL TahakkukIptalBaslikKayitOnay(BvkTahakkukIptalBaslikCL pIslem, ServisIstek pIstek)
        {
            BvkTahakkukIptalBaslikCL iptalBaslikCL = new BvkTahakkukIptalBaslikCL();


            string sqlCumlesi = "";



            // The existing row is read only to confirm it exists; none of its values are copied
            // into the update.
            BvkTahakkukIptalBaslikCL eskiIslemCL = TahakkukIptalBaslikOkuId(pIslem.Id);
            if (eskiIslemCL.KayitVarmi == false)
            {
                iptalBaslikCL.SonucAciklama = "Tahakkuk İptal başlık tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayitOnay)";
                return iptalBaslikCL;
            }

            if (ObjeDonustur.KentIsDate(pIslem.OnayTarihi) == false)
            {
                iptalBaslikCL.SonucAciklama = "Onay tarihi tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayitOnay)";
                return iptalBaslikCL;
            }

            if (pIslem.OnayKullaniciId <= 0)
            {
                iptalBaslikCL.SonucAciklama = "Onay kullanıcı tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayitOnay)";
                return iptalBaslikCL;
            }



            iptalBaslikCL = new BvkTahakkukIptalBaslikCL();

            iptalBaslikCL = new BvkTahakkukIptalBaslikCL();

            // The fresh object receives the Id and only the approval-related and audit values, so
            // no other header field is passed through SetDegisenler before GetUpdate builds the
            // statement.
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.Id = pIslem.Id);
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.OnayTarihi = pIslem.OnayTarihi);
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.OnayKullaniciId = pIslem.OnayKullaniciId);
            int onayDurumu;
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.OnayDurumu = onayDurumu = pIslem.OnayDurumu);
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.Reddedildimi = onayDurumu = pIslem.Reddedildimi);
            string reddemeAciklama;
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.ReddemeAciklama = reddemeAciklama = pIslem.ReddemeAciklama);
            // OnayVtTarihi takes the request's system time, while OnayTarihi keeps the date
            // supplied in pIslem.
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.OnayVtTarihi = pIstek.SistemTarih);
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.LogIslemNo = reddemeAciklama = pIslem.LogIslemNo);
            long linkI;
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.LinkId = linkI = pIstek.LinkNo);
            long sonKayitKullaniciId;
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.SonKayitKullaniciId = sonKayitKullaniciId = pIstek.KullaniciId);
            DateTime? sonKayitTarihi;
            iptalBaslikCL.SetDegisenler(iptalBaslikCL.SonKayitTarihi = sonKayitTarihi = pIstek.SistemTarih);
            iptalBaslikCL.KayitEdildimi = false;

            // As in TahakkukIptalBaslikKayit, the first-record columns are passed to
            // SetDegisenlerBosalt before the statement is built.
            iptalBaslikCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            iptalBaslikCL.SetDegisenlerBosalt("ILKKAYITTARIHI");

            sqlCumlesi = iptalBaslikCL.GetUpdate();

            

            // The update runs without a TransactionScope, and KayitEdildimi becomes true only
            // after ExecuteNonQuery returns.
            VtIslem.ExecuteNonQuery(sqlCumlesi);
            iptalBaslikCL.KayitEdildimi = true;



            return iptalBaslikCL;
        }





        #endregion

        #region "TahakkukIptalDetay"


        /// <summary>
        /// Loads one detail row by ID with the same pattern as the header reader. KayitVarmi
        /// becomes true only when a row is found, and an id of zero or less never matches. This
        /// reader makes no user-name lookups and does not fill TahakkukAciklama.
        /// </summary>
        public BvkTahakkukIptalDetayCL TahakkukIptalDetayOkuId(long id)
        {
            BvkTahakkukIptalDetayCL tahakkukIptalDetayCL = new BvkTahakkukIptalDetayCL();

            string sqlCumlesi = "Select * FROM BVKTAHAKKUKIPTALDETAY WHERE ID > 0 " +
                "AND ID = " + SqlVtIslem.SqlKolonEkle(id);


            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlCumlesi);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    tahakkukIptalDetayCL.KayitVarmi = true;

                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.Yili = ObjeDonustur.KentDbInt(dt.Rows[i]["YILI"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.TahakkukIptalBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKIPTALBASLIKID"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.TahakkukDetayId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    // The amounts come in base, KDV and total triples, first for the debt (BORC
                    // columns) and then for the cancelled part (IPTAL columns), and all are read
                    // as decimals.
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.BorcTutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCTUTAR"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.BorcKdv = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCKDV"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.BorcToplam = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCTOPLAM"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.IptalTutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["IPTALTUTAR"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.IptalKdv = ObjeDonustur.KentDbDecimal(dt.Rows[i]["IPTALKDV"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.IptalToplam = ObjeDonustur.KentDbDecimal(dt.Rows[i]["IPTALTOPLAM"]));
                    // The tecil links are read as longs like the other ids; the save method writes
                    // them only when they are positive.
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.TahakkukTecilBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKTECILBASLIKID"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.TahakkukTecilBaslikTclTksId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKTECILBASLIKTCLTKSID"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));

                }
            }


            return tahakkukIptalDetayCL;
        }

        /// <summary>
        /// islemTipi selects the filter: 1 matches paramd against BVKTAHAKKUKIPTALBASLIKID, 2
        /// matches it against BVKTAHAKKUKDETAYID, and any other value adds no filter and returns
        /// every detail row. Rows come back ordered by ID, and each one is reloaded through
        /// TahakkukIptalDetayOkuId, so a list of n rows costs n+1 queries. An empty result gives an
        /// empty list, not null.
        /// </summary>
        public List<BvkTahakkukIptalDetayCL> TahakkukIptalDetayList(int islemTipi, long paramd)
        {
            List<BvkTahakkukIptalDetayCL> list = new List<BvkTahakkukIptalDetayCL>();
            BvkTahakkukIptalDetayCL tahakkukIptalDetayCL = new BvkTahakkukIptalDetayCL();

            string sqlCumlesi = "Select ID FROM BVKTAHAKKUKIPTALDETAY WHERE ID > 0 ";

            if (islemTipi == 1)
            {
                sqlCumlesi = sqlCumlesi +
                                " AND BVKTAHAKKUKIPTALBASLIKID = " + SqlVtIslem.SqlKolonEkle(paramd);
            }
            if (islemTipi == 2)
            {
                sqlCumlesi = sqlCumlesi +
                                " AND BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(paramd);
            }

            sqlCumlesi = sqlCumlesi +
                  " ORDER BY ID";

            DataTable dt = VtIslem.ExecuteReader(sqlCumlesi);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {

                    tahakkukIptalDetayCL = new BvkTahakkukIptalDetayCL();
                    // The object created on the previous line is replaced by the one the reader
                    // returns, so each list entry is a separate instance.
                    tahakkukIptalDetayCL = TahakkukIptalDetayOkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));

                    list.Add(tahakkukIptalDetayCL);
                }
            }

            return list;
        }

        /// <summary>
        /// Uses the same islemTipi filter as TahakkukIptalDetayList but returns a joined DataTable
        /// named TAHAKKUKIPTALDETAY instead of objects.
        /// </summary>
        public DataTable TahakkukIptalDetayTable(int islemTipi, long paramd)
        {
            DataTable dt = new DataTable();
            string sqlCumlesi = "";

            // The CTE inner-joins each detail row to its tahakkuk detail, tahakkuk header,
            // tahakkuk number, beyan and region, so a detail row with a missing link in any of
            // these tables is left out. The bolum tipi and the beyan type name are computed from
            // BEYANTIPI by database functions.
            sqlCumlesi = @" WITH TAHAKKUKIPTALDETAY AS (SELECT  TID.ID, TD.BVKTAHAKKUKBASLIKID,FN_BVKBEYANBOLUMTIPI( B.BEYANTIPI) BOLUMTIPI,FN_BVKBEYANTIPIADI( B.BEYANTIPI) BEYANTIPIADI, 
                      TID.TAHAKKUKACIKLAMA, TB.TAHAKKUKTARIHI, TD.VADETARIHI, 
                              TID.BORCTUTAR, TID.BORCKDV, TID.BORCTOPLAM,   B.SICILBEYANSIRA, 
                              TID.IPTALTUTAR, TID.IPTALKDV, TID.IPTALTOPLAM,  
                              TID.BVKTAHAKKUKDETAYID, TD.BEYANALTSIRA,
                              TD.SBTVERGIKALEMIID, TD.BVKTAHAKKUKTECILBASLIKID, TN.TAHAKKUKNO, B.BEYANTIPI, 
                              BL.KODU AS BOLGEKODU,  BL.ADI AS BOLGEADI,B.ID AS BEYANID
                      FROM BVKTAHAKKUKIPTALDETAY TID, BVKTAHAKKUKDETAY TD, BVKTAHAKKUKBASLIK TB, SBTBOLGE BL,
                           BVKTAHAKKUKNO TN, BVKBEYAN B
                      WHERE TID.BVKTAHAKKUKDETAYID = TD.ID 
                           AND TD.BVKTAHAKKUKBASLIKID = TB.ID 
                           AND TB.BVKBEYANID = B.ID  
                           AND B.SBTBOLGEID = BL.ID  
                           AND TB.BVKTAHAKKUKNOID = TN.ID ";

                            // The filter is appended inside the CTE before its ORDER BY, so it
                            // narrows the joined rows rather than the outer select.
                            if (islemTipi == 1)
                            {
                                sqlCumlesi = sqlCumlesi + " AND TID.BVKTAHAKKUKIPTALBASLIKID = " + SqlVtIslem.SqlKolonEkle(paramd);
                            }
                            if (islemTipi == 2)
                            {
                                sqlCumlesi = sqlCumlesi + " AND TID.BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(paramd);
                            }

                            // The outer select keeps every CTE row through the LEFT JOIN to
                            // V_BVKBEYAN and adds two scalar subqueries: the address of the
                            // beyan's independent unit, and the advertising description whose
                            // REKLAMSIRA equals BEYANALTSIRA. Each subquery yields null when
                            // nothing matches and must find at most one row, or Oracle raises an
                            // error.
                            sqlCumlesi = sqlCumlesi +
                                  @" ORDER BY TID.ID )
                           SELECT T.*,(SELECT DUZADRES FROM V_NUMBAGIMSIZ V WHERE V.BAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID) BEYANADRES,
                           (SELECT K.ACIKLAMA FROM BVKBEYANKAPSAMREKLAM K WHERE K.BVKBEYANID=B.BVKBEYANID AND T.BEYANALTSIRA=K.REKLAMSIRA ) ACIKLAMA
                           FROM TAHAKKUKIPTALDETAY T
                           LEFT JOIN V_BVKBEYAN B ON B.BVKBEYANID=T.BEYANID";

            dt = VtIslem.ExecuteReader(sqlCumlesi);
            // The table name is set after the query so that callers reading the DataTable can
            // refer to it by this fixed name.
            dt.TableName = "TAHAKKUKIPTALDETAY";

            return dt;
        }

        /// <summary>
        /// Lists debt lines from V_BVKBORC for one sicil code and narrows them by whichever
        /// optional bounds in pType are positive. The result is a DataTable named
        /// TAHAKKUKBORCDETAY, ordered by beyan type, beyan, due date and installment number.
        /// </summary>
        public DataTable TahakkukBorc(BvkTahakkukIptalType pType)
        {
            DataTable dt = new DataTable();
            bool abonFonk = false;
            // Whether the database has the FN_SUBEYANABONENO object decides how ABONENO is
            // produced. With it, ABONENO is computed per row from DETAYKOD, with NVL turning null
            // into 0; without it, ABONENO is the constant 0, so the column is always present in
            // the result.
            VtIslem vt = new VtIslem();
            if (vt.VtObjeVarmi("FN_SUBEYANABONENO"))
            {
                abonFonk = true;
            }

            string sqlCumlesi = "";

            sqlCumlesi = @" SELECT  V.VERGIADI, V.TAHAKKUKTARIHI, V.VADETARIHI, 
                              V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, V.SICILBEYANSIRA,
                              V.BVKTAHAKKUKDETAYID, V.TAHAKKUKNO, 
                              V.SBTVERGIKALEMIID, S.KODU, V.BEYANTIPI, B.KODU AS BOLGEKODU,  B.ADI AS BOLGEADI";

            if (abonFonk)
                sqlCumlesi += " ,NVL(FN_SUBEYANABONENO(V.DETAYKOD),0) ABONENO";
            else
                sqlCumlesi += " ,0 ABONENO";

            // The sicil is matched by its code through a join to BVKSICIL, not by id, and this is
            // the only filter that always applies.
            sqlCumlesi = sqlCumlesi + @"          FROM V_BVKBORC V, BVKSICIL S, SBTBOLGE B 
                      WHERE V.BVKSICILID = S.ID 
                            AND V.SBTBOLGEID = B.ID 
                            AND S.KODU = " + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            // Every remaining filter is added only when its value is above zero, so 0 means no
            // bound. For example, BslTaksitNo 2 with BtsTaksitNo 0 keeps installments 2 and above.
            if (pType.BolumTipi > 0) sqlCumlesi = sqlCumlesi + " AND V.BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);

            // For the Abonelik bolum tipi, the SicilBeyanSira bounds are compared against
            // FN_SUBEYANABONENO(V.DETAYKOD); for every other bolum tipi they are compared against
            // V.SICILBEYANSIRA.
            if (pType.BolumTipi == (int)BvkBeyanBolumTipi.Abonelik)
            {
                if (pType.SicilBeyanSiraBsl > 0) sqlCumlesi = sqlCumlesi + " AND NVL(FN_SUBEYANABONENO(V.DETAYKOD),0) >= " + SqlVtIslem.SqlKolonEkle(pType.SicilBeyanSiraBsl);
                if (pType.SicilBeyanSiraBts > 0) sqlCumlesi = sqlCumlesi + " AND NVL(FN_SUBEYANABONENO(V.DETAYKOD),0) <= " + SqlVtIslem.SqlKolonEkle(pType.SicilBeyanSiraBts);
            }
            else
            {
                if (pType.SicilBeyanSiraBsl > 0) sqlCumlesi = sqlCumlesi + " AND V.SICILBEYANSIRA >= " + SqlVtIslem.SqlKolonEkle(pType.SicilBeyanSiraBsl);
                if (pType.SicilBeyanSiraBts > 0) sqlCumlesi = sqlCumlesi + " AND V.SICILBEYANSIRA <= " + SqlVtIslem.SqlKolonEkle(pType.SicilBeyanSiraBts);
            }            
            if (pType.BeyanTipi > 0) sqlCumlesi = sqlCumlesi + " AND V.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);
            if (pType.BslVadeYili > 0) sqlCumlesi = sqlCumlesi + " AND V.VADEYILI >= " + SqlVtIslem.SqlKolonEkle(pType.BslVadeYili);
            if (pType.BtsVadeYili > 0) sqlCumlesi = sqlCumlesi + " AND V.VADEYILI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVadeYili);
            if (pType.BslTaksitNo > 0) sqlCumlesi = sqlCumlesi + " AND V.TAKSITNO >= " + SqlVtIslem.SqlKolonEkle(pType.BslTaksitNo);
            if (pType.BtsTaksitNo > 0) sqlCumlesi = sqlCumlesi + " AND V.TAKSITNO <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTaksitNo);

            sqlCumlesi = sqlCumlesi +
                  @" ORDER BY  V.BEYANTIPI, V.BVKBEYANID, V.VADETARIHI, V.TAKSITNO ";

            dt = VtIslem.ExecuteReader(sqlCumlesi);
            dt.TableName = "TAHAKKUKBORCDETAY";

            return dt;
        }
        
        /// <summary>
        /// Returns the Id of the header just before (KAYITONCEKI) or just after (KAYITSONRAKI) the
        /// given year and number in YILI, ISLEMNO order, optionally within one bolum tipi, or 0
        /// when there is none.
        /// </summary>
        public long KayitKonumlan(string paramIslemTuru, int bolumTipi, int yili, long islemNo)
        {
            long id = 0;
            string sqlCumlesi = "";

            if (paramIslemTuru == "KAYITONCEKI")
            {
                sqlCumlesi = sqlCumlesi + " SELECT ID ";
                sqlCumlesi = sqlCumlesi + " FROM BVKTAHAKKUKIPTALBASLIK ";
                sqlCumlesi = sqlCumlesi + " WHERE ID > 0 ";

                if (bolumTipi > 0) sqlCumlesi = sqlCumlesi + "  AND BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(bolumTipi);

                // Example with year Y and islemNo 15: this matches rows in year Y with ISLEMNO
                // below 15 or rows in any earlier year. The descending sort puts Y/14 first if it
                // exists, otherwise the highest number of the latest earlier year.
                sqlCumlesi = sqlCumlesi + "  AND ( ";
                sqlCumlesi = sqlCumlesi + "      ( YILI = " + SqlVtIslem.SqlKolonEkle(yili) +
                                              " AND ISLEMNO < " + SqlVtIslem.SqlKolonEkle(islemNo) + ") OR ";
                sqlCumlesi = sqlCumlesi + "      ( YILI < " + SqlVtIslem.SqlKolonEkle(yili) + ")";
                sqlCumlesi = sqlCumlesi + "      ) ";

                sqlCumlesi = sqlCumlesi + " ORDER BY YILI DESC, ISLEMNO DESC ";

                
            }
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                sqlCumlesi = sqlCumlesi + " SELECT ID ";
                sqlCumlesi = sqlCumlesi + " FROM BVKTAHAKKUKIPTALBASLIK ";
                sqlCumlesi = sqlCumlesi + " WHERE ID > 0 ";

                if (bolumTipi > 0) sqlCumlesi = sqlCumlesi + "  AND BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(bolumTipi);

                sqlCumlesi = sqlCumlesi + "  AND ( ";
                // Mirrors the previous branch: rows in the same year with a higher number or rows
                // in any later year, sorted ascending so that the nearest following record comes
                // first.
                sqlCumlesi = sqlCumlesi + "      ( YILI = " + SqlVtIslem.SqlKolonEkle(yili) +
                                              " AND ISLEMNO > " + SqlVtIslem.SqlKolonEkle(islemNo) + ") OR ";
                sqlCumlesi = sqlCumlesi + "      ( YILI > " + SqlVtIslem.SqlKolonEkle(yili) + ")";
                sqlCumlesi = sqlCumlesi + "      ) ";

                sqlCumlesi = sqlCumlesi + " ORDER BY YILI, ISLEMNO ";
            }
            
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlCumlesi);

            if (dt.Rows.Count > 0)
            {
                // Only the first row is read, because the ORDER BY has already put the nearest
                // record there.
                id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]);
            }


            return id;
        }


        /// <summary>
        /// Saves new detail rows under an existing header and returns an empty string on success or
        /// a message naming the first failed check. Only items with Id 0 and a positive IptalToplam
        /// are inserted, and items that already have an Id are not written.
        /// </summary>
        public string TahakkukIptalDetayKayit(int pYili, long pTahakkukIptalBaslikId, List<BvkTahakkukIptalDetayCL> pDetay, ServisIstek pIstek)
        {
            string ret = "";


            if (pYili <= 0)
            {
                ret = "Tahakkukiptal yili tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalDetayKayit)";
                return ret;
            }

            // An empty list is rejected here; a null list would throw at Count.
            if (pDetay.Count <= 0)
            {
                ret = "Tahakkukiptal detay kayıtları mevcut değil(BvkTahakkukIptalCI_TahakkukIptalDetayKayit)";
                return ret;
            }

            BvkTahakkukIptalBaslikCL iptalBaslikCL = TahakkukIptalBaslikOkuId(pTahakkukIptalBaslikId);
            if (iptalBaslikCL.KayitVarmi == false)
            {
                ret = "TahakkukIptalBaslik tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalDetayKayit)";
                return ret;
            }

            bool adet = false;
            // This first pass only validates. Every item, including those that will not be
            // inserted, must reference an existing BVKTAHAKKUKDETAY row, and at least one item
            // must qualify for insertion. For example, items (Id 0, total 100), (Id 42, total 50)
            // and (Id 0, total 0) pass, and only the first is inserted later. If no item had Id 0
            // with a positive total, the call would return the bulunamadı message without writing
            // anything.
            foreach (BvkTahakkukIptalDetayCL item in pDetay)
            {
                if (ObjeDonustur.KentLong(item.Id) == 0 && ObjeDonustur.KentDecimal(item.IptalToplam) > 0) adet = true;

                BvkTahakkukCI tahakkukISL = new BvkTahakkukCI();
                BvkTahakkukDetayCL tahakkukDetayCL = tahakkukISL.TahakkukDetayOkuId(item.TahakkukDetayId);
                if (tahakkukDetayCL.KayitVarmi == false)
                {
                    ret = "TahakkukDetay kaydı tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalDetayKayit)";
                    return ret;
                }
            }
            if (adet == false)
            {
                ret = "TahakkukIptalDetay kayıtları bulunamadı(BvkTahakkukIptalCI_TahakkukIptalDetayKayit)";
                return ret;
            }

            
            string devam = "";
            BvkTahakkukIptalDetayCL tahakkukIptalDetayCL = new BvkTahakkukIptalDetayCL();
            // This second pass writes, and each qualifying item is inserted, updated and
            // rebalanced before the next one starts. If an exception occurs midway, the statements
            // for the earlier items have already run.
            foreach (BvkTahakkukIptalDetayCL item in pDetay)
            {
                if (ObjeDonustur.KentLong(item.Id) == 0 && ObjeDonustur.KentDecimal(item.IptalToplam) > 0)
                {

                    long id = 0;

                    KentIdReturn idNo = new KentIdReturn();
                    // VtDorlezaIdSEQ with IdArttirKeyYok and no key columns creates the row with a
                    // new ID, the year, the header and tahakkuk-detail links and the audit
                    // columns; the amounts are not in this list.
                    idNo = VtIslem.VtDorlezaIdSEQ("BVKTAHAKKUKIPTALDETAY",
                                                   new KentColumn { ColAd = "ID", ColValue = 0 },
                                                   KentIdIslemTuru.IdArttirKeyYok,
                                                   null,
                                                   new List<KentColumn> { new KentColumn { ColAd = "YILI", ColValue = pYili },
                                                                          new KentColumn { ColAd = "BVKTAHAKKUKIPTALBASLIKID", ColValue = pTahakkukIptalBaslikId },
                                                                          new KentColumn { ColAd = "BVKTAHAKKUKDETAYID", ColValue = item.TahakkukDetayId },                                                                          
                                                                          new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                          new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                          new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                          new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                          new KentColumn { ColAd = "LOGISLEMNO", ColValue = item.LogIslemNo }});
                    id = idNo.PkValue;


                    // A fresh object carries the new Id together with the amounts, description and
                    // links, so the GetUpdate statement supplies the values the insert left out.
                    tahakkukIptalDetayCL = new BvkTahakkukIptalDetayCL();

                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.Id = id);
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.Yili = pYili);
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.TahakkukIptalBaslikId = pTahakkukIptalBaslikId);
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.TahakkukDetayId = item.TahakkukDetayId);
                    string tahakkukAci;
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.TahakkukAciklama = tahakkukAci = item.TahakkukAciklama);
                    decimal borcTutari;
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.BorcTutar = borcTutari = item.BorcTutar);
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.BorcKdv = borcTutari = item.BorcKdv);
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.BorcToplam = borcTutari = item.BorcToplam);                    
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.IptalTutar = borcTutari = item.IptalTutar);
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.IptalKdv = borcTutari = item.IptalKdv);
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.IptalToplam = borcTutari = item.IptalToplam);

                    // The tecil links are passed through SetDegisenler only when they are
                    // positive, so an item with 0 leaves them out of the update.
                    if (item.TahakkukTecilBaslikId > 0) tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.TahakkukTecilBaslikId = item.TahakkukTecilBaslikId);
                    if (item.TahakkukTecilBaslikTclTksId > 0) tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.TahakkukTecilBaslikTclTksId = item.TahakkukTecilBaslikTclTksId);

                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.LinkId = pIstek.LinkNo);
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.SonKayitKullaniciId = pIstek.KullaniciId);
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.SonKayitTarihi = pIstek.SistemTarih);
                    string logIslemNo;
                    tahakkukIptalDetayCL.SetDegisenler(tahakkukIptalDetayCL.LogIslemNo = logIslemNo = item.LogIslemNo);
                    
                    devam = tahakkukIptalDetayCL.GetUpdate();

                    VtIslem.ExecuteNonQuery(devam);

                    
                    // After the row is written, the balance of the referenced tahakkuk detail line
                    // is recalculated through BvkTahakkukCI, once for each inserted item.
                    BvkTahakkukCI tahakkukISL = new BvkTahakkukCI();
                    devam = tahakkukISL.TahakkukBakiyeHesapla(item.TahakkukDetayId);

                    

                }
            }
            

            

            // ret is still empty at this point, which the message-returning checks above use to
            // signal success.
            return ret;

        }



        /// <summary>
        /// Applies the same stamp-then-delete pattern as Iptal to one BVKTAHAKKUKIPTALDETAY row. A
        /// non-positive Id returns an untouched empty object, an Oracle error returns the loaded
        /// row with SonucAciklama set, and success returns a fresh object with IptalEdildimi true.
        /// </summary>
        public BvkTahakkukIptalDetayCL DetayIptal(BvkTahakkukIptalDetayCL paramIslem, ServisIstek paramIstek)
        {
            string sqlCumlesi = "";

            BvkTahakkukIptalDetayCL iptalDetayCL = new BvkTahakkukIptalDetayCL();

            if (ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                iptalDetayCL = TahakkukIptalDetayOkuId(paramIslem.Id);

                

                // Both statements share one TransactionScope, and disposing it in a catch without
                // Complete aborts the ambient transaction before the early return.
                using (TransactionScope transaction = new TransactionScope())
                {
                    try
                    {
                        // The log number, user and time from the request are written onto the row
                        // before it is deleted, with the Id concatenated into the format string.
                        sqlCumlesi =
                            string.Format(@"UPDATE BVKTAHAKKUKIPTALDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));


                        VtIslem.ExecuteNonQuery(sqlCumlesi);


                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // The raw Oracle message is returned for a failed stamp; exceptions other
                        // than OracleException propagate to the caller.
                        iptalDetayCL.SonucAciklama = ex.Message;
                        transaction.Dispose();
                        return iptalDetayCL;
                    }




                    try
                    {
                        sqlCumlesi = "Delete FROM BVKTAHAKKUKIPTALDETAY WHERE ID > 0 " +
                            "AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id);

                        VtIslem.ExecuteNonQuery(sqlCumlesi);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // Delete errors get the same translation as in Iptal: KentHata.GetHata on
                        // the error number, falling back to İptal edilemiyor.
                        iptalDetayCL.SonucAciklama = KentHata.GetHata(Convert.ToInt64(ex.Number)) ?? "İptal edilemiyor";
                        transaction.Dispose();
                        return iptalDetayCL;
                    }

                    transaction.Complete();
                }

                // On success the loaded row is discarded, so the result carries only IptalEdildimi
                // true.
                iptalDetayCL = new BvkTahakkukIptalDetayCL();
                iptalDetayCL.IptalEdildimi = true;
            }

            return iptalDetayCL;
        }
        #endregion

    }
}

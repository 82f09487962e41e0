/*
 * Closes a declaration and reverses such a closing, and also serves the lookups a closing screen
 * needs. Those lookups are the region list, one declaration with its registry, independent unit,
 * closing header and two debt tables, or a registry and declaration found by key. Each method
 * first checks the caller's ServisKontrol and builds a fresh response, and a failure sets
 * IslemSonuc to true with its message in IslemSonucAciklama. Kayit validates the request, then
 * inside one TransactionScope saves the closing header and details, plus a cancellation header
 * with one cancellation detail per closing detail. Iptal walks the saved closing details inside a
 * TransactionScope and cancels those records again, closing header last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GenThk.Lib.CInterface;
using GenThk.Lib.CLib;
using GenThk.WS.CIslem;

using BelmeRo.Lib.Vt;
using Kent.Common;
using BelmeRo.WS.Vt;

using SabitTanitimlar.WS.CIslem;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CLib;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CLib;
using BelmeRo.WS.CIslem;

using System.Transactions;

namespace GenThk.WS.GenThkServis
{
    /// <summary>
    /// Holds no fields: every method creates its own CI helpers per call, so calls share nothing
    /// except the database.
    /// </summary>
    public class GenThkBeyanKapanisSV : IGenThkBeyanKapanisSV
    {
        #region ISabitYuklemeServices Üyeleri

        public GenThskBeyanKapanisType SabitYukleme(GenThskBeyanKapanisType pType)
        {
            GenThskBeyanKapanisType genThskBeyanKapanisType = new GenThskBeyanKapanisType();
            // The request check on the caller's ServisKontrol comes before any database read, here
            // and in every other method of this class.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            #region Bölge Bilgisi
            DataTable tbl = new DataTable();
            // The region list is the only table placed in Data, read with fixed arguments; pType
            // contributes nothing but the ServisKontrol checked above.
            tbl = new SbtBolgeCI().BolgeListe(1, 0, "");
            genThskBeyanKapanisType.Data.Tables.Add(tbl);
            #endregion

            return genThskBeyanKapanisType;
        }

        #endregion

        public GenThskBeyanKapanisType BeyanOku(GenThskBeyanKapanisType pType)
        {
            GenThskBeyanKapanisType genThskBeyanKapanisType = new GenThskBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BvkBeyanCL entBeyan = new BvkBeyanCL();
            entBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            // When the declaration id does not resolve, only that empty declaration is returned
            // and no tables are added, so the caller must test Beyan.KayitVarmi before using the
            // other fields.
            if (!entBeyan.KayitVarmi)
            {
                genThskBeyanKapanisType.Beyan = entBeyan;
                return genThskBeyanKapanisType;
            }

            BvkSicilCL entSicil = new BvkSicilCL();
            entSicil = new BvkSicilCI().OkuId(entBeyan.SicilId);

            NumBagimsizBolumCL entBagimsizBolum = new NumBagimsizBolumCL();
            entBagimsizBolum = new NumBagimsizBolumCI().OkuId(entBeyan.BagimsizBolumId);

            BvkBeyanKapanisBaslikCL entBeyanKapanisBaslik = new BvkBeyanKapanisBaslikCL();
            // The closing header is looked up by the declaration id together with the fixed second
            // key value 1.
            entBeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikOkuKey(entBeyan.Id, 1);

            
            BvkSicilCL entSicilKapanis = new BvkSicilCL();
            // SicilKapanis is the registry stored on the closing header, read separately from
            // entSicil (the declaration's own registry), so the two can differ.
            entSicilKapanis = new BvkSicilCI().OkuId(entBeyanKapanisBaslik.SicilId);

            DataTable dtbl = new DataTable();
            // Data gets two tables in a fixed order: index 0 holds the debt for the declaration's
            // independent unit and registry, and index 1 holds the debt of the declaration itself.
            dtbl = new BvkBeyanCI().BeyanSicilBorc(entBeyan.BagimsizBolumId, entSicil.Id);
            genThskBeyanKapanisType.Data.Tables.Add(dtbl);

            dtbl = new BvkBeyanKapanisCI().BeyanBorc(entBeyan.Id);
            genThskBeyanKapanisType.Data.Tables.Add(dtbl);

            genThskBeyanKapanisType.Beyan = entBeyan;
            genThskBeyanKapanisType.Sicil = entSicil;
            genThskBeyanKapanisType.BagimsizBolum = entBagimsizBolum;
            genThskBeyanKapanisType.BeyanKapanisBaslik = entBeyanKapanisBaslik;
            genThskBeyanKapanisType.SicilKapanis = entSicilKapanis;

            return genThskBeyanKapanisType;
        }

    
        public GenThskBeyanKapanisType SicilOkuKey(GenThskBeyanKapanisType pType)
        {
            GenThskBeyanKapanisType genThskBeyanKapanisType = new GenThskBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BvkSicilCL entSicil = new BvkSicilCL();
            // The registry found by code is returned as is, with no existence check here.
            entSicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            genThskBeyanKapanisType.Sicil = entSicil;

            return genThskBeyanKapanisType;
        }

        public GenThskBeyanKapanisType SicilBeyanSira(GenThskBeyanKapanisType pType)
        {
            GenThskBeyanKapanisType genThskBeyanKapanisType = new GenThskBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BvkSicilCL entSicil = new BvkSicilCL();
            entSicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            BvkBeyanCL entBeyan = new BvkBeyanCL();
            // The declaration is located by region, the registry id just resolved, declaration
            // type and the registry's declaration sequence number, and both records are returned
            // together.
            entBeyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId,entSicil.Id,pType.BeyanTipi,pType.SicilBeyanSira);
            
            genThskBeyanKapanisType.Sicil = entSicil;
            genThskBeyanKapanisType.Beyan = entBeyan;

            return genThskBeyanKapanisType;
        }

        public GenThskBeyanKapanisType Kayit(GenThskBeyanKapanisType pType)
        {

            GenThskBeyanKapanisType genThskBeyanKapanisType = new GenThskBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // One log number, taken from the current tick count, is stamped on the header, every
            // closing detail and every cancellation record this call writes, which ties them to
            // one operation.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // Validation runs before the transaction opens, in this order: section type,
            // declaration type, independent unit, declaration, registry, closing date. The first
            // failure returns at once and nothing is written.
            if (pType.BolumTipi <= 0)
            {
                genThskBeyanKapanisType.IslemSonuc = true;
                genThskBeyanKapanisType.IslemSonucAciklama = "Bölüm tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return genThskBeyanKapanisType;
            }
            if (pType.BeyanTipi <= 0)
            {
                genThskBeyanKapanisType.IslemSonuc = true;
                genThskBeyanKapanisType.IslemSonucAciklama = "Beyan tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return genThskBeyanKapanisType;
            }

            // Only BeyanSekli 1 requires BagimsizBolumId to exist; any other value skips the unit
            // check.
            if (pType.BeyanSekli == 1)//Bağımsız bölüm ile
            {
                NumBagimsizBolumCL entBagimsizBolum = new NumBagimsizBolumCL();
                entBagimsizBolum = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
                if (!entBagimsizBolum.KayitVarmi)
                {
                    genThskBeyanKapanisType.IslemSonuc = true;
                    genThskBeyanKapanisType.IslemSonucAciklama = "Bağımsız bölüm tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                    return genThskBeyanKapanisType;
                }
            }

            BvkBeyanCL entBeyan = new BvkBeyanCL();
            entBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!entBeyan.KayitVarmi)
            {
                genThskBeyanKapanisType.IslemSonuc = true;
                genThskBeyanKapanisType.IslemSonucAciklama = "Beyan tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return genThskBeyanKapanisType;
            }
            // The registry checked here is pType.SicilId, which later goes into the cancellation
            // header; it is not compared with the declaration's own SicilId.
            if (!new BvkSicilCI().OkuIdVarmi(pType.SicilId))
            {
                genThskBeyanKapanisType.IslemSonuc = true;
                genThskBeyanKapanisType.IslemSonucAciklama = "Sicil tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return genThskBeyanKapanisType;
            }

            if (!ObjeDonustur.KentIsDate(pType.BeyanKapanisBaslik.KapanisTarihi))
            {
                genThskBeyanKapanisType.IslemSonuc = true;
                genThskBeyanKapanisType.IslemSonucAciklama = "Kapanış tarihi boş geçilemez(BvkBeyanKapanis.Svc_Kayit)";
                return genThskBeyanKapanisType;
            }

            // Every save below joins this ambient transaction. Each failure path disposes the
            // scope without Complete, which rolls back earlier writes, such as the header after a
            // detail fails.
            using (TransactionScope oTrans = new TransactionScope())
            {
                    pType.BeyanKapanisBaslik.LogIslemNo = LogIslemNo;

                    // The saved header returned here supplies the Id that the detail save and the
                    // response both use.
                    genThskBeyanKapanisType.BeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikKayit(pType.BeyanKapanisBaslik, pType.ServisKontrol);
                    if (!genThskBeyanKapanisType.BeyanKapanisBaslik.KayitEdildimi)
                    {
                        genThskBeyanKapanisType.IslemSonuc = true;
                        genThskBeyanKapanisType.IslemSonucAciklama = genThskBeyanKapanisType.BeyanKapanisBaslik.SonucAciklama;
                        oTrans.Dispose();
                        return genThskBeyanKapanisType;
                    }

                    string sonuc="";
                    // With an empty detail list, only the header is saved and committed, and no
                    // cancellation records are created.
                    if (pType.BeyanKapanisDetayList.Count > 0)
                    {

                        foreach (BvkBeyanKapanisDetayCL entDetay in pType.BeyanKapanisDetayList)
                        {
                            // The assignment expression both sets LogIslemNo and passes the new
                            // value to SetDegisenler; every field set below follows this pattern.
                            entDetay.SetDegisenler(entDetay.LogIslemNo = LogIslemNo);
                        }
                        sonuc = new BvkBeyanKapanisCI().BeyanKapanisDetayKayit(genThskBeyanKapanisType.BeyanKapanisBaslik.Id, pType.BeyanKapanisDetayList, pType.ServisKontrol);
                        if (sonuc.Length > 0)
                        {
                            genThskBeyanKapanisType.IslemSonuc = true;
                            genThskBeyanKapanisType.IslemSonucAciklama = sonuc;
                            oTrans.Dispose();
                            return genThskBeyanKapanisType;
                        }

                        /*********Tahakkuk İptal Başlık tablosu*************************/

                        int yil = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                        // Cancellation numbers run per year, and that year comes from the
                        // service's system date, not the closing date. If the last number for that
                        // year is 41, this record gets 42.
                        long islemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(yil) + 1;
                        BvkTahakkukIptalBaslikCL entTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
                        
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.Id = 0);
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.Yili = yil);
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.IslemNo = islemNo);
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.BolumTipi = pType.BolumTipi);
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.SicilId = pType.SicilId);
                        // The cancellation date and the edit date take the closing date, and the
                        // closing reason becomes the cancellation text.
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.IptalTarihi = ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.IptalAciklama = ObjeDonustur.KentString(pType.BeyanKapanisBaslik.KapanisNedeni));
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);

                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.KayitVarmi = false);

                        // The approval fields are filled at creation: OnayDurumu 1, the closing
                        // date, and the requesting user, who is also recorded as editor.
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.OnayTarihi = ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.OnayDurumu = 1);
                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);

                        entTahakkukIptalBaslik.SetDegisenler(entTahakkukIptalBaslik.LogIslemNo = LogIslemNo);

                        BvkTahakkukIptalBaslikCL recTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
                        recTahakkukIptalBaslik = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(entTahakkukIptalBaslik, pType.ServisKontrol);
                        if (!recTahakkukIptalBaslik.KayitEdildimi)
                        {
                            genThskBeyanKapanisType.IslemSonuc = true;
                            genThskBeyanKapanisType.IslemSonucAciklama = recTahakkukIptalBaslik.SonucAciklama;
                            oTrans.Dispose();
                            return genThskBeyanKapanisType;
                        }

                        /*********Tahakkuk İptal Detay tablosu*************************/
                        List<BvkTahakkukIptalDetayCL> TahakkukIptalDetayList = new List<BvkTahakkukIptalDetayCL>();
                        // One cancellation detail is built per closing detail, in list order. Each
                        // links to the cancellation header saved above and to the accrual detail
                        // named by the closing detail.
                        foreach (BvkBeyanKapanisDetayCL entBeyanKapanisDetay in pType.BeyanKapanisDetayList)
                        {
                            BvkTahakkukIptalDetayCL entTahakkukIptalDetay = new BvkTahakkukIptalDetayCL();
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.Id = 0);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.Yili = yil);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.TahakkukIptalBaslikId = recTahakkukIptalBaslik.Id);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.TahakkukDetayId = entBeyanKapanisDetay.TahakkukDetayId);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.TahakkukAciklama = entBeyanKapanisDetay.Aciklama);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.BorcTutar = entBeyanKapanisDetay.BorcTutar);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.BorcKdv = entBeyanKapanisDetay.BorcKdv);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.BorcToplam = entBeyanKapanisDetay.BorcToplam);
                            // Cancelled amounts copy the debt amounts, so each accrual detail is
                            // cancelled in full: BorcTutar 100, BorcKdv 18 and BorcToplam 118 give
                            // IptalTutar 100, IptalKdv 18 and IptalToplam 118.
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.IptalTutar = entBeyanKapanisDetay.BorcTutar);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.IptalKdv = entBeyanKapanisDetay.BorcKdv);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.IptalToplam = entBeyanKapanisDetay.BorcToplam);
                            entTahakkukIptalDetay.SetDegisenler(entTahakkukIptalDetay.LogIslemNo = LogIslemNo);

                            TahakkukIptalDetayList.Add(entTahakkukIptalDetay);
                        }

                        sonuc = "";
                        // An empty string from the detail save means success; any text is the
                        // error message handed back to the caller.
                        sonuc = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(yil, recTahakkukIptalBaslik.Id, TahakkukIptalDetayList, pType.ServisKontrol);
                        if (sonuc.Length > 0)
                        {
                            genThskBeyanKapanisType.IslemSonuc = true;
                            genThskBeyanKapanisType.IslemSonucAciklama = sonuc;
                            oTrans.Dispose();
                            return genThskBeyanKapanisType;
                        }

                    }

                    // Complete is reached only after every save succeeded, so the writes commit
                    // when the using block disposes the scope.
                    oTrans.Complete();

            }

            // On success the response carries the saved closing header, and IslemSonuc is not set
            // on this path.
            return genThskBeyanKapanisType;
        }

        /// <summary>
        /// Reverses a closing. For every closing detail whose accrual has a cancellation detail, it
        /// cancels both details, then the cancellation header and the closing header. These steps
        /// run in one TransactionScope, so a failure partway commits none of them.
        /// </summary>
        public GenThskBeyanKapanisType Iptal(GenThskBeyanKapanisType pType)
        {
            GenThskBeyanKapanisType genThskBeyanKapanisType = new GenThskBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // These three entities are reused across all detail rows. entTahIptalBaslik keeps the
            // header id from the last row that had a cancellation detail, and keeps its initial Id
            // if none had one.
            BvkBeyanKapanisDetayCL entKapanisDetay = new BvkBeyanKapanisDetayCL();
            BvkTahakkukIptalBaslikCL entTahIptalBaslik = new BvkTahakkukIptalBaslikCL();
            BvkTahakkukIptalDetayCL entTahIptalDetay = new BvkTahakkukIptalDetayCL();

            using (TransactionScope oTrans = new TransactionScope())
            {
            // The closing detail rows belong to the header id sent by the caller. Each row's ID
            // and BVKTAHAKKUKDETAYID columns drive one loop pass.
            DataTable tbl = new BvkBeyanKapanisCI().BeyanKapanisDetayTable(pType.BeyanKapanisBaslik.Id);
            string komut = "";
            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    entKapanisDetay.Id = ObjeDonustur.KentLong(tbl.Rows[i]["ID"]);

                    // This finds the cancellation detail written for this row's accrual detail.
                    // Only its first matching row is used, and a closing detail without a match is
                    // left uncancelled.
                    komut = "SELECT * FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(tbl.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    DataTable tblIptalDetay = VtIslem.ExecuteReader(komut);
                    if (tblIptalDetay.Rows.Count > 0)
                    {
                        entTahIptalDetay.Id = ObjeDonustur.KentLong(tblIptalDetay.Rows[0]["ID"]);
                        entTahIptalBaslik.Id = ObjeDonustur.KentLong(tblIptalDetay.Rows[0]["BVKTAHAKKUKIPTALBASLIKID"]);

                        entTahIptalDetay.LogIslemNo = LogIslemNo;
                        entTahIptalDetay = new BvkTahakkukIptalCI().DetayIptal(entTahIptalDetay, pType.ServisKontrol);
                        // A non-empty SonucAciklama is the failure signal for each cancel call.
                        // The cancellation detail is cancelled before its closing detail.
                        if (entTahIptalDetay.SonucAciklama.Length > 0)
                        {
                            genThskBeyanKapanisType.IslemSonuc = true;
                            genThskBeyanKapanisType.IslemSonucAciklama = entTahIptalDetay.SonucAciklama;
                            return genThskBeyanKapanisType;
                        }

                        entKapanisDetay.LogIslemNo = LogIslemNo;
                        entKapanisDetay = new BvkBeyanKapanisCI().DetayIptal(entKapanisDetay, pType.ServisKontrol);
                        if (entKapanisDetay.SonucAciklama.Length > 0)
                        {
                            genThskBeyanKapanisType.IslemSonuc = true;
                            genThskBeyanKapanisType.IslemSonucAciklama = entKapanisDetay.SonucAciklama;
                            return genThskBeyanKapanisType;
                        }
                    }
                }
            }
                        
            // The cancellation header is cancelled once, after the loop, using the id from the
            // last matched row. When all rows share one header, as Kayit writes them, this is
            // their header.
            entTahIptalBaslik.LogIslemNo = LogIslemNo;
            genThskBeyanKapanisType.BvkTahakkukIptalBaslik = new BvkTahakkukIptalCI().Iptal(entTahIptalBaslik, pType.ServisKontrol);
            // Its error is reported only when a header id was found; otherwise the call's result
            // is ignored and the flow goes on to the closing header.
            if (entTahIptalBaslik.Id > 0 && genThskBeyanKapanisType.BvkTahakkukIptalBaslik.SonucAciklama.Length > 0)
            {
                genThskBeyanKapanisType.IslemSonuc = true;
                genThskBeyanKapanisType.IslemSonucAciklama = genThskBeyanKapanisType.BvkTahakkukIptalBaslik.SonucAciklama;
                return genThskBeyanKapanisType;
            }


            pType.BeyanKapanisBaslik.LogIslemNo = LogIslemNo;
            genThskBeyanKapanisType.BeyanKapanisBaslik = new BvkBeyanKapanisCI().Iptal(pType.BeyanKapanisBaslik, pType.ServisKontrol);
            // The closing header's result is reported here. Failures of the cancellation header
            // and the details have already returned above.
            if (genThskBeyanKapanisType.BeyanKapanisBaslik.SonucAciklama.Length > 0)
            {
                genThskBeyanKapanisType.IslemSonuc = true;
                genThskBeyanKapanisType.IslemSonucAciklama = genThskBeyanKapanisType.BeyanKapanisBaslik.SonucAciklama;
                return genThskBeyanKapanisType;
            }

            // The transaction commits only after the closing header was also cancelled without a
            // message.
            oTrans.Complete();
            }

            return genThskBeyanKapanisType;
        }
    }
}

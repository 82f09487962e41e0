/*
 * Serves the closing of a CTV declaration and the undoing of that closing. Every public method
 * first passes the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol, then builds a new
 * CtvkBeyanKapanisType as its answer. The read methods fill that answer with the declaration,
 * registry, independent unit and debt tables. Kayit checks the input and then, in one transaction,
 * saves the closing header and details and writes a matching accrual cancellation. Iptal walks
 * those records back in one transaction. A failure that the code checks for comes back with
 * IslemSonuc set to true and the message in IslemSonucAciklama.
 */
using BelmeRo.WS.CIslem;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Ctv.WS.CIslem;
using Ctv.Lib.CLib;
using Ctv.Lib.CInterface;

namespace Ctv.WS.CtvServis
{
    public class CtvBeyanKapanisSV : ICtvBeyanKapanisSV
    {

        public CtvkBeyanKapanisType SabitYukleme(CtvkBeyanKapanisType pType)
        {

            CtvkBeyanKapanisType Cl = new CtvkBeyanKapanisType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable bolgeDt = new DataTable();
            // The region list is the only table this method adds to the answer's Data.
            bolgeDt = new SbtBolgeCI().BolgeListe(1, 0, "");
            Cl.Data.Tables.Add(bolgeDt);

            return Cl;

        }


        public CtvkBeyanKapanisType BeyanOku(CtvkBeyanKapanisType pType)
        {

            CtvkBeyanKapanisType beyanKapanis = new CtvkBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            beyanKapanis.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            // A missing declaration returns at once with only Beyan filled, so a caller has to
            // check Beyan.KayitVarmi before using the other members.
            if (!beyanKapanis.Beyan.KayitVarmi)
            {
                return beyanKapanis;
            }

            beyanKapanis.Sicil = new BvkSicilCI().OkuId(beyanKapanis.Beyan.SicilId);
            beyanKapanis.BagimsizBolum = new NumBagimsizBolumCI().OkuId(beyanKapanis.Beyan.BagimsizBolumId);
            beyanKapanis.Ctv = new BvkBeyanDetayCtvCI().OkuId(beyanKapanis.Beyan.Id);
            // The closing header is read by the declaration id with a second key of 1. Its own
            // SicilId then selects the registry stored on the closing, which is read separately
            // from the declaration's registry above.
            beyanKapanis.BeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikOkuKey(beyanKapanis.Beyan.Id, 1);
            beyanKapanis.SicilKapanis = new BvkSicilCI().OkuId(beyanKapanis.BeyanKapanisBaslik.SicilId);

            // Two tables are added in this order: first the debt for this independent unit and
            // registry, then the debt of the declaration itself. The same variable is reused for
            // the second table.
            DataTable beyanSicilBorcDataTable = new BvkBeyanCI().BeyanSicilBorc(beyanKapanis.Beyan.BagimsizBolumId, beyanKapanis.Sicil.Id);
            beyanKapanis.Data.Tables.Add(beyanSicilBorcDataTable);

            beyanSicilBorcDataTable = new BvkBeyanKapanisCI().BeyanBorc(beyanKapanis.Beyan.Id);
            beyanKapanis.Data.Tables.Add(beyanSicilBorcDataTable);

            return beyanKapanis;

        }

        public CtvkBeyanKapanisType SicilOkuKey(CtvkBeyanKapanisType pType)
        {
                
            CtvkBeyanKapanisType beyanKapanis = new CtvkBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only Sicil is filled; the other members stay as the new object has them.
            beyanKapanis.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            return beyanKapanis;

        }

        public CtvkBeyanKapanisType SicilBeyanSira(CtvkBeyanKapanisType pType)
        {
            CtvkBeyanKapanisType beyanKapanis = new CtvkBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            beyanKapanis.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            // The declaration lookup needs the registry id, so the registry is read by code first.
            // Region, declaration type and the per-registry sequence come straight from the
            // request.
            beyanKapanis.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, beyanKapanis.Sicil.Id, pType.BeyanTipi, pType.SicilBeyanSira);

            return beyanKapanis;
        }

        public CtvkBeyanKapanisType Kayit(CtvkBeyanKapanisType pType)
        {
            CtvkBeyanKapanisType beyanKapanis = new CtvkBeyanKapanisType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The current tick count serves as one log operation number. It is copied onto the
            // closing header, every closing detail, and the cancellation header and details, so
            // all rows written by this call share it.
            string errorNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // Each check before the transaction returns with IslemSonuc set to true and a message,
            // and writes nothing. The checks run in this order, so only the first one that fails
            // is reported.
            if (pType.BolumTipi <= 0)
            {
                beyanKapanis.IslemSonuc = true;
                beyanKapanis.IslemSonucAciklama = "Bölüm tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return beyanKapanis;
            }
            if (pType.BeyanTipi <= 0)
            {
                beyanKapanis.IslemSonuc = true;
                beyanKapanis.IslemSonucAciklama = "Beyan tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return beyanKapanis;
            }
            // The independent unit is checked only when BeyanSekli is 1; for any other value
            // BagimsizBolumId is not looked at.
            if (pType.BeyanSekli == 1)
            {
                NumBagimsizBolumCL bagimsizBolum = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
                if (!bagimsizBolum.KayitVarmi)
                {
                    beyanKapanis.IslemSonuc = true;
                    beyanKapanis.IslemSonucAciklama = "Bağımsız bölüm tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                    return beyanKapanis;
                }
            }
            BvkBeyanCL Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!Beyan.KayitVarmi)
            {
                beyanKapanis.IslemSonuc = true;
                beyanKapanis.IslemSonucAciklama = "Beyan tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return beyanKapanis;
            }
            if (!new BvkSicilCI().OkuIdVarmi(pType.SicilId))
            {
                beyanKapanis.IslemSonuc = true;
                beyanKapanis.IslemSonucAciklama = "Sicil tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return beyanKapanis;
            }
            // KapanisTarihi must be a date, because below it becomes the cancellation, edit and
            // approval date.
            if (!ObjeDonustur.KentIsDate(pType.BeyanKapanisBaslik.KapanisTarihi))
            {
                beyanKapanis.IslemSonuc = true;
                beyanKapanis.IslemSonucAciklama = "Kapanış tarihi boş geçilemez(BvkBeyanKapanis.Svc_Kayit)";
                return beyanKapanis;
            }


            // The CTV general parameters must exist, because their Tahakkukiptalmi value sets the
            // approval state of the cancellation written below.
            CtvGenelParametreCL ctvGenelParametreCL = new CtvGenelParametreCI().Oku();
            if (!ctvGenelParametreCL.KayitVarmi)
            {
                beyanKapanis.IslemSonuc = true;
                beyanKapanis.IslemSonucAciklama ="Ctv Parametresini  Kaydet";
                return beyanKapanis;
            }
            // Inside the scope, each failure disposes the scope without calling Complete, which
            // rolls back every row this call has already written.
            using (TransactionScope scope = new TransactionScope())
            {
                pType.BeyanKapanisBaslik.LogIslemNo = errorNo;
                beyanKapanis.BeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikKayit(pType.BeyanKapanisBaslik, pType.ServisKontrol);
                if (!beyanKapanis.BeyanKapanisBaslik.KayitEdildimi)
                {
                    beyanKapanis.IslemSonuc = true;
                    beyanKapanis.IslemSonucAciklama = beyanKapanis.BeyanKapanisBaslik.SonucAciklama;
                    scope.Dispose();
                    return beyanKapanis;
                }
                string errorDetay = "";
                // With an empty detail list, only the closing header is saved and no accrual
                // cancellation is written.
                if (pType.BeyanKapanisDetayList.Count > 0)
                {
                    foreach (BvkBeyanKapanisDetayCL bekapdetcl in pType.BeyanKapanisDetayList)
                    {
                        bekapdetcl.LogIslemNo = errorNo;
                    }
                    // The details are tied to the id that the header save just returned, so the
                    // header must be saved first. A non-empty return string is an error message.
                    errorDetay = new BvkBeyanKapanisCI().BeyanKapanisDetayKayit(beyanKapanis.BeyanKapanisBaslik.Id, pType.BeyanKapanisDetayList, pType.ServisKontrol);
                    if (errorDetay.Length > 0)
                    {
                        beyanKapanis.IslemSonuc = true;
                        beyanKapanis.IslemSonucAciklama = errorDetay;
                        scope.Dispose();
                        return beyanKapanis;
                    }

                    if (pType.BeyanKapanisDetayList.Count > 0)
                    {
                        int onaymi = 0;
                        // onaymi becomes 1 when Tahakkukiptalmi converts to 0, and stays 0
                        // otherwise; it is stored as OnayDurumu.
                        if (ObjeDonustur.KentInt(ctvGenelParametreCL.Tahakkukiptalmi) == 0)
                            onaymi = 1;
                        // The year comes from the service's system date, not from the closing
                        // date. The operation number is that year's last number plus one: a last
                        // number of 41 gives 42.
                        int Yil = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                        long islemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(Yil) + 1;
                        BvkTahakkukIptalBaslikCL vBaslik = new BvkTahakkukIptalBaslikCL();
                        // Each value is assigned inside the argument to SetDegisenler, so the
                        // property is set and the same value is also passed to SetDegisenler; the
                        // details below are built the same way.
                        vBaslik.SetDegisenler(vBaslik.Id = 0L); vBaslik.SetDegisenler(vBaslik.Yili = Yil);
                        vBaslik.SetDegisenler(vBaslik.IslemNo = islemNo);
                        vBaslik.SetDegisenler(vBaslik.BolumTipi = pType.BolumTipi);
                        vBaslik.SetDegisenler(vBaslik.SicilId = pType.SicilId);
                        // The cancellation, edit and approval dates all take the closing date, and
                        // the closing reason becomes the cancellation text.
                        vBaslik.SetDegisenler(vBaslik.IptalTarihi = Kent.Common.ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                        vBaslik.SetDegisenler(vBaslik.IptalAciklama = Kent.Common.ObjeDonustur.KentString(pType.BeyanKapanisBaslik.KapanisNedeni));
                        vBaslik.SetDegisenler(vBaslik.DuzenlemeTarihi = Kent.Common.ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                        vBaslik.SetDegisenler(vBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                        vBaslik.SetDegisenler(vBaslik.KayitVarmi = false);
                        vBaslik.SetDegisenler(vBaslik.OnayTarihi = Kent.Common.ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                        vBaslik.SetDegisenler(vBaslik.OnayDurumu = onaymi);
                        vBaslik.SetDegisenler(vBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);
                        vBaslik.SetDegisenler(vBaslik.LogIslemNo = errorNo);
                        //vergi tahakkuk basligi 
                        BvkTahakkukIptalBaslikCL vergiTahakkukBaslikcl = new BvkTahakkukIptalBaslikCL();
                        // The cancellation header must be saved before the details, because every
                        // detail carries its returned Id.
                        vergiTahakkukBaslikcl = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(vBaslik, pType.ServisKontrol);
                        if (!vergiTahakkukBaslikcl.KayitEdildimi)
                        {
                            beyanKapanis.IslemSonuc = true;
                            beyanKapanis.IslemSonucAciklama = vergiTahakkukBaslikcl.SonucAciklama;
                            scope.Dispose();
                            return beyanKapanis;
                        }
                        List<BvkTahakkukIptalDetayCL> detayList = new List<BvkTahakkukIptalDetayCL>();
                        // Each closing detail becomes one cancellation detail for the same accrual
                        // detail and cancels its full amount: the cancelled amount, KDV and total
                        // equal the debt values.
                        foreach (BvkBeyanKapanisDetayCL bekapcl in pType.BeyanKapanisDetayList)
                        {
                            BvkTahakkukIptalDetayCL vTD = new BvkTahakkukIptalDetayCL();
                            vTD.SetDegisenler(vTD.Id = 0L);
                            vTD.SetDegisenler(vTD.Yili = Yil);
                            vTD.SetDegisenler(vTD.TahakkukIptalBaslikId = vergiTahakkukBaslikcl.Id);
                            vTD.SetDegisenler(vTD.TahakkukDetayId = bekapcl.TahakkukDetayId);
                            vTD.SetDegisenler(vTD.TahakkukAciklama = bekapcl.Aciklama);
                            vTD.SetDegisenler(vTD.BorcTutar = bekapcl.BorcTutar);
                            vTD.SetDegisenler(vTD.BorcKdv = bekapcl.BorcKdv);
                            vTD.SetDegisenler(vTD.BorcToplam = bekapcl.BorcToplam);
                            vTD.SetDegisenler(vTD.IptalTutar = bekapcl.BorcTutar);
                            vTD.SetDegisenler(vTD.IptalKdv = bekapcl.BorcKdv);
                            vTD.SetDegisenler(vTD.IptalToplam = bekapcl.BorcToplam);
                            vTD.SetDegisenler(vTD.LogIslemNo = errorNo);
                            detayList.Add(vTD);
                        }
                        errorDetay = "";
                        // The details are saved under the new cancellation header id for the same
                        // year. A non-empty return string is an error message.
                        errorDetay = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(Yil, vergiTahakkukBaslikcl.Id, detayList, pType.ServisKontrol);
                        if (errorDetay.Length > 0)
                        {
                            beyanKapanis.IslemSonuc = true;
                            beyanKapanis.IslemSonucAciklama = errorDetay;
                            scope.Dispose();
                            return beyanKapanis;
                        }
                        //vergi tahakkuk bitimi
                    }
                }
                // Only reaching Complete commits the closing and its cancellation together.
                scope.Complete();
            }
            return beyanKapanis;
        }

        /// <summary>
        /// Reverses a closing: for each closing detail that has a matching accrual cancellation
        /// detail, it cancels both, then cancels the cancellation header and the closing header.
        /// Like Kayit, this runs in one transaction scope, so a failure partway through rolls back
        /// the earlier steps.
        /// </summary>
        public CtvkBeyanKapanisType Iptal(CtvkBeyanKapanisType pType)
        {
            CtvkBeyanKapanisType beyanKapanis = new CtvkBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // These three objects are created once and reused across the loop, and each row
            // overwrites their Id.
            BvkBeyanKapanisDetayCL bekapdetcl = new BvkBeyanKapanisDetayCL();
            BvkTahakkukIptalBaslikCL vtahakkukBaslik = new BvkTahakkukIptalBaslikCL();
            BvkTahakkukIptalDetayCL vtahakkukdetay = new BvkTahakkukIptalDetayCL();

            using (TransactionScope scope = new TransactionScope())
            {
                // The closing details are read by the header id given in the request.
                DataTable dtKapanisDetay = new BvkBeyanKapanisCI().BeyanKapanisDetayTable(pType.BeyanKapanisBaslik.Id);
                string sqlCmd = "";
                if (dtKapanisDetay.Rows.Count > 0)
                {
                    for (int i = 0; i < dtKapanisDetay.Rows.Count; i++)
                    {
                        bekapdetcl.Id = ObjeDonustur.KentLong(dtKapanisDetay.Rows[i]["ID"]);

                        // The cancellation detail is looked up by the accrual detail id of the
                        // closing row, and only its first row is used. A closing detail with no
                        // match is not cancelled here.
                        sqlCmd = "SELECT * FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtKapanisDetay.Rows[i]["BVKTAHAKKUKDETAYID"]));
                        DataTable dtTahakkukDetay = VtIslem.ExecuteReader(sqlCmd);
                        if (dtTahakkukDetay.Rows.Count > 0)
                        {
                            vtahakkukdetay.Id = ObjeDonustur.KentLong(dtTahakkukDetay.Rows[0]["ID"]);
                            // vtahakkukBaslik.Id ends up holding the cancellation header of the
                            // last matched row, and only that header is cancelled after the loop.
                            vtahakkukBaslik.Id = ObjeDonustur.KentLong(dtTahakkukDetay.Rows[0]["BVKTAHAKKUKIPTALBASLIKID"]);
                            // The accrual cancellation detail is cancelled before the closing
                            // detail. The returned object replaces vtahakkukdetay and is reused
                            // for the next row.
                            vtahakkukdetay = new BvkTahakkukIptalCI().DetayIptal(vtahakkukdetay, pType.ServisKontrol);
                            if (vtahakkukdetay.SonucAciklama.Length > 0)
                            {
                                beyanKapanis.IslemSonuc = true;
                                beyanKapanis.IslemSonucAciklama = vtahakkukdetay.SonucAciklama;
                                scope.Dispose();
                                return beyanKapanis;
                            }
                            bekapdetcl = new BvkBeyanKapanisCI().DetayIptal(bekapdetcl, pType.ServisKontrol);
                            if (bekapdetcl.SonucAciklama.Length > 0)
                            {
                                beyanKapanis.IslemSonuc = true;
                                beyanKapanis.IslemSonucAciklama = bekapdetcl.SonucAciklama;
                                scope.Dispose();
                                return beyanKapanis;
                            }
                        }    
                    }
                }
                // The cancellation header call is made even when no row matched and its Id is
                // still 0.
                beyanKapanis.BvkTahakkukIptalBaslik = new BvkTahakkukIptalCI().Iptal(vtahakkukBaslik, pType.ServisKontrol);
                if (vtahakkukBaslik.Id > 0 && beyanKapanis.BvkTahakkukIptalBaslik.SonucAciklama.Length > 0)
                {
                    beyanKapanis.IslemSonuc = true;
                    beyanKapanis.IslemSonucAciklama = beyanKapanis.BvkTahakkukIptalBaslik.SonucAciklama;
                    scope.Dispose();
                    return beyanKapanis;
                }
                // The closing header sent by the caller is cancelled last, after every record tied
                // to it.
                beyanKapanis.BeyanKapanisBaslik = new BvkBeyanKapanisCI().Iptal(pType.BeyanKapanisBaslik, pType.ServisKontrol);
                // The accrual cancellation result is checked above when a header was matched;
                // here the closing header cancellation result is reported.
                if (beyanKapanis.BeyanKapanisBaslik.SonucAciklama.Length > 0)
                {
                    beyanKapanis.IslemSonuc = true;
                    beyanKapanis.IslemSonucAciklama = beyanKapanis.BeyanKapanisBaslik.SonucAciklama;
                    scope.Dispose();
                    return beyanKapanis;
                }
                // Complete commits all the cancellations of this call at once.
                scope.Complete();
            }
            return beyanKapanis;
        }


    }
}

/*
 * Serves the closing of property-tax declarations (beyan kapanış). Every public method first
 * passes the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol before any data access,
 * and returns a newly built response rather than the request. The read methods fill Beyan, Sicil,
 * BagimsizBolum and closing fields, or append DataTables to Data. Kayit checks the request, then
 * in one TransactionScope writes the closing header, its detail lines and, when there are lines, a
 * matching tahakkuk cancellation header and lines. Iptal reverses this in one transaction:
 * per-line cancellations first, then the cancellation header, then the closing header. The class
 * keeps no fields, so calls share no state; within one call every written record is stamped with
 * the same tick-based log number.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.WS.CIslem;
using Kent.Common;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;


namespace Emlak.WS.EmlakServis
{
    /// <summary>
    /// In this class a rejected call returns IslemSonuc = true together with a message in
    /// IslemSonucAciklama. The success paths never set IslemSonuc, so it keeps the response type's
    /// default.
    /// </summary>
    public class EmlakBeyanKapanisSV : IEmlakBeyanKapanisSV
    {
        /// <summary>
        /// Returns the region list from SbtBolgeCI.BolgeListe, called with the fixed arguments 1, 0
        /// and "", as the only table in Data.
        /// </summary>
        public EmlakBeyanKapanisType SabitYukleme(EmlakBeyanKapanisType pType)
        {
            EmlakBeyanKapanisType retType = new EmlakBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dtVeri = new DataTable();

            dtVeri = new SbtBolgeCI().BolgeListe(1, 0, "");
            retType.Data.Tables.Add(dtVeri);

            return retType;
        }

        /// <summary>
        /// Builds the full view of one declaration. If BeyanId matches no record, the response
        /// carries only the empty Beyan and nothing else is read. Sicil and BagimsizBolum are read
        /// through the declaration's own ids. The closing header is read by the declaration Id with
        /// the fixed key value 1, and SicilKapanis is then read through that header's SicilId.
        /// </summary>
        public EmlakBeyanKapanisType EmlakBeyanOku(EmlakBeyanKapanisType pType)
        {
            EmlakBeyanKapanisType retType = new EmlakBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            retType.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!retType.Beyan.KayitVarmi)
                return retType;

            retType.Sicil = new BvkSicilCI().OkuId(retType.Beyan.SicilId);

            retType.BagimsizBolum = new NumBagimsizBolumCI().OkuId(retType.Beyan.BagimsizBolumId);

            retType.BeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikOkuKey(retType.Beyan.Id, 1);
            retType.SicilKapanis = new BvkSicilCI().OkuId(retType.BeyanKapanisBaslik.SicilId);

            #region Borç Bilgileri
            // Two tables are added in a fixed order. Data.Tables[0] holds the debt for the unit
            // and sicil pair, and Data.Tables[1] holds the debt tied to the declaration. Changing
            // this order shifts every index a reader relies on.
            DataTable dtVeriOku = new EmlakBeyanTahakkukCI().BeyanSicilBorc(retType.Beyan.BagimsizBolumId, retType.Sicil.Id);
            retType.Data.Tables.Add(dtVeriOku);
            dtVeriOku = new BvkBeyanKapanisCI().BeyanBorc(retType.Beyan.Id);
            retType.Data.Tables.Add(dtVeriOku);
            #endregion

            return retType;
        }

        /// <summary>
        /// Returns only the declaration-debt table, the same one EmlakBeyanOku puts at index 1, for
        /// a BeyanId given directly.
        /// </summary>
        public EmlakBeyanKapanisType BeyanBorc(EmlakBeyanKapanisType pType)
        {
            EmlakBeyanKapanisType retType = new EmlakBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dtVeriOku = new BvkBeyanKapanisCI().BeyanBorc(pType.BeyanId);
            retType.Data.Tables.Add(dtVeriOku);

            return retType;
        }
        public EmlakBeyanKapanisType SicilOkuKey(EmlakBeyanKapanisType pType)
        {
            EmlakBeyanKapanisType retType = new EmlakBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            retType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            return retType;
        }

        /// <summary>
        /// Sicil is read before the type check, so the sicil record is still in the response when
        /// the declaration type is rejected.
        /// </summary>
        public EmlakBeyanKapanisType SicilBeyanSira(EmlakBeyanKapanisType pType)
        {
            EmlakBeyanKapanisType retType = new EmlakBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            retType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            if (!new EmlakBeyanTahakkukCI().EmlakBeyanTipiVarmi(pType.BeyanTipi))
            {
                retType.IslemSonuc = true;
                retType.IslemSonucAciklama = "Beyan tipi tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanOku)";
                return retType;
            }

            // The declaration is located by region, the sicil's Id, declaration type and the
            // sicil's sequence number (SicilBeyanSira), not by a declaration id.
            retType.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, retType.Sicil.Id, pType.BeyanTipi, pType.SicilBeyanSira);

            return retType;
        }

        public EmlakBeyanKapanisType Kayit(EmlakBeyanKapanisType pType)
        {
            // The current Ticks value as text serves as the log number for every record this call
            // writes, so the header, details and cancellation rows can be traced back to one save.
            string cLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            EmlakBeyanKapanisType retType = new EmlakBeyanKapanisType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The checks run in a fixed order and stop at the first failure. Nothing is written
            // until all of them pass.
            if ((pType.BolumTipi <= 0))
            {
                retType.IslemSonuc = true;
                retType.IslemSonucAciklama = "Bölüm tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return retType;
            }

            if ((pType.BeyanTipi <= 0))
            {
                retType.IslemSonuc = true;
                retType.IslemSonucAciklama = "Beyan tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return retType;
            }

            // The independent unit must exist only when BeyanSekli is 1. For any other value,
            // BagimsizBolumId is not checked.
            if ((pType.BeyanSekli == 1))
            {
                NumBagimsizBolumCL cBagimsizBolum = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
                if (!(cBagimsizBolum.KayitVarmi))
                {
                    retType.IslemSonuc = true;
                    retType.IslemSonucAciklama = "Bağımsız bölüm tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                    return retType;
                }
            }

            BvkBeyanCL cBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!(cBeyan.KayitVarmi))
            {
                retType.IslemSonuc = true;
                retType.IslemSonucAciklama = "Beyan tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return retType;
            }

            if (!(new BvkSicilCI().OkuIdVarmi(pType.SicilId)))
            {
                retType.IslemSonuc = true;
                retType.IslemSonucAciklama = "Sicil tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return retType;
            }

            // The closing date must parse as a date, because the cancellation header later copies
            // it into its cancel, edit and approval dates.
            if (!(ObjeDonustur.KentIsDate(pType.BeyanKapanisBaslik.KapanisTarihi)))
            {
                retType.IslemSonuc = true;
                retType.IslemSonucAciklama = "Kapanış tarihi boş geçilemez(BvkBeyanKapanis.Svc_Kayit)";
                return retType;
            }

            // The general parameter record is read before the transaction. Its Tahakkukiptalmi
            // value decides the approval state of the cancellation header.
            EmlakGenelParametreCL parametre = new EmlakGenelParametreCI().Oku();
            if (!(parametre.KayitVarmi))
            {
                retType.IslemSonuc = true;
                retType.IslemSonucAciklama = "Emlak Parametresinde KaYıt Yok";
                return retType;
            }

            // If any step below fails, disposing the scope without Complete rolls back every write
            // made in it. A failed detail or cancellation step therefore also removes the closing
            // header saved just before it.
            using (TransactionScope ts = new TransactionScope())
            {
                // The assignment inside the argument sets LogIslemNo first, and the assigned value
                // is then passed to SetDegisenler. The same pattern is used for every
                // SetDegisenler call in this class.
                pType.BeyanKapanisBaslik.SetDegisenler(pType.BeyanKapanisBaslik.LogIslemNo = cLogIslemNo);
                retType.BeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikKayit(pType.BeyanKapanisBaslik, pType.ServisKontrol);
                // A header save is judged by KayitEdildimi. The detail and cancellation-detail
                // saves below report failure instead as a non-empty string.
                if (!(retType.BeyanKapanisBaslik.KayitEdildimi))
                {
                    retType.IslemSonuc = true;
                    retType.IslemSonucAciklama = retType.BeyanKapanisBaslik.SonucAciklama;
                    ts.Dispose();
                    return retType;
                }

                string sqlsonuc = "";
                if (pType.BeyanKapanisDetayList.Count > 0)
                {
                    foreach (BvkBeyanKapanisDetayCL BeyanKapanisDetay in pType.BeyanKapanisDetayList)
                    {
                        BeyanKapanisDetay.SetDegisenler(BeyanKapanisDetay.LogIslemNo = cLogIslemNo);
                    }
                    // The details are saved under the Id of the header just written, not the Id
                    // sent in the request, so a new header links its lines correctly.
                    sqlsonuc = new BvkBeyanKapanisCI().BeyanKapanisDetayKayit(retType.BeyanKapanisBaslik.Id, pType.BeyanKapanisDetayList, pType.ServisKontrol);
                    if (sqlsonuc.Length > 0)
                    {
                        retType.IslemSonuc = true;
                        retType.IslemSonucAciklama = sqlsonuc;
                        ts.Dispose();
                        return retType;
                    }
                }

                 // beyan kapatma detayındaki borçlar iptal edilir
                 if (pType.BeyanKapanisDetayList.Count > 0)

                {
                    // OnayDurumu becomes 1 only when Tahakkukiptalmi converts to 0. Any other
                    // value leaves it 0.
                    int cOnayDurumu = 0;
                    if (ObjeDonustur.KentInt(parametre.Tahakkukiptalmi) == 0)
                        cOnayDurumu = 1;
                    // onay bekliyor

                    int ytYil = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                    // Cancellation numbers run per year of the system date. If the last number for
                    // that year is 57, this header gets 58. Reading and using the number inside
                    // the transaction keeps it together with the header insert.
                    long ytIslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(ytYil) + 1;

                    // Id 0 and KayitVarmi false describe the header as a new record to be
                    // inserted.
                    BvkTahakkukIptalBaslikCL cTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();

                    // iptal işlemi
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.Id = 0);
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.Yili = ytYil);
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.IslemNo = ytIslemNo);
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.BolumTipi = pType.BolumTipi);
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.SicilId = pType.SicilId);
                    // The cancel date, edit date and approval date all take the closing date. The
                    // editing user and the approving user are both the calling user.
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.IptalTarihi = ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.IptalAciklama = ObjeDonustur.KentString(pType.BeyanKapanisBaslik.KapanisNedeni));

                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.KayitVarmi = false);
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.OnayTarihi = ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.OnayDurumu = cOnayDurumu);
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);
                    cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.LogIslemNo = cLogIslemNo);

                    BvkTahakkukIptalBaslikCL cTahakkukIptalBaslikSonuc = new BvkTahakkukIptalBaslikCL();
                    cTahakkukIptalBaslikSonuc = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(cTahakkukIptalBaslik, pType.ServisKontrol);

                    // On failure the closing header and its details written above are rolled back
                    // along with the cancellation header.
                    if (!cTahakkukIptalBaslikSonuc.KayitEdildimi)
                    {
                        retType.IslemSonuc = true;
                        retType.IslemSonucAciklama = cTahakkukIptalBaslikSonuc.SonucAciklama;
                        ts.Dispose();
                        return retType;
                    }

                    // Each closing line becomes one cancellation line for the same tahakkuk
                    // detail, linked to the saved cancellation header's Id.
                    List<BvkTahakkukIptalDetayCL> cTahakkukIptalDetayListClass = new List<BvkTahakkukIptalDetayCL>();
                    foreach (BvkBeyanKapanisDetayCL cBeyanKapanisDetay in pType.BeyanKapanisDetayList)
                    {
                        BvkTahakkukIptalDetayCL cTahakkukIptalDetay = new BvkTahakkukIptalDetayCL();
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.Id = 0);

                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.Yili = ytYil);
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.TahakkukIptalBaslikId = cTahakkukIptalBaslikSonuc.Id);
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.TahakkukDetayId = cBeyanKapanisDetay.TahakkukDetayId);
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.TahakkukAciklama = cBeyanKapanisDetay.Aciklama);

                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.BorcTutar = cBeyanKapanisDetay.BorcTutar);
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.BorcKdv = cBeyanKapanisDetay.BorcKdv);
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.BorcToplam = cBeyanKapanisDetay.BorcToplam);

                        // The cancelled amounts copy the debt amounts, so every line is cancelled
                        // in full. A line with BorcTutar 100, BorcKdv 18 and BorcToplam 118 is
                        // cancelled as 100, 18 and 118.
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.IptalTutar = cBeyanKapanisDetay.BorcTutar);
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.IptalKdv = cBeyanKapanisDetay.BorcKdv);
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.IptalToplam = cBeyanKapanisDetay.BorcToplam);

                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.LogIslemNo = cLogIslemNo);

                        cTahakkukIptalDetayListClass.Add(cTahakkukIptalDetay);
                    }
                    sqlsonuc = "";
                    // The year passed here must match the one in the header. Both use ytYil.
                    sqlsonuc = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(ytYil, cTahakkukIptalBaslikSonuc.Id, cTahakkukIptalDetayListClass, pType.ServisKontrol);
                    if (sqlsonuc.Length > 0)
                    {
                        retType.IslemSonuc = true;
                        retType.IslemSonucAciklama = sqlsonuc;
                        ts.Dispose();
                        return retType;
                    }
                }

                // Complete is reached only after every write has succeeded. With an empty detail
                // list, only the closing header is committed.
                ts.Complete();
            }

            return retType;
        }

        /// <summary>
        /// Undoes a closing identified by BeyanKapanisBaslik.Id. The three record objects are
        /// created once and reused: each cancel call replaces the variable with its returned
        /// object, and the next loop pass overwrites its Id.
        /// </summary>
        public EmlakBeyanKapanisType Iptal(EmlakBeyanKapanisType pType)
        {
            string cLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            EmlakBeyanKapanisType retType = new EmlakBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BvkBeyanKapanisDetayCL cBeyanKapanisDetay = new BvkBeyanKapanisDetayCL();
            BvkTahakkukIptalBaslikCL cTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
            BvkTahakkukIptalDetayCL cTahakkukIptalDetay = new BvkTahakkukIptalDetayCL();

            using (TransactionScope ts = new TransactionScope())
            {
            // Reading the closing lines inside the scope keeps the read and the cancellations in
            // the same transaction.
            DataTable dtVeri = new BvkBeyanKapanisCI().BeyanKapanisDetayTable(pType.BeyanKapanisBaslik.Id);
            string sql = "";
            if (dtVeri.Rows.Count > 0)
            {
                for (int i = 0; i < dtVeri.Rows.Count; i++)
                {
                    cBeyanKapanisDetay.Id = ObjeDonustur.KentLong(dtVeri.Rows[i]["ID"]);
                    // Finds the cancellation line written for the same tahakkuk detail. Only the
                    // first matching row is used.
                    sql = "SELECT * FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtVeri.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    DataTable dtVeriDetay = VtIslem.ExecuteReader(sql);
                    // A closing line with no matching cancellation line is skipped completely, and
                    // that closing line itself is not cancelled either.
                    if (dtVeriDetay.Rows.Count > 0)
                    {
                        cTahakkukIptalDetay.Id = ObjeDonustur.KentLong(dtVeriDetay.Rows[0]["ID"]);
                        // The header Id is overwritten on each matching row, so after the loop it
                        // holds the header of the last matched line.
                        cTahakkukIptalBaslik.Id = ObjeDonustur.KentLong(dtVeriDetay.Rows[0]["BVKTAHAKKUKIPTALBASLIKID"]);
                        cTahakkukIptalDetay.SetDegisenler(cTahakkukIptalDetay.LogIslemNo = cLogIslemNo);
                        // The cancellation line is cancelled before its closing line. A non-empty
                        // SonucAciklama on either result rolls back every cancellation done so far
                        // in this call.
                        cTahakkukIptalDetay = new BvkTahakkukIptalCI().DetayIptal(cTahakkukIptalDetay, pType.ServisKontrol);
                        if (cTahakkukIptalDetay.SonucAciklama.Length > 0)
                        {
                            retType.IslemSonuc = true;
                            retType.IslemSonucAciklama = cTahakkukIptalDetay.SonucAciklama;
                            ts.Dispose();
                            return retType;
                        }

                        cBeyanKapanisDetay.SetDegisenler(cBeyanKapanisDetay.LogIslemNo = cLogIslemNo);
                        cBeyanKapanisDetay = new BvkBeyanKapanisCI().DetayIptal(cBeyanKapanisDetay, pType.ServisKontrol);
                        if (cBeyanKapanisDetay.SonucAciklama.Length > 0)
                        {
                            retType.IslemSonuc = true;
                            retType.IslemSonucAciklama = cBeyanKapanisDetay.SonucAciklama;
                            ts.Dispose();
                            return retType;
                        }
                    }
                }
            }

            cTahakkukIptalBaslik.SetDegisenler(cTahakkukIptalBaslik.LogIslemNo = cLogIslemNo);
            // The header cancel always runs, even when no line matched and Id is still 0. A
            // message from it counts as a failure only when a header Id was found.
            retType.BvkTahakkukIptalBaslik = new BvkTahakkukIptalCI().Iptal(cTahakkukIptalBaslik, pType.ServisKontrol);
            if (cTahakkukIptalBaslik.Id > 0 && retType.BvkTahakkukIptalBaslik.SonucAciklama.Length > 0)
            {
                retType.IslemSonuc = true;
                retType.IslemSonucAciklama = retType.BvkTahakkukIptalBaslik.SonucAciklama;
                ts.Dispose();
                return retType;
            }

            pType.BeyanKapanisBaslik.SetDegisenler(pType.BeyanKapanisBaslik.LogIslemNo = cLogIslemNo);
            // The closing header is cancelled last, after all per-line and cancellation-header
            // work has succeeded.
            retType.BeyanKapanisBaslik = new BvkBeyanKapanisCI().Iptal(pType.BeyanKapanisBaslik, pType.ServisKontrol);
            if (retType.BeyanKapanisBaslik.SonucAciklama.Length > 0)
            {
                retType.IslemSonuc = true;
                retType.IslemSonucAciklama = retType.BeyanKapanisBaslik.SonucAciklama;
                ts.Dispose();
                return retType;
            }

            // Commits only when every cancellation above returned an empty SonucAciklama.
            ts.Complete();
            }

            return retType;
        }

        /// <summary>
        /// Passes the whole report request to EmlakBeyanTahakkukCI.TopluBeyanKapatma and returns
        /// the resulting table as the only table in Data.
        /// </summary>
        public RaporAdaPaftaType TopluBeyanKopyalama(RaporAdaPaftaType paramIslem)
        {
            RaporAdaPaftaType retType = new RaporAdaPaftaType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            var dtVeri = new EmlakBeyanTahakkukCI().TopluBeyanKapatma(paramIslem);

            retType.Data.Tables.Add(dtVeri);
            return retType;
        }
     }
}

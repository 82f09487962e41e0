/*
 * Closes a rent declaration and undoes that closing. Kayit writes a closing header and its detail
 * lines, then a matching tahakkuk cancellation header with one cancellation line per closing
 * detail, all inside one TransactionScope, so any reported failure or exception rolls everything
 * back. Iptal walks the same records in reverse order and cancels them in one transaction. The
 * read methods load region lookup data, a declaration with its closing and debt data, or a sicil
 * by code. Every method first passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol.
 */
using System;
using System.Collections.Generic;
using Kira.Lib.CInterface;
using BireyKurum.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Numarataj.WS.CIslem;
using Kent.Common;
using Kira.Lib.CLib;
using Numarataj.Lib.CLib;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Data;
using BireyKurum.Lib.CLib;
using OrtakGenelCS = Kent.Common.Enums.SbtEvetHayirEnum;

namespace Kira.WS.KiraServis
{
    public class KiraBeyanKapanisSV:IKiraBeyanKapanisSV
    {
        /// <summary>
      /// Sabit Yükleme
      /// </summary>
      /// <param name="pType"></param>
      /// <returns></returns>
        public KiraBeyanKapanisType SabitYukleme(KiraBeyanKapanisType pType)
        {
            KiraBeyanKapanisType kiraBeyanKapanis = new KiraBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dtBolge = new DataTable();
            // Loads the region list with the Evet flag and adds it to Data under whatever table
            // name BolgeListe gives it.
            dtBolge= new SbtBolgeCI().BolgeListe((int)OrtakGenelCS.Evet, 0,"");
            kiraBeyanKapanis.Data.Tables.Add(dtBolge);
         

            return kiraBeyanKapanis;
        }
        /// <summary>
      /// Beyan Okuma Array
      /// </summary>
      /// <param name="pType"></param>
      /// <returns></returns>
        public KiraBeyanKapanisType BeyanOku(KiraBeyanKapanisType pType)
        {
            KiraBeyanKapanisType kiraBeyanKapanis = new KiraBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // When the declaration does not exist, the response carries only the Beyan record,
            // with no related records or debt table.
            kiraBeyanKapanis.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!kiraBeyanKapanis.Beyan.KayitVarmi)
                return kiraBeyanKapanis;

            kiraBeyanKapanis.Sicil = new BvkSicilCI().OkuId(kiraBeyanKapanis.Beyan.SicilId);
            kiraBeyanKapanis.BagimsizBolum = new NumBagimsizBolumCI().OkuId(kiraBeyanKapanis.Beyan.BagimsizBolumId);
            // The closing header is looked up by the declaration's Id with the Evet flag.
            // SicilKapanis is then read from the sicil recorded on that header, which can differ
            // from the declaration's own SicilId.
            kiraBeyanKapanis.BeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikOkuKey(kiraBeyanKapanis.Beyan.Id, (int)OrtakGenelCS.Evet);
            kiraBeyanKapanis.SicilKapanis = new BvkSicilCI().OkuId(kiraBeyanKapanis.BeyanKapanisBaslik.SicilId);
            DataTable dtBorc = new BvkBeyanKapanisCI().BeyanBorc(kiraBeyanKapanis.Beyan.Id);
            kiraBeyanKapanis.Data.Tables.Add(dtBorc);
            return kiraBeyanKapanis;
        }
 #region Sicil OkuKey
      /// <summary>
      /// Sicil Okuma Key
      /// </summary>
      /// <param name="pType"></param>
      /// <returns></returns>
        public KiraBeyanKapanisType SicilOkuKey(KiraBeyanKapanisType pType)
        {
            KiraBeyanKapanisType kiraBeyanKapanis = new KiraBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            kiraBeyanKapanis.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            return kiraBeyanKapanis;
        } 
        #endregion
        #region Sicil Beyan Sira
      /// <summary>
      /// Sicil Bolge,Tip,SicilBeyanSira
      /// </summary>
      /// <param name="pType"></param>
      /// <returns></returns>
        public KiraBeyanKapanisType SicilBeyanSira(KiraBeyanKapanisType pType)
        {
            KiraBeyanKapanisType kiraBeyanKapanis = new KiraBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The sicil is resolved by code first, because SicilBeyanTipiOkuKey needs its Id
            // together with the region, declaration type and sequence.
            kiraBeyanKapanis.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            kiraBeyanKapanis.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, kiraBeyanKapanis.Sicil.Id, pType.BeyanTipi, pType.SicilBeyanSira);
            return kiraBeyanKapanis;
        } 
        #endregion
        #region Kayit
        /// <summary>
        /// Closes a declaration. Failures are reported by setting IslemSonuc to true with a message
        /// in IslemSonucAciklama, not by throwing.
        /// </summary>
        public KiraBeyanKapanisType Kayit(KiraBeyanKapanisType pType)
        {
            KiraBeyanKapanisType KiraBeyanKapanisC = new KiraBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // One log number, built from the current tick count, is stamped on the header, on each
            // closing detail and on each cancellation record of this call, so they can be tied
            // together.
            string pIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkBeyanCL beyan;

            #region Ön Kontroller
            // These pre-checks run before the transaction opens, so a rejected request writes
            // nothing. Each one returns at the first failure.
            if (pType.BolumTipi <=0)
            {
                KiraBeyanKapanisC.IslemSonuc = true;
                KiraBeyanKapanisC.IslemSonucAciklama = "Bölüm tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return KiraBeyanKapanisC;
            }

            if (pType.BeyanTipi <= 0)
            {
                KiraBeyanKapanisC.IslemSonuc = true;
                KiraBeyanKapanisC.IslemSonucAciklama = "Beyan tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return KiraBeyanKapanisC;
            }

            // The independent unit is checked only when BeyanSekli is 1; every other value skips
            // this check.
            if (pType.BeyanSekli==1)
            {
                NumBagimsizBolumCL bagimsizBolumC = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
                if (!bagimsizBolumC.KayitVarmi)
                {
                    KiraBeyanKapanisC.IslemSonuc = true;
                    KiraBeyanKapanisC.IslemSonucAciklama = "Bağımsız bölüm tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                    return KiraBeyanKapanisC;
                }
            }

            

            // The declaration and the sicil are checked by id. The sicil check uses pType.SicilId,
            // not the declaration's own sicil.
            beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!beyan.KayitVarmi)
            {
                KiraBeyanKapanisC.IslemSonuc = true;
                KiraBeyanKapanisC.IslemSonucAciklama = "Beyan tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return KiraBeyanKapanisC;
            }

            if (!new BvkSicilCI().OkuIdVarmi(pType.SicilId))
            {
                KiraBeyanKapanisC.IslemSonuc = true;
                KiraBeyanKapanisC.IslemSonucAciklama = "Sicil tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return KiraBeyanKapanisC;
            }

            // KapanisTarihi must parse as a date, because it later becomes the cancellation's
            // IptalTarihi, DuzenlemeTarihi and OnayTarihi.
            if (!ObjeDonustur.KentIsDate(pType.BeyanKapanisBaslik.KapanisTarihi))
            {
                KiraBeyanKapanisC.IslemSonuc = true;
                KiraBeyanKapanisC.IslemSonucAciklama = "Kapanış tarihi boş geçilemez(BvkBeyanKapanis.Svc_Kayit)";
                return KiraBeyanKapanisC;
            } 
	        #endregion

            // Disposing the scope without calling Complete rolls back every write made inside it,
            // which is how each early return below undoes the earlier inserts.
            using (System.Transactions.TransactionScope tn = new System.Transactions.TransactionScope())
            {
                //BeyanKapanisBaslik
                pType.BeyanKapanisBaslik.LogIslemNo = pIslemNo;

                // The saved header is kept in the response, and its Id links the detail lines
                // written next.
                KiraBeyanKapanisC.BeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikKayit(pType.BeyanKapanisBaslik, pType.ServisKontrol);

                if (!KiraBeyanKapanisC.BeyanKapanisBaslik.KayitEdildimi)
                {
                    KiraBeyanKapanisC.IslemSonuc = true;
                    KiraBeyanKapanisC.IslemSonucAciklama = KiraBeyanKapanisC.BeyanKapanisBaslik.SonucAciklama;
                    tn.Dispose();
                    return KiraBeyanKapanisC;
                }

                //BeyanKapanisDetay
                string strSonucAciklama = "";
                // With an empty detail list, only the header is saved and no tahakkuk cancellation
                // is created before Complete.
                if (pType.BeyanKapanisDetayList.Count > 0)
                {
                    // Each incoming detail gets the shared log number before
                    // BeyanKapanisDetayKayit saves the whole list under the new header's Id.
                    foreach (BvkBeyanKapanisDetayCL beyanKapanisDetay in pType.BeyanKapanisDetayList)
                    {
                        beyanKapanisDetay.LogIslemNo = pIslemNo;
                    }

                    // An empty returned string means success; any text is the error message.
                    strSonucAciklama = new BvkBeyanKapanisCI().BeyanKapanisDetayKayit(KiraBeyanKapanisC.BeyanKapanisBaslik.Id, pType.BeyanKapanisDetayList, pType.ServisKontrol);
                    if (strSonucAciklama.Length > 0)
                    {
                        KiraBeyanKapanisC.IslemSonuc = true;
                        KiraBeyanKapanisC.IslemSonucAciklama = strSonucAciklama;
                        tn.Dispose();
                        return KiraBeyanKapanisC;
                    }
                    // The cancellation year comes from the service's SistemTarih, not from
                    // KapanisTarihi.
                    int pYili = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                    // Numbers continue per year from the last one used. If the year's last number
                    // is 41, this cancellation gets 42.
                    long pIslemNoTahakkukIptal = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(pYili) + 1;
                    //TahakkukIptalBaslik
                    BvkTahakkukIptalBaslikCL tahakkukIptalBaslikC = new BvkTahakkukIptalBaslikCL();
                    // Each line assigns a property and hands the same value to SetDegisenler. All
                    // three date fields use KapanisTarihi, and the record is created already
                    // approved: OnayDurumu is Aktif and the requesting user is both editor and
                    // approver.
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.Id = 0);
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.Yili = pYili);
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.IslemNo = pIslemNoTahakkukIptal);
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.BolumTipi = pType.BolumTipi);
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.SicilId = pType.SicilId);
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.IptalTarihi =ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.IptalAciklama = ObjeDonustur.KentString(pType.BeyanKapanisBaslik.KapanisNedeni));
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.DuzenlemeTarihi =ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.KayitVarmi = false);
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.OnayTarihi = ObjeDonustur.KentDate(pType.BeyanKapanisBaslik.KapanisTarihi));
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.OnayDurumu =(int)DurumCS.Aktif);
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.OnayKullaniciId = pType.ServisKontrol.KullaniciId);
                    tahakkukIptalBaslikC.SetDegisenler(tahakkukIptalBaslikC.LogIslemNo = pIslemNo);

                    BvkTahakkukIptalBaslikCL tahakkukIptalBaslikSonucC = new BvkTahakkukIptalBaslikCL();
                    // Each cancellation line references the Id of the returned header, not the 0
                    // set above.
                    tahakkukIptalBaslikSonucC = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(tahakkukIptalBaslikC, pType.ServisKontrol);
                    if (!tahakkukIptalBaslikSonucC.KayitEdildimi)
                    {
                        KiraBeyanKapanisC.IslemSonuc = true;
                        KiraBeyanKapanisC.IslemSonucAciklama = tahakkukIptalBaslikSonucC.SonucAciklama;
                        tn.Dispose();
                        return KiraBeyanKapanisC;
                    }

                    List<BvkTahakkukIptalDetayCL> tahakkukIptalDetayList = new List<BvkTahakkukIptalDetayCL>();
                    // One cancellation line is built per closing detail, pointing at the same
                    // TahakkukDetayId and cancelling the full debt. IptalTutar, IptalKdv and
                    // IptalToplam copy BorcTutar, BorcKdv and BorcToplam, so a line owing 100 with
                    // 20 KDV and a total of 120 cancels 100, 20 and 120.
                    foreach (BvkBeyanKapanisDetayCL beyanKapanisDetay in pType.BeyanKapanisDetayList)
                    {
                        BvkTahakkukIptalDetayCL tahakkukIptalDetayC = new BvkTahakkukIptalDetayCL();
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.Id = 0);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.Yili = pYili);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.TahakkukIptalBaslikId = tahakkukIptalBaslikSonucC.Id);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.TahakkukDetayId = beyanKapanisDetay.TahakkukDetayId);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.TahakkukAciklama = beyanKapanisDetay.Aciklama);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.BorcTutar = beyanKapanisDetay.BorcTutar);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.BorcKdv = beyanKapanisDetay.BorcKdv);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.BorcToplam = beyanKapanisDetay.BorcToplam);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.IptalTutar = beyanKapanisDetay.BorcTutar);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.IptalKdv = beyanKapanisDetay.BorcKdv);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.IptalToplam = beyanKapanisDetay.BorcToplam);
                        tahakkukIptalDetayC.SetDegisenler(tahakkukIptalDetayC.LogIslemNo = pIslemNo);
                        tahakkukIptalDetayList.Add(tahakkukIptalDetayC);
                    }
                    strSonucAciklama = "";
                    // All cancellation lines are saved in one call with the year and the saved
                    // header's Id; a non-empty return is an error.
                    strSonucAciklama=new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(pYili, tahakkukIptalBaslikSonucC.Id, tahakkukIptalDetayList, pType.ServisKontrol);
                    if (strSonucAciklama.Length > 0)
                    {
                        KiraBeyanKapanisC.IslemSonuc = true;
                        KiraBeyanKapanisC.IslemSonucAciklama = strSonucAciklama;
                        tn.Dispose();
                        return KiraBeyanKapanisC;
                    }
                }

                // Complete is reached only when every step has reported success. The work is
                // committed when the using block disposes the scope.
                tn.Complete();
            }
            return KiraBeyanKapanisC;
        }
        #endregion
        #region Iptal
      /// <summary>
      /// Iptal
      /// </summary>
      /// <param name="pType"></param>
      /// <returns></returns>
        public KiraBeyanKapanisType Iptal(KiraBeyanKapanisType pType)
        {
            KiraBeyanKapanisType kiraBeyanKapanisC = new KiraBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // As in Kayit, one tick-based log number is stamped on every record cancelled in this
            // call.
            string pIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // Only Id and LogIslemNo are filled in before each cancel call. tahakkukIptalBaslikC
            // ends up holding the cancellation header id from the last matched row.
            BvkBeyanKapanisDetayCL beyanKapanisDetayC = new BvkBeyanKapanisDetayCL();
            BvkTahakkukIptalBaslikCL tahakkukIptalBaslikC = new BvkTahakkukIptalBaslikCL();
            BvkTahakkukIptalDetayCL tahakkukIptalDetayC = new BvkTahakkukIptalDetayCL();
    

            using (System.Transactions.TransactionScope tn = new System.Transactions.TransactionScope())
            {
            //BeyanKapanısDetay
            DataTable dtBeyanKapanisList = new BvkBeyanKapanisCI().BeyanKapanisDetayTable(pType.BeyanKapanisBaslik.Id);
            string strKomut = "";
            if (dtBeyanKapanisList.Rows.Count > 0)
            {
                for (int i = 0; i < dtBeyanKapanisList.Rows.Count; i++)
                {
                    beyanKapanisDetayC.Id = ObjeDonustur.KentLong(dtBeyanKapanisList.Rows[i]["ID"]);

                    // For each closing detail, this looks up the tahakkuk cancellation line
                    // written for the same tahakkuk detail; only its first row is used.
                    strKomut="SELECT * FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID="+SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtBeyanKapanisList.Rows[i]["BVKTAHAKKUKDETAYID"]));

                   DataTable dtTahakkukIptalDetayList=VtIslem.ExecuteReader(strKomut);
                    // A closing detail with no matching cancellation line is left unchanged. When
                    // a match exists, the cancellation line is cancelled first and then the
                    // closing detail.
                    if (dtTahakkukIptalDetayList.Rows.Count > 0)
                    {
                        // The cancellation line's own Id and its header Id both come from the
                        // query row. The header Id is kept so the header can be cancelled after
                        // the loop.
                        tahakkukIptalDetayC.Id = ObjeDonustur.KentLong(dtTahakkukIptalDetayList.Rows[0]["ID"]);
                        tahakkukIptalBaslikC.Id = ObjeDonustur.KentLong(dtTahakkukIptalDetayList.Rows[0]["BVKTAHAKKUKIPTALBASLIKID"]);
                        tahakkukIptalDetayC.LogIslemNo = pIslemNo;
                        tahakkukIptalDetayC = new BvkTahakkukIptalCI().DetayIptal(tahakkukIptalDetayC, pType.ServisKontrol);
                        // A non-empty SonucAciklama from either cancel call aborts the whole
                        // transaction.
                        if (tahakkukIptalDetayC.SonucAciklama.Length > 0)
                        {
                            kiraBeyanKapanisC.IslemSonuc = true;
                            kiraBeyanKapanisC.IslemSonucAciklama = tahakkukIptalDetayC.SonucAciklama;
                            tn.Dispose();
                            return kiraBeyanKapanisC;
                        }
                        beyanKapanisDetayC.LogIslemNo = pIslemNo;
                        beyanKapanisDetayC = new BvkBeyanKapanisCI().DetayIptal(beyanKapanisDetayC, pType.ServisKontrol);
                        if (beyanKapanisDetayC.SonucAciklama.Length > 0)
                        {
                            kiraBeyanKapanisC.IslemSonuc = true;
                            kiraBeyanKapanisC.IslemSonucAciklama = beyanKapanisDetayC.SonucAciklama;
                            tn.Dispose();
                            return kiraBeyanKapanisC;
                        }
                    }
                }
            }
            //Tahakkuk İptal Başlık iptal ediliyor.

            tahakkukIptalBaslikC.LogIslemNo = pIslemNo;
            // The cancellation header is cancelled after all of its lines, which reverses the
            // order used by Kayit.
            kiraBeyanKapanisC.BvkTahakkukIptalBaslik = new BvkTahakkukIptalCI().Iptal(tahakkukIptalBaslikC, pType.ServisKontrol);
            // Its error counts only when a header id was found. A closing with no matched
            // cancellation lines therefore still goes on to the closing header.
            if (tahakkukIptalBaslikC.Id > 0 && kiraBeyanKapanisC.BvkTahakkukIptalBaslik.SonucAciklama.Length > 0)
            {
                kiraBeyanKapanisC.IslemSonuc = true;
                kiraBeyanKapanisC.IslemSonucAciklama = kiraBeyanKapanisC.BvkTahakkukIptalBaslik.SonucAciklama;
                tn.Dispose();
                return kiraBeyanKapanisC;
            }
            //BeyanKapanisBaslik
            pType.BeyanKapanisBaslik.LogIslemNo = pIslemNo;
            // The closing header is cancelled last, after its detail lines and the related
            // cancellation records.
            kiraBeyanKapanisC.BeyanKapanisBaslik = new BvkBeyanKapanisCI().Iptal(pType.BeyanKapanisBaslik, pType.ServisKontrol);
            // Any failed cancellation sets the error flag and leaves the transaction uncompleted.
            if (kiraBeyanKapanisC.BeyanKapanisBaslik.SonucAciklama.Length > 0)
            {
                kiraBeyanKapanisC.IslemSonuc = true;
                kiraBeyanKapanisC.IslemSonucAciklama = kiraBeyanKapanisC.BeyanKapanisBaslik.SonucAciklama;
                tn.Dispose();
                return kiraBeyanKapanisC;
            }
            // Reached only when every cancel call has returned an empty SonucAciklama.
            tn.Complete();
            }
            return kiraBeyanKapanisC;
        }
        #endregion
    }
}

/*
 * Web service operations for advertising declaration closings. Read operations assemble a
 * ReklamBeyanKapanisType response from the declaration, its registry records, the independent
 * unit, the closing header and debt DataTables. Write operations record a closing, or a standalone
 * accrual cancellation, inside one TransactionScope, and Iptal reverses a closing row by row. The
 * class holds no fields, so calls share no state. Each call builds a fresh response and a fresh
 * set of CI helpers, and calls ServisIstekIslemCI.IstekKontrol before touching data. Writers tag
 * every record they save with one log number taken from DateTime.Now.Ticks.
 */
using System;
using System.ServiceModel;
using Reklam.Lib.CLib;
using Reklam.Lib.CInterface;
using Reklam.WS.CIslem;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CLib;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CLib;
using System.Data;
using BelmeRo.WS.CIslem;
using Kent.Common;
using BelmeRo.WS.Vt;
using SabitTanitimlar.WS.CIslem;
using BelmeRo.Lib.Vt;
namespace Reklam.WS.ReklamServis
{
    using global::System.Collections.Generic;
    using global::System.Transactions;    
    
    
    /// <summary>
    /// Every operation takes the request as pType and returns a new ReklamBeyanKapanisType.
    /// Failures are reported by setting IslemSonuc to true with a message in IslemSonucAciklama. On
    /// success those fields keep their constructed values.
    /// </summary>
    public class ReklamBeyanKapanisSV : Reklam.Lib.CInterface.IReklamBeyanKapanisSV
    {
        
        /// <summary>
        /// Returns lookup data for the caller's form: a single DataTable of regions from
        /// SbtBolgeCI.BolgeListe, added to the response's Data set. Nothing in pType is read
        /// besides ServisKontrol.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamBeyanKapanisType SabitYukleme(Reklam.Lib.CInterface.ReklamBeyanKapanisType pType)
        {
            Reklam.Lib.CInterface.ReklamBeyanKapanisType vReklamBeyanKapanis = new Reklam.Lib.CInterface.ReklamBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // The empty table built here is replaced at once by the BolgeListe result. Only the
            // returned table reaches the response.
            DataTable vDataBolge = new DataTable();
            vDataBolge = new SbtBolgeCI().BolgeListe(1, 0, "");
            vReklamBeyanKapanis.Data.Tables.Add(vDataBolge);


            return vReklamBeyanKapanis;
        }
        /// <summary>
        /// Builds the full view of one declaration for closing: the declaration, its registry
        /// record, its independent unit, the closing header with key (BeyanId, 1), the registry
        /// record named on that header, and two DataTables.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamBeyanKapanisType BeyanOku(Reklam.Lib.CInterface.ReklamBeyanKapanisType pType)
        {
            Reklam.Lib.CInterface.ReklamBeyanKapanisType vReklamBeyanKapanis = new Reklam.Lib.CInterface.ReklamBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            vReklamBeyanKapanis.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);

            // With no declaration, the response carries only Beyan, whose KayitVarmi is false. No
            // other lookup or table is added.
            if (vReklamBeyanKapanis.Beyan.KayitVarmi == false) return vReklamBeyanKapanis;

            vReklamBeyanKapanis.Sicil = new BvkSicilCI().OkuId(vReklamBeyanKapanis.Beyan.SicilId);

            vReklamBeyanKapanis.BagimsizBolum = new NumBagimsizBolumCI().OkuId(vReklamBeyanKapanis.Beyan.BagimsizBolumId);

            // SicilKapanis below is read from this header's SicilId, so it can differ from Sicil,
            // which comes from the declaration itself.
            vReklamBeyanKapanis.BeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikOkuKey(vReklamBeyanKapanis.Beyan.Id, 1);

            vReklamBeyanKapanis.SicilKapanis = new BvkSicilCI().OkuId(vReklamBeyanKapanis.BeyanKapanisBaslik.SicilId);

            // The first table in Data is whatever BeyanSicilBorc returns for the unit and registry
            // pair, under the table name that call gives it.
            DataTable vDataSicil = new BvkBeyanCI().BeyanSicilBorc(vReklamBeyanKapanis.Beyan.BagimsizBolumId, vReklamBeyanKapanis.Sicil.Id);
            vReklamBeyanKapanis.Data.Tables.Add(vDataSicil);



            // The second table lists debt lines from view V_BVKBORCEX for the requested
            // declaration, with amounts, VAT, totals, delay charge and dates.
            string SqlCumle1 = @" SELECT  V.BVKTAHAKKUKDETAYID, V.VERGIADI,
                              V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, V.GECIKME AS GECIKME,
                              V.TAHAKKUKTARIHI, V.VADETARIHI, BEYANADRES,
                              V.SBTVERGIKALEMIID ,BEYANALTSIRA
                      FROM V_BVKBORCEX V 
                      WHERE V.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);

            // Only a positive BeyanAltSira narrows the result to one sub-sequence. For example, 0
            // returns lines of every sub-sequence, while 2 adds "AND V.BEYANALTSIRA=" with the
            // value from SqlKolonEkle.
            if (pType.BeyanAltSira > 0)
                SqlCumle1 = SqlCumle1 + " AND V.BEYANALTSIRA= " + SqlVtIslem.SqlKolonEkle(pType.BeyanAltSira);


            // Lines come back ordered by due date, earliest first.
            SqlCumle1 += @"ORDER BY V.VADETARIHI ";

            // The variable is reused for the second query. The first table has already been added
            // to Data, so it stays in the response.
            vDataSicil = VtIslem.ExecuteReader(SqlCumle1);
            // Callers find this table by the name BEYANKAPANISBORCDETAY rather than by position.
            vDataSicil.TableName = "BEYANKAPANISBORCDETAY";
            vReklamBeyanKapanis.Data.Tables.Add(vDataSicil);


            return vReklamBeyanKapanis;

        }

        /// <summary>
        /// Looks up a registry record by its code in pType.SicilKodu and returns it alone in Sicil.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamBeyanKapanisType SicilOkuKey(Reklam.Lib.CInterface.ReklamBeyanKapanisType pType)
        {
            Reklam.Lib.CInterface.ReklamBeyanKapanisType vReklamBeyanKapanis = new Reklam.Lib.CInterface.ReklamBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            vReklamBeyanKapanis.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            return vReklamBeyanKapanis;
        }

        /// <summary>
        /// Resolves a registry code to its record, then finds that registry's declaration by
        /// region, declaration type and sequence number. BvkBeyanCI.SicilBeyanTipiOkuKey receives
        /// the Sicil.Id from the first lookup.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamBeyanKapanisType SicilBeyanSira(Reklam.Lib.CInterface.ReklamBeyanKapanisType pType)
        {
            Reklam.Lib.CInterface.ReklamBeyanKapanisType vReklamBeyanKapanis = new Reklam.Lib.CInterface.ReklamBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            vReklamBeyanKapanis.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            vReklamBeyanKapanis.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, vReklamBeyanKapanis.Sicil.Id, pType.BeyanTipi, pType.SicilBeyanSira);

            return vReklamBeyanKapanis;
        }
        /// <summary>
        /// Saves a declaration closing. The inputs are checked first, with no transaction open. The
        /// method then writes the closing header, the closing details and a matching
        /// accrual-cancellation header with its details in one TransactionScope. The cancellation
        /// part runs only when BeyanKapanisDetayList has items.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamBeyanKapanisType Kayit(Reklam.Lib.CInterface.ReklamBeyanKapanisType pType)
        {
            Reklam.Lib.CInterface.ReklamBeyanKapanisType vReklamBeyanKapanis = new Reklam.Lib.CInterface.ReklamBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // One log number for every record written by this call, so they can be matched later.
            string vLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);


            //default atama
            #region //default atama

            if (pType.BolumTipi <= 0)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = "Bölüm tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return vReklamBeyanKapanis;
            }
            if (pType.BeyanTipi <= 0)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = "Beyan tipi tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return vReklamBeyanKapanis;
            }
            // For other BeyanSekli values the independent unit is not checked, and BagimsizBolumId
            // is passed on unread.
            if (pType.BeyanSekli == 1)
            {
                NumBagimsizBolumCL vBagBolum = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
                if (vBagBolum.KayitVarmi == false)
                {
                    vReklamBeyanKapanis.IslemSonuc = true;
                    vReklamBeyanKapanis.IslemSonucAciklama = "Bağımsız bölüm tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                    return vReklamBeyanKapanis;
                }

            }
            BvkBeyanCL vBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (vBeyan.KayitVarmi == false)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = "Beyan tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return vReklamBeyanKapanis;
            }
            BvkSicilCI vSicil = new BvkSicilCI();
            if (vSicil.OkuIdVarmi(pType.SicilId) == false)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = "Sicil tanımlı değil(BvkBeyanKapanis.Svc_Kayit)";
                return vReklamBeyanKapanis;
            }
            if (pType.BeyanKapanisBaslik.KapanisTarihi.KentIsDate() == false)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = "Kapanış tarihi boş geçilemez(BvkBeyanKapanis.Svc_Kayit)";
                return vReklamBeyanKapanis;
            }
            // The parameter record read here is used again inside the transaction, where its
            // Tahakkukiptalmi value sets the approval status.
            ReklamGenelParametreCL vRegularOran = new ReklamGenelParametreCI().Oku();
            if (vRegularOran.KayitVarmi == false)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = "Reklam Parametresini  Kaydet";
                return vReklamBeyanKapanis;
            }
            #endregion



            // Each failure inside the block returns before vScope.Complete. Disposing the scope
            // without Complete means none of the writes in it are committed.
            using (TransactionScope vScope = new TransactionScope())//0
            {
                //kapanış başlık kaydı
                pType.BeyanKapanisBaslik.LogIslemNo = vLogIslemNo;
                // The header must be saved first, because the closing details are keyed by the Id
                // returned in BeyanKapanisBaslik.
                vReklamBeyanKapanis.BeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikKayit(pType.BeyanKapanisBaslik, pType.ServisKontrol);
                if (vReklamBeyanKapanis.BeyanKapanisBaslik.KayitEdildimi == false)
                {
                    vReklamBeyanKapanis.IslemSonuc = true;
                    vReklamBeyanKapanis.IslemSonucAciklama = vReklamBeyanKapanis.BeyanKapanisBaslik.SonucAciklama;
                    vScope.Dispose();
                    return vReklamBeyanKapanis;
                }

                string vSonuc = "";
                // With an empty detail list, only the header is saved and committed, and no
                // accrual cancellation is created.
                if (pType.BeyanKapanisDetayList.Count > 0)
                {
                    //detay kaydı
                    foreach (var item in pType.BeyanKapanisDetayList)
                    {
                        item.LogIslemNo = vLogIslemNo;
                        // Every detail gets the same log number before it is saved under the new
                        // header's Id. A non-empty string from the save is the error text.
                        item.SetDegisenler(vLogIslemNo);
                    }

                    vSonuc = new BvkBeyanKapanisCI().BeyanKapanisDetayKayit(vReklamBeyanKapanis.BeyanKapanisBaslik.Id, pType.BeyanKapanisDetayList, pType.ServisKontrol);
                    if (vSonuc.Length > 0)
                    {
                        vReklamBeyanKapanis.IslemSonuc = true;
                        vReklamBeyanKapanis.IslemSonucAciklama = vSonuc;
                        vScope.Dispose();
                        return vReklamBeyanKapanis;
                    }

                    //tahakkuk iptal alanında kaydediliyor.................
                    if (pType.BeyanKapanisDetayList.Count > 0)
                    {
                        // The approval status is derived from the parameter. For example,
                        // Tahakkukiptalmi converting to 0 gives OnayDurumu 1, and any other value
                        // leaves it 0.
                        int vOnayDurumu = 0;// 1 gelecek true   
                        if (vRegularOran.Tahakkukiptalmi.KentInt() == 0)//regular parametresine göre tahakkuk iptal alanı evet ise onay durmu 1 yap                   
                            vOnayDurumu = 1;

                        //son işlem nosu
                        int vYili = pType.ServisKontrol.SistemTarih.KentDateYil();
                        // The cancellation number is the year's last number plus one. For example,
                        // if the last number for 2 (the year from SistemTarih) were 41, this
                        // record would get 42. The year comes from the service's system date, not
                        // from the closing date.
                        long vIslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(vYili) + 1;

                        //Tahakkuk iptal başlık 
                        BvkTahakkukIptalBaslikCL vTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
                        // Each field assignment is paired with a SetDegisenler call carrying the
                        // same value. A field added here should follow the same pairing.
                        vTahakkukIptalBaslik.Id = 0; vTahakkukIptalBaslik.SetDegisenler(0L);
                        vTahakkukIptalBaslik.Yili = vYili; vTahakkukIptalBaslik.SetDegisenler(vYili);
                        vTahakkukIptalBaslik.IslemNo = vIslemNo; vTahakkukIptalBaslik.SetDegisenler(vIslemNo);

                        vTahakkukIptalBaslik.BolumTipi = pType.BolumTipi; vTahakkukIptalBaslik.SetDegisenler(pType.BolumTipi);

                        vTahakkukIptalBaslik.SicilId = pType.SicilId; vTahakkukIptalBaslik.SetDegisenler(pType.SicilId);
                        // The cancellation date, the arrangement date and the approval date below
                        // all take the closing date. The closing reason becomes the cancellation
                        // text.
                        vTahakkukIptalBaslik.IptalTarihi = pType.BeyanKapanisBaslik.KapanisTarihi.KentDate(); vTahakkukIptalBaslik.SetDegisenler(vTahakkukIptalBaslik.IptalTarihi);
                        vTahakkukIptalBaslik.IptalAciklama = pType.BeyanKapanisBaslik.KapanisNedeni.KentString(); vTahakkukIptalBaslik.SetDegisenler(vTahakkukIptalBaslik.IptalAciklama);
                        vTahakkukIptalBaslik.DuzenlemeTarihi = pType.BeyanKapanisBaslik.KapanisTarihi.KentDate(); vTahakkukIptalBaslik.SetDegisenler(vTahakkukIptalBaslik.DuzenlemeTarihi);

                        vTahakkukIptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId; vTahakkukIptalBaslik.SetDegisenler(pType.ServisKontrol.KullaniciId);
                        // The assignment expression sets KayitVarmi to false and passes that false
                        // to SetDegisenler.
                        vTahakkukIptalBaslik.SetDegisenler(vTahakkukIptalBaslik.KayitVarmi = false);

                        vTahakkukIptalBaslik.OnayTarihi = pType.BeyanKapanisBaslik.KapanisTarihi.KentDate(); vTahakkukIptalBaslik.SetDegisenler(vTahakkukIptalBaslik.OnayTarihi);
                        vTahakkukIptalBaslik.OnayDurumu = vOnayDurumu; vTahakkukIptalBaslik.SetDegisenler(vOnayDurumu);
                        vTahakkukIptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId; vTahakkukIptalBaslik.SetDegisenler(pType.ServisKontrol.KullaniciId);
                        vTahakkukIptalBaslik.LogIslemNo = vLogIslemNo; vTahakkukIptalBaslik.SetDegisenler(vLogIslemNo);

                        BvkTahakkukIptalBaslikCL vSonucTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
                        // The header's saved Id links each cancellation detail built in the loop
                        // below.
                        vSonucTahakkukIptalBaslik = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(vTahakkukIptalBaslik, pType.ServisKontrol);
                        if (vSonucTahakkukIptalBaslik.KayitEdildimi == false)
                        {
                            vReklamBeyanKapanis.IslemSonuc = true;
                            vReklamBeyanKapanis.IslemSonucAciklama = vSonucTahakkukIptalBaslik.SonucAciklama;
                            vScope.Dispose();
                            return vReklamBeyanKapanis;
                        }


                        //tahakkuk iptal detay                         
                        List<BvkTahakkukIptalDetayCL> vTahakkukIptalDetayList = new List<BvkTahakkukIptalDetayCL>();
                        // There is one cancellation detail per closing detail. Each copies the
                        // accrual detail id, description and debt amounts, and cancels the full
                        // amount, so IptalTutar, IptalKdv and IptalToplam equal the debt fields.
                        // For example, a line with 100 debt and 18 VAT records 100 and 18
                        // cancelled, with total 118.
                        foreach (var item in pType.BeyanKapanisDetayList)
                        {
                            BvkTahakkukIptalDetayCL vTahakkukIPtalDetay = new BvkTahakkukIptalDetayCL();
                            vTahakkukIPtalDetay.Id = 0; vTahakkukIPtalDetay.SetDegisenler(0L);
                            vTahakkukIPtalDetay.Yili = vYili; vTahakkukIPtalDetay.SetDegisenler(vYili);
                            vTahakkukIPtalDetay.TahakkukIptalBaslikId = vSonucTahakkukIptalBaslik.Id; vTahakkukIPtalDetay.SetDegisenler(vSonucTahakkukIptalBaslik.Id);
                            vTahakkukIPtalDetay.TahakkukDetayId = item.TahakkukDetayId; vTahakkukIPtalDetay.SetDegisenler(item.TahakkukDetayId);
                            vTahakkukIPtalDetay.TahakkukAciklama = item.Aciklama; vTahakkukIPtalDetay.SetDegisenler(vTahakkukIPtalDetay.TahakkukAciklama);
                            vTahakkukIPtalDetay.BorcTutar = item.BorcTutar; vTahakkukIPtalDetay.SetDegisenler(item.BorcTutar);
                            vTahakkukIPtalDetay.BorcKdv = item.BorcKdv; vTahakkukIPtalDetay.SetDegisenler(item.BorcKdv);
                            vTahakkukIPtalDetay.BorcToplam = item.BorcToplam; vTahakkukIPtalDetay.SetDegisenler(item.BorcToplam);

                            vTahakkukIPtalDetay.IptalTutar = item.BorcTutar; vTahakkukIPtalDetay.SetDegisenler(item.BorcTutar);
                            vTahakkukIPtalDetay.IptalKdv = item.BorcKdv; vTahakkukIPtalDetay.SetDegisenler(item.BorcKdv);
                            vTahakkukIPtalDetay.IptalToplam = item.BorcToplam; vTahakkukIPtalDetay.SetDegisenler(item.BorcToplam);
                            vTahakkukIPtalDetay.LogIslemNo = vLogIslemNo; vTahakkukIPtalDetay.SetDegisenler(vLogIslemNo);
                            vTahakkukIptalDetayList.Add(vTahakkukIPtalDetay);
                        }

                        //tahakkuk iptal detay
                        vSonuc = "";
                        // The details are saved under the cancellation year and header Id. As with
                        // the closing details, a non-empty return string rolls back the whole
                        // closing.
                        vSonuc = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(vYili, vSonucTahakkukIptalBaslik.Id, vTahakkukIptalDetayList, pType.ServisKontrol);
                        if (vSonuc.Length > 0)
                        {
                            vReklamBeyanKapanis.IslemSonuc = true;
                            vReklamBeyanKapanis.IslemSonucAciklama = vSonuc;
                            vScope.Dispose();
                            return vReklamBeyanKapanis;
                        }
                    }
                    //tahakkuk iptal alanında kaydediliyor................. 
                }
                //scope
                vScope.Complete();
            }//0
            return vReklamBeyanKapanis;
        }
        /// <summary>
        /// Saves an accrual cancellation that the caller has prepared in BvkTahakkukIptalBaslik and
        /// TahakkukIptalDetayList. The service fills in the number, registry, approval status and
        /// log number, then saves the header and details in one transaction.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamBeyanKapanisType TahakkukIptal(Reklam.Lib.CInterface.ReklamBeyanKapanisType pType)
        {
            string vLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            Reklam.Lib.CInterface.ReklamBeyanKapanisType vReklamBeyanKapanis = new Reklam.Lib.CInterface.ReklamBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only the declaration's existence and its SicilId are used, and the registry on the
            // cancellation is taken from it. The SicilId in the request is overwritten.
            BvkBeyanCL vBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (vBeyan.KayitVarmi == false)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = "Beyan tanımlı değil(BvkTahakkukIptal.Svc_Kayit)";
                return vReklamBeyanKapanis;
            }
            if (pType.BvkTahakkukIptalBaslik.IptalTarihi.KentIsDate() == false)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = "İptal tarihi boş geçilemez(BvkTahakkukIptal.Svc_Kayit)";
                return vReklamBeyanKapanis;
            }

            // The parameter record is required because its Tahakkukiptalmi value sets OnayDurumu,
            // with the same rule as in Kayit.
            ReklamGenelParametreCL vRegularOran = new ReklamGenelParametreCI().Oku();
            if (vRegularOran.KayitVarmi == false)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = "Reklam Parametresini  Kaydet";
                return vReklamBeyanKapanis;
            }


            using (TransactionScope vScope = new TransactionScope())//0
            {
                // Unlike Kayit, the cancellation number below uses the Yili sent in the request,
                // not the system date year.
                int vOnayDurumu = 0;// 1 gelecek true   
                if (vRegularOran.Tahakkukiptalmi.KentInt() == 0)//regular parametresine göre tahakkuk iptal alanı evet ise onay durmu 1 yap                   
                    vOnayDurumu = 1;
                //son işlem nosu
                long vIslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(pType.BvkTahakkukIptalBaslik.Yili) + 1;
                // IslemNo is the last number for that year plus one. For example, a last number of
                // 7 gives 8.
                pType.BvkTahakkukIptalBaslik.IslemNo = vIslemNo; pType.BvkTahakkukIptalBaslik.SetDegisenler(vIslemNo);
                pType.BvkTahakkukIptalBaslik.SicilId = vBeyan.SicilId; pType.BvkTahakkukIptalBaslik.SetDegisenler(vBeyan.SicilId);//tahakkuk iptal de beyannameyi bul

                // The assignment inside the call sets OnayDurumu and passes the same value to
                // SetDegisenler.
                pType.BvkTahakkukIptalBaslik.SetDegisenler(pType.BvkTahakkukIptalBaslik.OnayDurumu = vOnayDurumu);

                pType.BvkTahakkukIptalBaslik.LogIslemNo = vLogIslemNo; pType.BvkTahakkukIptalBaslik.SetDegisenler(vLogIslemNo);

                //tahakkuk iptal başlık
                vReklamBeyanKapanis.BvkTahakkukIptalBaslik = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(pType.BvkTahakkukIptalBaslik, pType.ServisKontrol);
                // A header that fails to save ends the call before any detail is written. The
                // scope is disposed uncompleted.
                if (vReklamBeyanKapanis.BvkTahakkukIptalBaslik.KayitEdildimi == false)
                {
                    vReklamBeyanKapanis.IslemSonuc = true;
                    vReklamBeyanKapanis.IslemSonucAciklama = vReklamBeyanKapanis.BvkTahakkukIptalBaslik.SonucAciklama;
                    vScope.Dispose();
                    return vReklamBeyanKapanis;
                }


                //tahakkuk iptal detay
                if (pType.TahakkukIptalDetayList.Count > 0)
                {
                    // The details keep the fields the caller set. Only the log number is stamped
                    // here before they are saved under the new header's Id.
                    foreach (var item in pType.TahakkukIptalDetayList)
                    {
                        item.LogIslemNo = vLogIslemNo; item.SetDegisenler(vLogIslemNo);
                    }

                    string vSonuc = ""; 
                    // The details are saved under the request's year and the saved header's Id.
                    // Any returned text rolls the header back as well.
                    vSonuc = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(pType.BvkTahakkukIptalBaslik.Yili, vReklamBeyanKapanis.BvkTahakkukIptalBaslik.Id, pType.TahakkukIptalDetayList, pType.ServisKontrol);
                    if (vSonuc.Length > 0)
                    {
                        vReklamBeyanKapanis.IslemSonuc = true;
                        vReklamBeyanKapanis.IslemSonucAciklama = vSonuc;
                        vScope.Dispose();
                        return vReklamBeyanKapanis;
                    }
                }
                //scope
                vScope.Complete();
            }//0
            return vReklamBeyanKapanis;



        }
        /// <summary>
        /// The reversal runs in one TransactionScope. If a detail cancel, the cancel-header cancel
        /// or the header cancel returns a SonucAciklama, nothing is committed and that text is
        /// returned.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamBeyanKapanisType Iptal(Reklam.Lib.CInterface.ReklamBeyanKapanisType pType)
        {
            // One log number marks every reversal record written by this call.
            string vLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            Reklam.Lib.CInterface.ReklamBeyanKapanisType vReklamBeyanKapanis = new Reklam.Lib.CInterface.ReklamBeyanKapanisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //OBJELER
            BvkBeyanKapanisDetayCL vBeyanKapanisDetay = new BvkBeyanKapanisDetayCL();
            // These objects are reused across loop iterations. DetayIptal replaces the detail
            // objects with its return values, and the next row sets Id on the replaced object.
            BvkTahakkukIptalBaslikCL vTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
            BvkTahakkukIptalDetayCL vTahakkukIptalDetay = new BvkTahakkukIptalDetayCL();


            // The closing's detail rows are read before the transaction opens. Each row supplies
            // its own ID and the accrual detail id (BVKTAHAKKUKDETAYID) that it closed.
            DataTable vDataBankaKapanis = new BvkBeyanKapanisCI().BeyanKapanisDetayTable(pType.BeyanKapanisBaslik.Id);

            // The returns inside this block skip Complete, so the using statement disposes the
            // scope uncommitted.
            using (TransactionScope vScope = new TransactionScope())//0
            {

            string vSqlCumle1 = ""; //tahakkuk iptaaldetay idyi bulmak için gereken alan                                    
            // With no detail rows, the loop is skipped, and the method goes straight to cancelling
            // the accrual-cancellation header and then the closing header.
            if (vDataBankaKapanis.Rows.Count > 0)//banka kapanis detaydan çek
            {
                //banka kapanisibi tahaakuk iptalligide gideceğimz için
                for (int i = 0; i < vDataBankaKapanis.Rows.Count; i++)
                {
                    //kapanış detaydaki idyi al bunu bana kapanişta da göndermem gerekiyor
                    vBeyanKapanisDetay.Id = vDataBankaKapanis.Rows[i]["ID"].KentLong();

                    //bvktahakkuk iptal bvktahakkuk iptal detay
                    vSqlCumle1 = "SELECT * FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID=" + vDataBankaKapanis.Rows[i]["BVKTAHAKKUKDETAYID"].KentLong().SqlKolonEkle();

                    // The query finds the accrual-cancellation detail made for the accrual line.
                    // Only its first row is used, giving both the detail Id and its header Id.
                    DataTable vData = VtIslem.ExecuteReader(vSqlCumle1);

                    // A closing detail with no matching cancellation detail is neither cancelled
                    // nor removed, and the loop moves on.
                    if (vData.Rows.Count > 0)//veri gelir ise
                    {
                        vTahakkukIptalDetay.Id = vData.Rows[0]["ID"].KentLong();
                        // The header Id is overwritten on each matched row, so the header
                        // cancelled after the loop is the one from the last matched row.
                        vTahakkukIptalBaslik.Id = vData.Rows[0]["BVKTAHAKKUKIPTALBASLIKID"].KentLong();

                        // banka iptal
                        vTahakkukIptalDetay.LogIslemNo = vLogIslemNo;
                        // The cancellation detail is reversed before the closing detail. A
                        // non-empty SonucAciklama from either call stops the whole reversal.
                        vTahakkukIptalDetay = new BvkTahakkukIptalCI().DetayIptal(vTahakkukIptalDetay, pType.ServisKontrol);
                        if (vTahakkukIptalDetay.SonucAciklama.Length > 0)
                        {
                            vReklamBeyanKapanis.IslemSonuc = true;
                            vReklamBeyanKapanis.IslemSonucAciklama = vTahakkukIptalDetay.SonucAciklama;
                            return vReklamBeyanKapanis;
                        }

                        //kapanış detayı kaldır
                        vBeyanKapanisDetay.LogIslemNo = vLogIslemNo;
                        vBeyanKapanisDetay = new BvkBeyanKapanisCI().DetayIptal(vBeyanKapanisDetay, pType.ServisKontrol);
                        if (vBeyanKapanisDetay.SonucAciklama.Length > 0)
                        {
                            vReklamBeyanKapanis.IslemSonuc = true;
                            vReklamBeyanKapanis.IslemSonucAciklama = vBeyanKapanisDetay.SonucAciklama;
                            return vReklamBeyanKapanis;
                        }
                    }
                }
            }

            //tahakkuk iptal
            vTahakkukIptalBaslik.LogIslemNo = vLogIslemNo;
            // This runs whether or not any row matched. With no match, the header object still
            // carries the Id it was constructed with.
            vReklamBeyanKapanis.BvkTahakkukIptalBaslik = new BvkTahakkukIptalCI().Iptal(vTahakkukIptalBaslik, pType.ServisKontrol);
            if (vReklamBeyanKapanis.BvkTahakkukIptalBaslik.SonucAciklama.Length > 0)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = vReklamBeyanKapanis.BvkTahakkukIptalBaslik.SonucAciklama;
                return vReklamBeyanKapanis;
            }

            //beyan kapanış başlık
            pType.BeyanKapanisBaslik.LogIslemNo = vLogIslemNo;
            // The closing header is reversed last, using the header object the caller sent in
            // pType.
            vReklamBeyanKapanis.BeyanKapanisBaslik = new BvkBeyanKapanisCI().Iptal(pType.BeyanKapanisBaslik, pType.ServisKontrol);

            if (vReklamBeyanKapanis.BeyanKapanisBaslik.SonucAciklama.Length > 0)
            {
                vReklamBeyanKapanis.IslemSonuc = true;
                vReklamBeyanKapanis.IslemSonucAciklama = vReklamBeyanKapanis.BeyanKapanisBaslik.SonucAciklama;
                return vReklamBeyanKapanis;
            }
            //scope
            vScope.Complete();
            }//0
            // On success the response carries the returned cancellation header and closing header.
            return vReklamBeyanKapanis;
        }
    }
}

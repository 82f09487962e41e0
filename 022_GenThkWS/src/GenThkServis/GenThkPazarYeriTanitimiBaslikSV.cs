/*
 * Serves market-place definition headers and their detail rows. Islem dispatches on a mode string
 * to reads, saves, cancellation and record navigation, delegating to
 * GenThkPazarYeriTanitimiBaslikCI and GenThkPazarYeriTanitimiDetayCI. The other methods run SQL
 * directly through VtIslem and return the rows as named DataTables in sonuc.Data. Every method
 * calls ServisIstekIslemCI.IstekKontrol with the request's ServisKontrol before doing any work,
 * and each one builds its own new result object.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Transactions;
using GenThk.Lib.CInterface;
using GenThk.WS.CIslem;
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CIslem;
using Numarataj.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Kent.Common;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;


namespace GenThk.WS.GenThkServis
{
    public class GenThkPazarYeriTanitimiBaslikSV : IGenThkPazarYeriTanitimiBaslikSV
    {
        #region ISLEM
        public GenThkPazarYeriTanitimBaslikType Islem(string param, GenThkPazarYeriTanitimBaslikType pType)
        {
            GenThkPazarYeriTanitimBaslikType sonuc = new GenThkPazarYeriTanitimBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // One log number, the tick count of the single DateTime read here, is computed for
            // every mode, but only the KAYIT and KAYITDETAY branches use it.
            string logIslemNo = "";
            DateTime tarih = DateTime.Now;
            logIslemNo = ObjeDonustur.KentString(tarih.Ticks);

            if (param == "OKUID")
            {
                sonuc.PazarYeriTanitimBaslik = new GenThkPazarYeriTanitimiBaslikCI().OkuId(pType.PazarYeriTanitimBaslik.Id);
                return sonuc;
            }
            else if (param == "OKUIDDETAY")
            {
                sonuc.PazarYeriTanitimDetay = new GenThkPazarYeriTanitimiDetayCI().OkuId(pType.PazarYeriTanitimDetay.Id);
                return sonuc;
            }
            else if (param == "OKUKEY")
            {
                #region BAŞLIK

                // OKUKEY returns the header found by Kodu plus all of its detail rows. Those rows
                // are fetched by the header's Id and added to sonuc.Data as a table named DETAY,
                // ordered by group code and then area code.
                sonuc.PazarYeriTanitimBaslik = new GenThkPazarYeriTanitimiBaslikCI().OkuKey(pType.PazarYeriTanitimBaslik.Kodu);

                string sql = "SELECT * FROM GENTHKPAZARYERITANDETAY WHERE GENTHKPAZARYERITANBASLIKID=" + SqlVtIslem.SqlKolonEkle(sonuc.PazarYeriTanitimBaslik.Id);
                sql += " ORDER BY GRUPKODU,ALANKODU";
                DataTable dtDetay = new DataTable();
                dtDetay = VtIslem.ExecuteReader(sql);
                dtDetay.TableName = "DETAY";
                sonuc.Data.Tables.Add(dtDetay);
                #endregion
                return sonuc;
            }
            else if (param == "OKUKEYDETAY")
            {
                // Both the detail read by key and the detail cancellation below pass the detail's
                // GenThkPazarYeriBaslikId, which is the header id, as their key.
                sonuc.PazarYeriTanitimDetay = new GenThkPazarYeriTanitimiDetayCI().OkuKey(pType.PazarYeriTanitimDetay.GenThkPazarYeriBaslikId);
                return sonuc;
            }

            else if (param == "KAYIT")
            {
                // The assignment inside the call stores logIslemNo on the header and also passes
                // the same string to SetDegisenler, so both see one value.
                pType.PazarYeriTanitimBaslik.SetDegisenler(pType.PazarYeriTanitimBaslik.LogIslemNo = logIslemNo);
                sonuc.PazarYeriTanitimBaslik = new GenThkPazarYeriTanitimiBaslikCI().Kayit(pType.PazarYeriTanitimBaslik, pType.ServisKontrol);
                return sonuc;
            }

            else if (param == "KAYITDETAY")
            {
                pType.PazarYeriTanitimDetay.SetDegisenler(pType.PazarYeriTanitimDetay.LogIslemNo = logIslemNo);
                sonuc.PazarYeriTanitimDetay = new GenThkPazarYeriTanitimiDetayCI().Kayit(pType.PazarYeriTanitimDetay, pType.ServisKontrol);
                return sonuc;
            }

            else if (param == "IPTALDETAY")
            {
                sonuc.PazarYeriTanitimDetay = new GenThkPazarYeriTanitimiDetayCI().Iptal(pType.PazarYeriTanitimDetay.GenThkPazarYeriBaslikId, pType.ServisKontrol);
                // A non-empty SonucAciklama from Iptal sets IslemSonuc to true and copies the text
                // to IslemSonucAciklama; an empty one leaves both at their defaults.
                if (sonuc.PazarYeriTanitimDetay.SonucAciklama.Length > 0)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.PazarYeriTanitimDetay.SonucAciklama;
                }
                return sonuc;
            }
            else if (param == "KAYITILK" || param == "KAYITONCEKI" || param == "KAYITSONRAKI" || param == "KAYITSON")
            {
                // The four navigation modes pass the mode string itself and the current header
                // Kodu to KayitKonumlan.
                sonuc.PazarYeriTanitimBaslik = new GenThkPazarYeriTanitimiBaslikCI().KayitKonumlan(param, pType.PazarYeriTanitimBaslik.Kodu);
                return sonuc;
            }

            // Any mode string not matched above yields null rather than an empty result object.
            return null;
        }

        #endregion
        #region PAZAR YERİ LISTESI SABIT YÜKLEME B.22.0.GNL.5.24.005736
        public GenThkPazarYeriTanitimBaslikType PazarYeriListeSabitYukleme(GenThkPazarYeriTanitimBaslikType pType)
        {
            GenThkPazarYeriTanitimBaslikType sonuc = new GenThkPazarYeriTanitimBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sql = "";

            #region BAŞLIK
            // DECODE turns TAHAKKUKSEKLI codes 1 to 4 into their text names; because there is no
            // default argument, any other code comes back as null.
            sql = "SELECT KODU,ADI,DECODE(TAHAKKUKSEKLI,1,'Günlük',2,'Haftalık',3,'Aylık',4,'Yıllık') TAHAKKUKSEKLI,PAZARYERISAYISI FROM GENTHKPAZARYERITANBASLIK ORDER BY ADI";
            DataTable dtBaslık = VtIslem.ExecuteReader(sql);
            dtBaslık.TableName = "PAZARYERIBASLIK";
            sonuc.Data.Tables.Add(dtBaslık);
            #endregion

            return sonuc;
        }
        #endregion

        #region SİCİL EŞLEŞTİRME İŞLEMLERİ
        public GenThkPazarYeriTanitimBaslikType ScilEslestirmeSabitYukleme(GenThkPazarYeriTanitimBaslikType pType)
        {
            GenThkPazarYeriTanitimBaslikType sonuc = new GenThkPazarYeriTanitimBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sql = "";

            #region BAŞLIK
            // This table has the same name, PAZARYERIBASLIK, as the one from
            // PazarYeriListeSabitYukleme, but it holds only ID and ADI.
            sql = "SELECT ID,ADI FROM GENTHKPAZARYERITANBASLIK ORDER BY ADI";

            DataTable dtBaslık = VtIslem.ExecuteReader(sql);
            dtBaslık.TableName = "PAZARYERIBASLIK";
            sonuc.Data.Tables.Add(dtBaslık);
            #endregion

            return sonuc;
        }
        #endregion
        public GenThkPazarYeriTanitimBaslikType ScilEslestirmeDetayDoldur(GenThkPazarYeriTanitimBaslikType pType)
        {
            GenThkPazarYeriTanitimBaslikType sonuc = new GenThkPazarYeriTanitimBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sql = "";

            #region BAŞLIK
            // Two tables come back for one header Id: BASLIK with the header's single row and
            // DETAY with its detail rows.
            sql = @"SELECT KODU,ADI,DECODE(TAHAKKUKSEKLI,1,'Günlük',2,'Haftalık',3,'Aylık',4,'Yıllık') TAHAKKUKSEKLI,PAZARYERISAYISI
                    FROM GENTHKPAZARYERITANBASLIK 
                    WHERE ID= " + pType.PazarYeriTanitimBaslik.Id;

            DataTable dtBaslık = VtIslem.ExecuteReader(sql);
            dtBaslık.TableName = "BASLIK";
            sonuc.Data.Tables.Add(dtBaslık);
            #endregion

            #region DETAY
            // The LEFT JOIN keeps detail rows that have no BVKSICILID, with SICILKODU, ADI and
            // SOYADI null. SICILARA and TEMIZLE are constant zero columns on every row.
            sql = @"SELECT D.ID GENTHKPAZARYERITANDETAYID, D.GRUPKODU, D.ALANKODU, D.ALANM2,D.BVKSICILID,
                        S.KODU SICILKODU,S.ADI,S.SOYADI,
                        0 SICILARA,0 TEMIZLE
                        FROM GENTHKPAZARYERITANDETAY D
                        LEFT JOIN BVKSICIL S ON S.ID=D.BVKSICILID

                        WHERE D.GENTHKPAZARYERITANBASLIKID= " + pType.PazarYeriTanitimBaslik.Id + " ORDER BY D.GRUPKODU, D.ALANKODU";

            DataTable dtDetay = new DataTable();
            dtDetay = VtIslem.ExecuteReader(sql); ;
            dtDetay.TableName = "DETAY";
            sonuc.Data.Tables.Add(dtDetay);
            #endregion

            return sonuc;
        }
    }
}

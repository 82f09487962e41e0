/*
 * Loads and saves the single settings row of the marriage office, kept in EVLENDIRMEPARAMETRELER
 * under key 1, and maps its columns onto an EvlendirmeParametreBean. OkuId reads that row and
 * resolves the stored district and nationality keys through ListeCI lookups. Kayit first calls
 * OkuId to capture a before-image for the log. It then stamps the caller's bean with the request's
 * link, user and date, and creates the keyed row if none exists yet. Finally it runs the bean's
 * own update statement and writes a log entry holding the before and after text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Evlendirme.WS.CLib;
using Kent.Common;
 


namespace Evlendirme.WS.CIslem
{
    public class EvlendirmeParametreCI
    {

        /// <summary>
        /// When no row matches, the freshly constructed bean comes back untouched, so callers must
        /// test KayitVarmi. If several rows came back, each later row overwrites the values of the
        /// earlier ones.
        /// </summary>
        public EvlendirmeParametreBean OkuId(Int64 id)
        {

            EvlendirmeParametreBean P = new EvlendirmeParametreBean();

            // Pins the row with ID 1, the same fixed key Kayit uses when it creates the row.
            string sqlDegisken = @"SELECT * FROM EVLENDIRMEPARAMETRELER  WHERE ID>0 AND ID=1 ";


            DataTable dt = null;


            dt = VtIslem.ExecuteReader(sqlDegisken);



            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {

                    P.KayitVarmi = true;

                    P.Id = ObjeDonustur.KentDbLong(dt.Rows[I]["ID"]);

                    P.Kurumadi = ObjeDonustur.KentDbString(dt.Rows[I]["KURUMADI"]);

                    P.KurumSbtIlId = ObjeDonustur.KentDbLong(dt.Rows[I]["KURUMIL"]);

                    P.KurumSbtIlceId = ObjeDonustur.KentDbLong(dt.Rows[I]["KURUMILCE"]);

                    // District and nationality details each need a separate query, run only for a
                    // key above 0; otherwise SbtIlce and SbtErkekUyruk stay as the bean built
                    // them.
                    if (ObjeDonustur.KentDbLong(dt.Rows[I]["KURUMILCE"]) > 0)
                    {
                        P.SbtIlce.sbtilceBean = new ListeCI().OkuSbtIlceId(ObjeDonustur.KentDbLong(dt.Rows[I]["KURUMILCE"]));
                    }

                    P.KurumSbtBirimId = ObjeDonustur.KentDbLong(dt.Rows[I]["BIRIMID"]);

                    P.Defter = ObjeDonustur.KentDbLong(dt.Rows[I]["DEFTER"]);

                    P.DuzenleyenBvkScilId = ObjeDonustur.KentDbLong(dt.Rows[I]["DUZENLEYENMEMUR"]);

                    P.OnaylayanBvkScilId = ObjeDonustur.KentDbLong(dt.Rows[I]["ONAYLAYANMEMUR"]);

                    P.YerTuru = ObjeDonustur.KentDbLong(dt.Rows[I]["YERTUR"]);

                    P.EvlenmeTuru = ObjeDonustur.KentDbLong(dt.Rows[I]["EVLENMETUR"]);

                    if (ObjeDonustur.KentDbLong(dt.Rows[I]["UYRUK"]) > 0)
                    {
                        P.SbtErkekUyruk.sbtUyrukBean = new ListeCI().OkuSbtUyrukId(ObjeDonustur.KentDbLong(dt.Rows[I]["UYRUK"]));
                    }

                    P.SbtDini = ObjeDonustur.KentDbLong(dt.Rows[I]["DINI"]);

                    P.MalRejimiTuru = ObjeDonustur.KentDbLong(dt.Rows[I]["MALREJIMI"]);

                    P.IslemYapanNufusMudurluk = ObjeDonustur.KentDbString(dt.Rows[I]["ISLEMYAPANNUFUSMUDURLUGU"]);

                    P.EvlendirmeSayisiniGoster = ObjeDonustur.KentDbLong(dt.Rows[I]["EVLENENSAYISINIGOSTERME"]);

                    P.RandevuTarihAraligiKacGun = ObjeDonustur.KentDbLong(dt.Rows[I]["RANDEVUGUNSAYI"]);

                    P.EvlendirmeSaglikOcagiId = ObjeDonustur.KentDbLong(dt.Rows[I]["EVLENDIRMESAGLIKOCAKID"]);

                    #region KAYIT BUTONLARI

                    P.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[I]["SONKAYITKULLANICIID"]);

                    P.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[I]["ILKKAYITTARIHI"]);

                    P.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[I]["SONKAYITTARIHI"]);

                    P.LinkId = ObjeDonustur.KentDbLong(dt.Rows[I]["LINKID"]);


                    // Taken after every field is filled, so the log text reflects the whole row as
                    // read.
                    P.Log = P.GetLog();

                    #endregion
                }
            }
            return P;
        }

        /// <summary>
        /// The returned bean is the caller's paramDefter object itself, changed in place.
        /// </summary>
        public EvlendirmeParametreBean Kayit(EvlendirmeParametreBean paramDefter, ServisIstek paramIstek)
        {
            String sqlKomut = "";
            string logOnceki = "";
            string logSonraki = "";
            EvlendirmeParametreBean P = new EvlendirmeParametreBean();
             
            int degisiklikTuru = (int)VtIslemTur.Update;


            // Only a bean marked existing with an Id above 0 gets a before-image; on the insert
            // path logOnceki stays empty.
            if (paramDefter.KayitVarmi == true && paramDefter.Id > 0)
            {
                P = OkuId(paramDefter.Id);

                logOnceki = P.GetLog();

            }



            P = new EvlendirmeParametreBean();
             
            P = paramDefter;

            
            // Each assigned value is also handed to SetDegisenler. The first-record columns go to
            // SetDegisenlerBosalt; on insert those columns are written by VtDorlezaId instead.
            P.SetDegisenler(P.LinkId = paramIstek.LinkNo);
            P.SetDegisenler(P.SonKayitKullaniciId = paramIstek.KullaniciId);
            P.SetDegisenler(P.SonKayitTarihi = paramIstek.SistemTarih);
            P.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            P.SetDegisenlerBosalt("ILKKAYITTARIHI");




            P.KayitEdildimi = false;

            VtBaglan vt = new VtBaglan();
            vt.Open();

            Log log = new Log();

            log.KentNesneId = paramIstek.KentNesneId;
            log.LinkId = paramIstek.LinkNo;
            log.Tablo = P.TabloAdi;



            // A bean neither marked existing nor holding an Id is treated as new: VtDorlezaId
            // creates the row under fixed key 1 with the audit columns, and PkValue becomes P.Id
            // before GetUpdate runs. A bean with KayitVarmi true but Id 0 takes neither branch.
            if (P.KayitVarmi == false && ObjeDonustur.KentLong(P.Id) == 0)
            {
                KentIdReturn id = new KentIdReturn();

                id = VtIslem.VtDorlezaId("EVLENDIRMEPARAMETRELER", new KentColumn() { ColAd = "ID", ColValue = 1 },
                    KentIdIslemTuru.IdSabitKeyYok, null, new List<KentColumn>()
                    {
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                });

                P.SetDegisenler(P.Id = id.PkValue);

                degisiklikTuru = (int)VtIslemTur.Insert;
            }

       
            // Runs on both paths, so a newly created row gets the bean's fields from this same
            // update.
            sqlKomut = P.GetUpdate();


            vt.CmdIslem.CommandText = sqlKomut;
            vt.CmdIslem.ExecuteNonQuery();

            logSonraki = P.GetLog();

            log.TabloKayitId = P.Id;
            log.Islem = (VtIslemTur)degisiklikTuru;
            log.VeriOncekiKayit = logOnceki;
            log.VeriSonrakiKayit = logSonraki;
            log.LogYaz();


            // Reached only after the update and LogYaz have both returned; an exception leaves
            // KayitEdildimi false.
            P.KayitEdildimi = true;

            vt.Close();


            return P;
        }
    }
}

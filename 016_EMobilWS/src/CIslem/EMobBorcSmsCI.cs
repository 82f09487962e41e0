/*
 * Creates and checks per-person SMS codes in EMOBBORCSMS. BorcSmsOlustur numbers the new row after
 * that day's rows for the same BVKSICILID and draws a five-digit code from GuvenliSmsKodu. It then
 * creates the row through VtDorlezaId and writes the other changed fields with GetUpdate.
 * BorcSmsKontrol later matches a code the user types against the row's ID and register id.
 */
using EMobil.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using System;
using Kent.Common;
using BelmeRo.Lib.Vt;

using System.Data;
using System.Security.Cryptography;


namespace EMobil.WS.CIslem
{
    public class EMobBorcSmsCI
    {
        /// <summary>
        /// Fills and returns the caller's object, not a copy.
        /// </summary>
        public EMobBorcSmsCL BorcSmsOlustur(EMobBorcSmsCL paramCL, ServisIstek paramIstek)
        {
            long iSmsKodu = 0;
            int iSira = 0;
            //  SIRA'NIN ARTTIRILMASI
            iSira = (VtIslem.ExecuteScalar(" Select NVL(  MAX(SIRA) ,0) " +
                                                "  FROM EMOBBORCSMS " +
                                                "  WHERE BVKSICILID =  " + paramCL.BvkSicilId.KentLong().SqlKolonEkle() +
                                                " and TARIH =   " + (System.DateTime.Now).KentDate().SqlKolonEkle()
                                                )).KentInt();
            // Example: rows with SIRA 1 and 2 today for this register id give MAX 2, so the new
            // row gets 3. With no rows, NVL yields 0 and the day's first row gets 1.
            iSira++;

            //İLK SMSKODU OLUŞTURMA
            iSmsKodu = GuvenliSmsKodu(10001, 99999);

            EMobBorcSmsCL cl = new EMobBorcSmsCL();

            cl = paramCL;

            cl.SetDegisenler(cl.LinkId = paramIstek.LinkNo);
            cl.SetDegisenler(cl.SonKayitKullaniciId = paramIstek.KullaniciId);
            cl.SetDegisenler(cl.IlkKayitKullaniciId = paramIstek.KullaniciId);
            cl.SetDegisenler(cl.SonKayitTarihi = paramIstek.SistemTarih);
            cl.SetDegisenler(cl.IlkKayitTarihi = paramIstek.SistemTarih);


            cl.SetDegisenler(cl.Id = 0);
            cl.SetDegisenler(cl.Tarih = DateTime.Now.KentDate());
            cl.SetDegisenler(cl.Sira = iSira.KentInt());
            cl.SetDegisenler(cl.SmsKodu = iSmsKodu.KentInt());

            // The audit fields keep the request values on the object but are taken out of the
            // changed set, so the UPDATE built by GetUpdate leaves those four columns as they are.
            cl.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            cl.SetDegisenlerBosalt("ILKKAYITTARIHI");

            cl.SetDegisenlerBosalt("SONKAYITTARIHI");
            cl.SetDegisenlerBosalt("SONKAYITKULLANICIID");

            KentIdReturn kTemp = new KentIdReturn();

            // BVKSICILID, TARIH and SIRA go in as key columns and SMSKODU as an extra column. The
            // PkValue returned becomes the Id that the update below targets.
            kTemp = VtIslem.VtDorlezaId("EMOBBORCSMS",
            new KentColumn() { ColAd = "ID", ColValue = 0 },
            KentIdIslemTuru.IdArttirKeyArttir,
            new System.Collections.Generic.List<KentColumn>() { new KentColumn() { ColAd = "BVKSICILID", ColValue = cl.BvkSicilId }, new KentColumn() { ColAd = "TARIH", ColValue = cl.Tarih }, new KentColumn() { ColAd = "SIRA", ColValue = cl.Sira } },
            new System.Collections.Generic.List<KentColumn>() { new KentColumn() { ColAd = "SMSKODU", ColValue = cl.SmsKodu } });


            cl.SetDegisenler(cl.Id = kTemp.PkValue);

            VtIslem.ExecuteNonQuery(cl.GetUpdate());
            cl.KayitEdildimi = true;

            return cl;
        }
        public bool BorcSmsKontrol(long pId, int pKullaniciSmsKodu, long pBvkSicilId)
        {
            bool durum = false;

            // True only when exactly one row has this ID, register id and code. A wrong code or
            // another person's id gives a count of 0 and false.
            if ((VtIslem.ExecuteScalar("SELECT COUNT(0) " +
                                            "  FROM EMOBBORCSMS " +
                                            "  WHERE ID  = " + pId.SqlKolonEkle() +
                                            " AND BVKSICILID =  " + pBvkSicilId.SqlKolonEkle() +
                                            " AND SMSKODU = " + pKullaniciSmsKodu.SqlKolonEkle())).KentInt() == (1))
            {
                durum = true;
            }
            return durum;
        }

        private static int GuvenliSmsKodu(int enKucuk, int enBuyuk)
        {
            byte[] tampon = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(tampon);
            }
            // The random bytes are read as an unsigned value and reduced modulo the width, so the
            // result runs from enKucuk to enBuyuk − 1. With 10001 and 99999 the width is 89998, so
            // codes run from 10001 to 99998.
            return enKucuk + (int)(BitConverter.ToUInt32(tampon, 0) % (uint)(enBuyuk - enKucuk));
        }
    }



    

}

/*
 * Serves the mobile-user setup screen. It loads the teller and service-user lookups, saves, reads,
 * cancels and lists mobile users, and steps between records by code. Every method first hands the
 * request's ServisKontrol to IstekKontrol, then builds a fresh BvkMobilKullaniciTanitimiType as
 * the reply instead of returning the request object. Lookups and the list come back as named
 * DataTables inside Data. Save, read and cancel go through BvkMobilKullaniciCI, and its
 * SonucAciklama is copied into IslemSonuc and IslemSonucAciklama. KayitKonumlan returns only a
 * code in Kodu, which is the same field KayitOku reads to load a full record.
 */
using System;
using System.ServiceModel;
using System.Data;
using GenThk.Lib.CInterface;
using Kent.Common;
using BireyKurum.Lib;
using BelmeRo.WS.Vt;
using SabitTanitimlar.Lib;
using Numarataj.WS;
using BireyKurum.WS;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.GenThkServis
{
    public class BvkMobilKullaniciTanitimiSV : IBvkMobilKullaniciTanitimiSV
    {
        public BvkMobilKullaniciTanitimiType SabitYukleme(BvkMobilKullaniciTanitimiType pType)
        {
            BvkMobilKullaniciTanitimiType islemTip = new BvkMobilKullaniciTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";
                       
            // The ADI column joins the code and the name with a space, so a row with KODU 12 and
            // name Merkez comes back with ADI "12 Merkez". ID and KODU are also returned as
            // separate columns.
            komut = "SELECT ID,KODU,KODU||' '|| ADI ADI FROM TAHSVEZNE";
                       
            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            dt.TableName = "TAHSVEZNE";
            islemTip.Data.Tables.Add(dt);
            return islemTip;
        }

        public BvkMobilKullaniciTanitimiType ServisKodu(BvkMobilKullaniciTanitimiType pType)
        {
            BvkMobilKullaniciTanitimiType islemTip = new BvkMobilKullaniciTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";
            
            // Matches service users by the requested ServisKodu, and the ID > 0 condition leaves
            // out rows with an ID of 0 or below.
            komut = @"SELECT ID,KODU,ADI FROM SERVISKULLANICI K 
                        WHERE K.ID > 0 " +
                        " AND K.KODU=" + SqlVtIslem.SqlKolonEkle(pType.ServisKodu);

            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            dt.TableName = "SERVISKULLANICI";
            islemTip.Data.Tables.Add(dt);
            
            return islemTip;
        }

        public BvkMobilKullaniciTanitimiType Kayit(BvkMobilKullaniciTanitimiType pType)
        {
            BvkMobilKullaniciTanitimiType islemTip = new BvkMobilKullaniciTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The current tick count, turned into a string, becomes the log operation number for
            // this save.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The assignment sets LogIslemNo, and its value is the same string, which is what
            // SetDegisenler receives. Both steps happen in this one statement, before the record
            // is passed to BvkMobilKullaniciCI.
            pType.MobilKullanici.SetDegisenler(pType.MobilKullanici.LogIslemNo = logIslemNo);             
            islemTip.MobilKullanici = new BireyKurum.WS.CIslem.BvkMobilKullaniciCI().Kayit(pType.MobilKullanici, pType.ServisKontrol);            
                           
            // A non-empty SonucAciklama from the save sets IslemSonuc to true and copies the
            // message. When SonucAciklama is empty, IslemSonuc stays as the new reply instance had
            // it.
            if (islemTip.MobilKullanici.SonucAciklama.Length > 0)
            {
                islemTip.IslemSonuc = true;
                islemTip.IslemSonucAciklama = islemTip.MobilKullanici.SonucAciklama;
                return islemTip;
            }

            return islemTip;
        }

        public BvkMobilKullaniciTanitimiType KayitOku(BvkMobilKullaniciTanitimiType pType)
        {
            BvkMobilKullaniciTanitimiType islemTip = new BvkMobilKullaniciTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The user is read by code first because the service-user lookup on the next line
            // takes its id from the record just read.
            islemTip.MobilKullanici = new BireyKurum.WS.CIslem.BvkMobilKullaniciCI().OkuKey(pType.Kodu);
            islemTip.Kullanici = BelmeRo.WS.CIslem.KullaniciIslemleriCI.OkuId(islemTip.MobilKullanici.ServisKulaniciId);
            
            return islemTip;
        }
        public BvkMobilKullaniciTanitimiType Iptal(BvkMobilKullaniciTanitimiType pType)
        {
            BvkMobilKullaniciTanitimiType islemTip = new BvkMobilKullaniciTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);           
           
            // Only the Id of the incoming MobilKullanici is used. The cancel result replaces it in
            // the reply, and the same SonucAciklama rule as in Kayit applies.
            islemTip.MobilKullanici = new BireyKurum.WS.CIslem.BvkMobilKullaniciCI().Iptal(pType.MobilKullanici.Id, pType.ServisKontrol);
            
            if (islemTip.MobilKullanici.SonucAciklama.Length > 0)
            {
                islemTip.IslemSonuc = true;
                islemTip.IslemSonucAciklama = islemTip.MobilKullanici.SonucAciklama;
            }
            return islemTip;
        }
        /// <summary>
        /// komut picks the direction. KAYITILK and KAYITSON give the lowest and highest code above
        /// 0, KAYITONCEKI gives the largest code below pType.Kodu, and KAYITSONRAKI gives the
        /// smallest code above it. With codes 3, 5 and 9 and Kodu 5, the previous step yields 3 and
        /// the next step yields 9.
        /// </summary>
        public BvkMobilKullaniciTanitimiType KayitKonumlan(string komut, BvkMobilKullaniciTanitimiType pType)
        {
            BvkMobilKullaniciTanitimiType islemTip = new BvkMobilKullaniciTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sorgu = "";
            
            if (komut == "KAYITILK")
            {
                sorgu = "Select MIN(KODU) AS KODU FROM BVKMOBILKULLANICI WHERE ID > 0 AND KODU > 0 ";

            }
            if (komut == "KAYITONCEKI")
            {
                sorgu = "Select MAX(KODU) AS KODU FROM BVKMOBILKULLANICI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(pType.Kodu);

            }
            if (komut == "KAYITSONRAKI")
            {
                sorgu = "Select MIN(KODU) AS KODU FROM BVKMOBILKULLANICI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(pType.Kodu);

            }
            if (komut == "KAYITSON")
            {
                sorgu = "Select MAX(KODU) AS KODU FROM BVKMOBILKULLANICI WHERE ID > 0 AND KODU > 0 ";
            }
            // KentLong turns the scalar into the reply's Kodu. When no code lies in the requested
            // direction, MIN or MAX gives NULL, and Kodu is whatever KentLong makes of that.
            islemTip.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sorgu));
            return islemTip;
        }
        public BvkMobilKullaniciTanitimiType Liste(BvkMobilKullaniciTanitimiType pType)
        {
            BvkMobilKullaniciTanitimiType islemTip = new BvkMobilKullaniciTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The inner join drops mobile users with no matching service user. The left join keeps
            // users without a teller, whose TAHSVEZNEADI is then null. Rows come back sorted by
            // mobile-user code.
            string komut = @"SELECT K.ID,K.KODU,K.TAHAKKUKYETKIVARMI,K.TAHSILATYETKISIVARMI,S.KODU SERVISKULLANICIKODU,S.ADI SERVISKULLANICIADI,V.ADI TAHSVEZNEADI FROM BVKMOBILKULLANICI K
                            INNER JOIN SERVISKULLANICI S ON K.SERVISKULLANICIID=S.ID 
                            LEFT JOIN TAHSVEZNE V ON K.TAHSVEZNEID=V.ID
                            ORDER BY K.KODU ";
            
            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            dt.TableName = "BVKMOBILKULLANICI";
            islemTip.Data.Tables.Add(dt);

            return islemTip;
        }
    }
}

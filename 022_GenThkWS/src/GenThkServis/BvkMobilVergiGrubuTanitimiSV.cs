/*
 * Serves the mobile tax-group setup screen. It reads a tax item by code, loads the region list,
 * saves and cancels group entries, and lists them with optional filters. Each method passes
 * ServisKontrol to IstekKontrol first and answers with a new BvkMobilVergiGrubuTanitimiType. Saves
 * and cancels go through BvkMobilVergiGrubuCI, while the region list and the tax item come from
 * SbtBolgeCI and SbtVergiKalemiCI.
 */
using System;
using System.ServiceModel;
using System.Data;

using GenThk.Lib.CInterface;
using Kent.Common;
using BireyKurum.Lib;
using BelmeRo.WS.Vt;
using SabitTanitimlar.WS.CIslem;
using BireyKurum.WS.CIslem;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.GenThkServis
{
    public class BvkMobilVergiGrubuTanitimiSV : IBvkkMobilVergiGrubuTanitimiSV
    {
        public BvkMobilVergiGrubuTanitimiType Islem(BvkMobilVergiGrubuTanitimiType pType)
        {
            BvkMobilVergiGrubuTanitimiType islemTip = new BvkMobilVergiGrubuTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            // Only VergiKodu is read from the request, and the tax item found is placed in
            // VergiKalemi.
            islemTip.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.VergiKodu);
            
            return islemTip;
        }

        public BvkMobilVergiGrubuTanitimiType SabitYukleme(BvkMobilVergiGrubuTanitimiType pType)
        {
            BvkMobilVergiGrubuTanitimiType islemTip = new BvkMobilVergiGrubuTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Full region list: search type 1 with the 0 and "" arguments applies no filter within
            // BolgeListe.
            DataTable dt = new SbtBolgeCI().BolgeListe(BelmeRo.Lib.CIstek.CDefteri.AramaTuru.Kodu,0,"");
            islemTip.Data.Tables.Add(dt);
            
            return islemTip;
        }

        public BvkMobilVergiGrubuTanitimiType Kayit(BvkMobilVergiGrubuTanitimiType pType) 
        {
            BvkMobilVergiGrubuTanitimiType islemTip = new BvkMobilVergiGrubuTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            string logIslemNo=ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The log number is the current tick count as a string. The assignment's value is that
            // string, which is what SetDegisenler receives, so LogIslemNo is set before
            // BvkMobilVergiGrubuCI saves the entry.
            pType.MobilTahsilatVergiGrubu.SetDegisenler(pType.MobilTahsilatVergiGrubu.LogIslemNo = logIslemNo);          
            islemTip.MobilTahsilatVergiGrubu=new BvkMobilVergiGrubuCI().Kayit(pType.MobilTahsilatVergiGrubu,pType.ServisKontrol);

            return islemTip;
        }

        public BvkMobilVergiGrubuTanitimiType KayitOku(BvkMobilVergiGrubuTanitimiType pType)
        {
            BvkMobilVergiGrubuTanitimiType islemTip = new BvkMobilVergiGrubuTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string komut = "";
            // The CASE turns DURUM 1 into AKTİF and any other value into PASİF in DURUMU, and the
            // raw DURUM is returned as well. The left join keeps entries whose tax item is
            // missing, with null KODU and ADI.
            komut = @"SELECT V.ID,V.SBTBOLGEID,V.YILI,V.VERGIGRUBU,V.SBTVERGIKALEMIID,V.SIRA, K.KODU,K.ADI,K.ADI MOBILVERGIADI,V.FIYAT,V.DURUM,
                        CASE V.DURUM
                        WHEN 1 THEN 'AKTİF'
                        ELSE 'PASİF'
                        END DURUMU

                        FROM BVKMOBILVERGIKALEMI V
                        LEFT JOIN SBTVERGIKALEMI K ON K.ID=V.SBTVERGIKALEMIID
                        
                        WHERE V.ID > 0 ";
            // Each filter is added only when its value is above 0. For example, a request with
            // BolgeId 4 and Yili 0 lists the region 4 entries of every year and every group.
            if (pType.BolgeId>0)
            {
                komut+=" AND V.SBTBOLGEID="+SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            }
            if (pType.Yili > 0)
            {
                komut += " AND V.YILI=" + SqlVtIslem.SqlKolonEkle(pType.Yili);
            }
            if (pType.VergiGrubu >0)
            {
                komut += " AND V.VERGIGRUBU=" + SqlVtIslem.SqlKolonEkle(pType.VergiGrubu);
            }
            komut+=" ORDER BY K.KODU";
            
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(komut);
            dt.TableName = "MOBILVERGIKALEMLERI";

            islemTip.Data.Tables.Add(dt);
            return islemTip;   

        }

        public BvkMobilVergiGrubuTanitimiType Iptal(BvkMobilVergiGrubuTanitimiType pType)
        {
            BvkMobilVergiGrubuTanitimiType islemTip = new BvkMobilVergiGrubuTanitimiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
                        
            islemTip.MobilTahsilatVergiGrubu = new BvkMobilVergiGrubuCI().Iptal(pType.MobilTahsilatVergiGrubu.Id,pType.ServisKontrol);

            // A non-empty SonucAciklama from the cancel sets IslemSonuc and copies the message.
            // Otherwise the reply carries only the cancel result.
            if (islemTip.MobilTahsilatVergiGrubu.SonucAciklama.Length > 0)
            {
                islemTip.IslemSonuc = true;
                islemTip.IslemSonucAciklama = islemTip.MobilTahsilatVergiGrubu.SonucAciklama;
            }

            return islemTip;
        }

    }
}

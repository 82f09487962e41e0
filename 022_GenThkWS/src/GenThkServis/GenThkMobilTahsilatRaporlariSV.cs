/*
 * Backs the mobile collection reports: reading a registrant by code, listing collections in three
 * layouts, and loading lookups for the report filters. Each method passes ServisKontrol to
 * IstekKontrol and returns a new MobilTahsilatRaporlariType, with query results added to Data as
 * named tables. TahsilatListesi links each mobile accrual to its mobile declaration, the receipt
 * detail view, the mobile user and the service user, then narrows the rows with whichever filters
 * the request carries. Id lists arrive as comma-separated text and pass through SayiListesi before
 * they are placed in an IN clause. SicilDoldur returns ids of the kinds those filters compare
 * against.
 */
using System;
using System.ServiceModel;
using System.Data;

using GenThk.Lib.CInterface;
using Kent.Common;
using BireyKurum.Lib;
using BireyKurum.WS.CIslem;
using GenThk.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
using System.Linq;
using Numarataj.Lib;

namespace GenThk.WS.GenThkServis
{
    public class GenThkMobilTahsilatRaporlariSV : IGenThkMobilTahsilatRaporlariSV
    {
        public MobilTahsilatRaporlariType SicilOku (MobilTahsilatRaporlariType pType)
        {
            MobilTahsilatRaporlariType islemTip = new MobilTahsilatRaporlariType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only Sicil.Kodu is read from the request, and the registrant found by that code is
            // returned in Sicil.
            islemTip.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);

            return islemTip;
        }

        public MobilTahsilatRaporlariType TahsilatListesi (MobilTahsilatRaporlariType pType)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            MobilTahsilatRaporlariType islemTip = new MobilTahsilatRaporlariType();
            string komut = "";

            // RaporTipi 1 gives the full list with user, registrant and receipt columns. RaporTipi
            // 2 returns only user, group, date, tax name and amount. RaporTipi 3 drops the user
            // columns and the user filter.
            switch (pType.RaporTipi)
            {
                case 1:
                      // DECODE maps VERGIGRUBU 1, 2 and 3 to their display names and any other
                      // value to null. The inner joins keep only accruals that have a mobile
                      // declaration, a receipt detail row, a mobile user and a service user.
                      komut = @"SELECT SK.KODU  KULLANICIKODU,SK.ADI KULLANICIADI,DECODE(B.VERGIGRUBU,1,'İşgaliye',2,'Hayvan Pazarı',3,'Su') VERGIGRUBU, BVKSICILKODU,THS.BVKSICILID, 
                             THS.BVKSICILADI||' '|| THS.BVKSICILSOYADI TAHAKKUKEDILECEKSICILADI, THS.VEZNEADI,THS.YILI,THS.MAKBUZSERI||'-'|| THS.MAKBUZNO MAKBUZ,THS.TAHAKKUKTARIHI,
                             THS.VERGIADI,THS.SONUCTOPLAM FROM BVKMOBILTAHAKKUK T
                             INNER JOIN BVKMOBILBEYAN B ON T.BVKMOBILBEYANID=B.ID
                             INNER JOIN V_BVKTAHSILATMAKBUZDETAY THS ON T.BVKTAHAKKUKDETAYID=THS.BVKTAHAKKUKDETAYID
                             INNER JOIN BVKMOBILKULLANICI MK ON B.BVKMOBILKULLANICIID=MK.ID
                             INNER JOIN SERVISKULLANICI SK ON MK.SERVISKULLANICIID=SK.ID 
                             WHERE B.ID>0 ";

                      // The registrant filter compares THS.BVKSICILID with the cleaned id list.
                      // The user filter compares SK.ID, the service-user id, and not the
                      // mobile-user id.
                      if (pType.TahakkukEdilecekSiciller.Length>0)
                      {
                         komut += " AND THS.BVKSICILID IN (" + SayiListesi(pType.TahakkukEdilecekSiciller) + ")";
                      }
                      if (pType.KullaniciSicilleri.Length >0)
                      {
                          komut += " AND SK.ID IN (" + SayiListesi(pType.KullaniciSicilleri) + ")";
                      }

                      // Date bounds are inclusive, and each is added only when KentIsDate accepts
                      // it. Giving only a start date therefore lists everything from that date on.
                      if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
                      {
                          komut += " AND THS.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
                      }
                      if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
                      {
                          komut += " AND THS.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
                      }
                      // GelirGrubuId is compared directly with VERGIGRUBU, the same column whose
                      // codes 1 to 3 the DECODE labels.
                      if (pType.GelirGrubuId > 0)
                      {
                           komut += " AND B.VERGIGRUBU= "+SqlVtIslem.SqlKolonEkle(pType.GelirGrubuId);
                      }
                      komut+=@"   ORDER BY SK.KODU,THS.YILI,THS.MAKBUZSERI,THS.MAKBUZNO";
                    
                    break;
                case 2:
                      // This layout has no registrant columns, and TahakkukEdilecekSiciller is not
                      // applied here.
                      komut = @"SELECT SK.KODU  KULLANICIKODU,SK.ADI KULLANICIADI,DECODE(B.VERGIGRUBU,1,'İşgaliye',2,'Hayvan Pazarı',3,'Su') VERGIGRUBU,THS.TAHAKKUKTARIHI,
                             THS.VERGIADI,THS.SONUCTOPLAM FROM BVKMOBILTAHAKKUK T
                             INNER JOIN BVKMOBILBEYAN B ON T.BVKMOBILBEYANID=B.ID
                             INNER JOIN V_BVKTAHSILATMAKBUZDETAY THS ON T.BVKTAHAKKUKDETAYID=THS.BVKTAHAKKUKDETAYID
                             INNER JOIN BVKMOBILKULLANICI MK ON B.BVKMOBILKULLANICIID=MK.ID
                             INNER JOIN SERVISKULLANICI SK ON MK.SERVISKULLANICIID=SK.ID 
                             WHERE B.ID>0 ";

                      if (pType.KullaniciSicilleri.Length > 0)
                      {
                          komut += " AND SK.ID IN (" + SayiListesi(pType.KullaniciSicilleri) + ")";
                      }

                      if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
                      {
                          komut += " AND THS.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
                      }
                      if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
                      {
                          komut += " AND THS.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
                      }
                      if (pType.GelirGrubuId > 0)
                      {
                          komut += " AND B.VERGIGRUBU= " + SqlVtIslem.SqlKolonEkle(pType.GelirGrubuId);
                      }
                      komut+="   ORDER BY SK.KODU,THS.YILI,THS.MAKBUZSERI,THS.MAKBUZNO";
                   
                    break;
                    
                case 3:
                      // No user columns are selected, but the service-user joins remain. Accruals
                      // without a mobile or service user are still left out, and the sort still
                      // begins with SK.KODU.
                      komut = @"SELECT DECODE(B.VERGIGRUBU,1,'İşgaliye',2,'Hayvan Pazarı',3,'Su') VERGIGRUBU, BVKSICILKODU,THS.BVKSICILID, 
                             THS.BVKSICILADI||' '|| THS.BVKSICILSOYADI TAHAKKUKEDILECEKSICILADI, THS.VEZNEADI,THS.YILI,THS.MAKBUZSERI||'-'|| THS.MAKBUZNO MAKBUZ,THS.TAHAKKUKTARIHI,
                             THS.VERGIADI,THS.SONUCTOPLAM FROM BVKMOBILTAHAKKUK T
                             INNER JOIN BVKMOBILBEYAN B ON T.BVKMOBILBEYANID=B.ID
                             INNER JOIN V_BVKTAHSILATMAKBUZDETAY THS ON T.BVKTAHAKKUKDETAYID=THS.BVKTAHAKKUKDETAYID
                             INNER JOIN BVKMOBILKULLANICI MK ON B.BVKMOBILKULLANICIID=MK.ID
                             INNER JOIN SERVISKULLANICI SK ON MK.SERVISKULLANICIID=SK.ID 
                             WHERE B.ID>0  ";
                    
                      if (pType.TahakkukEdilecekSiciller.Length>0)
                      {
                         komut+=" AND THS.BVKSICILID IN ("+ SayiListesi(pType.TahakkukEdilecekSiciller)+")";
                      }
                      if (ObjeDonustur.KentIsDate(pType.BslTahakkukTarihi))
                      {
                          komut += " AND THS.TAHAKKUKTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahakkukTarihi);
                      }
                      if (ObjeDonustur.KentIsDate(pType.BtsTahakkukTarihi))
                      {
                          komut += " AND THS.TAHAKKUKTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahakkukTarihi);
                      }
                      if (pType.GelirGrubuId > 0)
                      {
                          komut += " AND B.VERGIGRUBU= " + SqlVtIslem.SqlKolonEkle(pType.GelirGrubuId);
                      }
                      komut += @"   ORDER BY SK.KODU,THS.YILI,THS.MAKBUZSERI,THS.MAKBUZNO";
                    break;
                default:
                    break;
             }
                                    
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(komut);
            // Every RaporTipi uses the same table name, so the rows are found under
            // TAHSILATLISTESI whichever layout was chosen.
            dt.TableName = "TAHSILATLISTESI";
            
            islemTip.Data.Tables.Add(dt);
            return islemTip;   
        }

        /// <summary>
        /// Splits the text on commas, trims each part and keeps only the parts that parse as a
        /// long, writing them back in invariant culture. For example, " 12, x ,7" becomes "12,7".
        /// The result holds only digits, minus signs and commas, and it is empty when no part
        /// parses.
        /// </summary>
        private static string SayiListesi(string pListe)
        {
            List<string> sayilar = new List<string>();
            foreach (string parca in pListe.Split(','))
            {
                long sayi;
                if (long.TryParse(parca.Trim(), out sayi))
                {
                    sayilar.Add(sayi.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            return string.Join(",", sayilar);
        }

        public MobilTahsilatRaporlariType SabitYukleme(MobilTahsilatRaporlariType pType)
        {
            MobilTahsilatRaporlariType islemTip = new MobilTahsilatRaporlariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";
            
            // DISTINCT applies to the whole selected row, so each id and name pair appears once
            // however many groups list it. Without a GelirGrubuId above 0, items of every group
            // are returned.
            komut =@"SELECT DISTINCT(VK.SBTVERGIKALEMIID) ID,V.ADI

                        FROM MOBILTAHSILATM01VERGIKALEMI VK
                        LEFT JOIN SBTVERGIKALEMI V ON V.ID=VK.SBTVERGIKALEMIID ";
            if (pType.GelirGrubuId > 0)
            {
                komut += " WHERE VK.VERGIGRUBU=" + SqlVtIslem.SqlKolonEkle(pType.GelirGrubuId);
            }
            
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(komut);
            dt.TableName = "VERGIKALEMI";
            islemTip.Data.Tables.Add(dt);
            
            return islemTip;

        }
        public MobilTahsilatRaporlariType SicilDoldur(MobilTahsilatRaporlariType pType)
        {
            MobilTahsilatRaporlariType islemTip = new MobilTahsilatRaporlariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string komut = "";
            
            // GROUP BY collapses a registrant with several mobile declarations into one row. The
            // list is sorted by name, then surname.
            komut = @"SELECT S.ID, S.ADI||' '|| S.SOYADI ADSOYAD  FROM BVKMOBILBEYAN MB
                        INNER JOIN BVKBEYAN B ON MB.BVKBEYANID=B.ID
                        INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                        GROUP BY S.ID, S.ADI, S.SOYADI 
                        ORDER BY  S.ADI, S.SOYADI  ";
            
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(komut);
            dt.TableName = "TAHAKKUKEDILECEKSICIL";
            islemTip.Data.Tables.Add(dt);

            // There is no grouping here, so a service user linked to more than one mobile user
            // appears once per link. K.ID is the service-user id that TahsilatListesi compares
            // KullaniciSicilleri with.
            komut = @"SELECT K.ID,K.ADI FROM BVKMOBILKULLANICI MK
                     INNER JOIN SERVISKULLANICI K ON MK.SERVISKULLANICIID=K.ID
                     ORDER BY K.ADI  ";
                          
            DataTable egis = new DataTable();
            egis = VtIslem.ExecuteReader(komut);
            egis.TableName = "KULLANICISICIL";
            islemTip.Data.Tables.Add(egis);
            
            return islemTip;
        }
    }
}

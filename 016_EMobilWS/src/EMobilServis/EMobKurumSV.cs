/*
 * Service endpoints for institution records. They read a record by id or code, save it, cancel it,
 * step through records ordered by code, list institutions and cash desks, and read the last code
 * and a cash desk's receipt series. Every method first passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol, then works through EMobKurumCI or direct SQL via VtIslem.
 * Results are returned in a fresh EMobKurumType, either as KurumCL, as a table in Data, or as a
 * code or text. Only cancellation runs inside a TransactionScope.
 */
using EMobil.Lib.CInterface;
using BelmeRo.WS.CIslem;
using EMobil.WS.CIslem;
using System.Data;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System.Transactions;
using System;
using BelmeRo.Lib;
using Tahsilat.WS.CIslem;

namespace EMobil.WS.EMobilServis
{
    public class EMobKurumSV : IEMobKurumSV
    {
        public EMobKurumType OkuId(EMobKurumType pType)
        {
            EMobKurumType eo = new EMobKurumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);        
            eo.KurumCL = new EMobKurumCI().OkuId(pType.KurumCL.Id);
            return eo;
        }

        public EMobKurumType OkuKey(EMobKurumType pType)
        {

            EMobKurumType eo = new EMobKurumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            eo.KurumCL = new EMobKurumCI().OkuKey(pType.KurumCL.Kodu);
            return eo;
        }
        public EMobKurumType Kayit(EMobKurumType pType)
        {
            EMobKurumType eo = new EMobKurumType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // A tick-based log number is stamped on the record and then passed to SetDegisenler.
            // The record must carry it before EMobKurumCI.Kayit saves it.
            string LogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.KurumCL.LogIslemNo = LogIslemNo;
            pType.KurumCL.SetDegisenler(pType.KurumCL.LogIslemNo);
            eo.KurumCL = new EMobKurumCI().Kayit(pType.KurumCL, pType.ServisKontrol);

            return eo;
        }



        public EMobKurumType Iptal(EMobKurumType pType)
        {
            EMobKurumType eo = new EMobKurumType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string LogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            // The cancellation runs in a transaction scope. Leaving the scope without Complete
            // rolls back whatever Iptal wrote.
            using (TransactionScope scope = new TransactionScope())
            {
                string hata = new EMobKurumCI().Iptal(pType.Id, LogIslemNo, pType.ServisKontrol);
                // A non-empty string from Iptal is an error. The scope is disposed without
                // completing, and the text is returned with IslemSonuc set to true.
                if(hata.Length>0)
                {
                    scope.Dispose();
                    eo.IslemSonuc = true;
                    eo.IslemSonucAciklama = hata;
                    return eo;
                }
                
                scope.Complete();
            }

            return eo;
        }

        /// <summary>
        /// Navigates records by KODU. KAYITILK and KAYITSON pick the smallest and largest code with
        /// ID &gt; 0. KAYITONCEKI and KAYITSONRAKI pick the nearest code below or above the current
        /// one. For example, with codes 3, 5 and 8 and a current code of 5, the previous step gives
        /// 3 and the next gives 8. The chosen code is then read in full through OkuKey.
        /// </summary>
        public EMobKurumType KayitKonumlan(string pKomut, EMobKurumType pType)
        {
            EMobKurumType eo = new EMobKurumType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string vSql = "";
            if (pKomut == "KAYITILK")
            {
                vSql = @"Select MIN(KODU) AS KODU FROM EMOBKURUM 
                         WHERE ID > 0 ";
            }
            if (pKomut == "KAYITONCEKI")
            {
                vSql = @"Select MAX(KODU) AS KODU FROM EMOBKURUM 
                         WHERE ID > 0                                
                               AND KODU < " + SqlVtIslem.SqlKolonEkle(pType.KurumCL.Kodu);
            }
            if (pKomut == "KAYITSONRAKI")
            {
                vSql = @"Select MIN(KODU) AS KODU FROM EMOBKURUM 
                         WHERE ID > 0                                
                               AND KODU > " + SqlVtIslem.SqlKolonEkle(pType.KurumCL.Kodu);
            }
            if (pKomut == "KAYITSON")
            {
                vSql = @"Select MAX(KODU) AS KODU FROM EMOBKURUM 
                         WHERE ID > 0 ";
            }

            long vKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(vSql));

            eo.KurumCL = new EMobKurumCI().OkuKey(vKodu);

            return eo;
        }




        public EMobKurumType KurumTable(EMobKurumType pType)
        {
            EMobKurumType eo = new EMobKurumType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The whole request is passed to KurumListesi, so any filtering happens there.
            DataTable dt = new EMobKurumCI().KurumListesi(pType);

            eo.Data.Tables.Add(dt);

            return eo;
        }

        public EMobKurumType VezneListesi(EMobKurumType pType)
        {
            EMobKurumType eo = new EMobKurumType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new EMobKurumCI().VezneListesi(pType.KurumCL.Kodu);

            eo.Data.Tables.Add(dt);

            return eo;
        }


        public EMobKurumType SonKodu(EMobKurumType pType)
        {

            EMobKurumType eo = new EMobKurumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            eo.Kodu = new EMobKurumCI().SonKodu(pType);
            return eo;

        }
        /// <summary>
        /// Returns a text result rather than a response object. It gives "xx" unless the cash
        /// desk's KODU equals the specific value tested below. Only in that case are the receipt
        /// series used on this desk examined.
        /// </summary>
        public string VezneSeriOku(EMobKurumType pType)
        {
            string Aciklama = "";
            string MakbuzSeri = "";


            EMobKurumType eo = new EMobKurumType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Aciklama = "xx";

            if (ObjeDonustur.KentInt(VtIslem.ExecuteScalar("select KODU FROM TAHSVEZNE WHERE ID= " + SqlVtIslem.SqlKolonEkle(pType.VezneID))) == 555)
            {
                // Grouping by MakbuzSeri gives one row per distinct series, so the count below
                // counts distinct series.
                DataTable dt = VtIslem.ExecuteReader(@"select MakbuzSeri  from BvkTahsilatmakbuzBaslik WHERE  TAHSVEZNEID = " + SqlVtIslem.SqlKolonEkle(pType.VezneID) + " group by   MakbuzSeri ");

                Int32 SeriSayisi = 0;

                foreach (DataRow row in dt.Rows)
                {
                    MakbuzSeri = ObjeDonustur.KentString(row["MAKBUZSERI"]);
                    // Blank series are not counted.
                    if (MakbuzSeri.Length > 0)
                    {
                        SeriSayisi = SeriSayisi + 1;

                    }
                }
                // Two or more series give "FAZLASERI", exactly one gives that series itself, and
                // none gives "MAKBUZYOK". For example, series "A" and "B" give FAZLASERI, while
                // only "A" gives "A".
                if (SeriSayisi > 1)
                {
                    Aciklama = "FAZLASERI";
                }

                if (SeriSayisi == 1)
                {
                    Aciklama = MakbuzSeri;
                }
                if (SeriSayisi == 0)
                {
                    Aciklama = "MAKBUZYOK";
                }
            }


            return Aciklama;
        }

    }
}

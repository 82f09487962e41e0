/*
 * Serves yearly price data by MahalleId and the cascading location lists that go with it, all by
 * delegating to a newly created SbtMahalleCsbmFiyatlariCI after validating the request's
 * ServisKontrol. The location lists form a chain: IlDoldur needs nothing, IlceDoldur takes
 * SeciliIlId, BucakDoldur takes SeciliIlceId, KoyDoldur takes SeciliBucakId, and MahalleDoldur and
 * CsbmDoldur take SeciliKoyId. A caller therefore fills each level from the id chosen at the level
 * before. Price methods read one year, or one year and MahalleId, and Kayit stamps a tick-based
 * LogIslemNo on the request before saving it.
 */
using System;
using System.Data;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;



using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar;
using SabitTanitimlar.WS.CIslem;

using SabitTanitimlar.WS;


namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntMahalleCsbmFiyatlariSV:ITntMahalleCsbmFiyatlariSV
    {
        public SbtMahalleCsbmFiyatlariType MahalleYukle(SbtMahalleCsbmFiyatlariType pType)
        {
            SbtMahalleCsbmFiyatlariType a = new SbtMahalleCsbmFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Unlike the other loaders, this one puts a typed list on Mahalle rather than a table
            // in Data. No request field other than ServisKontrol is used.
            System.Collections.Generic.List<SabitTanitimlar.Lib.CLib.SbtMahalleTablo> dtMahalle = new SbtMahalleCsbmFiyatlariCI().MahalleYukle();
            a.Mahalle = dtMahalle;
            return a;
        }

        public SbtMahalleCsbmFiyatlariType CsbmYukle(SbtMahalleCsbmFiyatlariType pType)
        {
            SbtMahalleCsbmFiyatlariType a = new SbtMahalleCsbmFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Yili and MahalleId together choose the rows; both come straight from the request
            // without checks here.
            DataTable dtCsbm = new SbtMahalleCsbmFiyatlariCI().CsbmYukle(pType.Yili, pType.MahalleId);
            a.Data.Tables.Add(dtCsbm);
            return a;
        }

        public SbtMahalleCsbmFiyatlariType YilBazliListe(SbtMahalleCsbmFiyatlariType pType)
        {
            SbtMahalleCsbmFiyatlariType a = new SbtMahalleCsbmFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dtYilListe = new SbtMahalleCsbmFiyatlariCI().YilBazliListe(pType.Yili);
            a.Data.Tables.Add(dtYilListe);
            return a;
        }

        public SbtMahalleCsbmFiyatlariType YilYukle(SbtMahalleCsbmFiyatlariType pType)
        {
            SbtMahalleCsbmFiyatlariType a = new SbtMahalleCsbmFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // This passes CsbmYukle the same arguments as the CsbmYukle method above, so both
            // return the same kind of table for the same request.
            DataTable dtYil = new SbtMahalleCsbmFiyatlariCI().CsbmYukle(pType.Yili, pType.MahalleId);
            a.Data.Tables.Add(dtYil);
            return a;
        }

        public SbtMahalleCsbmFiyatlariType Kayit(SbtMahalleCsbmFiyatlariType pType)
        {
            // logıslemno tespiti yapılıyor
            string logislemno = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The log number is set on the caller's request object, which is then passed whole to
            // the CI layer's Kayit. The reply stays empty.
            pType.LogIslemNo = logislemno;


            SbtMahalleCsbmFiyatlariType a = new SbtMahalleCsbmFiyatlariType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new SbtMahalleCsbmFiyatlariCI().Kayit(pType);
            return a;
        }

        public SbtMahalleCsbmFiyatlariTablo AcilisYukleme(SbtMahalleCsbmFiyatlariTablo pType)
        {
            SbtMahalleCsbmFiyatlariTablo a = new SbtMahalleCsbmFiyatlariTablo();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The object created above is discarded. The reply is whatever AcilisYukleme returns,
            // and that call takes no input from the request.
            a = new SbtMahalleCsbmFiyatlariCI().AcilisYukleme();
                      
            return a;
        }

        public SbtMahalleCsbmFiyatlariTablo IlDoldur(SbtMahalleCsbmFiyatlariTablo pType)
        {
            SbtMahalleCsbmFiyatlariTablo a = new SbtMahalleCsbmFiyatlariTablo();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            a.Data.Tables.Add(new SbtMahalleCsbmFiyatlariCI().IlDoldur());


            return a;
        }

        public SbtMahalleCsbmFiyatlariTablo IlceDoldur(SbtMahalleCsbmFiyatlariTablo pType)
        {
            SbtMahalleCsbmFiyatlariTablo a = new SbtMahalleCsbmFiyatlariTablo();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // Only SeciliIlId is read from the request here.
            a.Data.Tables.Add(new SbtMahalleCsbmFiyatlariCI().IlceDoldur(pType.SeciliIlId));

            return a;
        }

        public SbtMahalleCsbmFiyatlariTablo BucakDoldur(SbtMahalleCsbmFiyatlariTablo pType)
        {
            SbtMahalleCsbmFiyatlariTablo a = new SbtMahalleCsbmFiyatlariTablo();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            a.Data.Tables.Add(new SbtMahalleCsbmFiyatlariCI().BucakDoldur(pType.SeciliIlceId));


            return a;
        }

        public SbtMahalleCsbmFiyatlariTablo KoyDoldur(SbtMahalleCsbmFiyatlariTablo pType)
        {
            SbtMahalleCsbmFiyatlariTablo a = new SbtMahalleCsbmFiyatlariTablo();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            a.Data.Tables.Add(new SbtMahalleCsbmFiyatlariCI().KoyDoldur(pType.SeciliBucakId));



            return a;
        }

        public SbtMahalleCsbmFiyatlariTablo MahalleDoldur(SbtMahalleCsbmFiyatlariTablo pType)
        {
            SbtMahalleCsbmFiyatlariTablo a = new SbtMahalleCsbmFiyatlariTablo();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            a.Data.Tables.Add(new SbtMahalleCsbmFiyatlariCI().MahalleDoldur(pType.SeciliKoyId));


            return a;
        }

        public SbtMahalleCsbmFiyatlariTablo CsbmDoldur(SbtMahalleCsbmFiyatlariTablo pType)
        {
            SbtMahalleCsbmFiyatlariTablo a = new SbtMahalleCsbmFiyatlariTablo();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // CsbmDoldur keys on SeciliKoyId, the same field MahalleDoldur reads, so both lists
            // follow the same selected Koy id.
            a.Data.Tables.Add(new SbtMahalleCsbmFiyatlariCI().CsbmDoldur(pType.SeciliKoyId));
            

            return a;
        }
    }

}

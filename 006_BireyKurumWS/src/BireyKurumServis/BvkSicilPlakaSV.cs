/*
 * Checks each request's ServisKontrol with ServisIstekIslemCI.IstekKontrol, then hands the work to
 * a new BvkSicilPlakaCI instance and wraps its answer in a fresh BvkSicilPlakaType. Islem picks
 * the BvkSicilPlakaCI call by matching the komut string and puts the result in SicilPlaka.
 * SicilPlakaListe instead returns a DataTable from SicilPlakaDoldur inside the Data set of the
 * returned type.
 */
using System;
using System.ServiceModel;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.Vt;
using Kent.Common;
namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkSicilPlakaSV : BireyKurum.Lib.CInterface.IBvkSicilPlakaSV
    {
        /// <summary>
        /// The == tests on komut are exact and case-sensitive, and a komut that matches no branch
        /// falls through to return null rather than an empty BvkSicilPlakaType.
        /// </summary>
        public  BireyKurum.Lib.CInterface.BvkSicilPlakaType Islem(string komut, BireyKurum.Lib.CInterface.BvkSicilPlakaType pType)
        {
            // The log number is the current tick count as text, and it is stamped on SicilPlaka
            // before IstekKontrol runs, so the stamping happens for read commands such as OKUID as
            // well as for KAYIT and IPTAL.
            string pLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.SicilPlaka.LogIslemNo = pLogIslemNo; pType.SicilPlaka.SetDegisenler(pLogIslemNo);
            BireyKurum.Lib.CInterface.BvkSicilPlakaType pReturn = new BireyKurum.Lib.CInterface.BvkSicilPlakaType();
            // The request check runs before any branch, so no BvkSicilPlakaCI call is made for a
            // request that IstekKontrol does not let through.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //---
            if (komut == "OKUID")
            {
                pReturn.SicilPlaka = new BireyKurum.WS.CIslem.BvkSicilPlakaCI().OkuId(pType.SicilPlaka.Id);
                return pReturn;
            }
            else if (komut == "OKUKEY")
            {
                pReturn.SicilPlaka = new BireyKurum.WS.CIslem.BvkSicilPlakaCI().OkuKey(
                    pType.SicilPlaka.BvkScilId,
                    pType.SicilPlaka.Plaka1, 
                    pType.SicilPlaka.Plaka2, 
                    pType.SicilPlaka.Plaka3);
                return pReturn;
            }
            else if (komut == "KAYIT")
            {
                pReturn.SicilPlaka = new BireyKurum.WS.CIslem.BvkSicilPlakaCI().Kayit(
                    pType.SicilPlaka,
                    pType.ServisKontrol);
                return pReturn;
            }
            else if (komut == "IPTAL")
            {
                pReturn.SicilPlaka = new BireyKurum.WS.CIslem.BvkSicilPlakaCI().Iptal(
                    pType.SicilPlaka,
                    pType.ServisKontrol);
                return pReturn;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // All four positioning commands share one call that receives the komut text
                // itself, together with the current Id and aramaTuru.
                pReturn.SicilPlaka = new BireyKurum.WS.CIslem.BvkSicilPlakaCI().KayitKonumlan(komut, pType.SicilPlaka.Id, pType.aramaTuru);
                return pReturn;
            }
            //---
            return null;
        }
        public BireyKurum.Lib.CInterface.BvkSicilPlakaType SicilPlakaListe(BireyKurum.Lib.CInterface.BvkSicilPlakaType paramIslem)
        {
            BireyKurum.Lib.CInterface.BvkSicilPlakaType pReturn = new BireyKurum.Lib.CInterface.BvkSicilPlakaType();
            // The DataTable from SicilPlakaDoldur is added under whatever name it already has, and
            // only BvkScilId from the request is used as the filter.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            //---
            System.Data.DataTable dt = new BireyKurum.WS.CIslem.BvkSicilPlakaCI().SicilPlakaDoldur(paramIslem.SicilPlaka.BvkScilId);
            //---
            pReturn.Data.Tables.Add(dt);
            //---
            return pReturn;
        }
    }
}

/*
 * Two operations: BeyanTipiOku wraps a table of declaration types in a new response. Kayit stamps
 * a tick-based log number on the request, then saves it.
 */
using System;
using Ctv.Lib.CInterface;
using Kent.Common;
using DbKurum = BireyKurum.WS.CIslem;

namespace Ctv.WS.CtvServis {
    public class CtvYetkiSV : ICtvYetkiSV {
        public CtvYetiType BeyanTipiOku(CtvYetiType pType) {
            var cType = new CtvYetiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            var dt = new CIslem.CtvYetkiCI().BeyanTipiOku();
            cType.Data.Tables.Add(dt);
            return cType;
        }

        public CtvYetiType Kayit(CtvYetiType pType) {
            // The stamp is set before IstekKontrol runs.
            pType.LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            var cType = new CtvYetiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new CIslem.CtvYetkiCI().Kayit(pType);
            // Whatever Kayit produces is not passed on; the caller receives a fresh, empty
            // response.
            return cType;
        }
    }
}

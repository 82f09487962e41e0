/*
 * Exposes two request-checked calls over EmlakYetkiCI: BeyanTipiOku wraps its table in the
 * result's Data, and Kayit stamps and saves the incoming record.
 */
using System;
using BelmeRo.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    public class EmlakYetkiSV : IEmlakYetkiSV
    {

        public EmlakYetiType BeyanTipiOku(EmlakYetiType pType)
        {
            var islemSonuc = new EmlakYetiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            var dt = new EmlakYetkiCI().BeyanTipiOku();
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public EmlakYetiType Kayit(EmlakYetiType pType)
        {
            // LogIslemNo is set from the current tick count before the save, so the saved record
            // carries it; the returned object is new and holds nothing from the save.
            pType.LogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            var islemSonuc = new EmlakYetiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new EmlakYetkiCI().Kayit(pType);
            return islemSonuc;
        }
    }
}

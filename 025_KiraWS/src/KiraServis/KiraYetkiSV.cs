using System;
using Kira.WS.CIslem;
using Kira.WS.CVt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.CVt;
using Kira.Lib.CInterface;
using Kent;
using Kent.Common;
namespace Kira.WS.KiraServis
{
    /// <summary>
    /// Each call first checks the request's ServisKontrol and only then touches data. An
    /// IstekKontrol failure stops the call before any read or write.
    /// </summary>
    public class KiraYetkiSV : IKiraYetkiSV
    {
        /// <summary>
        /// Kira beyan tipi okur
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public KiraYetiType BeyanTipiOku(KiraYetiType pType)
        {
            // The check below runs before any database read, so a rejected request never reaches
            // KiraYetkiCI.
            var retType = new KiraYetiType();
            // istek kontrol
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // A new KiraYetkiCI is created for each call, so no state is kept between requests.
            var crud = new KiraYetkiCI();
            //
            var pTable = crud.BeyanTipiOku();
            // In ADO.NET a DataTable can belong to only one DataSet, so pTable must be a table
            // that is not already attached to another set. Otherwise Add throws an exception.
            retType.Data.Tables.Add(pTable);
            // The result holds exactly one table, the declaration types. An empty read still
            // returns that table, just with no rows.
            return retType;
        }

        /// <summary>
        /// Kira yetki servisi
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public KiraYetiType Kayit(KiraYetiType pType)
        {
            // retType stays empty and is returned unchanged. Callers get no data back from a save,
            // and a failure is seen only as an exception.
            var retType = new KiraYetiType();
            // istek kontrol
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // log için islem no
            var logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // islem no ekle
            pType.LogIslemNo = logIslemNo;
            // Kira yetkileri
            var crudYetki = new KiraYetkiCI();
            // The save runs only after the request check and after LogIslemNo is set, so every
            // record written in this call carries the same log number.
            crudYetki.Kayit(pType);
            // The returned object has no tables. Only the request check and the save give this
            // method its effect.
            return retType;
        }
    }
}

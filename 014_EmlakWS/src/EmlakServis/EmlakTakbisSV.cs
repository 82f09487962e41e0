/*
 * A per-call service that returns cadastral records for a tax registration, saves edits to them,
 * and looks up the street linked to a parcel. Every method first passes the request's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol, then fills a new EmlakTakbisType. SicilOkuKey
 * and Guncelleme both resolve the registration from SicilKodu and return the BvkTakbisBilgileriCI
 * list as a table in Data. Guncelleme saves and then lists again, so its reply already shows the
 * saved state.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ServiceModel;
using System.Transactions;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.WS.CIslem;
using BireyKurum.WS.CIslem;
using BelmeRo.WS.CIslem;
using TakbisV1.WS.CIslem;
using Kent.Common;
using Numarataj.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    /// <summary>
    /// PerCall gives each request its own instance, so the methods share no fields and depend on no
    /// call order.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "DORLEZA")]
    public class EmlakTakbisSV : IEmlakTakbisSV
    {
        //SicilOkuKey
        public EmlakTakbisType SicilOkuKey(EmlakTakbisType pType)
        {
            EmlakTakbisType TipDon = new EmlakTakbisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TipDon.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            TipDon.TakbisParametre1 = new TakbisGenelParametreCI().OkuId(1);
            var pData = new DataTable();
            // The list is filtered by the resolved registration Id and the request's mahalle,
            // hisse and tapu status values, and is added to Data as the only table.
            pData = new BvkTakbisBilgileriCI().Liste(1, TipDon.Sicil.Id, pType.MahalleID, pType.HisseId, pType.TapuDurum);
            TipDon.Data.Tables.Add(pData);

            return TipDon;
        }

        //Guncelleme
        public EmlakTakbisType Guncelleme(EmlakTakbisType pType)
        {
            // One tick-based string is taken per call, so every record saved in this request
            // carries the same log number.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            EmlakTakbisType TipDon = new EmlakTakbisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TipDon.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            // The resolved Id is written back onto the request because Kayit receives the whole
            // request object rather than the individual records.
            pType.SicilId = TipDon.Sicil.Id;
            foreach (var rec in pType.Liste)
            {
                rec.LogIslemNo = logIslemNo;
                rec.SetDegisenler(rec.LogIslemNo);
            }
            new BvkTakbisBilgileriCI().Kayit(pType);

            DataTable dt = new DataTable();
            // Unlike SicilOkuKey, this re-read passes an empty mahalle filter, so the reply is not
            // limited to one neighbourhood.
            dt = new BvkTakbisBilgileriCI().Liste(1, TipDon.Sicil.Id, "", pType.HisseId, pType.TapuDurum);
            TipDon.Data.Tables.Add(dt);

            return TipDon;
        }

        //NumCsbm
        public EmlakTakbisType NumCsbm(EmlakTakbisType pType)
        {
            EmlakTakbisType TipDon = new EmlakTakbisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TipDon.TakbisAdaParselBilgi = new TakbisAdaParselBilgiCI().OkuKey(pType.TasinmazId);

            // KentLong converts NumcsbmId first. A value of zero or below means no street lookup
            // is made, and CsbmBilgi keeps the value given by the EmlakTakbisType constructor.
            if (ObjeDonustur.KentLong(TipDon.TakbisAdaParselBilgi.NumcsbmId) > 0)
                TipDon.CsbmBilgi = new NumCsbmCI().OkuId(TipDon.TakbisAdaParselBilgi.NumcsbmId);
            return TipDon;
        }
    }
}

/*
 * The second version of the cadastral service. It keeps the same check-then-fill flow, reads
 * parcels and parameters through the V2 classes, and adds a constants load, a second save variant
 * and beyan cancellation. Guncelleme and Guncelleme1 stamp one tick-based log number on every
 * record and save through BvkTakbisBilgileriCI.Kayit. They then re-list the registration with
 * fixed catch-all filters instead of the request's filters. Iptal reads the beyan, cancels it and
 * reports any message through IslemSonuc and IslemSonucAciklama.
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
using TakbisV2.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "DORLEZA")]
    public class EmlakTakbisV2SV : IEmlakTakbisV2SV
    {
        //SicilOkuKey
        public EmlakTakbisType SicilOkuKey(EmlakTakbisType pType)
        {
            EmlakTakbisType TipDon = new EmlakTakbisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TipDon.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            // This fills TakbisParametre from the V2 reader, while SabitYukleme fills
            // TakbisParametre1 from the first-version reader, so the two use different reply
            // fields.
            TipDon.TakbisParametre = new TakbisGenelParametreV2CI().OkuId(1);
            var pData = new DataTable();
            pData = new BvkTakbisBilgileriCI().Liste(1, TipDon.Sicil.Id, pType.MahalleID, pType.HisseId, pType.TapuDurum);
            TipDon.Data.Tables.Add(pData);

            return TipDon;
        }

        public EmlakTakbisType SabitYukleme(EmlakTakbisType pType)
        {
            EmlakTakbisType TipDon = new EmlakTakbisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            TipDon.TakbisParametre1 = new TakbisGenelParametreCI().OkuId(1);
            return TipDon;
        }
        //Guncelleme
        public EmlakTakbisType Guncelleme(EmlakTakbisType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            EmlakTakbisType TipDon = new EmlakTakbisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TipDon.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            pType.SicilId = TipDon.Sicil.Id;
            foreach (var rec in pType.Liste)
            {
                // Each assignment expression passes its assigned value to SetDegisenler. Every
                // record therefore gets the resolved registration Id and then the shared log
                // number, in that order.
                rec.SetDegisenler(rec.SicilId = TipDon.Sicil.Id);
                rec.SetDegisenler(rec.LogIslemNo = logIslemNo);
            }
            new BvkTakbisBilgileriCI().Kayit(pType);

            DataTable dt = new DataTable();
            // The arguments are an empty mahalle, a hisse of 0L and a tapu status of "Hepsi", so
            // the reply ignores the request's filters.
            dt = new BvkTakbisBilgileriCI().Liste(1, TipDon.Sicil.Id, "", 0L, "Hepsi");
            TipDon.Data.Tables.Add(dt);

            return TipDon;
        }
        //Guncelleme1
        public EmlakTakbisType Guncelleme1(EmlakTakbisType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            EmlakTakbisType TipDon = new EmlakTakbisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TipDon.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            // Unlike Guncelleme, this loop leaves pType.SicilId and each record's SicilId as the
            // client sent them and stamps only the log number.
            foreach (var rec in pType.Liste)
            {
                rec.SetDegisenler(rec.LogIslemNo = logIslemNo);
            }
            new BvkTakbisBilgileriCI().Kayit(pType);

            DataTable dt = new DataTable();
            dt = new BvkTakbisBilgileriCI().Liste(1, TipDon.Sicil.Id, "", 0L, "Hepsi");
            TipDon.Data.Tables.Add(dt);

            return TipDon;
        }
        //NumCsbm
        public EmlakTakbisType NumCsbm(EmlakTakbisType pType)
        {
            EmlakTakbisType TipDon = new EmlakTakbisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TipDon.TakbisAdaParselBilgiV2 = new TakbisAdaParselBilgiV2CI().OkuKey(pType.TasinmazId);

            // The Id is passed through KentLong again here, so OkuId receives the converted long
            // rather than the raw property.
            if (ObjeDonustur.KentLong(TipDon.TakbisAdaParselBilgiV2.NumcsbmId) > 0)
                TipDon.CsbmBilgi = new NumCsbmCI().OkuId(ObjeDonustur.KentLong(TipDon.TakbisAdaParselBilgiV2.NumcsbmId));
            return TipDon;
        }
        //Iptal
        public EmlakTakbisType Iptal(EmlakTakbisType pType)
        {
            EmlakTakbisType TipDon = new EmlakTakbisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            var pBeyanDetayEmlak = new BvkBeyanDetayEmlakCI().OkuId(pType.BeyanId);
            // The cancelled result replaces the object that was read, and its SonucAciklama
            // decides the reply.
            pBeyanDetayEmlak = new BvkBeyanDetayEmlakCI().Iptal(pBeyanDetayEmlak, pType.ServisKontrol);
            // Any non-empty message sets IslemSonuc to true and copies the message. An empty
            // message leaves both reply fields as constructed.
            if (pBeyanDetayEmlak.SonucAciklama.Length > 0)
            {
                TipDon.IslemSonuc = true;
                TipDon.IslemSonucAciklama = pBeyanDetayEmlak.SonucAciklama;
            }
            return TipDon;
        }
    }
}

/*
 * Serves the Kasa definition screen. Each method first passes pType.ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol, then delegates to a new TahsilatKasaTanitimiCI and answers with
 * a freshly created TahsilatKasaTanitimiType rather than the request object. OkuId and OkuKey read
 * a single Kasa by Id or by Kodu. Kayit and Iptal first stamp the incoming Kasa with a log number
 * taken from the current ticks, then save or cancel it. Kayit, Iptal and KasaList all append
 * ListeTable(0) to Data, so the client receives the refreshed list in the same reply.
 */
using BelmeRo.WS.CIslem;
using System;
using System.Data;
using System.ServiceModel;
using Kent.Common;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;


namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatKasaTanitimiSV : ITahsilatKasaTanitimiSV
    {
        public TahsilatKasaTanitimiType OkuId(TahsilatKasaTanitimiType pType)
        {
            TahsilatKasaTanitimiType vType = new TahsilatKasaTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vType.Kasa = new TahsilatKasaTanitimiCI().OkuId(pType.Kasa.Id);

            return vType;
        }

        public TahsilatKasaTanitimiType OkuKey(TahsilatKasaTanitimiType pType)
        {
            TahsilatKasaTanitimiType vType = new TahsilatKasaTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vType.Kasa = new TahsilatKasaTanitimiCI().OkuKey(pType.Kasa.Kodu);

            return vType;
        }

        public TahsilatKasaTanitimiType Kayit(TahsilatKasaTanitimiType pType)
        {
            TahsilatKasaTanitimiType vType = new TahsilatKasaTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The ticks-based number is set both as LogIslemNo and through SetDegisenler before
            // the save, so the change record and the saved Kasa share the same value.
            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.Kasa.LogIslemNo = vLogIslemNo;
            pType.Kasa.SetDegisenler(vLogIslemNo);

            vType.Kasa = new TahsilatKasaTanitimiCI().Kayit(pType.Kasa, pType.ServisKontrol);
            // The list is read only after Kayit returns, so the table reflects the record just
            // saved.
            DataTable vTablo = new TahsilatKasaTanitimiCI().ListeTable(0);
            vType.Data.Tables.Add(vTablo);
            return vType;
        }

        public TahsilatKasaTanitimiType Iptal(TahsilatKasaTanitimiType pType)
        {
            TahsilatKasaTanitimiType vType = new TahsilatKasaTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.Kasa.LogIslemNo = vLogIslemNo;
            pType.Kasa.SetDegisenler(vLogIslemNo);

            vType.Kasa = new TahsilatKasaTanitimiCI().Iptal(pType.Kasa, pType.ServisKontrol);
            // A non-empty SonucAciklama from Iptal is copied into the response and sets IslemSonuc
            // to true. An empty one leaves both fields as vType had them when it was created.
            if(vType.Kasa.SonucAciklama.Length > 0)
            {
                vType.IslemSonuc = true;
                vType.IslemSonucAciklama = vType.Kasa.SonucAciklama;
            }
            DataTable vTablo = new TahsilatKasaTanitimiCI().ListeTable(0);
            vType.Data.Tables.Add(vTablo);
            return vType;
        }

        /// <summary>
        /// Ignores pType.Kasa entirely; only ServisKontrol is used, for the request check, and the
        /// reply carries just the ListeTable(0) table.
        /// </summary>
        public TahsilatKasaTanitimiType KasaList(TahsilatKasaTanitimiType pType)
        {
            TahsilatKasaTanitimiType vType = new TahsilatKasaTanitimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            

            DataTable vTablo = new TahsilatKasaTanitimiCI().ListeTable(0);
            vType.Data.Tables.Add(vTablo);
            return vType;
        }
    }
}

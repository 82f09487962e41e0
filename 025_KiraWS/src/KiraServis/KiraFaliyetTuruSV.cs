/*
 * Handles activity-type records: reads by id or code, saving, cancelling, stepping through
 * records, and code and name lists returned as DataTables. Each operation first checks
 * ServisKontrol with ServisIstekIslemCI.IstekKontrol and builds a new KiraFaliyetTuruType for its
 * answer; the one exception is Islem, which returns null for an unknown command. Most work is
 * passed to KiraFaliyetTuruCI, while GrupListeArama and SabitYukleme query KIRAFALIYETTURU
 * directly.
 */
using System;
using Kira.Lib.CInterface;
using Kira.WS.CIslem;
using Kent.Common;
using BelmeRo.WS.CIslem;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

namespace Kira.WS.KiraServis
{
    public class KiraFaliyetTuruSV:IKiraFaliyetTuruSV
    {
        public KiraFaliyetTuruType OkuId(KiraFaliyetTuruType pType)
        {
            KiraFaliyetTuruType KiraFaliyetTuruC = new KiraFaliyetTuruType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            KiraFaliyetTuruC.KiraFaliyetTuru = new KiraFaliyetTuruCI().OkuId(pType.KiraFaliyetTuru.Id);
            return KiraFaliyetTuruC;
        }

        public KiraFaliyetTuruType OkuKey(KiraFaliyetTuruType pType)
        {
            KiraFaliyetTuruType KiraFaliyetTuruC = new KiraFaliyetTuruType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            KiraFaliyetTuruC.KiraFaliyetTuru = new KiraFaliyetTuruCI().OkuKey(pType.KiraFaliyetTuru.Kodu);
            return KiraFaliyetTuruC;
        }

        public KiraFaliyetTuruType Kayit(KiraFaliyetTuruType pType)
        {
            KiraFaliyetTuruType KiraFaliyetTuruC = new KiraFaliyetTuruType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // A tick-based log number is set on the incoming record before saving. The saved
            // record is returned as it is, with nothing mapped onto IslemSonuc.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.KiraFaliyetTuru.LogIslemNo = logIslemNo;
            KiraFaliyetTuruC.KiraFaliyetTuru = new KiraFaliyetTuruCI().Kayit(pType.KiraFaliyetTuru, pType.ServisKontrol);

            return KiraFaliyetTuruC;
        }

        public KiraFaliyetTuruType Iptal(KiraFaliyetTuruType pType)
        {
            KiraFaliyetTuruType KiraFaliyetTuruC = new KiraFaliyetTuruType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.KiraFaliyetTuru.LogIslemNo = logIslemNo;
            KiraFaliyetTuruC.KiraFaliyetTuru = new KiraFaliyetTuruCI().Iptal(pType.KiraFaliyetTuru, pType.ServisKontrol);
            // Unlike Kayit, a cancel failure is mapped: a non-empty SonucAciklama sets IslemSonuc
            // to true and copies the message.
            if (KiraFaliyetTuruC.KiraFaliyetTuru.SonucAciklama.Length > 0)
            {
                KiraFaliyetTuruC.IslemSonuc = true;
                KiraFaliyetTuruC.IslemSonucAciklama = KiraFaliyetTuruC.KiraFaliyetTuru.SonucAciklama;
            }

            return KiraFaliyetTuruC;
        }

        public KiraFaliyetTuruType Islem(string komut, KiraFaliyetTuruType pType)
        {
            KiraFaliyetTuruType KiraFaliyetTuruC = new KiraFaliyetTuruType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only the four navigation commands are handled, each positioned relative to the
            // request's Kodu. Any other command returns null instead of a response object.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                KiraFaliyetTuruC.KiraFaliyetTuru = new KiraFaliyetTuruCI().KayitKonumlan(komut, pType.KiraFaliyetTuru.Kodu);
                return KiraFaliyetTuruC;
            }

            return null;
        }
         /// <summary>
      /// ListeTable
      /// </summary>
      /// <param name="pType"></param>
      /// <returns></returns>
        public KiraFaliyetTuruType ListeTable(KiraFaliyetTuruType pType)
        {
            KiraFaliyetTuruType KiraFaliyetTuruC = new KiraFaliyetTuruType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The search type, code and name are passed straight to KiraFaliyetTuruCI.ListeTable,
            // and the resulting table is added to Data unrenamed.
            DataTable dt = new KiraFaliyetTuruCI().ListeTable(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            KiraFaliyetTuruC.Data.Tables.Add(dt);
         
            return KiraFaliyetTuruC;
        }
        public KiraFaliyetTuruType GrupListeArama(KiraFaliyetTuruType pType)
        {
            KiraFaliyetTuruType kiraFaliyetTuruC = new KiraFaliyetTuruType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string strKomut = "Select KODU,ADI  FROM KIRAFALIYETTURU WHERE ID>0";

            // Filters are added only when given. A name fragment becomes a LIKE '%...%' match with
            // single quotes doubled, so ab'c yields ADI LIKE '%ab''c%'. A code above 0 adds an
            // exact KODU match.
            if (pType.aramaAdi.Length > 0)
                strKomut += " AND ADI LIKE '%" + pType.aramaAdi.Replace("'", "''") + "%'";

            if (pType.aramaKodu > 0)
                strKomut += " AND KODU=" + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);

            strKomut += " ORDER BY KODU";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(strKomut);
            // Both direct list methods name their table FALIYETTURU, so callers read the same
            // table name whether or not a filter was used.
            dt.TableName = "FALIYETTURU";
            kiraFaliyetTuruC.Data.Tables.Add(dt);

            return kiraFaliyetTuruC;
        }

        public KiraFaliyetTuruType SabitYukleme(KiraFaliyetTuruType pType)
        {
            KiraFaliyetTuruType kiraFaliyetTuruC = new KiraFaliyetTuruType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
          

            // Returns every record with ID above 0, ordered by code, with no filters.
            string strKomut = "Select KODU,ADI  FROM KIRAFALIYETTURU WHERE ID>0 ORDER BY KODU";
         
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(strKomut);
            dt.TableName = "FALIYETTURU";
            kiraFaliyetTuruC.Data.Tables.Add(dt);

            return kiraFaliyetTuruC;
        }
    }
}

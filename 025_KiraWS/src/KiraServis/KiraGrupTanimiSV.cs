/*
 * Exposes the rent group definitions over the service layer. Each method first hands the request's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol, then builds a fresh KiraGrupTanimiType for the
 * reply instead of echoing the request. Reads by Id, by code and by record position, and the save
 * and cancel calls, go through KiraGrupTanimiCI. The two list methods that return a GRUPLAR table
 * query KIRAGRUPTANIMI directly and put the rows into the reply's Data set.
 */
using BelmeRo.WS.CIslem;
using Kira.CInterface;
using System;
using System.Data;

namespace Kira.WS.KiraServis
{
    public class KiraGrupTanimiSV : IKiraGrupTanimiSV
    {
        /// <summary>
        /// Only the Id of the incoming KiraGrupTanimi is used for the lookup; the other fields of
        /// the request are ignored.
        /// </summary>
        public KiraGrupTanimiType OkuId(KiraGrupTanimiType pType)
        {
            KiraGrupTanimiType vType= new KiraGrupTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vType.KiraGrupTanimi =new CIslem.KiraGrupTanimiCI().OkuId(pType.KiraGrupTanimi.Id);
            return vType;
        }

        public KiraGrupTanimiType OkuKey(KiraGrupTanimiType pType)
        {
            KiraGrupTanimiType vType = new KiraGrupTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vType.KiraGrupTanimi = new CIslem.KiraGrupTanimiCI().OkuKey(pType.KiraGrupTanimi.Kodu);
            return vType;
        }

        public KiraGrupTanimiType Kayit(KiraGrupTanimiType pType)
        {
          
            KiraGrupTanimiType vType = new KiraGrupTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The current time in ticks, as a string, becomes the LogIslemNo of the record before
            // it is saved, so the save carries a log stamp taken at call time.
            string ss = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.KiraGrupTanimi.LogIslemNo = ss;
           
            vType.KiraGrupTanimi= new CIslem.KiraGrupTanimiCI().Kayit(pType.KiraGrupTanimi, pType.ServisKontrol);
            return vType;
        }

        public KiraGrupTanimiType Iptal(KiraGrupTanimiType pType)
        {
          
            KiraGrupTanimiType vType = new KiraGrupTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Cancel stamps LogIslemNo the same way as Kayit before handing the record and
            // ServisKontrol to KiraGrupTanimiCI.Iptal.
            string ss = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.KiraGrupTanimi.LogIslemNo = ss;

            vType.KiraGrupTanimi = new CIslem.KiraGrupTanimiCI().Iptal(pType.KiraGrupTanimi, pType.ServisKontrol);
            // When the cancel result carries a non-empty SonucAciklama, that text is copied to
            // IslemSonucAciklama and IslemSonuc is set to true; with an empty text both stay at
            // their defaults.
            if (vType.KiraGrupTanimi.SonucAciklama.Length > 0)
            {
                vType.IslemSonuc = true;
                vType.IslemSonucAciklama = vType.KiraGrupTanimi.SonucAciklama;
            }
            return vType;
        }

        public KiraGrupTanimiType Islem(string komut, KiraGrupTanimiType pType)
        {
            KiraGrupTanimiType vType = new KiraGrupTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only the four positioning commands are accepted; each moves relative to the
            // request's Kodu, for example KAYITSONRAKI with Kodu 5 asks KayitKonumlan for the
            // record after code 5.
            if ((komut == "KAYITILK") || (komut == "KAYITONCEKI") || (komut == "KAYITSONRAKI") || (komut == "KAYITSON"))
            {
                vType.KiraGrupTanimi = new CIslem.KiraGrupTanimiCI().KayitKonumlan(komut, pType.KiraGrupTanimi.Kodu);
                return vType;
            }
            // Any other command, including null, returns null rather than an empty reply, though
            // the request check has already run.
            return null;
        }

        public KiraGrupTanimiType ListeTable(KiraGrupTanimiType pType)
        {
            KiraGrupTanimiType vType = new KiraGrupTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The table from ListeTable is added under whatever name KiraGrupTanimiCI gives it;
            // unlike the two methods below, it is not renamed to GRUPLAR.
            DataTable dt = new CIslem.KiraGrupTanimiCI().ListeTable(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            vType.Data.Tables.Add(dt);
            return vType;
        }

        public KiraGrupTanimiType GrupListeArama(KiraGrupTanimiType pType)
        {
            KiraGrupTanimiType vType = new KiraGrupTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The ID>0 condition gives every optional filter a WHERE clause to append to with AND.
            string sqlcumle = "Select KODU,ADI  FROM KIRAGRUPTANIMI WHERE ID>0";
            // Each filter is added only when set: an empty aramaAdi or an aramaKodu of 0 or less
            // leaves it out, so with both unset all groups come back ordered by code.
            if (pType.aramaAdi.Length > 0)
                sqlcumle += " AND ADI LIKE '%" + pType.aramaAdi.Replace("'", "''") + "%'";
            if (pType.aramaKodu > 0)
                sqlcumle += " AND KODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.aramaKodu);
            sqlcumle += " ORDER BY KODU";
            DataTable dt = new DataTable();
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlcumle);
            dt.TableName = "GRUPLAR";
            vType.Data.Tables.Add(dt);
            return vType;
        }

        public KiraGrupTanimiType SabitYukleme(KiraGrupTanimiType pType)
        {
            KiraGrupTanimiType vType = new KiraGrupTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Returns the same columns, order and table name as GrupListeArama with no filters.
            string sqlcumle = "Select KODU,ADI  FROM KIRAGRUPTANIMI WHERE ID>0 ORDER BY KODU";
            DataTable dt = new DataTable();
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlcumle);
            dt.TableName = "GRUPLAR";
            vType.Data.Tables.Add(dt);
            return vType;
        }
    }
}

/*
 * Exposes cash-desk payment operations as a service class, each building a fresh
 * TahsilatKasaOdemeType reply and filling only the parts its operation needs. Every method first
 * passes the request's ServisKontrol to IstekKontrol, then hands the work to the CIslem classes
 * for payments, cash desks, banks or registry records. Kayit and Iptal stamp the payment with a
 * log number taken from the current clock ticks before delegating. KayitKonumlan builds its own
 * SQL to find the neighbouring payment's ID and then reads that payment by ID.
 */
using System;
using System.Data;

namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatKasaOdemeSV : Tahsilat.Lib.CInterface.ITahsilatKasaOdemeSV
    {
        /// <summary>
        /// Fills ret.Data with three tables in this order: cash desk definitions, bank definitions,
        /// then payment types. Their positions are 0, 1 and 2, so changing the order of the Add
        /// calls changes what a caller finds at each index.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatKasaOdemeType SabitYukleme(Tahsilat.Lib.CInterface.TahsilatKasaOdemeType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatKasaOdemeType ret = new Lib.CInterface.TahsilatKasaOdemeType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = new WS.CIslem.TahsilatKasaTanitimiCI().ListeTable(1);
            ret.Data.Tables.Add(dt);
            dt = new SabitTanitimlar.WS.CIslem.SbtBankaCI().ListeTable(1);
            ret.Data.Tables.Add(dt);
            dt = new WS.CIslem.TahsilatKasaOdemeCI().OdemeTuru();
            ret.Data.Tables.Add(dt);
            return ret;
        }
        public Tahsilat.Lib.CInterface.TahsilatKasaOdemeType SonIslemNo(Tahsilat.Lib.CInterface.TahsilatKasaOdemeType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatKasaOdemeType ret = new Lib.CInterface.TahsilatKasaOdemeType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The last operation number is looked up per cash desk and year; only SonIslemNo is
            // set on the reply.
            ret.SonIslemNo = new WS.CIslem.TahsilatKasaOdemeCI().OkuSonIslemNo(pType.KasaId, pType.Yili);
            return ret;
        }
        public Tahsilat.Lib.CInterface.TahsilatKasaOdemeType SicilOku(Tahsilat.Lib.CInterface.TahsilatKasaOdemeType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatKasaOdemeType ret = new Lib.CInterface.TahsilatKasaOdemeType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Looks the registry record up by its code, not its ID; the reply carries only Sicil.
            ret.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.Sicil.Kodu);
            return ret;
        }
        public Tahsilat.Lib.CInterface.TahsilatKasaOdemeType OkuId(Tahsilat.Lib.CInterface.TahsilatKasaOdemeType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatKasaOdemeType ret = new Lib.CInterface.TahsilatKasaOdemeType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            ret.Odeme = new Tahsilat.WS.CIslem.TahsilatKasaOdemeCI().OkuId(pType.Odeme.Id);
            return ret;
        }
        public Tahsilat.Lib.CInterface.TahsilatKasaOdemeType OkuKey(Tahsilat.Lib.CInterface.TahsilatKasaOdemeType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatKasaOdemeType ret = new Lib.CInterface.TahsilatKasaOdemeType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The payment is located by the cash desk, year and operation number together.
            ret.Odeme = new Tahsilat.WS.CIslem.TahsilatKasaOdemeCI().OkuKey(pType.KasaId, pType.Yili, pType.IslemNo);
            // This read must follow the payment read, because the registry ID comes from the
            // payment just loaded.
            ret.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ret.Odeme.SicilId);
            return ret;
        }
        public Tahsilat.Lib.CInterface.TahsilatKasaOdemeType Kayit(Tahsilat.Lib.CInterface.TahsilatKasaOdemeType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatKasaOdemeType ret = new Lib.CInterface.TahsilatKasaOdemeType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The current DateTime tick count, converted to text, serves as this request's log
            // operation number.
            string sLogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            //Sicil Oku
            BireyKurum.Lib.CLib.BvkSicilCL tmpSicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.Sicil.Kodu);
            // When no record matches the code, the ID is forced to 0, so the payment is saved with
            // SicilId 0.
            if (!tmpSicil.KayitVarmi) tmpSicil.Id = 0;
            // The assignment inside the argument runs first, so the payment already holds the new
            // value when SetDegisenler receives it.
            pType.Odeme.SetDegisenler(pType.Odeme.SicilId = tmpSicil.Id);
            pType.Odeme.SetDegisenler(pType.Odeme.LogIslemNo = sLogIslemNo);
            ret.Odeme = new Tahsilat.WS.CIslem.TahsilatKasaOdemeCI().Kayit(pType.Odeme, pType.ServisKontrol);
            return ret;
        }
        public Tahsilat.Lib.CInterface.TahsilatKasaOdemeType Iptal(Tahsilat.Lib.CInterface.TahsilatKasaOdemeType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatKasaOdemeType ret = new Lib.CInterface.TahsilatKasaOdemeType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sLogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.Odeme.SetDegisenler(pType.Odeme.LogIslemNo = sLogIslemNo);
            ret.Odeme = new Tahsilat.WS.CIslem.TahsilatKasaOdemeCI().Iptal(pType.Odeme, pType.ServisKontrol);
            // A non-empty SonucAciklama from the cancel call sets IslemSonuc to true and copies
            // the message into IslemSonucAciklama; otherwise both keep their defaults.
            if (ret.Odeme.SonucAciklama.Length > 0)
            {
                ret.IslemSonuc = true;
                ret.IslemSonucAciklama = ret.Odeme.SonucAciklama;
            }
            return ret;
        }
        public Tahsilat.Lib.CInterface.TahsilatKasaOdemeType KayitKonumlan(string pKomut, Tahsilat.Lib.CInterface.TahsilatKasaOdemeType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatKasaOdemeType ret = new Lib.CInterface.TahsilatKasaOdemeType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string Komut = "";
            // For the previous record, the query keeps rows of the same cash desk and year with a
            // smaller ISLEMNO, sorts them descending and takes the first row. For example, from 10
            // with existing numbers 7, 9 and 12, it returns the ID of 9.
            if (pKomut == "KAYITONCEKI")
            {
                Komut = @" WITH X(ID) AS ( 
                              SELECT ID FROM TAHSKASAODEME
                              WHERE ID > 0
                              AND TAHSKASAID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.KasaId) + @"
                              AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Yili) + @"
                              AND ISLEMNO < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemNo) + @"
                              ORDER BY ISLEMNO DESC
                              ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            // For the next record, the query takes the smallest larger ISLEMNO instead; from 10 in
            // the same example, it returns the ID of 12.
            if (pKomut == "KAYITSONRAKI")
            {
                Komut = @" WITH X(ID) AS ( 
                              SELECT ID FROM TAHSKASAODEME
                              WHERE ID > 0
                              AND TAHSKASAID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.KasaId) + @"
                              AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Yili) + @"
                              AND ISLEMNO > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemNo) + @"
                              ORDER BY ISLEMNO
                              ) SELECT * FROM X WHERE ROWNUM = 1";
            }
            // The scalar ID is converted to long and passed to OkuId, so the reply's Odeme is the
            // neighbouring payment.
            long sorguId = Kent.Common.ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(Komut));
            ret.Odeme = new Tahsilat.WS.CIslem.TahsilatKasaOdemeCI().OkuId(sorguId);
            return ret;
        }
    }
}

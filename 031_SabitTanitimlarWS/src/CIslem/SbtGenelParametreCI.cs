/*
 * Reads and saves the one row of SBTGENELPARAMETRE, which this class reads as ID 1 and creates
 * with ID 1, and serves the province and district lookup tables. OkuId copies that row's columns
 * onto an SbtGenelParametreCL through SetDegisenler. Kayit creates the row on the first save with
 * VtDorlezaId. It then writes all the fields with one UPDATE built by GetUpdate, with the emblem
 * bytes bound as a BLOB parameter. IlDoldur and IlceDoldur build filtered SELECT text and return
 * the raw DataTable.
 */
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtGenelParametreCI
    {
        /// <summary>
        /// The query is fixed to the row with ID 1. If that row is missing, the object comes back
        /// as constructed and KayitVarmi is never set to true. Kayit checks that flag together with
        /// a zero Id to decide whether to create the row.
        /// </summary>
        public SbtGenelParametreCL OkuId(long id)
        {
            SbtGenelParametreCL Deger = new SbtGenelParametreCL();
            string SorguStr = "Select * FROM SBTGENELPARAMETRE WHERE ID > 0 AND ID = 1";
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(SorguStr);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Deger.KayitVarmi = true;
                    Deger.SetDegisenler(Deger.Id = ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                    Deger.SetDegisenler(Deger.KurumAdi = ObjeDonustur.KentString(Dt.Rows[i]["KURUMADI"]));
                    Deger.SetDegisenler(Deger.SbtIlId = ObjeDonustur.KentLong(Dt.Rows[i]["KURUMIL"]));
                    Deger.SetDegisenler(Deger.SbtIlceId = ObjeDonustur.KentLong(Dt.Rows[i]["KURUMILCE"]));
                    Deger.SetDegisenler(Deger.Telefon1 = ObjeDonustur.KentString(Dt.Rows[i]["KURUMTEL1"]));
                    Deger.SetDegisenler(Deger.Telefon2 = ObjeDonustur.KentString(Dt.Rows[i]["KURUMTEL2"]));
                    Deger.SetDegisenler(Deger.Faxs = ObjeDonustur.KentString(Dt.Rows[i]["KURUMFAXS"]));
                    Deger.SetDegisenler(Deger.Adres = ObjeDonustur.KentString(Dt.Rows[i]["KURUMADRES"]));
                    // Reading with "as byte[]" turns a DBNull emblem into null instead of
                    // throwing.
                    Deger.SetDegisenler(Deger.KurumAmblemi = Dt.Rows[i]["KURUMAMBLEMI"] as byte[]);
                    Deger.SetDegisenler(Deger.LogIslemNo = ObjeDonustur.KentString(Dt.Rows[i]["LOGISLEMNO"]));
                    Deger.SetDegisenler(Deger.IlkKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Deger.SetDegisenler(Deger.SonKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Deger.SetDegisenler(Deger.IlkKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                    Deger.SetDegisenler(Deger.SonKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["SONKAYITTARIHI"]));
                    Deger.SetDegisenler(Deger.LinkId = ObjeDonustur.KentLong(Dt.Rows[i]["LINKID"]));
                }
            }
            return Deger;
        }
        /// <summary>
        /// Each filter applies only when its argument is set: a KPS code of zero or less and an
        /// empty name both mean no filter. paramAdi must not be null, because its Length is read
        /// directly.
        /// </summary>
        public DataTable IlDoldur(long paramKpsKodu, string paramAdi)
        {
            int stringUzunluk = 0;
            string SorguStr = "SELECT A.* FROM NUMIL A WHERE A.ID>0 ";
            if (paramKpsKodu > 0)
            {
                SorguStr = SorguStr + " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }

            if (paramAdi.Length > 0)
            {
                stringUzunluk = paramAdi.Length;
                // Oracle treats a SUBSTR start of 0 as 1, so this compares the first N characters
                // of ADI, where N is the input length. The input is upper-cased and its single
                // quotes are doubled before it goes into the text. Example: "ank" gives SubStr (
                // A.ADI, 0, 3) LIKE 'ANK%'.
                SorguStr = SorguStr + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(stringUzunluk) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }
            SorguStr += " ORDER BY A.ADI";
            DataTable Dt = VtIslem.ExecuteReader(SorguStr);
            // A DataTable needs a TableName before it can be serialized, for example as a web
            // service result.
            Dt.TableName = "NUMIL";
            return Dt;
        }
        /// <summary>
        /// Same filtering as IlDoldur, plus a province filter on NUMILID that applies only when
        /// paramIlId is above zero.
        /// </summary>
        public DataTable IlceDoldur(long paramKpsKodu, string paramAdi, long paramIlId)
        {
            int stringUzunluk = 0;
            string SorguStr = "SELECT A.*FROM NUMILCE A WHERE A.ID>0 ";
            if (paramIlId > 0)
            {
                SorguStr = SorguStr + " AND A.NUMILID= " + SqlVtIslem.SqlKolonEkle(paramIlId);
            }
            if (paramKpsKodu > 0)
            {
                SorguStr = SorguStr + " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            if (paramAdi.Length > 0)
            {
                stringUzunluk = paramAdi.Length;
                SorguStr = SorguStr + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(stringUzunluk) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }
            SorguStr += " ORDER BY A.ADI";
            DataTable Dt = VtIslem.ExecuteReader(SorguStr);
            Dt.TableName = "NUMILCE";
            return Dt;
        }
        /// <summary>
        /// Saves the caller's object over the single parameters row and stamps it with the
        /// request's link number, user and system date.
        /// </summary>
        public SbtGenelParametreCL Kayit(SbtGenelParametreCL paramParametre, ServisIstek paramIstek)
        {
            string SorguStr = "";
            SbtGenelParametreCL Deger = new SbtGenelParametreCL();
            Deger = OkuId(1);
            Deger = paramParametre;
            Deger.SetDegisenler(Deger.LogIslemNo = paramParametre.LogIslemNo);
            Deger.SetDegisenler(Deger.LinkId = paramIstek.LinkNo);
            Deger.SetDegisenler(Deger.SonKayitKullaniciId = paramIstek.KullaniciId);
            Deger.SetDegisenler(Deger.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record audit columns are taken back out of the tracked changes. Their
            // values come only from the insert below.
            Deger.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Deger.SetDegisenlerBosalt("ILKKAYITTARIHI");
            Deger.KayitEdildimi = false;

            // The row is created only when the object was never loaded (KayitVarmi false) and has
            // no Id. In every other case the existing row is just updated.
            if (Deger.KayitVarmi == false && ObjeDonustur.KentLong(Deger.Id) == 0)
            {
                KentIdReturn KentReturn = new KentIdReturn();
                // IdSabitKeyYok with ColValue 1 creates the row with the fixed ID 1 and its audit
                // columns. The UPDATE then writes the rest.
                KentReturn = VtIslem.VtDorlezaId("SBTGENELPARAMETRE", new KentColumn { ColAd = "ID", ColValue = 1 }, KentIdIslemTuru.IdSabitKeyYok, null, new List<KentColumn>
                {
                    new KentColumn {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn {ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn {ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn {ColAd = "LOGISLEMNO", ColValue = paramParametre.LogIslemNo},
                });
                // The new key is stored back so that the UPDATE text built next targets the row
                // that was just created.
                Deger.SetDegisenler(Deger.Id = KentReturn.PkValue);
            }
            SorguStr = Deger.GetUpdate();
            // The emblem bytes go to ExecuteNonQuery as an Oracle BLOB parameter named
            // pSOLDAKIAMBLEM, next to the UPDATE text.
            List<Oracle.DataAccess.Client.OracleParameter> Parameters = new List<Oracle.DataAccess.Client.OracleParameter>();
            Oracle.DataAccess.Client.OracleParameter Param1 = new Oracle.DataAccess.Client.OracleParameter();
            Param1.OracleDbType = Oracle.DataAccess.Client.OracleDbType.Blob;
            Param1.ParameterName = "pSOLDAKIAMBLEM";
            Param1.Value = Deger.KurumAmblemi;
            Parameters.Add(Param1);
            VtIslem.ExecuteNonQuery(SorguStr, Parameters);
            // KayitEdildimi becomes true only after ExecuteNonQuery returns. If it throws, the
            // exception leaves the method with the flag still false.
            Deger.KayitEdildimi = true;
            return Deger;
        }
    }
}

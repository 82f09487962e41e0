/*
 * Reads and saves the single general notification-parameter row of table BVKTEBGENELPARAMETRE,
 * always addressed by ID 1. Oku runs a select and copies the columns into a
 * BvkTebligatGenelParametreCL, setting KayitVarmi when a row comes back. Kayit calls Oku first
 * only to learn whether that row exists. It then builds a fresh bean from the caller's values and
 * the request's user, link and system date, and runs the bean's generated insert or update through
 * VtIslem, with the emblem bytes bound as a Blob parameter.
 */
using System.Data;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.CIstek;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatGenelParametreCI
    {
        /// <summary>
        /// Returns a bean for row ID 1. When the table has no such row, KayitVarmi stays false and
        /// the other properties keep the bean's defaults.
        /// </summary>
        public BvkTebligatGenelParametreCL Oku()
        {
            BvkTebligatGenelParametreCL ksBean = new BvkTebligatGenelParametreCL();
            string sorgu = null;
            DataTable dt = null;
            // The id is fixed, so the concatenated query is always the same text, ending in WHERE
            // ID = 1.
            long Id = 1;
            ksBean.KayitVarmi = false;

            sorgu = "Select * FROM BVKTEBGENELPARAMETRE WHERE ID = " + Id;
                dt = VtIslem.ExecuteReader(sorgu);
            
                if (dt.Rows.Count > 0)
                {
                    // Each row overwrites the same bean, so if more than one row matched, the last
                    // one read is the one returned.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ksBean.KayitVarmi = true;

                        // Every assignment is followed by SetDegisenler with the value just set,
                        // and Kayit keeps the same pairing when it builds the bean it writes.
                        ksBean.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                        ksBean.SetDegisenler(ksBean.Id);
                        // The emblem column is taken as a raw byte array; if the value is not a
                        // byte[], the as-cast leaves KurumAmblemi null rather than throwing.
                        ksBean.KurumAmblemi = dt.Rows[i]["TEBLIGATKURUMAMBLEM"] as byte[];
                        ksBean.SetDegisenler(ksBean.KurumAmblemi);
                        ksBean.TebligTarihiGunOpsiyonu = ObjeDonustur.KentLong(dt.Rows[i]["TEBLIGTARIHIGUNOPSIYONU"]);
                        ksBean.SetDegisenler(ksBean.TebligTarihiGunOpsiyonu);
                        ksBean.BildiriSayiNo = ObjeDonustur.KentLong(dt.Rows[i]["BILDIRISAYINO"]);
                        ksBean.SetDegisenler(ksBean.BildiriSayiNo);
                        ksBean.PttMusteriNo = ObjeDonustur.KentDbString(dt.Rows[i]["PTTMUSTERINO"]);
                        ksBean.SetDegisenler(ksBean.PttMusteriNo);
                        ksBean.KurumVergiNo = ObjeDonustur.KentDbString(dt.Rows[i]["KURUMVERGINO"]);
                        ksBean.SetDegisenler(ksBean.KurumVergiNo);
                        ksBean.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]);
                        ksBean.SetDegisenler(ksBean.LogIslemNo);
                        ksBean.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
                        ksBean.SetDegisenler(ksBean.IlkKayitKullaniciId);
                        ksBean.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
                        ksBean.SetDegisenler(ksBean.SonKayitKullaniciId);
                        ksBean.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]);
                        ksBean.SetDegisenler(ksBean.IlkKayitTarihi);
                        ksBean.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]);
                        ksBean.SetDegisenler(ksBean.SonKayitTarihi);
                        ksBean.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]);
                        ksBean.SetDegisenler(ksBean.LinkId);
                    }
                }
            return ksBean;
        }

        /// <summary>
        /// Writes the caller's parameter values into row ID 1 and returns the bean it saved, with
        /// KayitEdildimi set to true.
        /// </summary>
        public BvkTebligatGenelParametreCL Kayit(BvkTebligatGenelParametreCL paramGenelParametre, ServisIstek paramIstek)
        {
            string sorgu = "";
            BvkTebligatGenelParametreCL ksBean = new BvkTebligatGenelParametreCL();

            // The bean read here is used only for its KayitVarmi flag and is then replaced, so
            // none of the stored values carry over into the write.
            ksBean = Oku();
            // yeniKayit is true when the row already exists, which selects the update branch
            // below.
            bool yeniKayit = ksBean.KayitVarmi;
            
            ksBean = new BvkTebligatGenelParametreCL();
           
            ksBean.Id = 1;
            ksBean.SetDegisenler(ksBean.Id);
            ksBean.KurumAmblemi = paramGenelParametre.KurumAmblemi;
            ksBean.SetDegisenler(ksBean.KurumAmblemi);
            ksBean.TebligTarihiGunOpsiyonu = paramGenelParametre.TebligTarihiGunOpsiyonu;
            ksBean.SetDegisenler(ksBean.TebligTarihiGunOpsiyonu);
            ksBean.BildiriSayiNo = paramGenelParametre.BildiriSayiNo;
            ksBean.SetDegisenler(ksBean.BildiriSayiNo);
            ksBean.PttMusteriNo = paramGenelParametre.PttMusteriNo;
            ksBean.SetDegisenler(ksBean.PttMusteriNo);
            ksBean.KurumVergiNo = paramGenelParametre.KurumVergiNo;
            ksBean.SetDegisenler(ksBean.KurumVergiNo);
            ksBean.LogIslemNo = paramGenelParametre.LogIslemNo;
            ksBean.SetDegisenler(ksBean.LogIslemNo);            
            // Link, last-saved user and last-saved date come from the service request, not from
            // the parameter bean.
            ksBean.LinkId = paramIstek.LinkNo;
            ksBean.SetDegisenler(ksBean.LinkId);
            ksBean.SonKayitKullaniciId = paramIstek.KullaniciId;
            ksBean.SetDegisenler(ksBean.SonKayitKullaniciId);
            ksBean.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih);
            ksBean.SetDegisenler(ksBean.SonKayitTarihi);
            ksBean.KayitEdildimi = false;
           
            // The emblem bytes go as a named Oracle Blob parameter, pKURUMAMBLEMI, and the same
            // list is passed with both the insert and the update statement.
            List<OracleParameter> bindByNameParameters = new List<OracleParameter>();
            OracleParameter param = new OracleParameter();
            param.OracleDbType = OracleDbType.Blob;
            param.ParameterName = "pKURUMAMBLEMI";
            param.Value = paramGenelParametre.KurumAmblemi;
            bindByNameParameters.Add(param);

            // When no row exists, the first-saved user and date are filled in from the request and
            // an insert is run; on the update path these two fields are left unset on the bean.
            if (!yeniKayit)
            {
                ksBean.IlkKayitKullaniciId = paramIstek.KullaniciId;
                ksBean.SetDegisenler(ksBean.IlkKayitKullaniciId);
                ksBean.IlkKayitTarihi = paramIstek.SistemTarih;
                ksBean.SetDegisenler(ksBean.IlkKayitTarihi);
                sorgu = ksBean.GetInsert();
                VtIslem.ExecuteNonQuery(sorgu, bindByNameParameters);
            }
            
            if (yeniKayit)
            {
                sorgu = ksBean.GetUpdate();
                VtIslem.ExecuteNonQuery(sorgu, bindByNameParameters);
            }

            // Reached only if the database call returned without throwing; an exception leaves the
            // method before KayitEdildimi is set.
            ksBean.KayitEdildimi = true;
            return ksBean;
        }

    }
}

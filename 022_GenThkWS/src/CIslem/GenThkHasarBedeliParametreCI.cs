/*
 * Reads and saves a single parameter record kept in GENTHKHASARBEDELIPARAMETRE under ID 1. Oku
 * turns that row into a GenThkHasarBedeliParametreCL. Kayit first calls Oku to learn whether the
 * row exists, then builds a new object from the caller's values and the request's user, link and
 * system date. It then runs either that object's insert SQL or its update SQL. Every field is
 * assigned inside a SetDegisenler call, and the SQL text comes from the object's own GetInsert or
 * GetUpdate.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

using GenThk.Lib.CLib;


namespace GenThk.WS.CIslem
{
    public class GenThkHasarBedeliParametreCI
    {

        /// <summary>
        /// Returns a new object in every case. When the query finds no row, nothing is assigned on
        /// it, so the caller must check KayitVarmi to tell a loaded record from an empty one.
        /// </summary>
        public GenThkHasarBedeliParametreCL Oku()
        {
            GenThkHasarBedeliParametreCL clGenThkHasarBedeliParametre = new GenThkHasarBedeliParametreCL();
            string strSql = "Select * FROM GENTHKHASARBEDELIPARAMETRE WHERE ID = 1";
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                // Each row overwrites every field, so if more than one row matched ID 1 the last
                // row read would win. KayitVarmi turns true as soon as one row is seen.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    clGenThkHasarBedeliParametre.KayitVarmi = true;
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.YazismaNo = ObjeDonustur.KentDbString(dt.Rows[i]["YAZISMANO"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.BirimAdi = ObjeDonustur.KentDbString(dt.Rows[i]["BIRIMADI"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.ServisAdi = ObjeDonustur.KentDbString(dt.Rows[i]["SERVISADI"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.TahsilatinYapilacagiYerler = ObjeDonustur.KentDbString(dt.Rows[i]["TAHSILATINTAPILACAGIYERLER"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.OnaylayanUnvan = ObjeDonustur.KentDbString(dt.Rows[i]["ONAYLAYANUNVAN"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.Onaylayan = ObjeDonustur.KentDbString(dt.Rows[i]["ONAYLAYAN"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"])));
                    clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"])));
                }

            }
            return clGenThkHasarBedeliParametre;
        }

        /// <summary>
        /// Saves the parameter record. The stored Id is always 1 whatever the caller sent, and the
        /// audit user and link come from paramIstek. The returned object is the one built here, not
        /// paramHasarBedeliParametre.
        /// </summary>
        public GenThkHasarBedeliParametreCL Kayit(GenThkHasarBedeliParametreCL paramHasarBedeliParametre, ServisIstek paramIstek)
        {
            string strSql = "";
            GenThkHasarBedeliParametreCL clTmp = new GenThkHasarBedeliParametreCL();
            clTmp = Oku();
            // blnEkle holds whether Oku found the row. The row is inserted when it is false and
            // updated when it is true, so the two if blocks below never both run.
            bool blnEkle = clTmp.KayitVarmi;

            GenThkHasarBedeliParametreCL clGenThkHasarBedeliParametre = new GenThkHasarBedeliParametreCL();
            clGenThkHasarBedeliParametre = paramHasarBedeliParametre;

            // The object saved is a fresh instance filled field by field below, so only the fields
            // copied here reach the SQL.
            clGenThkHasarBedeliParametre = new GenThkHasarBedeliParametreCL();

            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.Id = 1));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.YazismaNo = paramHasarBedeliParametre.YazismaNo));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.BirimAdi = paramHasarBedeliParametre.BirimAdi));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.ServisAdi = paramHasarBedeliParametre.ServisAdi));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.TahsilatinYapilacagiYerler = paramHasarBedeliParametre.TahsilatinYapilacagiYerler));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.OnaylayanUnvan = paramHasarBedeliParametre.OnaylayanUnvan));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.Onaylayan = paramHasarBedeliParametre.Onaylayan));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.LogIslemNo = paramHasarBedeliParametre.LogIslemNo));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.LinkId = paramIstek.LinkNo));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.SonKayitKullaniciId = paramIstek.KullaniciId));
            clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih)));

            // KayitEdildimi becomes true only after the SQL has run; if ExecuteNonQuery throws,
            // the method exits without returning the object.
            clGenThkHasarBedeliParametre.KayitEdildimi = false;
            if (!blnEkle)
            {
                // First-record user and date are set only when the row is being created; on the
                // update path they are never assigned on this object.
                clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.IlkKayitKullaniciId = paramIstek.KullaniciId));
                clGenThkHasarBedeliParametre.SetDegisenler((clGenThkHasarBedeliParametre.IlkKayitTarihi = paramIstek.SistemTarih));
                strSql = clGenThkHasarBedeliParametre.GetInsert();
                VtIslem.ExecuteNonQuery(strSql);

            }

            if (blnEkle)
            {
                strSql = clGenThkHasarBedeliParametre.GetUpdate();
                VtIslem.ExecuteNonQuery(strSql);

            }
            clGenThkHasarBedeliParametre.KayitEdildimi = true;
            return clGenThkHasarBedeliParametre;
        }
    }
}

/*
 * Keeps the single settings row of EMOBPARAMETRE: OkuId loads it into an EMobParametreCL,
 * ListeTable returns it raw, and Kayit writes one back. Kayit first calls OkuId to learn whether
 * the row exists and under which ID, and inserts it with ID 1 when it does not. It then always
 * runs the object's update, with the five text blobs bound as Oracle Blob parameters.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using EMobil.Lib.CInterface;
using EMobil.Lib.CLib;
using BelmeRo.Lib.Vt;

using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using System.Transactions;
using Oracle.DataAccess.Client;

namespace EMobil.WS.CIslem
{
    public class EMobParametreCI
    {
        /// <summary>
        /// Reads every row with a positive ID but fills the object from the first one only, so the
        /// table is expected to hold a single settings row. With no rows, the new object is
        /// returned unfilled and KayitVarmi is not set here.
        /// </summary>
        public EMobParametreCL OkuId()
        {
            EMobParametreCL parametre = new EMobParametreCL();
            string strSql = "Select * FROM EMOBPARAMETRE WHERE ID > 0 ";
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                parametre.KayitVarmi = true;
                parametre.SetDegisenler(parametre.Id = ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
                parametre.SetDegisenler(parametre.Mail = ObjeDonustur.KentString(dt.Rows[0]["EPOSTAADRESI"]));
                parametre.SetDegisenler(parametre.KurumAdi = ObjeDonustur.KentString(dt.Rows[0]["KURUMADI"]));
                parametre.SetDegisenler(parametre.KurumKodu = ObjeDonustur.KentLong(dt.Rows[0]["KURUMKODU"]));
                parametre.SetDegisenler(parametre.KurumSifre = ObjeDonustur.KentString(dt.Rows[0]["KURUMSIFRE"]));
                parametre.SetDegisenler(parametre.Sifre = ObjeDonustur.KentString(dt.Rows[0]["SIFRE"]));
                parametre.SetDegisenler(parametre.Host = ObjeDonustur.KentString(dt.Rows[0]["HOST"]));
                parametre.SetDegisenler(parametre.Port = ObjeDonustur.KentInt(dt.Rows[0]["PORT"]));
                parametre.SetDegisenler(parametre.Kullanici = ObjeDonustur.KentInt(dt.Rows[0]["EBELEDIYEKULLANICIVARMI"]));
                // The five blob columns are taken with as byte[], so a null database value becomes
                // a null array instead of an exception. The other columns go through the
                // ObjeDonustur converters.
                parametre.SetDegisenler(parametre.Gizlilik = dt.Rows[0]["GIZLILIKILKESI"] as byte[]);
                parametre.SetDegisenler(parametre.KullanimSartlari = dt.Rows[0]["KULLANIMSARTLARI"] as byte[]);
                parametre.SetDegisenler(parametre.Havale = dt.Rows[0]["HAVALEBILGILERI"] as byte[]);
                parametre.SetDegisenler(parametre.AnaMenuMesaji = dt.Rows[0]["ANAMENUMESAJI"] as byte[]);
                parametre.SetDegisenler(parametre.KvkkMetni = dt.Rows[0]["KVKKMETNI"] as byte[]);
                parametre.SetDegisenler(parametre.MailSSLVarmi = ObjeDonustur.KentInt(dt.Rows[0]["MAILSSLVARMI"]));
                parametre.SetDegisenler(parametre.PostUrl = ObjeDonustur.KentString(dt.Rows[0]["BANKAODEMEPOSTURL"]));
                parametre.SetDegisenler(parametre.LogIslemNo = ObjeDonustur.KentString(dt.Rows[0]["LOGISLEMNO"]));
                parametre.SetDegisenler(parametre.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                parametre.SetDegisenler(parametre.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                parametre.SetDegisenler(parametre.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                parametre.SetDegisenler(parametre.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[0]["SONKAYITTARIHI"]));
                parametre.SetDegisenler(parametre.LinkId = ObjeDonustur.KentLong(dt.Rows[0]["LINKID"]));
                parametre.SetDegisenler(parametre.TaseronBordro = ObjeDonustur.KentInt(dt.Rows[0]["TASERONBORDRO"]));
            }
            return parametre;
        }

        /// <summary>
        /// Returns all rows with a positive ID, every column included, as a table named
        /// EMOBPARAMETRE.
        /// </summary>
        public DataTable ListeTable(EMobParametreType pType)
        {
            string strSql = " SELECT * FROM EMOBPARAMETRE WHERE ID>0";
            DataTable dtParemetre = VtIslem.ExecuteReader(strSql);
            dtParemetre.TableName = "EMOBPARAMETRE";
            return dtParemetre;
        }

        /// <summary>
        /// Saves the caller's object in place, since parametre is the same reference as
        /// paramParametre. Whatever ID the caller sent is replaced by the stored row's ID, so every
        /// save targets the one existing row or the one created here.
        /// </summary>
        public EMobParametreCL Kayit(EMobParametreCL paramParametre, ServisIstek paramIstek)
        {
            EMobParametreCL parametre = new EMobParametreCL();
            EMobParametreCL mevcut = OkuId();//Parametre tablosunda id hardcode olarak 1 olarak girilmis

            //eğer parametreleme tablosunda kayıt yok ise id 1 olarak ayarlanıyor, çünkü her kurumunda kendine has 1 belediye parametre değeri önemli.
            //Burda Parametre tablosu update işlemi gerçekleşiyor.
            parametre = paramParametre;
            parametre.KayitVarmi = mevcut.KayitVarmi;
            parametre.SetDegisenler(parametre.Id = mevcut.Id);

            //Serv Istek sinifinda kullanici ve logno ilgili degerler okunuyor ve buradaki log bilgilerine atilmasi gerekli
            parametre.SetDegisenler(parametre.LogIslemNo = paramParametre.LogIslemNo);
            parametre.SetDegisenler(parametre.LinkId = paramIstek.LinkNo);
            parametre.SetDegisenler(parametre.SonKayitKullaniciId = paramIstek.KullaniciId);
            parametre.SetDegisenler(parametre.SonKayitTarihi = paramIstek.SistemTarih);
            // Removing the first-record columns from the change list keeps the update from
            // overwriting the creation user and date, which only the insert sets.
            parametre.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            parametre.SetDegisenlerBosalt("ILKKAYITTARIHI");
            parametre.KayitEdildimi = false;

            //Eğer kayıt yok ise insert atılıyor update değilse surada ilk kayıt olarak tabloya kaydedilmiş oluyor.
            if (parametre.KayitVarmi == false && ObjeDonustur.KentLong(parametre.Id) == 0)
            {
                // The insert decision rests on KayitVarmi and Id as read from the table. Only ID
                // 1 and the audit columns are written here; the settings themselves are not in
                // this list, and the update below runs in both cases.
                KentIdReturn _id = new KentIdReturn();
                _id = VtIslem.VtDorlezaId(
                    "EMOBPARAMETRE",
                new KentColumn() { ColAd = "ID", ColValue = 1 },
                KentIdIslemTuru.IdSabitKeyYok,
                null,
                new List<KentColumn>
                {
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramParametre.LogIslemNo }
                });
                // The ID returned by the insert replaces the 0 read earlier, so the update that
                // follows targets the new row.
                parametre.SetDegisenler(parametre.Id = _id.PkValue);
            }

            String strSql;

            // The update statement comes from the object's change list. The blob values travel
            // separately, as the Blob parameters built below, and are passed together with it to
            // ExecuteNonQuery.
            strSql = parametre.GetUpdate();
            List<OracleParameter>  lstParameter = new List<OracleParameter>();
                       

            // Each of the five blob properties is wrapped in an OracleDbType.Blob parameter with a
            // fixed name and added in a fixed order. This way the byte arrays reach the statement
            // as bound values rather than as SQL text.
            OracleParameter pGIZLILIK = new OracleParameter();
            pGIZLILIK.OracleDbType = OracleDbType.Blob;
            pGIZLILIK.ParameterName = "pGIZLILIKILKESI";
            pGIZLILIK.Value = parametre.Gizlilik;
            lstParameter.Add(pGIZLILIK);


            OracleParameter pKULLANIMSARTLARI = new OracleParameter();
            pKULLANIMSARTLARI.OracleDbType = OracleDbType.Blob;
            pKULLANIMSARTLARI.ParameterName = "pKULLANIMSARTLARI";
            pKULLANIMSARTLARI.Value = parametre.KullanimSartlari;
            lstParameter.Add(pKULLANIMSARTLARI);


            OracleParameter pHAVALEBILGILERI = new OracleParameter();
            pHAVALEBILGILERI.OracleDbType = OracleDbType.Blob;
            pHAVALEBILGILERI.ParameterName = "pHAVALEBILGILERI";
            pHAVALEBILGILERI.Value = parametre.Havale;
            lstParameter.Add(pHAVALEBILGILERI);


            OracleParameter pANAMENUMESAJI = new OracleParameter();
            pANAMENUMESAJI.OracleDbType = OracleDbType.Blob;
            pANAMENUMESAJI.ParameterName = "pANAMENUMESAJI";
            pANAMENUMESAJI.Value = parametre.AnaMenuMesaji;
            lstParameter.Add(pANAMENUMESAJI);


            OracleParameter pKVKKMETNI = new OracleParameter();
            pKVKKMETNI.OracleDbType = OracleDbType.Blob;
            pKVKKMETNI.ParameterName = "pKVKKMETNI";
            pKVKKMETNI.Value = parametre.KvkkMetni;
            lstParameter.Add(pKVKKMETNI);
                

            // KayitEdildimi becomes true only after this call returns. An exception from the
            // insert or the update leaves the method with it still false.
            VtIslem.ExecuteNonQuery(strSql, lstParameter);

            parametre.KayitEdildimi = true;

            return parametre;
        }
    }
}

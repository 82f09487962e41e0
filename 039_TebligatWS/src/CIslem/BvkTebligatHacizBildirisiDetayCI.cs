/*
 * Writes and reads notice detail rows that link a seizure header to a notice header. Kayit follows
 * the same path as the header save: audit stamping, id allocation for a new row, then the object's
 * own update statement. Unlike the header save, it does not catch write errors. BildiriDetayBilgi
 * returns the detail rows of one seizure header, joined to their notice header and institution, as
 * a named table for display.
 */
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Collections.Generic;
using System.Web.Services;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatHacizBildirisiDetayCI
    {
        #region Record

        public BvkTebligatHacizBildiriDetayCL Kayit(BvkTebligatHacizBildiriDetayCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSql = "";
            BvkTebligatHacizBildiriDetayCL sicil = new BvkTebligatHacizBildiriDetayCL();

            // sicil becomes the caller's object, so the caller sees every change made here and the
            // instance created above is discarded.
            sicil = paramSicil;
            sicil.SetDegisenler(sicil.LogIslemNo = paramSicil.LogIslemNo);

            sicil.SetDegisenler(sicil.LinkId = paramIstek.LinkNo);
            sicil.SetDegisenler(sicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            sicil.SetDegisenler(sicil.SonKayitTarihi = paramIstek.SistemTarih);
            sicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            sicil.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // A zero BildiriBaslikId means no notice header is given, so that column is passed to
            // SetDegisenlerBosalt; the id allocation below still writes BILDIRIBASLIKID with the
            // value 0 for a new row.
            if(paramSicil.BildiriBaslikId==0)
                sicil.SetDegisenlerBosalt("BILDIRIBASLIKID");


            sicil.KayitEdildimi = false;

            //Sicil eklenmemiş ise
            if (sicil.KayitVarmi == false && sicil.Id.KentLong() == 0)
            {
                //Id bilgisi alanını al.
                KentIdReturn kentIdReturn = new KentIdReturn();
                kentIdReturn = VtIslem.VtDorlezaId("BVKTEBHACIZBILDIRISIDETAY",
                    new KentColumn() { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyYok,
                    null,
                    new List<KentColumn> {
                        new KentColumn() { ColAd = "HACIZBASLIKID", ColValue = sicil.HacizBaslikId },
                        new KentColumn() { ColAd = "BILDIRIBASLIKID", ColValue = sicil.BildiriBaslikId },
                        new KentColumn() { ColAd = "DETAYSIRA", ColValue = sicil.DetaySira },
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo },
                    });


                sicil.SetDegisenler(sicil.Id = kentIdReturn.PkValue);
            }

            strSql = sicil.GetUpdate();

            // There is no try block here: a database error propagates to the caller, and
            // KayitEdildimi stays false on the caller's object.
            VtIslem.ExecuteNonQuery(strSql);

            sicil.KayitEdildimi = true;

            return sicil;
        }

        /// <summary>
        /// A pHacizBildiriDetayId of 0 or less returns every detail row of the given seizure
        /// header; a positive value narrows the result to that detail id.
        /// </summary>
        public DataTable BildiriDetayBilgi(long pHacizBaslikId, long pHacizBildiriDetayId)
        {
            string strSql = "";

            // Left joins keep detail rows whose notice header or institution is missing; the
            // joined columns then come back as DBNull.
            strSql = "SELECT D.BILDIRIBASLIKID,D.HACIZBASLIKID,D.ID AS HACIZBILDIRIDETAYID,B.KURUMTIPIID,B.KURUMID,d.TEBLIGTARIHI,D.KURUMACIKLAMA,D.KURUMCEVAPTARIH,\r\n" +
                        "d.TEBLIGDURUMU,d.IPTALDURUMU,D.IPTALTARIHI,B.TOPLUBILDIRIBASLIKID,K.KURUMTIPIADI,K.KURUMADI,K.HITAP,K.ILCEIL FROM BVKTEBHACIZBILDIRISIDETAY D " +
                        "LEFT JOIN BVKTEBHACIZBILDIRISIBASLIK B ON B.ID=D.BILDIRIBASLIKID\r\n" +
                         "LEFT JOIN BVKTEBHACIZKURUM K ON K.ID=B.KURUMID\r\n"+
                        "WHERE D.HACIZBASLIKID=" + SqlVtIslem.SqlKolonEkle(pHacizBaslikId);
            if (pHacizBildiriDetayId > 0)
            {
                 strSql+= "AND D.ID=" + SqlVtIslem.SqlKolonEkle(pHacizBildiriDetayId);
            }
            DataTable dstRapor = VtIslem.ExecuteReader(strSql);
            dstRapor.TableName = "BILDIRIDETAY";
         

            return dstRapor;
        }
        #endregion
    }
}

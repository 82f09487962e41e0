/*
 * Saves a notice header row. Request data stamps the audit fields, and a new header first gets its
 * id from an id-allocating insert. The row is then written with the update statement the object
 * builds itself. The caller's object is the one changed and returned, carrying the outcome in
 * KayitEdildimi and, on a failed write, in SonucAciklama.
 */
#region Using Directives

using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;
#endregion

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatHacizBildirisiBaslikCI
    {
        #region Record

        public BvkTebligatHacizBildiriBaslikCL Kayit(BvkTebligatHacizBildiriBaslikCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSql = "";
            BvkTebligatHacizBildiriBaslikCL sicil = new BvkTebligatHacizBildiriBaslikCL();

            // The new instance created above is dropped here; from now on sicil is the caller's
            // object, so every change below is visible to the caller too.
            sicil = paramSicil;
            sicil.SetDegisenler(sicil.LogIslemNo = paramSicil.LogIslemNo);

            sicil.SetDegisenler(sicil.LinkId = paramIstek.LinkNo);
            sicil.SetDegisenler(sicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            sicil.SetDegisenler(sicil.SonKayitTarihi = paramIstek.SistemTarih);
            // First-record user and date are passed to SetDegisenlerBosalt, while the
            // id-allocation call below writes those columns itself for a new row.
            sicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            sicil.SetDegisenlerBosalt("ILKKAYITTARIHI");

            sicil.KayitEdildimi = false;

            //Sicil eklenmemiş ise
            if (sicil.KayitVarmi == false && sicil.Id.KentLong() == 0)
            {
                //Id bilgisi alanını al.
                KentIdReturn kentIdReturn = new KentIdReturn();
                kentIdReturn = VtIslem.VtDorlezaId("BVKTEBHACIZBILDIRISIBASLIK",
                    new KentColumn() { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyYok,
                    null,
                    new List<KentColumn> {
                        new KentColumn() { ColAd = "KURUMID", ColValue = sicil.KurumId },
                        new KentColumn() { ColAd = "KURUMTIPIID", ColValue = sicil.KurumTipiId },
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo },
                    });


                sicil.SetDegisenler(sicil.Id = kentIdReturn.PkValue);
            }

            // Runs for both new and existing rows, after any newly allocated Id has been set on
            // the object.
            strSql = sicil.GetUpdate();           

            // Only the write is guarded: an exception from the id allocation above still reaches
            // the caller, while one from here is reported through SonucAciklama instead.
            try
            {
                VtIslem.ExecuteNonQuery(strSql);
                sicil.KayitEdildimi = true;
            }
            catch (Exception ex)
            {
                sicil.KayitEdildimi = false;
                sicil.SonucAciklama = ex.Message;
            }

            return sicil;
        }

        #endregion
    }
}

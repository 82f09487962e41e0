/*
 * Reads and saves the single parameter row of BVKDUZELTMEIADEPARAMETRE, whose ID is fixed at 1.
 * Oku loads that row into a BvkDuzeltmeIadeParametreCL and sets KayitVarmi when the row exists.
 * Kayit calls Oku to find out whether the row must be created first through VtDorlezaId. It then
 * stamps the audit fields from the ServisIstek and writes the object's values with the statement
 * that GetUpdate builds. Every database call goes through VtIslem, so one save costs a read, an
 * optional insert and an update.
 */
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using Oracle.DataAccess.Client;
using BelmeRo.WS.Vt;

namespace BireyKurum.WS.CIslem
{
    public class BvkDuzeltmeIadeParametreCI
    {

        public BireyKurum.Lib.CLib.BvkDuzeltmeIadeParametreCL Oku()
        {
            Lib.CLib.BvkDuzeltmeIadeParametreCL tanimlar = new Lib.CLib.BvkDuzeltmeIadeParametreCL();
            // The query is fixed to ID = 1 whatever Id the caller holds. Each column goes through
            // an ObjeDonustur conversion and is then passed to SetDegisenler.
            String textSQL = "Select * FROM BVKDUZELTMEIADEPARAMETRE WHERE ID = 1";
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(textSQL);
            // When no row comes back, the new object is returned with KayitVarmi left at its
            // default, and Kayit reads that as a missing row. If several rows came back, each pass
            // of the loop would overwrite the fields and the last row would win.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tanimlar.KayitVarmi = true;
                    tanimlar.SetDegisenler(tanimlar.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    tanimlar.SetDegisenler(tanimlar.OrtaAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ORTAACIKLAMA"]));
                    tanimlar.SetDegisenler(tanimlar.SagAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["SAGACIKLAMA"]));

                    tanimlar.SetDegisenler(tanimlar.OnaylayanAdiGorunsunMu = ObjeDonustur.KentDbInt(dt.Rows[i]["ONAYLAYANADIGORUNSUNMU"]));

                    tanimlar.SetDegisenler(tanimlar.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    tanimlar.SetDegisenler(tanimlar.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    tanimlar.SetDegisenler(tanimlar.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    tanimlar.SetDegisenler(tanimlar.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    tanimlar.SetDegisenler(tanimlar.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    tanimlar.SetDegisenler(tanimlar.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return tanimlar;
        }


        public BireyKurum.Lib.CLib.BvkDuzeltmeIadeParametreCL Kayit(BireyKurum.Lib.CLib.BvkDuzeltmeIadeParametreCL pDuzeltmeIadeParametre, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string textSQL = "";
            BireyKurum.Lib.CLib.BvkDuzeltmeIadeParametreCL _DuzeltmeIadeParametre = new BireyKurum.Lib.CLib.BvkDuzeltmeIadeParametreCL();
            bool kayitVarmi = false;
            // Existence is checked only when the caller's Id is positive. An Id of 0 or less skips
            // Oku, so kayitVarmi stays false and the insert branch below creates the row with ID
            // 1.
            if (pDuzeltmeIadeParametre.Id > 0)
            {
                _DuzeltmeIadeParametre = Oku();
                kayitVarmi = _DuzeltmeIadeParametre.KayitVarmi;
            }

            // The object read by Oku is dropped here and only its KayitVarmi flag is kept. The
            // rest of the method works on pDuzeltmeIadeParametre itself.
            _DuzeltmeIadeParametre = new BireyKurum.Lib.CLib.BvkDuzeltmeIadeParametreCL();
            _DuzeltmeIadeParametre = pDuzeltmeIadeParametre;

            _DuzeltmeIadeParametre.SetDegisenler(_DuzeltmeIadeParametre.LogIslemNo = pDuzeltmeIadeParametre.LogIslemNo);
            // LinkId comes from the request's LinkNo, and the last-change user and date come from
            // KullaniciId and SistemTarih.
            _DuzeltmeIadeParametre.SetDegisenler(_DuzeltmeIadeParametre.LinkId = paramIstek.LinkNo);
            _DuzeltmeIadeParametre.SetDegisenler(_DuzeltmeIadeParametre.SonKayitKullaniciId = paramIstek.KullaniciId);
            _DuzeltmeIadeParametre.SetDegisenler(_DuzeltmeIadeParametre.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date are passed to SetDegisenlerBosalt before GetUpdate
            // runs. In this method their values are supplied only by the insert below.
            _DuzeltmeIadeParametre.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _DuzeltmeIadeParametre.SetDegisenlerBosalt("ILKKAYITTARIHI");
            _DuzeltmeIadeParametre.KayitEdildimi = false;
            if (!kayitVarmi)
            {
                BelmeRo.WS.Vt.KentIdReturn returnEx = new BelmeRo.WS.Vt.KentIdReturn();
                // IdSabitKeyYok with an ID column value of 1 creates the row with only the audit
                // columns and LOGISLEMNO. The key reported in PkValue becomes the object's Id, so
                // the following update targets that row.
                returnEx = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("BVKDUZELTMEIADEPARAMETRE", new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 1 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdSabitKeyYok, null,
                    new List<BelmeRo.WS.Vt.KentColumn>()
                                                                {
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih},
                                                                    new BelmeRo.WS.Vt.KentColumn{ColAd = "LOGISLEMNO",ColValue = pDuzeltmeIadeParametre.LogIslemNo},
                                                                }
                                       );
                _DuzeltmeIadeParametre.SetDegisenler(_DuzeltmeIadeParametre.Id = returnEx.PkValue);
            }

            // The update runs in both branches. For a new row it is what fills ORTAACIKLAMA,
            // SAGACIKLAMA and ONAYLAYANADIGORUNSUNMU, because the insert wrote none of them.
            textSQL = _DuzeltmeIadeParametre.GetUpdate();
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(textSQL);


            // KayitEdildimi turns true only after ExecuteNonQuery returns. An exception from any
            // earlier database call leaves it at the false set above.
            _DuzeltmeIadeParametre.KayitEdildimi = true;

            return _DuzeltmeIadeParametre;
        }
    }
}

/*
 * Saves and deletes OCR text rows in DORLEZADOC.EBYSOCR through an EbysArsivOCRBean. Kayit stamps
 * the bean with the request's link and last-record audit values. When the bean has no Id, Kayit
 * gets a new Id from VtIslem.VtDorlezaId, passing the file and document links and all four audit
 * columns. It then runs the bean's generated update with the OCR bytes sent as a UTF-8 CLOB
 * parameter. Iptal writes a log entry and deletes the row by Id on its own connection, then
 * returns a fresh bean that carries either success or an error text.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

using Kent.Common;

using Ebys.Lib.CLib;






namespace Ebys.WS.CIslem
{
    public class EbysArsivOCRCI
    {

        public EbysArsivOCRBean Kayit(EbysArsivOCRBean paramDefter, ServisIstek paramIstek)
        {
            string sSqlStr = "";
            EbysArsivOCRBean gdbEbysArsivOCRBean = new EbysArsivOCRBean();
            // Assigning paramDefter means the caller's own bean is changed and returned, and the
            // fresh instance above is dropped.
            gdbEbysArsivOCRBean = paramDefter;
            gdbEbysArsivOCRBean.SetDegisenler(gdbEbysArsivOCRBean.LinkId = paramIstek.LinkNo);
            gdbEbysArsivOCRBean.SetDegisenler(gdbEbysArsivOCRBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            gdbEbysArsivOCRBean.SetDegisenler(gdbEbysArsivOCRBean.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record audit columns go to SetDegisenlerBosalt rather than SetDegisenler,
            // so their values come only from the insert call below.
            gdbEbysArsivOCRBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            gdbEbysArsivOCRBean.SetDegisenlerBosalt("ILKKAYITTARIHI");

            gdbEbysArsivOCRBean.KayitEdildimi = false;
            // An Id of zero marks a new record, so the row must be created before the update can
            // target it.
            if (gdbEbysArsivOCRBean.Id.KentLong() == 0)
            {
                KentIdReturn uit = new KentIdReturn();
                uit = VtIslem.VtDorlezaId("DORLEZADOC.EBYSOCR", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                new List<KentColumn>{
					new KentColumn{ ColAd = "EBYSDOSYALARID", ColValue = gdbEbysArsivOCRBean.EbysDosylarID },
					new KentColumn{ ColAd = "EBYSEVRAKID", ColValue = gdbEbysArsivOCRBean.EbysEvrakID },
                    new KentColumn{ ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn{ ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn{ ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn{ ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                });
                // The new key is stored on the bean so that GetUpdate works on the row just
                // created.
                gdbEbysArsivOCRBean.SetDegisenler(gdbEbysArsivOCRBean.Id = uit.PkValue);
            }

            List<OracleParameter> obsMyParam = new List<OracleParameter>();
            OracleParameter obsMyOParam = new OracleParameter();
            obsMyOParam.OracleDbType = OracleDbType.Clob;
            obsMyOParam.ParameterName = "pOCRICERIK";
            obsMyOParam.Direction = ParameterDirection.Input;
            // The byte array is decoded as UTF-8 text for the CLOB, so a null Ocr makes GetString
            // throw before the update runs.
            obsMyOParam.Value = Encoding.UTF8.GetString(gdbEbysArsivOCRBean.Ocr);
            obsMyParam.Add(obsMyOParam);

            sSqlStr = gdbEbysArsivOCRBean.GetUpdate();
            VtIslem.ExecuteNonQuery(sSqlStr, obsMyParam);

            // This is reached only if the update did not throw.
            gdbEbysArsivOCRBean.KayitEdildimi = true;

            return gdbEbysArsivOCRBean;

        }

        public EbysArsivOCRBean Iptal(EbysArsivOCRBean paramDefter, ServisIstek paramIstek)
        {
            string sSqlStr = "";
            string sLog = "";
            EbysArsivOCRBean gdbEbysArsivOCRBean = new EbysArsivOCRBean();

            // With no positive Id nothing is deleted, and the returned empty bean has
            // IptalEdildimi unset.
            if (paramDefter.Id.KentDbLong() > 0)
            {
                VtBaglan modelBaglan = new VtBaglan();
                modelBaglan.Open();
                try
                {
                    // The log entry is written before the delete, inside the same try block, so an
                    // OracleException from either step is handled below.
                    EbysLogCI.Kayit(2, 800, paramDefter.Id, "DORLEZADOC.EBYSOCR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Ünvan Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);

                    sSqlStr = "DELETE FROM DORLEZADOC.EBYSOCR WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    modelBaglan.CmdIslem.CommandText = sSqlStr;
                    modelBaglan.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException Ex)
                {
                    // KentHata.GetHata turns the Oracle error number into a message, and "İptal
                    // edilemiyor" is used when it has none.
                    gdbEbysArsivOCRBean.SonucAciklama = KentHata.GetHata(Ex.Number) == null ? "İptal edilemiyor" : KentHata.GetHata(Ex.Number);
                    modelBaglan.Close();
                    return gdbEbysArsivOCRBean;
                }


                gdbEbysArsivOCRBean = new EbysArsivOCRBean();
                gdbEbysArsivOCRBean.IptalEdildimi = true;
                modelBaglan.Close();

            }


            return gdbEbysArsivOCRBean;
        }
    }

}

/*
 * Handles message rows in EBYSMESAJ and the list of staff that can be picked in PersonelDoldur.
 * OkuId loads one message into an EbysMesajBean. Kayit stamps the send date and time on the
 * caller's bean, obtains a new key through VtDorlezaId when the bean has no record or Id, and then
 * writes the bean's changes with GetUpdate. Iptal logs and then deletes the row. Each write opens
 * a VtBaglan of its own and closes it on the normal return paths.
 */
namespace Ebys.WS.CIslem
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using BelmeRo.Lib.CIstek;
    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;
    using Ebys.Lib.CLib;
    using Kent.Common;
    using Oracle.DataAccess.Client;

    public class EbysMesajCI
    {
        public DataSet PersonelDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            string sql = "SELECT " +
                            " nls_initcap(P.ADI, 'NLS_SORT = XTURKISH')||' '||nls_initcap(P.SOYADI, 'NLS_SORT = XTURKISH') AS PERSONELADI," +
                            "P.ID AS PERSONELID,P.PARAFUNVANI,2 AS PARAFTUR,'0' AS SEC " +
                         "FROM EBYSPERSONEL P WHERE P.ID>0 AND P.AKTIF=1 AND P.ID!=" + SqlVtIslem.SqlKolonEkle(paramKodu);
            // Leaves out anyone who is VERENPERSONELID on an EBYSVEKALET row that has no
            // IPTALTARIHI and whose BITISTARIHI is today or later. TRUNC drops the time part, so a
            // row that ends at 09:00 today still excludes the person for the rest of the day.
            sql += " AND NOT EXISTS(SELECT * FROM EBYSVEKALET V WHERE V.IPTALTARIHI IS NULL AND TRUNC(V.BITISTARIHI)>=TRUNC(SYSDATE) " +
                                     "AND V.VERENPERSONELID=P.ID)";
            sql += " ORDER BY P.ADI,P.SOYADI";

            DataTable dt = new DataTable("EBYSPERSONEL");
            dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "EBYSPERSONEL";
            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// The column and property names differ here: GONDERENPERSONELID fills
        /// GonderilenPersonelId, while KABULTARIH and KABULSAAT fill KabulTarihi and KabulSaati.
        /// The query needs ID&gt;0, and if several rows matched, the last one would win.
        /// </summary>
        public EbysMesajBean OkuId(long id)
        {
            EbysMesajBean pDonus = new EbysMesajBean();
            string sql0 = "SELECT A.* " +
                          "FROM EBYSMESAJ A " +
                          "WHERE A.ID>0  AND A.ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sql0);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pDonus.KayitVarmi = true;
                    pDonus.SetDegisenler(pDonus.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    pDonus.SetDegisenler(pDonus.GonderilenPersonelId = ObjeDonustur.KentDbLong(dt.Rows[i]["GONDERENPERSONELID"]));
                    pDonus.SetDegisenler(pDonus.MesajTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["MESAJTARIHI"]));
                    pDonus.SetDegisenler(pDonus.MesajSaati = ObjeDonustur.KentDbString(dt.Rows[i]["MESAJSAATI"]));
                    pDonus.SetDegisenler(pDonus.KabulTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KABULTARIH"]));
                    pDonus.SetDegisenler(pDonus.KabulSaati = ObjeDonustur.KentDbString(dt.Rows[i]["KABULSAAT"]));
                    pDonus.SetDegisenler(pDonus.MesajAciklamasi = ObjeDonustur.KentDbString(dt.Rows[i]["MESAJACIKLAMASI"]));
                    pDonus.SetDegisenler(pDonus.Goruldu = ObjeDonustur.KentDbLong(dt.Rows[i]["GORULDU"]));
                    pDonus.SetDegisenler(pDonus.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    pDonus.SetDegisenler(pDonus.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    pDonus.SetDegisenler(pDonus.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    pDonus.SetDegisenler(pDonus.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    pDonus.SetDegisenler(pDonus.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
                pDonus.DtEbysMesaj = dt;
            }

            return pDonus;
        }

        /// <summary>
        /// No stored record is read before saving. d becomes the caller's bean, so every change
        /// below shows on paramDefter.
        /// </summary>
        public EbysMesajBean Kayit(EbysMesajBean paramDefter, ServisIstek paramIstek)
        {
            string sqlYaz = "";
            EbysMesajBean d = new EbysMesajBean();
            int kayitTur = 2; // 1: Insert, 2: Update
            d = new EbysMesajBean();
            d = paramDefter;
            d.SetDegisenler(d.LinkId = paramIstek.LinkNo);
            d.SetDegisenler(d.SonKayitKullaniciId = paramIstek.KullaniciId);
            d.SetDegisenler(d.SonKayitTarihi = paramIstek.SistemTarih);
            d.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            d.SetDegisenlerBosalt("ILKKAYITTARIHI");

            d.KayitEdildimi = false;
            VtBaglan vb = new VtBaglan();
            vb.Open();
            // The date and time come from the server clock on every save, updates included, and
            // are set without SetDegisenler. ToLongTimeString follows the current culture, for
            // example "14:05:09" under tr-TR.
            d.MesajTarihi = DateTime.Now;
            d.MesajSaati = DateTime.Now.ToLongTimeString();
            // This branch runs only for a bean that is neither loaded nor given an Id. VtDorlezaId
            // receives the sender and EBYSPERSONELID, the message date and time, and the four
            // audit columns, and the returned PkValue becomes d.Id so GetUpdate targets the new
            // row.
            if (!d.KayitVarmi && ObjeDonustur.KentLong(d.Id) == 0)
            {
                KentIdReturn pr = new KentIdReturn();
                pr = VtIslem.VtDorlezaId("EBYSMESAJ",
                                          new KentColumn { ColAd = "ID", ColValue = 0 },
                                          0, null,
                                          new List<KentColumn>
                                         {
                                           new KentColumn { ColAd = "GONDERENPERSONELID", ColValue = d.GonderilenPersonelId },
                                           new KentColumn { ColAd = "EBYSPERSONELID", ColValue = d.EbysPersonelId },
                                           new KentColumn { ColAd = "MESAJTARIHI", ColValue = d.MesajTarihi},
                                           new KentColumn { ColAd = "MESAJSAATI", ColValue = d.MesajSaati},
                                           new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                           new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                           new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                           new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                                         });
                d.SetDegisenler(d.Id = pr.PkValue);

                EbysLogCI.Kayit(1, 640, pr.PkValue, "EBYSMESAJ", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Mesaj", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // For a new row this writes the fields not given to VtDorlezaId. For an existing row
            // it is the whole save.
            sqlYaz = d.GetUpdate();
            vb.CmdIslem.CommandText = sqlYaz;
            vb.CmdIslem.ExecuteNonQuery();

            d.KayitEdildimi = true;
            vb.Close();
            return d;
        }

        /// <summary>
        /// The log call comes before the DELETE in the same try. An OracleException from either one
        /// returns a new bean that carries the GetHata text, or the fixed message when that is
        /// null, and leaves IptalEdildimi unset. A non-positive Id skips everything.
        /// </summary>
        public EbysMesajBean Iptal(EbysMesajBean paramDefter, ServisIstek paramIstek)
        {
            string sqlYaz = "";
            EbysMesajBean d = new EbysMesajBean();
            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vb = new VtBaglan();
                vb.Open();
                try
                {
                    EbysLogCI.Kayit(2, 640, paramDefter.Id, "EBYSMESAJ", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Mesaj", paramIstek.KullaniciId, paramIstek.LinkNo);
                    sqlYaz = "DELETE FROM EBYSMESAJ WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
                    vb.CmdIslem.CommandText = sqlYaz;
                    vb.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException exo)
                {
                    d.SonucAciklama = KentHata.GetHata(exo.Number) ?? "İptal edilemiyor";
                    vb.Close();
                    return d;
                }
                // Success returns a fresh bean that carries only IptalEdildimi.
                d = new EbysMesajBean();
                d.IptalEdildimi = true;
                vb.Close();
            }
            return d;
        }
    }
}

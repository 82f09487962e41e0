/*
 * Reads, saves, cancels, steps through and lists rows of EMLAKTAPUTARIFTIPI through VtIslem. Every
 * full read goes through OkuId, which fills an EmlakTapuTarifTipiCL and records each column in its
 * change set, so OkuKey, Liste and Iptal all reuse that mapping. Kayit calls VtDorlezaId only for
 * a new record and then writes the recorded columns with the object's GetUpdate. Rows with ID 0 or
 * less are left out of every query, and navigation and lists also drop KODU 0 or less.
 */
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Emlak.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace Emlak.WS.CIslem
{
    /// <summary>
    /// Reads and saves the deed description types (EMLAKTAPUTARIFTIPI), keyed by KODU.
    /// </summary>
    public class EmlakTapuTarifTipiCI
    {
        /// <summary>
        /// Returns an empty object with KayitVarmi false when no row matches; since the query also
        /// requires ID &gt; 0, a pId of 0 or less never finds one.
        /// </summary>
        public EmlakTapuTarifTipiCL OkuId(long pId)
        {
            EmlakTapuTarifTipiCL cl = new EmlakTapuTarifTipiCL();
            DataTable dt = VtIslem.ExecuteReader("SELECT * FROM EMLAKTAPUTARIFTIPI WHERE ID > 0 AND ID = :ID",
                new List<OracleParameter> { new OracleParameter("ID", pId) });
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                cl.KayitVarmi = true;
                // Each assignment runs the property setter first, which names the column, and then
                // hands the value to SetDegisenler, so every column read here lands in the change
                // set used by GetUpdate and GetLog.
                cl.SetDegisenler(cl.Id = ObjeDonustur.KentLong(dr["ID"]));
                cl.SetDegisenler(cl.Kodu = ObjeDonustur.KentLong(dr["KODU"]));
                cl.SetDegisenler(cl.Adi = ObjeDonustur.KentString(dr["ADI"]));
                cl.SetDegisenler(cl.Turu = ObjeDonustur.KentInt(dr["TURU"]));
                cl.SetDegisenler(cl.LogIslemNo = ObjeDonustur.KentString(dr["LOGISLEMNO"]));
                cl.SetDegisenler(cl.IlkKayitKullaniciId = ObjeDonustur.KentLong(dr["ILKKAYITKULLANICIID"]));
                cl.SetDegisenler(cl.IlkKayitTarihi = ObjeDonustur.KentDate(dr["ILKKAYITTARIHI"]));
                cl.SetDegisenler(cl.SonKayitKullaniciId = ObjeDonustur.KentLong(dr["SONKAYITKULLANICIID"]));
                cl.SetDegisenler(cl.SonKayitTarihi = ObjeDonustur.KentDate(dr["SONKAYITTARIHI"]));
                cl.SetDegisenler(cl.LinkId = ObjeDonustur.KentLong(dr["LINKID"]));
                cl.Log = cl.GetLog();
            }
            return cl;
        }

        public EmlakTapuTarifTipiCL OkuKey(long pKodu)
        {
            object id = VtIslem.ExecuteScalar("SELECT ID FROM EMLAKTAPUTARIFTIPI WHERE ID > 0 AND KODU = :KODU",
                new List<OracleParameter> { new OracleParameter("KODU", pKodu) });
            // Takes two queries: the code is resolved to an ID, then OkuId reads the full row; a
            // null scalar means no row and gives an empty object.
            return id == null ? new EmlakTapuTarifTipiCL() : OkuId(ObjeDonustur.KentLong(id));
        }

        /// <summary>
        /// A new type (Id 0) gets its id and, when its code is taken, the next free code; the
        /// other fields are then written by the update.
        /// </summary>
        public EmlakTapuTarifTipiCL Kayit(EmlakTapuTarifTipiCL pTip, ServisIstek pIstek)
        {
            // An Id of 0 or less skips the lookup, so only a positive Id with a stored row counts
            // as existing.
            bool kayitVar = pTip.Id > 0 && OkuId(pTip.Id).KayitVarmi;
            EmlakTapuTarifTipiCL sonuc = pTip;
            // Reassigning each field to itself records it in the change set, so the update at the
            // end writes these columns.
            sonuc.SetDegisenler(sonuc.Kodu = pTip.Kodu);
            sonuc.SetDegisenler(sonuc.Adi = pTip.Adi);
            sonuc.SetDegisenler(sonuc.Turu = pTip.Turu);
            sonuc.SetDegisenler(sonuc.LogIslemNo = pTip.LogIslemNo);
            // Link, last user and last date come from the request, not from pTip; first-record
            // user and date are passed only in the new-record call below, so an existing row keeps
            // them.
            sonuc.SetDegisenler(sonuc.LinkId = pIstek.LinkNo);
            sonuc.SetDegisenler(sonuc.SonKayitKullaniciId = pIstek.KullaniciId);
            sonuc.SetDegisenler(sonuc.SonKayitTarihi = pIstek.SistemTarih);
            if (!kayitVar && sonuc.Id == 0)
            {
                // Passes ID 0, the requested KODU and the audit columns, with first and last user
                // and date both taken from the request.
                KentIdReturn idReturn = VtIslem.VtDorlezaId("EMLAKTAPUTARIFTIPI", new KentColumn { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn> { new KentColumn { ColAd = "KODU", ColValue = sonuc.Kodu } },
                    new List<KentColumn>
                    {
                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn { ColAd = "LOGISLEMNO", ColValue = pTip.LogIslemNo }
                    });
                sonuc.SetDegisenler(sonuc.Id = idReturn.PkValue);
                // Id and Kodu are recorded again, so the update that follows targets the new row
                // and writes the code actually assigned; the caller should read the code from the
                // result.
                sonuc.SetDegisenler(sonuc.Kodu = ObjeDonustur.KentLong(idReturn.UiValue));
            }
            VtIslem.ExecuteNonQuery(sonuc.GetUpdate());
            sonuc.KayitEdildimi = true;
            return sonuc;
        }

        /// <summary>
        /// Stamps the row with the cancelling user and deletes it in one transaction; a failure
        /// comes back in SonucAciklama.
        /// </summary>
        public EmlakTapuTarifTipiCL Iptal(EmlakTapuTarifTipiCL pTip, ServisIstek pIstek)
        {
            // The row is read fresh by pTip.Id, so a missing row returns here with KayitVarmi
            // false and no SonucAciklama.
            EmlakTapuTarifTipiCL sonuc = OkuId(pTip.Id);
            if (!sonuc.KayitVarmi)
                return sonuc;
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // The stamp and the delete share one TransactionScope; Complete runs only
                    // after both, so a failing delete also undoes the stamp.
                    VtIslem.ExecuteNonQuery("UPDATE EMLAKTAPUTARIFTIPI SET LOGISLEMNO = :LOGISLEMNO, SONKAYITKULLANICIID = :KULLANICIID, SONKAYITTARIHI = :TARIH WHERE ID = :ID",
                        new List<OracleParameter>
                        {
                            new OracleParameter("LOGISLEMNO", pTip.LogIslemNo),
                            new OracleParameter("KULLANICIID", pIstek.KullaniciId),
                            new OracleParameter("TARIH", pIstek.SistemTarih),
                            new OracleParameter("ID", pTip.Id)
                        });
                    VtIslem.ExecuteNonQuery("DELETE FROM EMLAKTAPUTARIFTIPI WHERE ID > 0 AND ID = :ID",
                        new List<OracleParameter> { new OracleParameter("ID", pTip.Id) });
                    ts.Complete();
                }
            }
            catch (OracleException oex)
            {
                // Only OracleException is caught; the text is looked up by error number, with a
                // fixed message when none is found, and other exceptions propagate.
                sonuc.SonucAciklama = KentHata.GetHata(oex.Number) ?? "İptal edilemiyor";
                return sonuc;
            }
            // On success a new empty object is returned, so the caller gets IptalEdildimi but none
            // of the deleted row's fields.
            sonuc = new EmlakTapuTarifTipiCL();
            sonuc.IptalEdildimi = true;
            return sonuc;
        }

        /// <summary>
        /// Code of the first, previous, next or last type relative to pKodu.
        /// </summary>
        public EmlakTapuTarifTipiCL KayitKonumlan(string pIslemTuru, long pKodu)
        {
            EmlakTapuTarifTipiCL sonuc = new EmlakTapuTarifTipiCL();
            string sql = null;
            if (pIslemTuru == CDefteri.KayitKonumlanTipi.KayitIlk) sql = "SELECT MIN(KODU) AS KODU FROM EMLAKTAPUTARIFTIPI WHERE ID > 0 AND KODU > 0";
            if (pIslemTuru == CDefteri.KayitKonumlanTipi.KayitOnceki) sql = "SELECT MAX(KODU) AS KODU FROM EMLAKTAPUTARIFTIPI WHERE ID > 0 AND KODU > 0 AND KODU < :KODU";
            if (pIslemTuru == CDefteri.KayitKonumlanTipi.KayitSonraki) sql = "SELECT MIN(KODU) AS KODU FROM EMLAKTAPUTARIFTIPI WHERE ID > 0 AND KODU > :KODU";
            if (pIslemTuru == CDefteri.KayitKonumlanTipi.KayitSon) sql = "SELECT MAX(KODU) AS KODU FROM EMLAKTAPUTARIFTIPI WHERE ID > 0 AND KODU > 0";
            List<OracleParameter> prm = new List<OracleParameter>();
            // Only the previous and next statements bind :KODU, so the parameter is added just for
            // them.
            if (sql.Contains(":KODU")) prm.Add(new OracleParameter("KODU", pKodu));
            sonuc.Kodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql, prm));
            // Example with codes 3, 7 and 12: Ilk gives 3, Son 12, Onceki from 7 gives 3 and
            // Sonraki from 7 gives 12; Sonraki from 12 finds no code, and KayitVarmi is true only
            // for a positive result.
            sonuc.KayitVarmi = sonuc.Kodu > 0;
            return sonuc;
        }

        public List<EmlakTapuTarifTipiCL> Liste(int pAramaTuru, long pAramaKodu, string pAramaAdi)
        {
            List<EmlakTapuTarifTipiCL> liste = new List<EmlakTapuTarifTipiCL>();
            // Reads each listed row again by ID with OkuId, one query per row, keeping the order
            // BolgeListe returned.
            foreach (DataRow dr in BolgeListe(pAramaTuru, pAramaKodu, pAramaAdi).Rows)
                liste.Add(OkuId(ObjeDonustur.KentLong(dr["ID"])));
            return liste;
        }

        /// <summary>
        /// The types as a table for the form's grid. Search type 1 lists codes from pAramaKodu on,
        /// 2 names starting with pAramaAdi, 3 names containing it; any other type lists all.
        /// </summary>
        public DataTable BolgeListe(int pAramaTuru, long pAramaKodu, string pAramaAdi)
        {
            string sql = "SELECT * FROM EMLAKTAPUTARIFTIPI WHERE ID > 0 AND KODU > 0";
            List<OracleParameter> prm = new List<OracleParameter>();
            // A code of 0 or less turns off the code filter even for a code search; for example
            // pAramaKodu 5 lists codes 5 and up.
            if (pAramaTuru == CDefteri.AramaTuru.Kodu && pAramaKodu > 0)
            {
                sql += " AND KODU >= :KODU";
                prm.Add(new OracleParameter("KODU", pAramaKodu));
            }
            if ((pAramaTuru == CDefteri.AramaTuru.Adina || pAramaTuru == CDefteri.AramaTuru.Icinde) && !string.IsNullOrEmpty(pAramaAdi))
            {
                sql += " AND UPPER(ADI) LIKE :ADI";
                // Both sides are upper-cased so the match ignores case; searching "ev" gives "EV%"
                // for a prefix match and "%EV%" for a contains match.
                prm.Add(new OracleParameter("ADI", (pAramaTuru == CDefteri.AramaTuru.Icinde ? "%" : "") + pAramaAdi.ToUpper() + "%"));
            }
            // Name searches sort by ADI even when no name was given; all other searches sort by
            // KODU.
            sql += pAramaTuru == CDefteri.AramaTuru.Adina || pAramaTuru == CDefteri.AramaTuru.Icinde ? " ORDER BY ADI" : " ORDER BY KODU";
            DataTable dt = VtIslem.ExecuteReader(sql, prm);
            // A DataTable needs a table name to be XML serialized.
            dt.TableName = "EMLAKTAPUTARIFTIPI";
            return dt;
        }
    }
}

/*
 * Reads and saves the rent detail row of a declaration in BVKBEYANDETAYKIRA, which is keyed by the
 * declaration id BVKBEYANID. OkuId selects that row and converts each column through the
 * ObjeDonustur helpers into a BvkBeyanDetayKiraCL, passing every assigned value to SetDegisenler.
 * Kayit calls OkuId first, but only to learn whether a row exists. It then builds a fresh object
 * from the caller's values and the request's session data, and runs either the object's update or
 * its insert command. The class holds no state, so the database row is the only thing shared
 * between the two methods.
 */
using BelmeRo.Lib.Vt;
using System;
using System.Data;

namespace Kira.WS.CIslem
{
    /// <summary>
    /// Has no fields, so a new instance can be created per call, as Kayit does.
    /// </summary>
    public class BvkBeyanDetayKiraCI
    {
        /// <summary>
        /// When no row matches, it returns a new object with KayitVarmi left unset and every
        /// property at its default; a beyanId of 0 or below never matches, because the query also
        /// requires BVKBEYANID &gt; 0.
        /// </summary>
        public Kira.Lib.CLib.BvkBeyanDetayKiraCL OkuId(long beyanId)
        {
            Kira.Lib.CLib.BvkBeyanDetayKiraCL pDeger = new Kira.Lib.CLib.BvkBeyanDetayKiraCL();

            // The id is formatted by SqlKolonEkle and concatenated straight into the command text.
            string pCmd = " Select * FROM BVKBEYANDETAYKIRA " +
                          " WHERE BVKBEYANID > 0 AND " +
                          " BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanId);

            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pCmd);
            if (dt.Rows.Count > 0)
            {
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    // KayitVarmi is set inside the row loop, so it becomes true only when at least
                    // one row came back.
                    pDeger.KayitVarmi = true;
                    // Each line assigns the converted column to the property and hands the value
                    // of that assignment to SetDegisenler; Kayit later asks an object built the
                    // same way for GetUpdate or GetInsert.
                    pDeger.SetDegisenler(pDeger.BeyanId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    pDeger.SetDegisenler(pDeger.SozlesmeBaslamaTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SOZLESMEBASLAMATARIHI"]));
                    pDeger.SetDegisenler(pDeger.SozlesmeBitisTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SOZLESMEBITISTARIHI"]));
                    pDeger.SetDegisenler(pDeger.SozlesmeSonTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SOZLESMESONTARIHI"]));
                    pDeger.SetDegisenler(pDeger.NoterBilgisi = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["NOTERBILGISI"]));
                    pDeger.SetDegisenler(pDeger.EncumenTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ENCUMENTARIHI"]));
                    pDeger.SetDegisenler(pDeger.EncumenNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["ENCUMENNO"]));
                    pDeger.SetDegisenler(pDeger.OlurTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["OLURTARIHI"]));
                    pDeger.SetDegisenler(pDeger.OlurNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["OLURNO"]));
                    pDeger.SetDegisenler(pDeger.SozlesmeTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SOZLESMETARIHI"]));
                    pDeger.SetDegisenler(pDeger.SozlesmeNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["SOZLESMENO"]));
                    pDeger.SetDegisenler(pDeger.TeminatTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["TEMINATTARIHI"]));
                    pDeger.SetDegisenler(pDeger.TeminatNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["TEMINATNO"]));
                    pDeger.SetDegisenler(pDeger.TeminatTutari = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TEMINATTUTARI"]));
                    pDeger.SetDegisenler(pDeger.KesinTeminatTutari = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["KESINTEMINATTUTARI"]));
                    pDeger.SetDegisenler(pDeger.FaliyetTuruId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["KIRAFALIYETTURUID"]));
                    pDeger.SetDegisenler(pDeger.GecikmeHesapTuru = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["GECIKMEHESAPTURU"]));
                    pDeger.SetDegisenler(pDeger.GecikmeOrani = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["GECIKMEORANI"]));
                    pDeger.SetDegisenler(pDeger.KdvPesinAlinirMi = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["KDVPESINALINIRMI"]));
                    pDeger.SetDegisenler(pDeger.Menkultanimid = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["KIRAMENKULTANIMIID"]));

                    // The audit columns (log number, first and last user, first and last date,
                    // link id) are read together with the business columns.
                    pDeger.SetDegisenler(pDeger.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    pDeger.SetDegisenler(pDeger.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    pDeger.SetDegisenler(pDeger.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    pDeger.SetDegisenler(pDeger.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    pDeger.SetDegisenler(pDeger.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    pDeger.SetDegisenler(pDeger.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return pDeger;
        }

        /// <summary>
        /// Inserts or updates the detail row for pIslem.BeyanId and returns the object it wrote; a
        /// BeyanId of 0 or below stops before any database access and returns an empty object that
        /// carries only the SonucAciklama message.
        /// </summary>
        public Kira.Lib.CLib.BvkBeyanDetayKiraCL Kayit(Kira.Lib.CLib.BvkBeyanDetayKiraCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            Kira.Lib.CLib.BvkBeyanDetayKiraCL pSonuc = new Kira.Lib.CLib.BvkBeyanDetayKiraCL();

            if (pIslem.BeyanId <= 0)
            {
                pSonuc.SonucAciklama = "Beyan Id tanımlı değil(BvkBeyanDetayKiraCI_Kayit)";
                return pSonuc;
            }

            string pCmd = "";
            // Only KayitVarmi is kept from this read; the next statement replaces pSonuc, so the
            // stored values are not merged into what gets written.
            pSonuc = (new BvkBeyanDetayKiraCI()).OkuId(pIslem.BeyanId);
            bool kayitVarMi = pSonuc.KayitVarmi;

            //Yeni Değerleri Atıyoruz...
            pSonuc = new Kira.Lib.CLib.BvkBeyanDetayKiraCL();
            pSonuc.SetDegisenler(pSonuc.BeyanId = pIslem.BeyanId);
            pSonuc.SetDegisenler(pSonuc.SozlesmeBaslamaTarihi = pIslem.SozlesmeBaslamaTarihi);
            pSonuc.SetDegisenler(pSonuc.SozlesmeBitisTarihi = pIslem.SozlesmeBitisTarihi);
            pSonuc.SetDegisenler(pSonuc.SozlesmeSonTarihi = pIslem.SozlesmeSonTarihi);
            pSonuc.SetDegisenler(pSonuc.NoterBilgisi = pIslem.NoterBilgisi);
            pSonuc.SetDegisenler(pSonuc.EncumenTarihi = pIslem.EncumenTarihi);
            pSonuc.SetDegisenler(pSonuc.EncumenNo = pIslem.EncumenNo);
            pSonuc.SetDegisenler(pSonuc.OlurTarihi = pIslem.OlurTarihi);
            pSonuc.SetDegisenler(pSonuc.OlurNo = pIslem.OlurNo);
            pSonuc.SetDegisenler(pSonuc.SozlesmeTarihi = pIslem.SozlesmeTarihi);
            pSonuc.SetDegisenler(pSonuc.SozlesmeNo = pIslem.SozlesmeNo);
            pSonuc.SetDegisenler(pSonuc.TeminatTarihi = pIslem.TeminatTarihi);
            pSonuc.SetDegisenler(pSonuc.TeminatNo = pIslem.TeminatNo);
            pSonuc.SetDegisenler(pSonuc.TeminatTutari = pIslem.TeminatTutari);
            pSonuc.SetDegisenler(pSonuc.KesinTeminatTutari = pIslem.KesinTeminatTutari);
            // FaliyetTuruId is copied only when it is positive; for example, 0 from the caller
            // means no assignment and no SetDegisenler call for that column.
            if (pIslem.FaliyetTuruId > 0)
                pSonuc.SetDegisenler(pSonuc.FaliyetTuruId = pIslem.FaliyetTuruId);
            pSonuc.SetDegisenler(pSonuc.GecikmeHesapTuru = pIslem.GecikmeHesapTuru);
            pSonuc.SetDegisenler(pSonuc.GecikmeOrani = pIslem.GecikmeOrani);
            pSonuc.SetDegisenler(pSonuc.KdvPesinAlinirMi = pIslem.KdvPesinAlinirMi);
            // Same rule as FaliyetTuruId: a Menkultanimid of 0 or below is left out.
            if (pIslem.Menkultanimid > 0)
                pSonuc.SetDegisenler(pSonuc.Menkultanimid = pIslem.Menkultanimid);

            pSonuc.SetDegisenler(pSonuc.LogIslemNo = pIslem.LogIslemNo);
            // The link id, last user and last date come from the request pIstek, so any values the
            // caller placed in pIslem for these fields are ignored.
            pSonuc.SetDegisenler(pSonuc.LinkId = pIstek.LinkNo);
            pSonuc.SetDegisenler(pSonuc.SonKayitKullaniciId = pIstek.KullaniciId);
            pSonuc.SetDegisenler(pSonuc.SonKayitTarihi = pIstek.SistemTarih);

            // This flag becomes true only after a command has run; if ExecuteNonQuery throws, the
            // exception leaves the method and no result object is returned.
            pSonuc.KayitEdildimi = false;

            if (kayitVarMi)
            {
                // This runs when OkuId found a row; the first-save user and date are never
                // assigned on this path.
                pCmd = pSonuc.GetUpdate();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(pCmd);
                pSonuc.KayitEdildimi = true;
            }

            if (!kayitVarMi)
            {
                // The first-save user and date are assigned only when the row is new, with the
                // same user and date as the last-save fields.
                pSonuc.SetDegisenler(pSonuc.IlkKayitKullaniciId = pIstek.KullaniciId);
                pSonuc.SetDegisenler(pSonuc.IlkKayitTarihi = pIstek.SistemTarih);
                pCmd = pSonuc.GetInsert();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(pCmd);
                pSonuc.KayitEdildimi = true;
            }
            return pSonuc;
        }
    }
}

/*
 * Reads and saves advertising-scope entries in the BVKKESKAPSAMREKLAM table through the static
 * VtIslem helper, with SQL text built by string concatenation and SqlVtIslem.SqlKolonEkle. OkuId
 * turns one row into a BvkKesKapsamReklamCL. OkuKey and Liste first select only IDs and then load
 * each full entry through OkuId. OkuSonReklamSira and ReklamBeyanKapsamBeyandanOku answer
 * per-detail queries. Kayit checks the referenced records, inserts a row when the entry is new,
 * and then writes the entry with an UPDATE built by GetUpdate, with the image bound as a BLOB
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using Oracle.DataAccess.Client;

using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

using Reklam.Lib.CLib;

namespace Reklam.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so every method builds its own SQL and DataTable and one instance can serve
    /// any number of calls.
    /// </summary>
    public class BvkKesKapsamReklamCI
    {
        /// <summary>
        /// KayitVarmi is set true only when a row is found; otherwise the object is returned as it
        /// was created, which is how callers such as Kayit detect a missing record.
        /// </summary>
        public BvkKesKapsamReklamCL OkuId(long id)
        {           
            BvkKesKapsamReklamCL pDeger = new BvkKesKapsamReklamCL();

            // The ID > 0 filter means an id of 0 or below never matches, so such ids also yield
            // the unfilled entity.
            string strSQL = "Select * FROM BVKKESKAPSAMREKLAM WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dtTablo = new DataTable();
            dtTablo = VtIslem.ExecuteReader(strSQL); ;

            if (dtTablo.Rows.Count > 0)
            {
                // Every row is copied into the same object, so if several rows came back the last
                // one read would win.
                for (int i = 0; i < dtTablo.Rows.Count; i++)
                {
                    pDeger.KayitVarmi = true;
                    // Each value is assigned inside the SetDegisenler call, the same marking Kayit
                    // relies on before GetUpdate builds its UPDATE.
                    pDeger.SetDegisenler(pDeger.Id = ObjeDonustur.KentDbLong(dtTablo.Rows[i]["ID"]));
                    // The parent detail key is read from BVKKESDETAYREKLAMID, the column OkuKey,
                    // Liste and Kayit use to tie an entry to its detail record.
                    pDeger.SetDegisenler(pDeger.BvkKesDetayReklamBeyanId = ObjeDonustur.KentDbLong(dtTablo.Rows[i]["BVKKESDETAYREKLAMID"]));
                    pDeger.SetDegisenler(pDeger.ReklamSira = ObjeDonustur.KentDbInt(dtTablo.Rows[i]["REKLAMSIRA"]));
                    pDeger.SetDegisenler(pDeger.FiyatGrubuId = ObjeDonustur.KentDbLong(dtTablo.Rows[i]["SBTFIYATGRUBUID"]));
                    pDeger.SetDegisenler(pDeger.VergiKalemiId = ObjeDonustur.KentDbLong(dtTablo.Rows[i]["SBTVERGIKALEMIID"]));
                    pDeger.SetDegisenler(pDeger.Aciklama = ObjeDonustur.KentDbString(dtTablo.Rows[i]["ACIKLAMA"]));
                    pDeger.SetDegisenler(pDeger.Ebat1 = ObjeDonustur.KentDbDecimal(dtTablo.Rows[i]["EBAT1"]));
                    pDeger.SetDegisenler(pDeger.Ebat2 = ObjeDonustur.KentDbDecimal(dtTablo.Rows[i]["EBAT2"]));
                    pDeger.SetDegisenler(pDeger.HesaplananAlan = ObjeDonustur.KentDbDecimal(dtTablo.Rows[i]["HESAPLANANALAN"]));
                    pDeger.SetDegisenler(pDeger.Yuvarlama = ObjeDonustur.KentDbDecimal(dtTablo.Rows[i]["YUVARLAMA"]));
                    pDeger.SetDegisenler(pDeger.MuafAlan = ObjeDonustur.KentDbDecimal(dtTablo.Rows[i]["MUAFALAN"]));
                    pDeger.SetDegisenler(pDeger.ReklamAlani = ObjeDonustur.KentDbDecimal(dtTablo.Rows[i]["REKLAMALANI"]));
                    pDeger.SetDegisenler(pDeger.Yon = ObjeDonustur.KentDbInt(dtTablo.Rows[i]["YON"]));
                    pDeger.SetDegisenler(pDeger.Adet = ObjeDonustur.KentDbInt(dtTablo.Rows[i]["ADET"]));
                    pDeger.SetDegisenler(pDeger.ToplamAlan = ObjeDonustur.KentDbDecimal(dtTablo.Rows[i]["TOPLAMALAN"]));
                    pDeger.SetDegisenler(pDeger.BeyanTarihi = ObjeDonustur.KentDbDate(dtTablo.Rows[i]["BEYANTARIHI"]));
                    pDeger.SetDegisenler(pDeger.BaslamaTarihi = ObjeDonustur.KentDbDate(dtTablo.Rows[i]["BASLAMATARIHI"]));
                    pDeger.SetDegisenler(pDeger.AsilisTarihi = ObjeDonustur.KentDbDate(dtTablo.Rows[i]["ASILISTARIHI"]));
                    pDeger.SetDegisenler(pDeger.BitisTarihi = ObjeDonustur.KentDbDate(dtTablo.Rows[i]["BITISTARIHI"]));
                    pDeger.SetDegisenler(pDeger.BitisNedeni = ObjeDonustur.KentDbString(dtTablo.Rows[i]["BITISNEDENI"]));
                    // The image bypasses ObjeDonustur; the as cast gives null when the column
                    // holds DBNull or anything other than a byte array.
                    pDeger.SetDegisenler(pDeger.ReklamGoruntusu = dtTablo.Rows[i]["REKLAMGORUNTUSU"] as byte[]);
                    pDeger.SetDegisenler(pDeger.LogIslemNo = ObjeDonustur.KentDbString(dtTablo.Rows[i]["LOGISLEMNO"]));
                    pDeger.SetDegisenler(pDeger.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtTablo.Rows[i]["ILKKAYITKULLANICIID"]));
                    pDeger.SetDegisenler(pDeger.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtTablo.Rows[i]["SONKAYITKULLANICIID"]));
                    pDeger.SetDegisenler(pDeger.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtTablo.Rows[i]["ILKKAYITTARIHI"]));
                    pDeger.SetDegisenler(pDeger.SonKayitTarihi = ObjeDonustur.KentDbDate(dtTablo.Rows[i]["SONKAYITTARIHI"]));
                    pDeger.SetDegisenler(pDeger.LinkId = ObjeDonustur.KentDbLong(dtTablo.Rows[i]["LINKID"]));
                }
            }

            return pDeger;
        }
             
        /// <summary>
        /// Looks an entry up by its detail id and sequence pair: one query for the ID, then a
        /// second through OkuId for the full row. No match returns an unfilled entity, and with
        /// several matches the last ID loaded wins.
        /// </summary>
        public BvkKesKapsamReklamCL OkuKey(long beyanId, int reklamSira)
        {
            BvkKesKapsamReklamCL angKayit = new BvkKesKapsamReklamCL();

            String acKomut = "Select ID FROM BVKKESKAPSAMREKLAM WHERE ID > 0  AND BVKKESDETAYREKLAMID = " + SqlVtIslem.SqlKolonEkle(beyanId)
                                                  + " AND REKLAMSIRA = " + SqlVtIslem.SqlKolonEkle(reklamSira);


            DataTable adwTablo = new DataTable();
            adwTablo = VtIslem.ExecuteReader(acKomut); ;

            if (adwTablo.Rows.Count > 0)
            {
                for (int i = 0; i < adwTablo.Rows.Count; i++)
                {
                    angKayit = OkuId(ObjeDonustur.KentLong(adwTablo.Rows[i]["ID"]));
                }
            }
            return angKayit;
        }

        public long OkuSonReklamSira(long detayreklemId)
        {
            long sonuc = 0;
            // NVL turns the MAX of an empty set into 0; for a detail whose entries have sequences
            // 1, 2 and 5 the result is 5, for a detail with none it is 0.
            String acKomut = "Select NVL(MAX(REKLAMSIRA),0) AS SONSIRA FROM BVKKESKAPSAMREKLAM WHERE ID > 0  AND BVKKESDETAYREKLAMID = " + SqlVtIslem.SqlKolonEkle(detayreklemId);
            

            DataTable adwTablo = new DataTable();
            adwTablo = VtIslem.ExecuteReader(acKomut); ;

            // An aggregate without GROUP BY returns exactly one row, so the loop body runs once.
            if (adwTablo.Rows.Count > 0)
            {
                for (int i = 0; i < adwTablo.Rows.Count; i++)
                {
                    sonuc=ObjeDonustur.KentLong(adwTablo.Rows[i]["SONSIRA"]);                   
                }
            }
            return sonuc;
        }

        /// <summary>
        /// Runs one query for the IDs and then one OkuId query per ID, so a detail with ten entries
        /// costs eleven round trips. Without ORDER BY the list order is whatever the database
        /// returns; no match gives an empty list.
        /// </summary>
        public List<BvkKesKapsamReklamCL> Liste(long detayreklemId)
        {
            // This initial object is replaced on every pass, and each list element is the distinct
            // object OkuId returned.
            BvkKesKapsamReklamCL angKayit = new BvkKesKapsamReklamCL();
            List<BvkKesKapsamReklamCL> angListe = new List<BvkKesKapsamReklamCL>();

            long angId = 0;
            string strSQL = "Select ID FROM BVKKESKAPSAMREKLAM WHERE ID > 0  AND BVKKESDETAYREKLAMID = " + SqlVtIslem.SqlKolonEkle(detayreklemId);


            DataTable dtTablo = new DataTable();
            dtTablo = VtIslem.ExecuteReader(strSQL); ;

            
            if (dtTablo.Rows.Count > 0)
            {
                for (int i = 0; i < dtTablo.Rows.Count; i++)
                {
                    angKayit = OkuId(ObjeDonustur.KentLong(dtTablo.Rows[i]["ID"]));

                    angListe.Add(angKayit);
                }
            }

            return angListe;
        }
        /// <summary>
        /// Returns every column of the entries plus FIYATGRUBUADI and VERGIADI, sorted by
        /// REKLAMSIRA. The inner joins drop any entry whose price-group or tax-item id has no
        /// matching row, and unlike the other reads there is no ID &gt; 0 filter.
        /// </summary>
        public DataTable ReklamBeyanKapsamBeyandanOku(long paramReklamId)
        {
            DataTable dtSonuc = new DataTable();

            string strSQL = @" SELECT V.*,FG.ADI FIYATGRUBUADI,VG.ADI VERGIADI FROM BVKKESKAPSAMREKLAM V
                      INNER JOIN  SBTFIYATGRUBU FG ON V.SBTFIYATGRUBUID=FG.ID
                      INNER JOIN SBTVERGIKALEMI VG ON V.SBTVERGIKALEMIID=VG.ID ";

            strSQL += " WHERE V.BVKKESDETAYREKLAMID = " + SqlVtIslem.SqlKolonEkle(paramReklamId);

            strSQL += " ORDER BY V.REKLAMSIRA";

            dtSonuc = VtIslem.ExecuteReader(strSQL);

            // A DataTable needs a non-empty TableName before it can be XML-serialized, so it is
            // named before being returned.
            dtSonuc.TableName = "REKLAMSIRA";
            return dtSonuc;
        }
        /// <summary>
        /// The checks run in order and the first failure returns a fresh entity carrying only
        /// SonucAciklama, with KayitEdildimi not set true and nothing written to the table.
        /// </summary>
        public BvkKesKapsamReklamCL Kayit(BvkKesKapsamReklamCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            BvkKesKapsamReklamCL pSonuc = new BvkKesKapsamReklamCL();


            BvkKesDetayReklamCL detayreklemKayit = (new BvkKesDetayReklamCI()).OkuId(pIslem.BvkKesDetayReklamBeyanId);
            if (!detayreklemKayit.KayitVarmi)
            {
                pSonuc.SonucAciklama = "Beyan tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pSonuc;
            }

            // Only a negative total is rejected; a total of 0 passes.
            if (ObjeDonustur.KentDecimal(pIslem.ToplamAlan) < 0)
            {
                pSonuc.SonucAciklama = "Toplam alan tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pSonuc;
            }

            // Only the declaration and start dates are required; the hanging and end dates are not
            // checked here.
            if (!ObjeDonustur.KentIsDate(pIslem.BeyanTarihi))
            {
                pSonuc.SonucAciklama = "Beyan tarihi tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pSonuc;
            }
            if (!ObjeDonustur.KentIsDate(pIslem.BaslamaTarihi))
            {
                pSonuc.SonucAciklama = "Başlama tarihi tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pSonuc;
            }

            // Requiring existing tax-item and price-group records keeps saved entries visible to
            // the inner joins in ReklamBeyanKapsamBeyandanOku.
            SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL vergiKalemiKayit = (new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI()).OkuId(pIslem.VergiKalemiId);
            if (!vergiKalemiKayit.KayitVarmi)
            {
                pSonuc.SonucAciklama = "Vergi Kalemi tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pSonuc;
            }
            SabitTanitimlar.Lib.CLib.SbtFiyatGrubuCL sbtFiyatGrubuKayit = (new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI()).OkuId(pIslem.FiyatGrubuId);
            if (!sbtFiyatGrubuKayit.KayitVarmi)
            {
                pSonuc.SonucAciklama = "Fiyat Grubu tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pSonuc;
            }

            string strSQL = "";

            pSonuc = new BvkKesKapsamReklamCL();

            bool bYeniKayit = false;
            long lgId = pIslem.Id;
            // A negative Id leaves bYeniKayit false but is not 0, so it skips the insert below and
            // goes straight to the update.
            if (lgId > 0)
            {
                bYeniKayit = true;
            }

            // From here pSonuc is the caller's own object, so every field set below also changes
            // pIslem; the entity created just above is dropped.
            pSonuc = pIslem;
            // LogIslemNo is assigned to itself only so that SetDegisenler marks it as changed.
            pSonuc.SetDegisenler(pSonuc.LogIslemNo = pIslem.LogIslemNo);
            // Link number, last user and last date always come from the request, replacing
            // whatever the client sent.
            pSonuc.SetDegisenler(pSonuc.LinkId = pIstek.LinkNo);
            pSonuc.SetDegisenler(pSonuc.SonKayitKullaniciId = pIstek.KullaniciId);
            pSonuc.SetDegisenler(pSonuc.SonKayitTarihi = pIstek.SistemTarih);            
            pSonuc.KayitEdildimi = false;


            // Taking the first-record user and date out of the change set keeps the UPDATE from
            // overwriting them; they are written only by the insert.
            pSonuc.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            pSonuc.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // Only an Id of 0 creates a new row. A positive Id skips this block and goes straight
            // to the update below. VtDorlezaId takes MAX+1 as Id (IdArttirKeyArttir) and the detail
            // id plus REKLAMSIRA as key columns, and inserts the listed columns. Its PkValue and
            // UiValue then become the entry's Id and ReklamSira.
            if (!bYeniKayit && lgId == 0)
            {
                KentIdReturn vReturn = new KentIdReturn();
                vReturn = VtIslem.VtDorlezaId("BVKKESKAPSAMREKLAM",
                  new KentColumn { ColAd = "ID", ColValue = 0 },
                  KentIdIslemTuru.IdArttirKeyArttir,
                  new List<KentColumn>
                  {
                      new KentColumn{ColAd="BVKKESDETAYREKLAMID",ColValue=pSonuc.BvkKesDetayReklamBeyanId },
                      new KentColumn{ColAd="REKLAMSIRA",ColValue=pSonuc.ReklamSira },
                  },
                   new List<KentColumn>
                {
                    new KentColumn{ColAd="SBTFIYATGRUBUID",ColValue=pSonuc.FiyatGrubuId },
                    new KentColumn{ColAd="SBTVERGIKALEMIID",ColValue=pSonuc.VergiKalemiId },
                    new KentColumn{ColAd="EBAT1",ColValue=pSonuc.Ebat1 },
                    new KentColumn{ColAd="EBAT2",ColValue=pSonuc.Ebat2 },
                    new KentColumn{ColAd="HESAPLANANALAN",ColValue=pSonuc.HesaplananAlan },
                    new KentColumn{ColAd="YUVARLAMA",ColValue=pSonuc.Yuvarlama },
                    new KentColumn{ColAd="MUAFALAN",ColValue=pSonuc.MuafAlan },
                    new KentColumn{ColAd="REKLAMALANI",ColValue=pSonuc.ReklamAlani },
                    new KentColumn{ColAd="YON",ColValue=pSonuc.Yon },
                    new KentColumn{ColAd="ADET",ColValue=pSonuc.Adet },
                    new KentColumn{ColAd="TOPLAMALAN",ColValue=pSonuc.ToplamAlan },
                    new KentColumn{ColAd="BASLAMATARIHI",ColValue=pSonuc.BaslamaTarihi },
                    new KentColumn{ColAd="ILKKAYITKULLANICIID",ColValue=pIstek.KullaniciId },
                    new KentColumn{ColAd="ILKKAYITTARIHI",ColValue=pIstek.SistemTarih },
                    new KentColumn{ColAd="SONKAYITKULLANICIID",ColValue=pIstek.KullaniciId },
                    new KentColumn{ColAd="SONKAYITTARIHI",ColValue=pIstek.SistemTarih },
                    new KentColumn{ColAd="LOGISLEMNO",ColValue=pIslem.LogIslemNo }

                });
                pSonuc.SetDegisenler(pSonuc.Id = vReturn.PkValue);                
                pSonuc.SetDegisenler(pSonuc.ReklamSira = ObjeDonustur.KentInt(vReturn.UiValue));                
            }

            // Both paths end in this UPDATE. ACIKLAMA, BEYANTARIHI, ASILISTARIHI, BITISTARIHI,
            // BITISNEDENI and the image are not in the insert list, so for a new row they can only
            // reach the table through this statement.
            strSQL = pSonuc.GetUpdate();

            List<OracleParameter> oParams = new List<OracleParameter>();
            // The image goes in as a typed BLOB parameter rather than as text in the SQL, and its
            // name has to match the placeholder in the statement GetUpdate builds.
            OracleParameter oParam = new OracleParameter();                       
            oParam.OracleDbType = OracleDbType.Blob;
            oParam.ParameterName = "pREKLAMGORUNTUSU";
            oParam.Value = pIslem.ReklamGoruntusu;
            oParams.Add(oParam);
            VtIslem.ExecuteNonQuery(strSQL, oParams);

            // This flag is set only after ExecuteNonQuery returns; if that call throws, the
            // exception propagates and the flag stays false on the caller's object.
            pSonuc.KayitEdildimi = true;
            return pSonuc;
        }
    }
}

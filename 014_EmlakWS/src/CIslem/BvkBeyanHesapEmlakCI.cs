/*
 * Reads and writes rows of the BVKBEYANHESAPEMLAK table through BvkBeyanHesapEmlakCL objects, with
 * rows keyed by a BVKBEYANID and YILI pair and identified by ID. The read methods build SQL text
 * by joining in values passed through SqlVtIslem.SqlKolonEkle and run it with
 * VtIslem.ExecuteReader. OkuKey turns a (declaration id, year) pair into an ID and then hands off
 * to OkuId to load the whole row. Kayit and KayitDevir go through a list and copy each item into a
 * fresh object. When an item has no positive Id they create the row first and take its generated
 * key, and in every case they then run the text from GetUpdate through ExecuteNonQuery. The class
 * holds no state, so each call works only on its arguments and the table.
 */
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Emlak.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace Emlak.WS.CIslem
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls. Each method makes its own
    /// database round trips and shares nothing with the others except the table.
    /// </summary>
    public class BvkBeyanHesapEmlakCI
    {
        /// <summary>
        /// Loads every column of the row with the given ID into a new BvkBeyanHesapEmlakCL. When no
        /// row matches, the caller gets the untouched new instance, and this method does not set
        /// KayitVarmi on it. Callers should therefore test KayitVarmi rather than null to tell a
        /// hit from a miss.
        /// </summary>
        public BvkBeyanHesapEmlakCL OkuId(long id)
        {
            BvkBeyanHesapEmlakCL Out = new BvkBeyanHesapEmlakCL();
            // The ID > 0 term means an id of 0 or below can never match. For example, OkuId(0)
            // runs the query, gets 0 rows, and returns a fresh object whose KayitVarmi this method
            // never touched.
            string strSql = "Select * FROM BVKBEYANHESAPEMLAK WHERE ID > 0 " +
               "AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            DataTable dtbl = new DataTable();
            dtbl = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            if (dtbl.Rows.Count > 0)
            {
                // Every pass writes onto the same object, so if several rows came back, the values
                // of the last row read are the ones returned.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // Set only inside the loop, so it becomes true exactly when at least one row
                    // was read.
                    Out.KayitVarmi = true;
                    // The assignment inside the call both stores the converted value on the
                    // property and passes that same value to SetDegisenler, all in one statement.
                    // Every column below follows this pattern.
                    Out.SetDegisenler(Out.Id = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ID"]));
                    Out.SetDegisenler(Out.BeyanId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["BVKBEYANID"]));
                    Out.SetDegisenler(Out.Yili = ObjeDonustur.KentDbInt(dtbl.Rows[i]["YILI"]));
                    Out.SetDegisenler(Out.TapuMudPafta = ObjeDonustur.KentDbString(dtbl.Rows[i]["TAPUMUDPAFTA"]));
                    Out.SetDegisenler(Out.TapuMudAda = ObjeDonustur.KentDbLong(dtbl.Rows[i]["TAPUMUDADA"]));
                    Out.SetDegisenler(Out.TapuMudParsel = ObjeDonustur.KentDbString(dtbl.Rows[i]["TAPUMUDPARSEL"]));
                    Out.SetDegisenler(Out.TapuCiltNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["TAPUCILTNO"]));
                    Out.SetDegisenler(Out.TapuSayfaNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["TAPUSAYFANO"]));
                    Out.SetDegisenler(Out.BinaArsaAlani = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["BINAARSAALANI"]));
                    Out.SetDegisenler(Out.BagimsizArsaPay = ObjeDonustur.KentDbLong(dtbl.Rows[i]["BAGIMSIZBOLUMARSAPAY"]));
                    Out.SetDegisenler(Out.BagimsizArsaPayda = ObjeDonustur.KentDbLong(dtbl.Rows[i]["BAGIMSIZBOLUMARSAPAYDA"]));
                    Out.SetDegisenler(Out.BagimsizArsaAlani = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["BAGIMSIZBOLUMARSAALANI"]));
                    Out.SetDegisenler(Out.ArsaPay = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ARSAPAY"]));
                    Out.SetDegisenler(Out.ArsaPayda = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ARSAPAYDA"]));
                    Out.SetDegisenler(Out.ArsaAlani = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["ARSAALANI"]));
                    Out.SetDegisenler(Out.BinadistandisaAlani = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["BINADISTANDISAALAN"]));
                    Out.SetDegisenler(Out.DistandisaPay = ObjeDonustur.KentDbLong(dtbl.Rows[i]["DISTANDISAPAY"]));
                    Out.SetDegisenler(Out.DistandisaPayda = ObjeDonustur.KentDbLong(dtbl.Rows[i]["DISTANDISAPAYDA"]));
                    Out.SetDegisenler(Out.DistandisaAlani = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["DISTANDISAALANI"]));
                    Out.SetDegisenler(Out.SbtKullanimTuruId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTKULLANIMTURUID"]));
                    Out.SetDegisenler(Out.SbtInsaatTuruId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTINSAATTURUID"]));
                    Out.SetDegisenler(Out.SbtInsaatSinifiId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTINSAATSINIFIID"]));
                    Out.SetDegisenler(Out.SbtAraziTipiId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTARAZITIPIID"]));
                    Out.SetDegisenler(Out.Mevki = ObjeDonustur.KentDbString(dtbl.Rows[i]["MEVKI"]));
                    // The flag columns KALORIFERVARMI, ASANSORVARMI, INSAATMALIYETBEDELITURU,
                    // BEYANTURU and HAZINEARAZISIMI go through KentInt, not the KentDb* converters
                    // used for the rest. The property is spelled KaloroferVarmi while the column
                    // is KALORIFERVARMI, so keep both spellings as they are when editing.
                    Out.SetDegisenler(Out.KaloroferVarmi = ObjeDonustur.KentInt(dtbl.Rows[i]["KALORIFERVARMI"]));
                    Out.SetDegisenler(Out.AsansorVarmi = ObjeDonustur.KentInt(dtbl.Rows[i]["ASANSORVARMI"]));
                    // The property MuafiyetId maps to the column SBTMUAFIYETID. The write methods
                    // use that same column name when they clear a zero MuafiyetId.
                    Out.SetDegisenler(Out.MuafiyetId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTMUAFIYETID"]));
                    Out.SetDegisenler(Out.MuafiyetOran = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["MUAFIYETORAN"]));
                    Out.SetDegisenler(Out.IktisapTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["IKTISAPTARIHI"]));
                    Out.SetDegisenler(Out.InsaatMaliyetBedeliTuru = ObjeDonustur.KentInt(dtbl.Rows[i]["INSAATMALIYETBEDELITURU"]));
                    Out.SetDegisenler(Out.BeyanTuru = ObjeDonustur.KentInt(dtbl.Rows[i]["BEYANTURU"]));
                    Out.SetDegisenler(Out.HazineArazisiMi = ObjeDonustur.KentInt(dtbl.Rows[i]["HAZINEARAZISIMI"]));
                    Out.SetDegisenler(Out.BinaBitisTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["BINABITISTARIHI"]));
                    Out.SetDegisenler(Out.KisitlilikBaslangicTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["KISITLILIKBASLANGICTARIHI"]));
                    Out.SetDegisenler(Out.KisitlilikBitisTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["KISITLILIKBITISTARIHI"]));
                    Out.SetDegisenler(Out.TapuBagimsizBolumNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["TAPUBAGIMSIZBOLUMNO"]));

                    // The cost and amount columns start here. Kalorifer and Asansor read the
                    // KALORIFERTUTARI and ASANSORTUTARI amounts, which are separate from the
                    // KALORIFERVARMI and ASANSORVARMI flags above.
                    Out.SetDegisenler(Out.InsaatMaliyetFiyati = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["INSAATMALIYETFIYATI"]));
                    Out.SetDegisenler(Out.InsaatMaliyetBedeli = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["INSAATMALIYETBEDELI"]));
                    Out.SetDegisenler(Out.Kalorifer = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["KALORIFERTUTARI"]));
                    Out.SetDegisenler(Out.Asansor = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["ASANSORTUTARI"]));
                    Out.SetDegisenler(Out.InsaatToplamMaliyeti = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["INSAATTOPLAMMALIYETI"]));
                    Out.SetDegisenler(Out.AsinmaTutari = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["ASINMATUTARI"]));
                    Out.SetDegisenler(Out.BinaInsaatMaliyetBedeli = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["BINAINSAATMALIYETBEDELI"]));
                    Out.SetDegisenler(Out.ArsaBedeli = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["ARSABEDELI"]));
                    Out.SetDegisenler(Out.ArsaFiyati = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["ARSAFIYATI"]));
                    Out.SetDegisenler(Out.AsgariBeyanTutari = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["ASGARIBEYANTUTARI"]));
                    Out.SetDegisenler(Out.AraziFiyati = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["ARAZIFIYATI"]));
                    Out.SetDegisenler(Out.AraziTutari = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["ARAZITUTARI"]));
                    Out.SetDegisenler(Out.RayicBedel = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["RAYICBEDEL"]));
                    Out.SetDegisenler(Out.HesaplananVergiMatrahi = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["HESAPLANANVERGIMATRAHI"]));
                    Out.SetDegisenler(Out.HesaplananVergiMuafiyeti = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["HESAPLANANVERGIMUAFIYETI"]));
                    Out.SetDegisenler(Out.VergiMatrahi = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["VERGIMATRAHI"]));
                    Out.SetDegisenler(Out.VergiTutari = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["VERGITUTARI"]));

                    Out.SetDegisenler(Out.MuafEmekli = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["MUAFEMEKLI"]));
                    Out.SetDegisenler(Out.MuafYeniBina = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["MUAFYENIBINA"]));
                    Out.SetDegisenler(Out.MuafArazi = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["MUAFARAZI"]));
                    Out.SetDegisenler(Out.MuafKisitlilik = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["MUAFKISITLILIK"]));
                    Out.SetDegisenler(Out.MuafBeyan = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["MUAFBEYAN"]));
                    Out.SetDegisenler(Out.MuafYili = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["MUAFYILI"]));
                    Out.SetDegisenler(Out.MuafSure = ObjeDonustur.KentDbDecimal(dtbl.Rows[i]["MUAFSURE"]));

                    Out.SetDegisenler(Out.Nitelik = ObjeDonustur.KentDbString(dtbl.Rows[i]["NITELIK"]));
                    Out.SetDegisenler(Out.LogIslemNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["LOGISLEMNO"]));

                    // The audit columns and LINKID are read back as stored. In the write methods,
                    // LinkId, SonKayitKullaniciId and SonKayitTarihi come from the ServisIstek,
                    // not from the item being saved.
                    Out.SetDegisenler(Out.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    Out.SetDegisenler(Out.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SONKAYITKULLANICIID"]));
                    Out.SetDegisenler(Out.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["ILKKAYITTARIHI"]));
                    Out.SetDegisenler(Out.SonKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["SONKAYITTARIHI"]));
                    Out.SetDegisenler(Out.LinkId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["LINKID"]));
                }
            }
            return Out;
        }

        /// <summary>
        /// Finds the row for a declaration id and year and returns it fully loaded through OkuId.
        /// This costs two queries: one for the ID and one for the columns. With no match, the fresh
        /// object comes back unchanged.
        /// </summary>
        public BvkBeyanHesapEmlakCL OkuKey(long pBeyanId, int pYili)
        {
            BvkBeyanHesapEmlakCL Out = new BvkBeyanHesapEmlakCL();
            string strSql = "Select ID FROM BVKBEYANHESAPEMLAK WHERE ID > 0 " +
                    " AND BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBeyanId) +
                    " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pYili);
            DataTable dtbl = new DataTable();
            dtbl = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            if (dtbl.Rows.Count > 0)
            {
                // Without an ORDER BY, if more than one ID matched, each one is loaded in turn and
                // only the last load is kept. For example, IDs 7 and 9 for the same pair returned
                // in that order would run OkuId(7), then OkuId(9), and return row 9.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // The ID is converted with KentLong and passed straight to OkuId, whose own ID
                    // > 0 filter decides whether a row is found.
                    Out = OkuId(ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                }
            }
            return Out;
        }

        /// <summary>
        /// Returns the highest YILI stored for one declaration, or 0 when the declaration has no
        /// rows in this table.
        /// </summary>
        public int OkuSonYili(long beyanId)
        {
            int Out = 0;
            // MAX over no rows yields NULL, and NVL turns that into 0. An aggregate without GROUP
            // BY returns exactly one row, so the loop below runs once. For example, rows with YILI
            // 10 and 12 give 12, and no rows give 0.
            string strSql = "Select NVL(MAX(YILI),0) AS SONYILI FROM BVKBEYANHESAPEMLAK WHERE ID > 0 " +
                    " AND BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanId);
            DataTable dtbl = new DataTable();
            dtbl = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    Out = ObjeDonustur.KentInt(dtbl.Rows[i]["SONYILI"]);
                }
            }
            return Out;
        }

        /// <summary>
        /// Saves each item of pIslem under declaration pBeyanId. An item whose Id is not positive
        /// gets a row inserted first, and then every item gets an update built from the copied
        /// values. The items in pIslem are only read: the generated Id and KayitEdildimi land on an
        /// internal copy, so the caller does not get the new keys back. The returned string is
        /// empty on every path.
        /// </summary>
        public string Kayit(List<BvkBeyanHesapEmlakCL> pIslem, long pBeyanId, ServisIstek pIstek)
        {
            string Out = "";
            BvkBeyanHesapEmlakCL Eleman = new BvkBeyanHesapEmlakCL();

            foreach (BvkBeyanHesapEmlakCL Data in pIslem)
            {
                string SqlKolon = "";
                // Only a positive Id counts as an existing row, so both 0 and negative ids take
                // the insert path below.
                bool kayitVarmi = (Data.Id > 0) ? true : false;
                long outId = 0;
                KentIdReturn outReturn = new KentIdReturn();

                #region Alanlar
                // A new object per item ensures that values passed to SetDegisenler for one item
                // cannot carry over into the next item's update text.
                Eleman = new BvkBeyanHesapEmlakCL();
                Eleman.SetDegisenler(Eleman.Id = Data.Id);
                // The parameter is used instead of Data.BeyanId, so every item in the list is
                // saved under the same declaration whatever it carried.
                Eleman.SetDegisenler(Eleman.BeyanId = pBeyanId);
                Eleman.SetDegisenler(Eleman.Yili = Data.Yili);
                Eleman.SetDegisenler(Eleman.InsaatMaliyetFiyati = Data.InsaatMaliyetFiyati);
                Eleman.SetDegisenler(Eleman.InsaatMaliyetBedeli = Data.InsaatMaliyetBedeli);
                Eleman.SetDegisenler(Eleman.Kalorifer = Data.Kalorifer);
                Eleman.SetDegisenler(Eleman.Asansor = Data.Asansor);
                Eleman.SetDegisenler(Eleman.InsaatToplamMaliyeti = Data.InsaatToplamMaliyeti);
                Eleman.SetDegisenler(Eleman.AsinmaTutari = Data.AsinmaTutari);
                Eleman.SetDegisenler(Eleman.BinaInsaatMaliyetBedeli = Data.BinaInsaatMaliyetBedeli);
                Eleman.SetDegisenler(Eleman.ArsaBedeli = Data.ArsaBedeli);
                Eleman.SetDegisenler(Eleman.ArsaFiyati = Data.ArsaFiyati);
                Eleman.SetDegisenler(Eleman.AsgariBeyanTutari = Data.AsgariBeyanTutari);
                Eleman.SetDegisenler(Eleman.AraziFiyati = Data.AraziFiyati);
                Eleman.SetDegisenler(Eleman.AraziTutari = Data.AraziTutari);
                Eleman.SetDegisenler(Eleman.RayicBedel = Data.RayicBedel);
                Eleman.SetDegisenler(Eleman.HesaplananVergiMatrahi = Data.HesaplananVergiMatrahi);
                Eleman.SetDegisenler(Eleman.HesaplananVergiMuafiyeti = Data.HesaplananVergiMuafiyeti);
                Eleman.SetDegisenler(Eleman.VergiMatrahi = Data.VergiMatrahi);
                Eleman.SetDegisenler(Eleman.VergiTutari = Data.VergiTutari);
                Eleman.SetDegisenler(Eleman.MuafKisitlilik = Data.MuafKisitlilik);
                Eleman.SetDegisenler(Eleman.MuafEmekli = Data.MuafEmekli);
                Eleman.SetDegisenler(Eleman.MuafYeniBina = Data.MuafYeniBina);
                Eleman.SetDegisenler(Eleman.MuafArazi = Data.MuafArazi);
                Eleman.SetDegisenler(Eleman.MuafBeyan = Data.MuafBeyan);
                Eleman.SetDegisenler(Eleman.TapuCiltNo = Data.TapuCiltNo);
                Eleman.SetDegisenler(Eleman.TapuSayfaNo = Data.TapuSayfaNo);
                Eleman.SetDegisenler(Eleman.TapuMudPafta = Data.TapuMudPafta);
                Eleman.SetDegisenler(Eleman.TapuMudAda = Data.TapuMudAda);
                Eleman.SetDegisenler(Eleman.TapuMudParsel = Data.TapuMudParsel);
                Eleman.SetDegisenler(Eleman.BinaArsaAlani = Data.BinaArsaAlani);
                Eleman.SetDegisenler(Eleman.BagimsizArsaPay = Data.BagimsizArsaPay);
                Eleman.SetDegisenler(Eleman.BagimsizArsaPayda = Data.BagimsizArsaPayda);
                Eleman.SetDegisenler(Eleman.BagimsizArsaAlani = Data.BagimsizArsaAlani);
                Eleman.SetDegisenler(Eleman.ArsaPay = Data.ArsaPay);
                Eleman.SetDegisenler(Eleman.ArsaPayda = Data.ArsaPayda);
                Eleman.SetDegisenler(Eleman.ArsaAlani = Data.ArsaAlani);
                Eleman.SetDegisenler(Eleman.BinadistandisaAlani = Data.BinadistandisaAlani);
                Eleman.SetDegisenler(Eleman.DistandisaPay = Data.DistandisaPay);
                Eleman.SetDegisenler(Eleman.DistandisaPayda = Data.DistandisaPayda);
                Eleman.SetDegisenler(Eleman.DistandisaAlani = Data.DistandisaAlani);
                Eleman.SetDegisenler(Eleman.SbtKullanimTuruId = Data.SbtKullanimTuruId);
                Eleman.SetDegisenler(Eleman.SbtInsaatTuruId = Data.SbtInsaatTuruId);
                Eleman.SetDegisenler(Eleman.SbtInsaatSinifiId = Data.SbtInsaatSinifiId);
                Eleman.SetDegisenler(Eleman.SbtAraziTipiId = Data.SbtAraziTipiId);
                Eleman.SetDegisenler(Eleman.MuafiyetId = Data.MuafiyetId);
                Eleman.SetDegisenler(Eleman.Mevki = Data.Mevki);
                Eleman.SetDegisenler(Eleman.MuafYili = Data.MuafYili);
                Eleman.SetDegisenler(Eleman.MuafSure = Data.MuafSure);
                Eleman.SetDegisenler(Eleman.Nitelik = Data.Nitelik);
                Eleman.SetDegisenler(Eleman.KaloroferVarmi = Data.KaloroferVarmi);
                Eleman.SetDegisenler(Eleman.AsansorVarmi = Data.AsansorVarmi);
                Eleman.SetDegisenler(Eleman.InsaatMaliyetBedeliTuru = Data.InsaatMaliyetBedeliTuru);
                Eleman.SetDegisenler(Eleman.IktisapTarihi = Data.IktisapTarihi);
                Eleman.SetDegisenler(Eleman.BeyanTuru = Data.BeyanTuru);
                Eleman.SetDegisenler(Eleman.HazineArazisiMi = Data.HazineArazisiMi);
                Eleman.SetDegisenler(Eleman.BinaBitisTarihi = Data.BinaBitisTarihi);
                Eleman.SetDegisenler(Eleman.KisitlilikBaslangicTarihi = Data.KisitlilikBaslangicTarihi);
                Eleman.SetDegisenler(Eleman.KisitlilikBitisTarihi = Data.KisitlilikBitisTarihi);
                Eleman.SetDegisenler(Eleman.TapuBagimsizBolumNo = Data.TapuBagimsizBolumNo);
                Eleman.SetDegisenler(Eleman.RayicBedel = Data.RayicBedel);
                // Lookup ids equal to 0 are passed by column name to SetDegisenlerBosalt. Each
                // check runs after its value was handed to SetDegisenler. The strings must match
                // the table's column names, for example SBTMUAFIYETID for MuafiyetId, not a
                // property name.
                if (Eleman.SbtKullanimTuruId == 0) { Eleman.SetDegisenlerBosalt("SBTKULLANIMTURUID"); }
                if (Eleman.SbtInsaatTuruId == 0) { Eleman.SetDegisenlerBosalt("SBTINSAATTURUID"); }
                if (Eleman.SbtInsaatSinifiId == 0) { Eleman.SetDegisenlerBosalt("SBTINSAATSINIFIID"); }
                if (Eleman.SbtAraziTipiId == 0) { Eleman.SetDegisenlerBosalt("SBTARAZITIPIID"); }
                if (Eleman.MuafiyetId == 0) { Eleman.SetDegisenlerBosalt("SBTMUAFIYETID"); }
                Eleman.SetDegisenler(Eleman.LogIslemNo = Data.LogIslemNo);
                // The link and last-change user and time come from the request, so whatever the
                // item carries for these fields is ignored on write.
                Eleman.SetDegisenler(Eleman.LinkId = pIstek.LinkNo);
                Eleman.SetDegisenler(Eleman.SonKayitKullaniciId = pIstek.KullaniciId);
                Eleman.SetDegisenler(Eleman.SonKayitTarihi = pIstek.SistemTarih);

                // outId stays 0 throughout the loop, so this branch is taken for every item whose
                // Id is not positive.
                if (kayitVarmi == false && outId == 0)
                {
                    // The ID column goes in with value 0, next to the BVKBEYANID and YILI pair and
                    // a list of type, audit and log columns. Because the row is new, the
                    // first-record and last-record user and date both get the request's values.
                    outReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaIdSEQ("BVKBEYANHESAPEMLAK", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok
                        , new List<KentColumn>()
                        {
                            new KentColumn() { ColAd = "BVKBEYANID", ColValue = Eleman.BeyanId },
                            new KentColumn() { ColAd = "YILI", ColValue = Eleman.Yili }
                        }
                        , new List<KentColumn>()
                        {
                            new KentColumn() { ColAd = "BEYANTURU", ColValue = Eleman.BeyanTuru},
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                            new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                            new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                            new KentColumn() { ColAd = "LOGISLEMNO", ColValue = Data.LogIslemNo }
                        });
                    // The generated key is stored before GetUpdate runs, so the update that
                    // follows sees the new Id rather than 0.
                    Eleman.SetDegisenler(Eleman.Id = outReturn.PkValue);
                }
                #endregion
                // Runs on both paths. For an existing item it is the only write; for a new item it
                // is a second call against the row the insert just created.
                SqlKolon = Eleman.GetUpdate();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SqlKolon);
                // The flag is set on Eleman, which is replaced on the next pass, so the caller's
                // Data item never shows it.
                Eleman.KayitEdildimi = true;
            }
            return Out;
        }



        /// <summary>
        /// Variant of Kayit. It builds each row from a fresh object, inserts through VtDorlezaId
        /// instead of VtDorlezaIdSEQ when the incoming Id is not positive, and then writes the
        /// marked columns. A positive Data.Id skips the insert and is the key the update targets.
        /// </summary>
        public string KayitDevir(List<BvkBeyanHesapEmlakCL> pIslem, long pBeyanId, ServisIstek pIstek)
        {
            string Out = "";
            BvkBeyanHesapEmlakCL Eleman = new BvkBeyanHesapEmlakCL();

            foreach (BvkBeyanHesapEmlakCL Data in pIslem)
            {
                string SqlKolon = "";
                // As in Kayit, an Id of 0 or below sends the item through the insert below before
                // the update.
                bool kayitVarmi = (Data.Id > 0) ? true : false;

                #region Alanlar
                // A fresh object per item, as in Kayit, keeps one item's values out of the next
                // item's update.
                Eleman = new BvkBeyanHesapEmlakCL();
                Eleman.SetDegisenler(Eleman.Id = Data.Id);
                // pBeyanId replaces any BeyanId on the item, so the whole list lands under one
                // declaration.
                Eleman.SetDegisenler(Eleman.BeyanId = pBeyanId);
                Eleman.SetDegisenler(Eleman.Yili = Data.Yili);
                Eleman.SetDegisenler(Eleman.InsaatMaliyetFiyati = Data.InsaatMaliyetFiyati);
                Eleman.SetDegisenler(Eleman.InsaatMaliyetBedeli = Data.InsaatMaliyetBedeli);
                Eleman.SetDegisenler(Eleman.Kalorifer = Data.Kalorifer);
                Eleman.SetDegisenler(Eleman.Asansor = Data.Asansor);
                Eleman.SetDegisenler(Eleman.InsaatToplamMaliyeti = Data.InsaatToplamMaliyeti);
                Eleman.SetDegisenler(Eleman.AsinmaTutari = Data.AsinmaTutari);
                Eleman.SetDegisenler(Eleman.BinaInsaatMaliyetBedeli = Data.BinaInsaatMaliyetBedeli);
                Eleman.SetDegisenler(Eleman.ArsaBedeli = Data.ArsaBedeli);
                Eleman.SetDegisenler(Eleman.ArsaFiyati = Data.ArsaFiyati);
                Eleman.SetDegisenler(Eleman.AsgariBeyanTutari = Data.AsgariBeyanTutari);
                Eleman.SetDegisenler(Eleman.AraziFiyati = Data.AraziFiyati);
                Eleman.SetDegisenler(Eleman.AraziTutari = Data.AraziTutari);
                Eleman.SetDegisenler(Eleman.RayicBedel = Data.RayicBedel);
                Eleman.SetDegisenler(Eleman.HesaplananVergiMatrahi = Data.HesaplananVergiMatrahi);
                Eleman.SetDegisenler(Eleman.HesaplananVergiMuafiyeti = Data.HesaplananVergiMuafiyeti);
                Eleman.SetDegisenler(Eleman.VergiMatrahi = Data.VergiMatrahi);
                Eleman.SetDegisenler(Eleman.VergiTutari = Data.VergiTutari);
                // Unlike Kayit, this method never copies MuafYili or MuafSure from the item, so
                // those two properties are not passed to SetDegisenler here.
                Eleman.SetDegisenler(Eleman.MuafKisitlilik = Data.MuafKisitlilik);
                Eleman.SetDegisenler(Eleman.MuafEmekli = Data.MuafEmekli);
                Eleman.SetDegisenler(Eleman.MuafYeniBina = Data.MuafYeniBina);
                Eleman.SetDegisenler(Eleman.MuafArazi = Data.MuafArazi);
                Eleman.SetDegisenler(Eleman.MuafBeyan = Data.MuafBeyan);
                Eleman.SetDegisenler(Eleman.TapuCiltNo = Data.TapuCiltNo);
                Eleman.SetDegisenler(Eleman.TapuSayfaNo = Data.TapuSayfaNo);
                Eleman.SetDegisenler(Eleman.TapuMudPafta = Data.TapuMudPafta);
                Eleman.SetDegisenler(Eleman.TapuMudAda = Data.TapuMudAda);
                Eleman.SetDegisenler(Eleman.TapuMudParsel = Data.TapuMudParsel);
                Eleman.SetDegisenler(Eleman.BinaArsaAlani = Data.BinaArsaAlani);
                Eleman.SetDegisenler(Eleman.BagimsizArsaPay = Data.BagimsizArsaPay);
                Eleman.SetDegisenler(Eleman.BagimsizArsaPayda = Data.BagimsizArsaPayda);
                Eleman.SetDegisenler(Eleman.BagimsizArsaAlani = Data.BagimsizArsaAlani);
                Eleman.SetDegisenler(Eleman.ArsaPay = Data.ArsaPay);
                Eleman.SetDegisenler(Eleman.ArsaPayda = Data.ArsaPayda);
                Eleman.SetDegisenler(Eleman.ArsaAlani = Data.ArsaAlani);
                Eleman.SetDegisenler(Eleman.BinadistandisaAlani = Data.BinadistandisaAlani);
                Eleman.SetDegisenler(Eleman.DistandisaPay = Data.DistandisaPay);
                Eleman.SetDegisenler(Eleman.DistandisaPayda = Data.DistandisaPayda);
                Eleman.SetDegisenler(Eleman.DistandisaAlani = Data.DistandisaAlani);
                Eleman.SetDegisenler(Eleman.SbtKullanimTuruId = Data.SbtKullanimTuruId);
                Eleman.SetDegisenler(Eleman.SbtInsaatTuruId = Data.SbtInsaatTuruId);
                Eleman.SetDegisenler(Eleman.SbtInsaatSinifiId = Data.SbtInsaatSinifiId);
                Eleman.SetDegisenler(Eleman.SbtAraziTipiId = Data.SbtAraziTipiId);
                Eleman.SetDegisenler(Eleman.Mevki = Data.Mevki);
                // Each zero check must stay after the assignment it tests; moved above it, the
                // check would read the fresh object's value instead of the item's. That is why the
                // MuafiyetId check below waits until MuafiyetId has been copied.
                if (Eleman.SbtKullanimTuruId == 0) { Eleman.SetDegisenlerBosalt("SBTKULLANIMTURUID"); }
                if (Eleman.SbtInsaatTuruId == 0) { Eleman.SetDegisenlerBosalt("SBTINSAATTURUID"); }
                if (Eleman.SbtInsaatSinifiId == 0) { Eleman.SetDegisenlerBosalt("SBTINSAATSINIFIID"); }
                if (Eleman.SbtAraziTipiId == 0) { Eleman.SetDegisenlerBosalt("SBTARAZITIPIID"); }
                Eleman.SetDegisenler(Eleman.KaloroferVarmi = Data.KaloroferVarmi);
                Eleman.SetDegisenler(Eleman.AsansorVarmi = Data.AsansorVarmi);
                Eleman.SetDegisenler(Eleman.MuafiyetId = Data.MuafiyetId);
                if (Eleman.MuafiyetId == 0) { Eleman.SetDegisenlerBosalt("SBTMUAFIYETID"); }
                Eleman.SetDegisenler(Eleman.InsaatMaliyetBedeliTuru = Data.InsaatMaliyetBedeliTuru);
                Eleman.SetDegisenler(Eleman.IktisapTarihi = Data.IktisapTarihi);
                Eleman.SetDegisenler(Eleman.BeyanTuru = Data.BeyanTuru);
                Eleman.SetDegisenler(Eleman.HazineArazisiMi = Data.HazineArazisiMi);
                Eleman.SetDegisenler(Eleman.BinaBitisTarihi = Data.BinaBitisTarihi);
                Eleman.SetDegisenler(Eleman.KisitlilikBaslangicTarihi = Data.KisitlilikBaslangicTarihi);
                Eleman.SetDegisenler(Eleman.KisitlilikBitisTarihi = Data.KisitlilikBitisTarihi);
                Eleman.SetDegisenler(Eleman.TapuBagimsizBolumNo = Data.TapuBagimsizBolumNo);
                Eleman.SetDegisenler(Eleman.RayicBedel = Data.RayicBedel);
                Eleman.SetDegisenler(Eleman.Nitelik = Data.Nitelik);
                Eleman.SetDegisenler(Eleman.LogIslemNo = Data.LogIslemNo);
                // The link and last-change fields come from the request, as in Kayit, overriding
                // anything on the item.
                Eleman.SetDegisenler(Eleman.LinkId = pIstek.LinkNo);
                Eleman.SetDegisenler(Eleman.SonKayitKullaniciId = pIstek.KullaniciId);
                Eleman.SetDegisenler(Eleman.SonKayitTarihi = pIstek.SistemTarih);
                #endregion

                if (kayitVarmi == false)
                {
                    KentIdReturn outReturn = new KentIdReturn();
                    // LOGISLEMNO reads Eleman.LogIslemNo, which was copied from the item above, so
                    // it carries the same value Kayit sends from Data.LogIslemNo.
                    outReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("BVKBEYANHESAPEMLAK", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok
                        , new List<KentColumn>()
                        {
                            new KentColumn() { ColAd = "BVKBEYANID", ColValue = Eleman.BeyanId },
                            new KentColumn() { ColAd = "YILI", ColValue = Eleman.Yili }
                        }
                        , new List<KentColumn>()
                        {
                            new KentColumn() { ColAd = "BEYANTURU", ColValue = Eleman.BeyanTuru},
                            new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                            new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                            new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                            new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                            new KentColumn() { ColAd = "LOGISLEMNO", ColValue = Eleman.LogIslemNo }
                        });
                    // The key is stored before GetUpdate, so the update that follows sees the
                    // generated Id rather than 0.
                    Eleman.SetDegisenler(Eleman.Id = outReturn.PkValue);
                }
                // Runs for every item, after the insert when there was one, so a new row receives
                // a second call for the same ID.
                SqlKolon = Eleman.GetUpdate();
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(SqlKolon);
                // As in Kayit, the flag and the new Id stay on the local copy and never reach the
                // caller's list.
                Eleman.KayitEdildimi = true;
            }
            // Always the empty string; the saved rows are the only result.
            return Out;
        }
    }
}

/*
 * Reads, lists and saves the advertisement scope rows of table BVKBEYANKAPSAMREKLAM; each row is
 * tied to a beyan by BVKBEYANID and numbered within it by REKLAMSIRA. OkuId is where a row becomes
 * a BvkBeyanKapsamReklamCL. OkuKey and Liste first select IDs and then call OkuId for each one,
 * while OkuSonReklamSira and ReklamBeyanKapsamBeyandanOku query an aggregate and a view directly.
 * Kayit checks the beyan, the total area, two dates, the tax item and the price group against
 * other modules. When the Id is 0 it creates a row through VtIslem.VtDorlezaId, and then it runs a
 * single update with the image passed as an Oracle BLOB parameter.
 */
using System.Collections.Generic;
using BelmeRo.WS.Vt;
using BireyKurum.WS.CIslem;
using Kent.Common;
using Oracle.DataAccess.Client;
using Reklam.Lib.CLib;
using SabitTanitimlar.WS.CIslem;

namespace Reklam.WS.CIslem
{
    /// <summary>
    /// BvkBeyanKapsamReklamCI
    /// </summary>	
    public class BvkBeyanKapsamReklamCI
    {
        /// <summary>
        /// Reklam.WS - OkuId
        /// </summary>
        /// <param name="id"> id - long </param>
        public BvkBeyanKapsamReklamCL OkuId(long id)
        {
            // The object stays unfilled when no row has this id. An id of 0 or below never matches
            // because of the ID > 0 filter.
            BvkBeyanKapsamReklamCL pIslem = new BvkBeyanKapsamReklamCL();
            string sqlSt = "Select * " +
                    "FROM BVKBEYANKAPSAMREKLAM " +
                    "WHERE ID > 0 " +
                    "AND " +
                    "ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            System.Data.DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSt);
            if (dt.Rows.Count > 0)
            {
                // Each row overwrites the same object, so when several rows match, the last one
                // read wins.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pIslem.KayitVarmi = true;
                    pIslem.SetDegisenler(pIslem.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    pIslem.SetDegisenler(pIslem.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    pIslem.SetDegisenler(pIslem.ReklamSira = ObjeDonustur.KentDbInt(dt.Rows[i]["REKLAMSIRA"]));
                    pIslem.SetDegisenler(pIslem.FiyatGrubuId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTFIYATGRUBUID"]));
                    pIslem.SetDegisenler(pIslem.VergiKalemiId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTVERGIKALEMIID"]));
                    pIslem.SetDegisenler(pIslem.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    pIslem.SetDegisenler(pIslem.Ebat1 = ObjeDonustur.KentDbDecimal(dt.Rows[i]["EBAT1"]));
                    pIslem.SetDegisenler(pIslem.Ebat2 = ObjeDonustur.KentDbDecimal(dt.Rows[i]["EBAT2"]));
                    pIslem.SetDegisenler(pIslem.HesaplananAlan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["HESAPLANANALAN"]));
                    pIslem.SetDegisenler(pIslem.Yuvarlama = ObjeDonustur.KentDbDecimal(dt.Rows[i]["YUVARLAMA"]));
                    pIslem.SetDegisenler(pIslem.MuafAlan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MUAFALAN"]));
                    pIslem.SetDegisenler(pIslem.ReklamAlani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["REKLAMALANI"]));
                    pIslem.SetDegisenler(pIslem.Yon = ObjeDonustur.KentDbInt(dt.Rows[i]["YON"]));
                    pIslem.SetDegisenler(pIslem.Adet = ObjeDonustur.KentDbInt(dt.Rows[i]["ADET"]));
                    pIslem.SetDegisenler(pIslem.ToplamAlan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAMALAN"]));
                    pIslem.SetDegisenler(pIslem.BeyanTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BEYANTARIHI"]));
                    pIslem.SetDegisenler(pIslem.BaslamaTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BASLAMATARIHI"]));
                    pIslem.SetDegisenler(pIslem.AsilisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ASILISTARIHI"]));
                    pIslem.SetDegisenler(pIslem.BitisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BITISTARIHI"]));
                    pIslem.SetDegisenler(pIslem.BitisNedeni = ObjeDonustur.KentDbString(dt.Rows[i]["BITISNEDENI"]));
                    // The image is taken with an as byte[] cast rather than a converter, so a
                    // database null or any value that is not a byte array gives null instead of an
                    // exception.
                    pIslem.SetDegisenler(pIslem.ReklamGoruntusu = dt.Rows[i]["REKLAMGORUNTUSU"] as byte[]);
                    pIslem.SetDegisenler(pIslem.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    pIslem.SetDegisenler(pIslem.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    pIslem.SetDegisenler(pIslem.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    pIslem.SetDegisenler(pIslem.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    pIslem.SetDegisenler(pIslem.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    pIslem.SetDegisenler(pIslem.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }

            return pIslem;
        }

        /// <summary>
        /// Finds a row by the beyan plus REKLAMSIRA by selecting only its ID and then loading the
        /// full row through OkuId. If nothing matches, an empty object is returned; if several rows
        /// match, the last one loaded wins.
        /// </summary>
        public BvkBeyanKapsamReklamCL OkuKey(long beyanId, int reklamSira)
        {
            BvkBeyanKapsamReklamCL pIslem = new BvkBeyanKapsamReklamCL(); ;
            string sqlSt = "Select ID " +
                    "FROM BVKBEYANKAPSAMREKLAM " +
                    "WHERE ID > 0 " +
                    " AND " +
                    "BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanId) +
                    " AND " +
                    "REKLAMSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(reklamSira);

            System.Data.DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSt);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pIslem = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }

            return pIslem;
        }

        public long OkuSonReklamSira(long beyanId)
        {
            long sonSira = 0;
            // NVL over MAX makes the query return 0 for a beyan with no rows, and the aggregate
            // yields a single row. For example, rows with REKLAMSIRA 1, 2 and 5 give 5.
            string sqlSt = "Select NVL(MAX(REKLAMSIRA),0) AS SONSIRA " +
                    "FROM BVKBEYANKAPSAMREKLAM " +
                    "WHERE ID > 0 " +
                    " AND " +
                    "BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanId);

            System.Data.DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSt);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonSira = ObjeDonustur.KentLong(dt.Rows[i]["SONSIRA"]);
                }
            }

            return sonSira;
        }

        /// <summary>
        /// Returns an empty list, not null, when the beyan has no rows. Each ID found costs one
        /// more query through OkuId, and with no ORDER BY the list follows the database's row
        /// order.
        /// </summary>
        public List<BvkBeyanKapsamReklamCL> Liste(long beyanId)
        {
            List<BvkBeyanKapsamReklamCL> pReturn = new List<BvkBeyanKapsamReklamCL>();

            BvkBeyanKapsamReklamCL pIslem = new BvkBeyanKapsamReklamCL(); ;
            long id = 0;
            string sqlSt = "Select ID " +
                    "FROM BVKBEYANKAPSAMREKLAM " +
                    "WHERE ID > 0 " +
                    " AND " +
                    "BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(beyanId);

            System.Data.DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSt);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pIslem = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    pReturn.Add(pIslem);
                }
            }

            return pReturn;
        }

        /// <summary>
        /// Reads the rows of view V_REKLAMBEYANDAKIREKLAMLAR for one beyan, sorted by REKLAMSIRA.
        /// The table created first is replaced by the reader's result.
        /// </summary>
        public System.Data.DataTable ReklamBeyanKapsamBeyandanOku(long paramBeyanId)
        {
            System.Data.DataTable pReturn = new System.Data.DataTable();

            string sqlSt = "";

            sqlSt += " SELECT * FROM V_REKLAMBEYANDAKIREKLAMLAR ";
            sqlSt += " WHERE BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBeyanId);
            sqlSt += " ORDER BY REKLAMSIRA";

            pReturn = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlSt);
            // Callers see the result with REKLAMSIRA as its TableName.
            pReturn.TableName = "REKLAMSIRA";

            return pReturn;
        }

        /// <summary>
        /// Reklam.WS - Kayit
        /// </summary>
        /// <param name="pIslem"> Islem - BvkBeyanKapsamReklamCL </param>
        /// <param name="pIstek"> Islem - ServisIstek </param>
        public BvkBeyanKapsamReklamCL Kayit(BvkBeyanKapsamReklamCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            BvkBeyanKapsamReklamCL pReturn = new BvkBeyanKapsamReklamCL();
            string sqlSt;

            // The checks run in this order. The first failure returns a new object holding only
            // SonucAciklama, and nothing is written. First, the beyan must exist in the BireyKurum
            // module.
            BireyKurum.Lib.CLib.BvkBeyanCL deBeyanCL = new BvkBeyanCI().OkuId(pIslem.BeyanId);
            if (!deBeyanCL.KayitVarmi)
            {
                pReturn.SonucAciklama = "Beyan tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pReturn;
            }

            // Only a negative total is rejected. A ToplamAlan of 0 passes and goes on to the date
            // checks.
            if (ObjeDonustur.KentDecimal(pIslem.ToplamAlan) < 0)
            {
                pReturn.SonucAciklama = "Toplam alan tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pReturn;
            }

            // The beyan date and the start date must each pass KentIsDate; the posting date, end
            // date and end reason are not checked.
            if (!ObjeDonustur.KentIsDate(pIslem.BeyanTarihi))
            {
                pReturn.SonucAciklama = "Beyan tarihi tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pReturn;
            }

            if (!ObjeDonustur.KentIsDate(pIslem.BaslamaTarihi))
            {
                pReturn.SonucAciklama = "Başlama tarihi tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pReturn;
            }

            // The tax item and price group ids are checked by reading them from the
            // SabitTanitimlar module and testing KayitVarmi.
            SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL deVergiKalemiCL = new SbtVergiKalemiCI().OkuId(pIslem.VergiKalemiId);
            if (!deVergiKalemiCL.KayitVarmi)
            {
                pReturn.SonucAciklama = "Vergi Kalemi tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pReturn;
            }

            SabitTanitimlar.Lib.CLib.SbtFiyatGrubuCL deFiyatGrubuCL = new SbtFiyatGrubuCI().OkuId(pIslem.FiyatGrubuId);
            if (!deFiyatGrubuCL.KayitVarmi)
            {
                pReturn.SonucAciklama = "Fiyat Grubu tanımlı değil(BvkBeyanKapsamReklamCI_Kayit)";
                return pReturn;
            }

            bool idGiris = false;
            // Only a positive Id counts as an existing row, and an Id of 0 leads to a new row
            // below. A negative Id neither creates a row nor counts as existing, and goes straight
            // to the update with that Id.
            long id = pIslem.Id;
            if (id > 0)
            {
                idGiris = true;
            }

            // pReturn is the caller's own object, so every change below, including the new Id and
            // ReklamSira, is also seen through pIslem.
            pReturn = pIslem;

            pReturn.SetDegisenler(pReturn.LogIslemNo = pIslem.LogIslemNo);
            pReturn.SetDegisenler(pReturn.LinkId = pIstek.LinkNo);
            pReturn.SetDegisenler(pReturn.SonKayitKullaniciId = pIstek.KullaniciId);
            pReturn.SetDegisenler(pReturn.SonKayitTarihi = pIstek.SistemTarih);

            pReturn.KayitEdildimi = false;

            // The first-record columns are passed to SetDegisenlerBosalt by name before the
            // statement is built. For a new row, their values are given only in the column list of
            // the VtDorlezaId call.
            pReturn.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            pReturn.SetDegisenlerBosalt("ILKKAYITTARIHI");

            if (!idGiris && id == 0)
            {
                KentIdReturn deIdReturn = new KentIdReturn();
                // VtDorlezaId receives the table, the ID key column, the IdArttirKeyArttir mode,
                // BVKBEYANID and REKLAMSIRA as key columns, and the other starting values.
                // ACIKLAMA, BEYANTARIHI, ASILISTARIHI, BITISTARIHI, BITISNEDENI, LINKID and the
                // image are not in this list; both paths go on to the update below.
                deIdReturn = VtIslem.VtDorlezaId("BVKBEYANKAPSAMREKLAM",
                    new KentColumn() { ColAd = "ID", ColValue = 0 },
                   KentIdIslemTuru.IdArttirKeyArttir,
                   new List<KentColumn>() {
                        new KentColumn() { ColAd="BVKBEYANID", ColValue = pReturn.BeyanId },
                        new KentColumn() { ColAd="REKLAMSIRA", ColValue = pReturn.ReklamSira }
                   },
                   new List<KentColumn>() {
                        new KentColumn() { ColAd="SBTFIYATGRUBUID", ColValue = pReturn.FiyatGrubuId },
                        new KentColumn() { ColAd="SBTVERGIKALEMIID", ColValue = pReturn.VergiKalemiId },
                        new KentColumn() { ColAd="EBAT1", ColValue = pReturn.Ebat1 },
                        new KentColumn() { ColAd="EBAT2", ColValue = pReturn.Ebat2 },
                        new KentColumn() { ColAd="HESAPLANANALAN", ColValue = pReturn.HesaplananAlan },
                        new KentColumn() { ColAd="YUVARLAMA", ColValue = pReturn.Yuvarlama },
                        new KentColumn() { ColAd="MUAFALAN", ColValue = pReturn.MuafAlan },
                        new KentColumn() { ColAd="REKLAMALANI", ColValue = pReturn.ReklamAlani },
                        new KentColumn() { ColAd="YON", ColValue = pReturn.Yon },
                        new KentColumn() { ColAd="ADET", ColValue = pReturn.Adet },
                        new KentColumn() { ColAd="TOPLAMALAN", ColValue = pReturn.ToplamAlan },
                        new KentColumn() { ColAd="BASLAMATARIHI", ColValue = pReturn.BaslamaTarihi },

                        new KentColumn() { ColAd="ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd="ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn() { ColAd="SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                        new KentColumn() { ColAd="SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                        new KentColumn() { ColAd="LOGISLEMNO", ColValue = pIslem.LogIslemNo }
                   }
                   );
                // The returned PkValue becomes Id, and UiValue, converted with KentInt, becomes
                // ReklamSira. The update below and the caller then use these values instead of the
                // ones passed in.
                pReturn.SetDegisenler(pReturn.Id = deIdReturn.PkValue);
                pReturn.SetDegisenler(pReturn.ReklamSira = ObjeDonustur.KentInt(deIdReturn.UiValue));
            }

            // This update runs for new and existing rows alike.
            sqlSt = pReturn.GetUpdate();

            List<OracleParameter> sqlPars = new List<OracleParameter>();

            // The image is sent as a named Oracle BLOB parameter instead of inside the SQL text.
            // Its value comes from pIslem, which is the same object as pReturn.
            OracleParameter sqPar = new OracleParameter();
            sqPar.OracleDbType = OracleDbType.Blob;
            sqPar.ParameterName = "pREKLAMGORUNTUSU";
            sqPar.Value = pIslem.ReklamGoruntusu;
            sqlPars.Add(sqPar);

            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlSt, sqlPars);
            // KayitEdildimi becomes true only after ExecuteNonQuery returns.
            pReturn.KayitEdildimi = true;


            return pReturn;
        }

    }


}

/*
 * Reads, writes and cancels declaration-closing records: a header row in BVKBEYANKAPANISBASLIK and
 * its detail rows in BVKBEYANKAPANISDETAY, linked by BVKBEYANKAPANISBASLIKID. Readers build SQL
 * text, run it through VtIslem and copy each column into an entity with SetDegisenler. The save
 * paths insert a skeleton row through VtIslem.VtDorlezaId to get an ID, then write the other
 * columns with the statement from GetUpdate. A header must therefore be saved before
 * BeyanKapanisDetayKayit can attach details to its ID. Cancellation stamps and deletes one row
 * inside a TransactionScope, and KayitKonumlan finds the neighbouring header for navigation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using System.Transactions;
using Oracle.DataAccess.Client;
using BireyKurum.Lib.CLib;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;  
using BelmeRo.Lib.Vt;
using Numarataj.WS;
using Numarataj.Lib;
using SabitTanitimlar.WS;
using SabitTanitimlar.Lib;

namespace BireyKurum.WS.CIslem
{
	/// <summary>
	/// Holds no fields, so an instance keeps no data between calls; each method makes its own
	/// helper objects (BvkBeyanCI, BvkTahakkukCI) and runs its own queries.
	/// </summary>
	public class BvkBeyanKapanisCI
	{
        #region BeyanKapanisBaslik  kayıt okuma
        /// <summary>
        /// Loads one header by ID. KayitVarmi is set to true only when a row matches; otherwise the
        /// blank entity comes back untouched. Each value passes through SetDegisenler, so the
        /// loaded columns are marked on the entity. The loop runs once per matching row, so if more
        /// than one row matched, the last row's values would remain.
        /// </summary>
        public BvkBeyanKapanisBaslikCL BeyanKapanisBaslikOkuId(Int64 id)
        {
            BvkBeyanKapanisBaslikCL _entity = new BvkBeyanKapanisBaslikCL();

            // The ID > 0 condition means an id of 0 or below never matches, so such a call returns
            // a blank entity.
            string sqlSelect = "Select * FROM BVKBEYANKAPANISBASLIK WHERE ID > 0 AND ID = "  + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlSelect);
            if (dt.Rows.Count > 0)
            {
                _entity.KayitVarmi = true;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _entity.SetDegisenler(_entity.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    _entity.SetDegisenler(_entity.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
                    _entity.SetDegisenler(_entity.IslemNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ISLEMNO"]));
                    _entity.SetDegisenler(_entity.SicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    _entity.SetDegisenler(_entity.KapanisTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KAPANISTARIHI"]));
                    _entity.SetDegisenler(_entity.IslemTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ISLEMTARIHI"]));
                    _entity.SetDegisenler(_entity.VtTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VTTARIHI"]));
                    _entity.SetDegisenler(_entity.KapanisNedeni = ObjeDonustur.KentDbString(dt.Rows[i]["KAPANISNEDENI"]));
                    _entity.SetDegisenler(_entity.KapanisSekli = ObjeDonustur.KentDbInt(dt.Rows[i]["KAPANISSEKLI"]));
                    _entity.SetDegisenler(_entity.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    _entity.SetDegisenler(_entity.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    _entity.SetDegisenler(_entity.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    _entity.SetDegisenler(_entity.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    _entity.SetDegisenler(_entity.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    _entity.SetDegisenler(_entity.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return _entity;
        }

        /// <summary>
        /// Finds a header by its key pair (declaration ID, operation number) and reloads it in full
        /// through BeyanKapanisBaslikOkuId. When nothing matches, the blank entity is returned.
        /// Headers saved through BeyanKapanisBaslikKayit get ISLEMNO 1, so islemNo 1 is the value
        /// that finds those.
        /// </summary>
        public BvkBeyanKapanisBaslikCL BeyanKapanisBaslikOkuKey(Int64 beyanId, Int64 islemNo)
        {
            BvkBeyanKapanisBaslikCL _entity = new BvkBeyanKapanisBaslikCL();

            string sqlSelect = "Select ID FROM BVKBEYANKAPANISBASLIK " +
                               " WHERE ID > 0 " +
                               "   AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId) +
                               "   AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(islemNo);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlSelect);
            if (dt.Rows.Count > 0)
            {
                // Each match triggers a full reload by ID, and a later match replaces an earlier
                // one.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _entity = BeyanKapanisBaslikOkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return _entity;
        }

        #endregion

        #region BeyanKapanisBaslik  kayıt atma silme
        /// <summary>
        /// Saves a header. It returns the saved entity, or a blank entity whose SonucAciklama names
        /// the first failed check. The checks run in this order: the declaration BeyanId must
        /// exist, KapanisTarihi must be a date, and KapanisNedeni must be non-empty. The returned
        /// object is pIslem itself, so the caller's instance is changed in place.
        /// </summary>
        public BvkBeyanKapanisBaslikCL BeyanKapanisBaslikKayit(BvkBeyanKapanisBaslikCL pIslem, ServisIstek pIstek)
        {
            BvkBeyanKapanisBaslikCL _entity = new BvkBeyanKapanisBaslikCL();
            // kayıt kontrolü 
            BvkBeyanCL beyanEntity = new BvkBeyanCI().OkuId(pIslem.BeyanId);
            if (!beyanEntity.KayitVarmi)
            {
                _entity.SonucAciklama = "Kapanacak beyan tanımlı değil(BvkBeyanKapanisCI_BeyanKapanisBaslikKayit)";
                return _entity;
            }

            if (!ObjeDonustur.KentIsDate(pIslem.KapanisTarihi))
            {
                _entity.SonucAciklama = "Kapanış tarihi tanımlı değil(BvkBeyanKapanisCI_BeyanKapanisBaslikKayit)";
                return _entity;
            }

            if (!(ObjeDonustur.KentString(pIslem.KapanisNedeni).Length > 0))
            {
                _entity.SonucAciklama = "kapanış nedeni metni tanımlı değil(BvkBeyanKapanisCI_BeyanKapanisBaslikKayit)";
                return _entity;
            }

            string sqlUpdate = "";

            _entity = new BvkBeyanKapanisBaslikCL();

            // yeniKayit becomes true when the given Id already exists in the table. With Id 0 the
            // lookup is skipped and it stays false.
            bool yeniKayit = false;
            Int64 id = pIslem.Id;
            if (id > 0)
            {
                _entity = BeyanKapanisBaslikOkuId(id);
                yeniKayit = _entity.KayitVarmi;
            }

            _entity = new BvkBeyanKapanisBaslikCL();
            // From here _entity and pIslem are the same object; the blank entities created above
            // are discarded.
            _entity = pIslem;

            // The operation number is forced to 1 whatever the caller sent. The insert key below
            // and the ISLEMNO = 1 filter in KayitKonumlan both rely on that value.
            _entity.SetDegisenler(_entity.IslemNo = 1);
            _entity.SetDegisenler(_entity.LogIslemNo = pIslem.LogIslemNo);
            _entity.SetDegisenler(_entity.LinkId = pIstek.LinkNo);
            _entity.SetDegisenler(_entity.SonKayitKullaniciId = pIstek.KullaniciId);
            _entity.SetDegisenler(_entity.SonKayitTarihi = pIstek.SistemTarih);

            // Cleared here and set to true only after the UPDATE has run, so an exception from the
            // database leaves it false.
            _entity.KayitEdildimi = false;

            // Removing the first-record columns from the change set keeps the update from
            // rewriting the creator and creation time, which only the insert below writes.
            _entity.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _entity.SetDegisenlerBosalt("ILKKAYITTARIHI");
            
            // An insert happens only when Id is exactly 0, because yeniKayit is then always false.
            // Any other Id skips the insert and goes straight to the update.
            if (!yeniKayit && id == 0)
            {
                KentIdReturn retVal = new KentIdReturn();
                // VtDorlezaId creates the row with a new ID, passing BVKBEYANID and ISLEMNO as key
                // columns for the IdArttirKeyArttir mode, together with the audit columns.
                // ISLEMTARIHI and VTTARIHI come from the request's system date here, not from
                // pIslem.
                retVal = VtIslem.VtDorlezaId("BVKBEYANKAPANISBASLIK"
                    , new KentColumn() { ColAd = "ID", ColValue = 0 }
                    , KentIdIslemTuru.IdArttirKeyArttir
                    , new List<KentColumn>() {
                        new KentColumn() {ColAd ="BVKBEYANID" , ColValue = _entity.BeyanId  },
                        new KentColumn() {ColAd = "ISLEMNO" , ColValue = _entity.IslemNo }
                    }
                    , new List<KentColumn> { new KentColumn() { ColAd = "ISLEMTARIHI", ColValue = pIstek.SistemTarih }
                                            , new KentColumn() { ColAd = "VTTARIHI", ColValue = pIstek.SistemTarih }
                                            , new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId }
                                            , new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih }
                                            , new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId }
                                            , new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih }
                                            , new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }
                    }
                    );

                // The generated key is copied onto the entity and marked through SetDegisenler
                // before the update statement is built.
                _entity.SetDegisenler(_entity.Id = retVal.PkValue);
            }

            // The statement is built from the entity's SetDegisenler state, from which the
            // first-record columns were removed above.
            sqlUpdate = _entity.GetUpdate();

            VtIslem.ExecuteNonQuery(sqlUpdate);
            
            _entity.KayitEdildimi = true;

            return _entity;
        }
        #endregion

        #region BeyanKapanisDetay  kayıt okuma
        
        /// <summary>
        /// Same pattern as BeyanKapanisBaslikOkuId, for a detail row: KayitVarmi is set only when
        /// the ID matches, and the amounts are read as decimals.
        /// </summary>
        public BvkBeyanKapanisDetayCL BeyanKapanisDetayOkuId(Int64 id)
        {
            BvkBeyanKapanisDetayCL _entity = new BvkBeyanKapanisDetayCL();

            string sqlSelect = "Select * FROM BVKBEYANKAPANISDETAY WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlSelect);
            if (dt.Rows.Count > 0)
            {
                _entity.KayitVarmi = true;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _entity.SetDegisenler(_entity.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    _entity.SetDegisenler(_entity.BeyanKapanisBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANKAPANISBASLIKID"]));
                    _entity.SetDegisenler(_entity.DetaySira = ObjeDonustur.KentDbLong(dt.Rows[i]["DETAYSIRA"]));
                    _entity.SetDegisenler(_entity.TahakkukDetayId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    _entity.SetDegisenler(_entity.BorcTutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCTUTAR"]));
                    _entity.SetDegisenler(_entity.BorcKdv = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCKDV"]));
                    _entity.SetDegisenler(_entity.BorcToplam = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCTOPLAM"]));
                    _entity.SetDegisenler(_entity.BorcGecikme = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BORCGECIKME"]));
                    _entity.SetDegisenler(_entity.Aciklama = ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    _entity.SetDegisenler(_entity.VadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VADETARIHI"]));
                    _entity.SetDegisenler(_entity.TahakkukTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    _entity.SetDegisenler(_entity.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    _entity.SetDegisenler(_entity.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    _entity.SetDegisenler(_entity.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    _entity.SetDegisenler(_entity.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    _entity.SetDegisenler(_entity.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return _entity;
        }

        /// <summary>
        /// Returns a header's details as fully loaded entities, ordered by ID. It issues one query
        /// for the IDs plus one BeyanKapanisDetayOkuId query per row. A header with no details
        /// yields an empty list.
        /// </summary>
        public List<BvkBeyanKapanisDetayCL> TahakkukIptalDetayList(Int64 beyanKapanisBaslikId)
        {
            List<BvkBeyanKapanisDetayCL> list = new List<BvkBeyanKapanisDetayCL>();
            BvkBeyanKapanisDetayCL entity = new BvkBeyanKapanisDetayCL();

            string sqlSelect = "Select ID FROM BVKBEYANKAPANISDETAY " +
                            "WHERE ID > 0 " +
                                  "AND BVKBEYANKAPANISBASLIKID = " + SqlVtIslem.SqlKolonEkle(beyanKapanisBaslikId) + "\r\n" +
                            "ORDER BY ID";

            DataTable dt = VtIslem.ExecuteReader(sqlSelect);
            foreach (DataRow row in dt.Rows)
            {
                Int64 id = ObjeDonustur.KentLong(row["ID"]);
                entity = new BvkBeyanKapanisDetayCL();
                entity = BeyanKapanisDetayOkuId(id);
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// Returns a header's detail rows as a raw DataTable named BEYANKAPANISDETAY, ordered by
        /// DETAYSIRA rather than by ID. Details written by BeyanKapanisDetayKayit all get DETAYSIRA
        /// 1, so among those rows the order is left to the database.
        /// </summary>
        public DataTable BeyanKapanisDetayTable(Int64 beyanKapanisBaslikId)
        {
            DataTable dt = new DataTable();
            string sqlSelect = "";
            sqlSelect = " SELECT  ID, BVKBEYANKAPANISBASLIKID, DETAYSIRA, BVKTAHAKKUKDETAYID, " +
                        "              ACIKLAMA, TAHAKKUKTARIHI, VADETARIHI, " +
                        "              BORCTUTAR, BORCKDV, BORCTOPLAM, BORCGECIKME " +
                        "      FROM BVKBEYANKAPANISDETAY " +
                        "      WHERE ID > 0 " +
                        "            AND BVKBEYANKAPANISBASLIKID = " + SqlVtIslem.SqlKolonEkle(beyanKapanisBaslikId) + "\r\n" +
                        "            ORDER BY DETAYSIRA ";
            dt = VtIslem.ExecuteReader(sqlSelect);
            dt.TableName = "BEYANKAPANISDETAY";
            return dt;
        }

        /// <summary>
        /// Lists a declaration's debt lines from the V_BVKBORCEX view, earliest due date first, in
        /// a table named BEYANKAPANISBORCDETAY. The tahakkuk-detail ID, amount, VAT, total, GECIKME
        /// and date columns correspond by name to the fields that BeyanKapanisDetayKayit copies
        /// into detail rows.
        /// </summary>
        public DataTable BeyanBorc(Int64 beyanId)
        {
            DataTable dt = new DataTable();
            string sqlSelect = "";
            // GECIKME is aliased to its own name, and BEYANADRES is the only column not qualified
            // with V.
            sqlSelect = " SELECT  V.BVKTAHAKKUKDETAYID, V.VERGIADI,V.MATRAH,\r\n" +
                        "              V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM, V.GECIKME AS GECIKME,\r\n" +
                        "              V.TAHAKKUKTARIHI, V.VADETARIHI, BEYANADRES,\r\n" +
                        "              V.SBTVERGIKALEMIID \r\n" +
                        "      FROM V_BVKBORCEX V \r\n" +
                        "      WHERE V.BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId) + "\r\n" +
                        "      ORDER BY V.VADETARIHI ";

            dt = VtIslem.ExecuteReader(sqlSelect);
            dt.TableName = "BEYANKAPANISBORCDETAY";
            return dt;
        }

        /// <summary>
        /// Returns the ID of the closing header just before (KAYITONCEKI) or just after
        /// (KAYITSONRAKI) a position given by address number and declaration order. It considers
        /// only headers with ISLEMNO 1 whose declaration has the given BEYANTIPI, BEYANSEKLI 1 and
        /// NUMBAGIMSIZBOLUMID above 0. The order is ADRESNO, then BEYANSIRA, then S.KODU. Any other
        /// pIslemTuru value builds no query text. The result is a header ID, not a declaration ID.
        /// </summary>
        public Int64 KayitKonumlan(string pIslemTuru, Int32 pBeyanTipi, Int64 pAdresNo, Int64 beyanSira)
        {
            Int64 result = 0;
            string sql = "";

            if (pIslemTuru == "KAYITONCEKI")
            {
                sql = sql + " WITH X(ID) AS ( ";
                sql = sql + " SELECT BK.ID ";
                sql = sql + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S, BVKBEYANKAPANISBASLIK BK ";
                sql = sql + " WHERE BK.ID > 0  ";
                sql = sql + "  AND B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sql = sql + "  AND B.BVKSICILID = S.ID ";
                sql = sql + "  AND BK.BVKBEYANID = B.ID ";
                sql = sql + "  AND BK.ISLEMNO = 1 ";
                sql = sql + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                sql = sql + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + "";
                sql = sql + "  AND ( ";
                // "Previous" means the same address with a smaller BEYANSIRA, or any smaller
                // address. Example: at address 100, sira 3, the candidates are (100,2), (100,1)
                // and every (99,…); the descending sort puts (100,2) first. Rows with the same
                // address and sira are excluded, so S.KODU only breaks ties among candidates.
                sql = sql + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA < " + SqlVtIslem.SqlKolonEkle(beyanSira) + " ) OR ";
                sql = sql + "      ( NB.ADRESNO < " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " ) ";
                sql = sql + "      ) ";
                sql = sql + " ORDER BY NB.ADRESNO DESC, B.BEYANSIRA DESC, S.KODU DESC ";
                // The sort happens inside the WITH subquery and ROWNUM = 1 is applied outside it,
                // so the row kept is the first one after sorting.
                sql = sql + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }

            if (pIslemTuru == "KAYITSONRAKI")
            {
                sql = sql + " WITH X(ID) AS ( ";
                sql = sql + " SELECT BK.ID ";
                sql = sql + " FROM NUMBAGIMSIZBOLUM NB, BVKBEYAN B, BVKSICIL S, BVKBEYANKAPANISBASLIK BK ";
                sql = sql + " WHERE BK.ID > 0  ";
                sql = sql + "  AND B.NUMBAGIMSIZBOLUMID = NB.ID ";
                sql = sql + "  AND B.BVKSICILID = S.ID ";
                sql = sql + "  AND BK.BVKBEYANID = B.ID ";
                sql = sql + "  AND BK.ISLEMNO = 1 ";
                sql = sql + "  AND B.NUMBAGIMSIZBOLUMID > 0 AND B.BEYANSEKLI = 1 ";
                sql = sql + "  AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pBeyanTipi) + "";
                sql = sql + "  AND ( ";
                // Mirrors the previous case: the same address with a larger BEYANSIRA, or any
                // larger address, sorted ascending. At (100,3) the candidate (100,4) comes before
                // (101,1).
                sql = sql + "      ( NB.ADRESNO = " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " AND B.BEYANSIRA > " + SqlVtIslem.SqlKolonEkle(beyanSira) + " ) OR ";
                sql = sql + "      ( NB.ADRESNO > " + SqlVtIslem.SqlKolonEkle(pAdresNo) + " ) ";
                sql = sql + "      ) ";
                sql = sql + " ORDER BY NB.ADRESNO, B.BEYANSIRA, S.KODU ";
                sql = sql + " ) SELECT * FROM X WHERE ROWNUM = 1";
            }

            result = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));

            return result;
        }
        #endregion

        #region BeyanKapanisDetay  kayıt atma silme
        /// <summary>
        /// Attaches new detail rows to an existing header. It returns an empty string on success or
        /// a message naming the failed check. Only rows with Id 0 and BorcToplam above 0 are
        /// written; rows that already have an Id are not updated. Example: from (Id 0, total 50),
        /// (Id 7, total 20) and (Id 0, total 0), only the first row is inserted.
        /// </summary>
        public string BeyanKapanisDetayKayit(Int64 pBeyanKapanisBaslikId, List<BvkBeyanKapanisDetayCL> pDetay, ServisIstek pIstek)
        {
            string result = "";

            if (!(pDetay.Count > 0))
            {
                result = "Beyan kapanis iptal detay kayıtları mevcut değil(BvkBeyanKapanisCI_BeyanKapanisDetayKayit)";
                return result;
            }

            BvkBeyanKapanisBaslikCL baslikEntity = BeyanKapanisBaslikOkuId(pBeyanKapanisBaslikId);
            // kayıt kontrolü
            if (!baslikEntity.KayitVarmi)
            {
                result = "BeyanKapanisBaslik tanımlı değil(BvkBeyanKapanisCI_BeyanKapanisDetayKayit)";
                return result;
            }

            // Every row, whether it will be written or not, must reference an existing
            // TahakkukDetay; the first missing one ends the call before anything is written.
            // detayVarmi records whether at least one row qualifies for insertion.
            bool detayVarmi = false;
            foreach (BvkBeyanKapanisDetayCL detayrow in pDetay)
            {
                if (ObjeDonustur.KentLong(detayrow.Id) == 0 && ObjeDonustur.KentDecimal(detayrow.BorcToplam) > 0)
                    detayVarmi = true;

                BvkTahakkukDetayCL detayEntity = new BvkTahakkukCI().TahakkukDetayOkuId(detayrow.TahakkukDetayId);
                if (!detayEntity.KayitVarmi)
                {
                    result = "TahakkukDetay kaydı tanımlı değil(BvkBeyanKapanisCI_BeyanKapanisDetayKayit)";
                    return result;
                }
            }
            // A list in which no row qualifies is rejected, even if all its references are valid.
            if (!detayVarmi)
            {
                result = "BeyanKapanisDetay kayıtları bulunamadı(BvkBeyanKapanisCI_BeyanKapanisDetayKayit)";
                return result;
            }
            // The method opens no transaction, so rows inserted before a failure in a later row
            // stay in place unless the caller supplies one.
            string sqlUpdate = "";

            BvkBeyanKapanisDetayCL _entity = new BvkBeyanKapanisDetayCL();

            // detay kayıt et
            foreach (BvkBeyanKapanisDetayCL detayrow in pDetay)
            {
                // Uses the same test as the validation loop, so exactly the rows counted there are
                // inserted.
                if (ObjeDonustur.KentLong(detayrow.Id) == 0 && ObjeDonustur.KentDecimal(detayrow.BorcToplam) > 0)
                {
                    Int64 retVal = 0;
                    KentIdReturn returnId = new KentIdReturn();
                    // The skeleton insert uses IdArttirKeyYok with no key columns, so only a new
                    // ID is generated. DETAYSIRA is fixed at 1, and the creator columns come from
                    // the request.
                    returnId = VtIslem.VtDorlezaId("BVKBEYANKAPANISDETAY"
                        , new KentColumn() { ColAd = "ID", ColValue = 0 }
                        , KentIdIslemTuru.IdArttirKeyYok
                        , null
                        , new List<KentColumn> { new KentColumn() { ColAd = "BVKBEYANKAPANISBASLIKID", ColValue = pBeyanKapanisBaslikId }
                                            , new KentColumn() { ColAd = "DETAYSIRA", ColValue = 1 }
                                            , new KentColumn() { ColAd = "BVKTAHAKKUKDETAYID", ColValue = detayrow.TahakkukDetayId }
                                            , new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId }
                                            , new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih }
                                            , new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId }
                                            , new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih }
                                            , new KentColumn() { ColAd = "LOGISLEMNO", ColValue = detayrow.LogIslemNo }
                    }
                        );
                    retVal = returnId.PkValue;

                    // A fresh entity marks only the columns set below, so the update leaves alone
                    // the first-record columns written by the insert. Amounts, dates and the
                    // description are copied from the input row.
                    _entity = new BvkBeyanKapanisDetayCL();
                    _entity.SetDegisenler(_entity.Id = retVal);
                    _entity.SetDegisenler(_entity.BeyanKapanisBaslikId = pBeyanKapanisBaslikId);
                    _entity.SetDegisenler(_entity.DetaySira = 1);
                    _entity.SetDegisenler(_entity.TahakkukDetayId = detayrow.TahakkukDetayId);
                    _entity.SetDegisenler(_entity.Aciklama = detayrow.Aciklama);
                    _entity.SetDegisenler(_entity.BorcTutar = detayrow.BorcTutar);
                    _entity.SetDegisenler(_entity.BorcKdv = detayrow.BorcKdv);
                    _entity.SetDegisenler(_entity.BorcToplam = detayrow.BorcToplam);
                    _entity.SetDegisenler(_entity.BorcGecikme = detayrow.BorcGecikme);
                    _entity.SetDegisenler(_entity.VadeTarihi = detayrow.VadeTarihi);
                    _entity.SetDegisenler(_entity.TahakkukTarihi = detayrow.TahakkukTarihi);
                    _entity.SetDegisenler(_entity.LinkId = pIstek.LinkNo);
                    _entity.SetDegisenler(_entity.SonKayitKullaniciId = pIstek.KullaniciId);
                    _entity.SetDegisenler(_entity.SonKayitTarihi = pIstek.SistemTarih);

                    sqlUpdate = _entity.GetUpdate();
                    VtIslem.ExecuteNonQuery(sqlUpdate);
                }
            }
            return result;
        }
        #endregion

        #region İptal işlemleri
        /// <summary>
        /// Cancels a header by deleting its row; its details are not deleted here. With Id 0 or
        /// below nothing runs, and a blank entity is returned. On a database error, the loaded
        /// record is returned with SonucAciklama set. On success, a blank entity with IptalEdildimi
        /// true is returned.
        /// </summary>
        public BvkBeyanKapanisBaslikCL Iptal(BvkBeyanKapanisBaslikCL paramIslem, ServisIstek paramIstek)
        {
            string sqlUpdate = "";
            BvkBeyanKapanisBaslikCL _entity = new BvkBeyanKapanisBaslikCL();
            if (ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                _entity = BeyanKapanisBaslikOkuId(paramIslem.Id);
                // Both statements run in one TransactionScope. Disposing it without Complete
                // aborts the ambient transaction, so a failed delete also undoes the stamping
                // update, provided VtIslem's commands enlist in it.
                using (TransactionScope tran = new TransactionScope())
                {
                    try
                    {
                        // Stamps the row with the cancelling request's log number, user and time
                        // just before the delete. Only Id and LogIslemNo are read from paramIslem.
                        sqlUpdate = string.Format(@"UPDATE BVKBEYANKAPANISBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id),
                                            SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                            );
                        VtIslem.ExecuteNonQuery(sqlUpdate);
                    }
                    catch (OracleException hata)
                    {
                        // A stamping failure reports the raw Oracle message, unlike the mapped
                        // message used for a failed delete.
                        _entity.SonucAciklama = hata.Message;
                        tran.Dispose();
                        return _entity;
                    }
                    // BeyanKapanisBaslik
                    try
                    {
                        sqlUpdate = "Delete FROM BVKBEYANKAPANISBASLIK WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id);
                        VtIslem.ExecuteNonQuery(sqlUpdate);
                    }
                    catch (OracleException hata)
                    {
                        // The Oracle error number is mapped to a message through KentHata.GetHata,
                        // with a generic text used when no mapping exists. GetHata is called twice
                        // with the same number.
                        _entity.SonucAciklama = (KentHata.GetHata(hata.Number) == null) ? "İptal edilemiyor" : KentHata.GetHata(hata.Number);
                        tran.Dispose();
                        return _entity;
                    }
                    // Reached only when both statements succeeded; disposing the scope at the end
                    // of the using block then commits.
                    tran.Complete();
                }
                _entity = new BvkBeyanKapanisBaslikCL();
                _entity.IptalEdildimi = true;
            }
            return _entity;
        }

        /// <summary>
        /// Same flow as Iptal, for a single row of BVKBEYANKAPANISDETAY; the header and the other
        /// details are not touched.
        /// </summary>
        public BvkBeyanKapanisDetayCL DetayIptal(BvkBeyanKapanisDetayCL paramIslem, ServisIstek paramIstek)
        {
            string sqlUpdate = "";
            BvkBeyanKapanisDetayCL _entity = new BvkBeyanKapanisDetayCL();
            if (ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                _entity = BeyanKapanisDetayOkuId(paramIslem.Id);
                using (TransactionScope tran = new TransactionScope())
                {
                    try
                    {
                        // Stamps the detail row with the request's log number, user and time
                        // before deleting it, inside the same transaction.
                        sqlUpdate = string.Format(@"UPDATE BVKBEYANKAPANISDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id),
                                            SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                            );
                        VtIslem.ExecuteNonQuery(sqlUpdate);
                    }
                    catch (OracleException hata)
                    {
                        _entity.SonucAciklama = hata.Message;
                        tran.Dispose();
                        return _entity;
                    }
                    // BeyanKapanisDetay
                    try
                    {
                        sqlUpdate = "Delete FROM BVKBEYANKAPANISDETAY WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id);
                        VtIslem.ExecuteNonQuery(sqlUpdate);
                    }
                    catch (OracleException hata)
                    {
                        // The error number is mapped in the same way as in Iptal, with the same
                        // fallback text.
                        _entity.SonucAciklama = (KentHata.GetHata(hata.Number) == null) ? "İptal edilemiyor" : KentHata.GetHata(hata.Number);
                        tran.Dispose();
                        return _entity;
                    }
                    tran.Complete();
                }
                // A blank entity with IptalEdildimi true signals success; the data loaded before
                // the delete is not returned.
                _entity = new BvkBeyanKapanisDetayCL();
                _entity.IptalEdildimi = true;
            }
            return _entity;
        }
        #endregion
    }
}

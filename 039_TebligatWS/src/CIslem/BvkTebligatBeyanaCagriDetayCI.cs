/*
 * Reads, saves, cancels and steps through rows of the BVKTEBBEYANACAGRIDETAY table, copying each
 * row's columns into a BvkTebligatBeyanaCagriDetayCL. Reads run SQL through VtIslem, and OkuKey
 * finds a row's ID by DETAYSIRA and then hands it to OkuId to load the full record. Kayit saves in
 * two steps: for a new object it first creates the row with VtIslem.VtDorlezaId to get an ID, and
 * then in every case it runs the statement built by GetUpdate. Iptal marks all detail rows of one
 * header as cancelled. KayitKonumlan returns only a DETAYSIRA value for the first, previous, next
 * or last position, which a caller can then pass to OkuKey.
 */
using System;
using System.Data;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatBeyanaCagriDetayCI
    {
        /// <summary>
        /// Loads the row with the given ID into a new object. Each assignment expression sets the
        /// property and passes that same value to SetDegisenler. If no row matches, the fresh
        /// object is returned and KayitVarmi is not set here. If several rows matched, the loop
        /// would leave the values of the last one.
        /// </summary>
        public BvkTebligatBeyanaCagriDetayCL OkuId(long id)
        {
            BvkTebligatBeyanaCagriDetayCL paramSicil = new BvkTebligatBeyanaCagriDetayCL();

            // The ID > 0 condition excludes rows whose ID is zero or negative, even when such an
            // ID is requested.
            string sqlstr = "Select * FROM BVKTEBBEYANACAGRIDETAY WHERE ID > 0  AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(sqlstr);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    paramSicil.KayitVarmi = true;
                    paramSicil.SetDegisenler(paramSicil.Id = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ID"]));
                    paramSicil.SetDegisenler(paramSicil.BvkTebligatBeyanaCagriBaslikId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKTEBBEYANACAGRIBASLIKID"]));
                    paramSicil.SetDegisenler(paramSicil.DetaySira = ObjeDonustur.KentDbLong(dataTable.Rows[i]["DETAYSIRA"]));
                    paramSicil.SetDegisenler(paramSicil.AdresNo = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ADRESNO"]));
                    paramSicil.SetDegisenler(paramSicil.Ada = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ADA"]));
                    paramSicil.SetDegisenler(paramSicil.Parsel = ObjeDonustur.KentDbLong(dataTable.Rows[i]["PARSEL"]));
                    paramSicil.SetDegisenler(paramSicil.Mahalle = ObjeDonustur.KentDbString(dataTable.Rows[i]["MAHALLE"]));
                    paramSicil.SetDegisenler(paramSicil.Cinsi = ObjeDonustur.KentDbString(dataTable.Rows[i]["CINSI"]));
                    paramSicil.SetDegisenler(paramSicil.Beyan = ObjeDonustur.KentDbString(dataTable.Rows[i]["BEYAN"]));
                    paramSicil.SetDegisenler(paramSicil.IptalDurumu = ObjeDonustur.KentDbInt(dataTable.Rows[i]["IPTALDURUMU"]));
                    paramSicil.SetDegisenler(paramSicil.LogIslemNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["LOGISLEMNO"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.LinkId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["LINKID"]));
                }
            }

            return paramSicil;
        }

        /// <summary>
        /// Looks a record up by its DETAYSIRA value rather than its ID: only IDs are selected, and
        /// OkuId loads each match. When several rows share the same DETAYSIRA, the record read last
        /// is returned. With no match, the empty object from the first line comes back.
        /// </summary>
        public BvkTebligatBeyanaCagriDetayCL OkuKey(long kodu)
        {
            BvkTebligatBeyanaCagriDetayCL paramSicil = new BvkTebligatBeyanaCagriDetayCL();

            string sqlstr = "Select ID FROM BVKTEBBEYANACAGRIDETAY WHERE ID > 0 AND "
               + " DETAYSIRA = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(sqlstr);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    paramSicil = OkuId(ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                }
            }

            return paramSicil;
        }

        /// <summary>
        /// Returns the highest positive DETAYSIRA among rows with a positive ID, as read by
        /// ExecuteScalar and converted with KentLong.
        /// </summary>
        public long OkuSonKod()
        {
            long islemSonucu = 0;

            string sqlstr = "Select MAX(DETAYSIRA) AS SONKODU FROM BVKTEBBEYANACAGRIDETAY WHERE ID > 0 AND DETAYSIRA > 0";
            islemSonucu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlstr));

            return islemSonucu;
        }

        /// <summary>
        /// The object built on the next lines is replaced by paramSicil, so the audit and link
        /// fields below are set on the caller's object, and that object is returned. The
        /// first-record user and date are passed to SetDegisenlerBosalt and are written only in the
        /// column list of the new-row call.
        /// </summary>
        public BvkTebligatBeyanaCagriDetayCL Kayit(BvkTebligatBeyanaCagriDetayCL paramSicil, ServisIstek paramIstek)
        {

            string sqlstr = "";
            BvkTebligatBeyanaCagriDetayCL paramSonuc = new BvkTebligatBeyanaCagriDetayCL();
            paramSonuc = paramSicil;
            // Assigning LogIslemNo to itself changes no value; its effect is that the value goes
            // through SetDegisenler like the other fields.
            paramSonuc.SetDegisenler(paramSonuc.LogIslemNo = paramSicil.LogIslemNo);
            paramSonuc.SetDegisenler(paramSonuc.LinkId = paramIstek.LinkNo);
            paramSonuc.SetDegisenler(paramSonuc.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramSonuc.SetDegisenler(paramSonuc.SonKayitTarihi = paramIstek.SistemTarih);
            paramSonuc.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            paramSonuc.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // A header ID of 0 is also passed to SetDegisenlerBosalt, as with the first-record
            // columns above.
            if (paramSonuc.BvkTebligatBeyanaCagriBaslikId == 0)
                paramSonuc.SetDegisenlerBosalt("BVKTEBBEYANACAGRIBASLIKID");

            paramSonuc.KayitEdildimi = false;
            // A row is created only when the object was not loaded from the table and carries no
            // ID. For example, an object from OkuId for a missing ID with Id still 0 would get a
            // new row here.
            if (paramSonuc.KayitVarmi == false && ObjeDonustur.KentLong(paramSonuc.Id) == 0)
            {
                BelmeRo.WS.Vt.KentIdReturn paramIdReturn = new BelmeRo.WS.Vt.KentIdReturn();
                // Creates the row with the header ID, DETAYSIRA, both audit user and date pairs
                // and LOGISLEMNO, using the IdArttirKeyYok mode. The returned PkValue becomes Id,
                // so that the update built afterwards refers to this new row. Exceptions from this
                // call are outside the try below and reach the caller.
                paramIdReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("BVKTEBBEYANACAGRIDETAY",
                            new BelmeRo.WS.Vt.KentColumn() { ColAd = "ID", ColValue = 0 },
                            BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyYok,
                            null,
                            new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>
                  {
                  new BelmeRo.WS.Vt.KentColumn(){ColAd="BVKTEBBEYANACAGRIBASLIKID", ColValue= paramSonuc.BvkTebligatBeyanaCagriBaslikId},
                  new BelmeRo.WS.Vt.KentColumn(){ColAd="DETAYSIRA", ColValue= paramSonuc.DetaySira},
                  new BelmeRo.WS.Vt.KentColumn(){ColAd="ILKKAYITKULLANICIID", ColValue= paramIstek.KullaniciId},
                  new BelmeRo.WS.Vt.KentColumn(){ColAd="ILKKAYITTARIHI", ColValue= paramIstek.SistemTarih},
                  new BelmeRo.WS.Vt.KentColumn(){ColAd="SONKAYITKULLANICIID", ColValue= paramIstek.KullaniciId},
                  new BelmeRo.WS.Vt.KentColumn(){ColAd="SONKAYITTARIHI", ColValue= paramIstek.SistemTarih},
                  new BelmeRo.WS.Vt.KentColumn(){ColAd="LOGISLEMNO", ColValue= paramSicil.LogIslemNo}
                  }
                            );
                paramSonuc.SetDegisenler(paramSonuc.Id = paramIdReturn.PkValue);
            }

            // The update is built only after Id is known, and it runs for new and existing records
            // alike. A new row therefore receives the remaining fields, such as ADA, PARSEL and
            // BEYAN, in this second step.
            sqlstr = paramSonuc.GetUpdate();
            // A failed update does not throw to the caller. Instead KayitEdildimi stays false and
            // SonucAciklama carries the exception message.
            try
            {
                VtIslem.ExecuteNonQuery(sqlstr);
                paramSonuc.KayitEdildimi = true;
            }
            catch (Exception e)
            {
                paramSonuc.KayitEdildimi = false;
                paramSonuc.SonucAciklama = e.Message;
            }
            return paramSonuc;
        }

        /// <summary>
        /// Cancels by header, not by row ID: every detail row with the given header ID gets
        /// IPTALDURUMU = 1 and new audit values. When the header ID is not positive, nothing is run
        /// and a fresh object is returned without IptalEdildimi being set here.
        /// </summary>
        public BvkTebligatBeyanaCagriDetayCL Iptal(BvkTebligatBeyanaCagriDetayCL paramSicil, ServisIstek paramIstek)
        {
            string sqlstr = "";
            BvkTebligatBeyanaCagriDetayCL paramSonuc = new BvkTebligatBeyanaCagriDetayCL();

            if (ObjeDonustur.KentLong(paramSicil.BvkTebligatBeyanaCagriBaslikId) > 0)
            {
                try
                {
                    // The header ID is joined into the WHERE text before string.Format runs, and
                    // placeholders {0} to {2} take the log number, user and system date.
                    sqlstr = string.Format(@"UPDATE BVKTEBBEYANACAGRIDETAY
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    IPTALDURUMU = 1
                                    WHERE BVKTEBBEYANACAGRIBASLIKID = " + SqlVtIslem.SqlKolonEkle(paramSicil.BvkTebligatBeyanaCagriBaslikId),
                   SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo),
                   SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                   SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

                    VtIslem.ExecuteNonQuery(sqlstr);
                }
                catch (Oracle.DataAccess.Client.OracleException e)
                {
                    // Only OracleException is caught here, and its message is returned in
                    // SonucAciklama. Other exception types reach the caller.
                    paramSonuc.IptalEdildimi = false;
                    paramSonuc.SonucAciklama = e.Message;
                    return paramSonuc;
                }
                // On success the result is a new object that carries only IptalEdildimi = true and
                // none of the row data.
                paramSonuc = new BvkTebligatBeyanaCagriDetayCL();
                paramSonuc.IptalEdildimi = true;
            }

            return paramSonuc;
        }

        /// <summary>
        /// Returns an object with only DetaySira set, from the first, previous, next or last
        /// position among rows with a positive ID. Example: with DETAYSIRA values 3, 5 and 9 and
        /// paramKodu 5, KAYITONCEKI gives 3 and KAYITSONRAKI gives 9.
        /// </summary>
        public BvkTebligatBeyanaCagriDetayCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            BvkTebligatBeyanaCagriDetayCL paramSicil = new BvkTebligatBeyanaCagriDetayCL();
            string sqlstr = "";

            if (paramIslemTuru == "KAYITILK")
                sqlstr = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBBEYANACAGRIDETAY WHERE ID > 0 AND "
                         + " DETAYSIRA > 0 ";

            // Unlike KAYITILK and KAYITSON, this query has no DETAYSIRA > 0 bound, so the value
            // found can be zero or negative.
            if (paramIslemTuru == "KAYITONCEKI")
                sqlstr = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBBEYANACAGRIDETAY WHERE ID > 0 AND "
                 + " DETAYSIRA < " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                sqlstr = "Select MIN(DETAYSIRA) AS KODU FROM BVKTEBBEYANACAGRIDETAY WHERE ID > 0 AND "
                 + " DETAYSIRA > " + SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                sqlstr = "Select MAX(DETAYSIRA) AS KODU FROM BVKTEBBEYANACAGRIDETAY WHERE ID > 0 AND "
                 + " DETAYSIRA > 0 ";

            paramSicil.DetaySira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlstr));


            // KayitVarmi is set only for a positive position. Otherwise the caller gets a
            // non-positive DetaySira with KayitVarmi left as it was when the object was created.
            if (paramSicil.DetaySira > 0) paramSicil.KayitVarmi = true;

            return paramSicil;
        }

        /// <summary>
        /// Returns every row of one header as a DataTable named DETAY. Unlike the other reads,
        /// there is no ID &gt; 0 or IPTALDURUMU condition, so cancelled rows are included.
        /// </summary>
        public DataTable OkuBaslikIdTable(long paramBaslikId)
        {

            DataTable table = new DataTable();

            string sqlstr = "";

            sqlstr = @"SELECT *
                            FROM BVKTEBBEYANACAGRIDETAY
                            WHERE BVKTEBBEYANACAGRIBASLIKID=" + SqlVtIslem.SqlKolonEkle(paramBaslikId);
            table = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlstr);
            table.TableName = "DETAY";

            return table;
        }

    }
}

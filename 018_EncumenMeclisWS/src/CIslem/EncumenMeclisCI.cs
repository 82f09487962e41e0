/*
 * Reads, saves, deletes and navigates YAZIENCUMEN records, each identified by an ID and also by
 * the key of decision type (KARARTIPI), year (YIL) and code (KODU). Yazdir gathers report data for
 * one record into a single DataSet of five named tables; OkuId loads one row into an
 * EncumenMeclisCL, and OkuKey turns the key into an ID and hands off to OkuId. Kayit creates the
 * row through VtIslem.VtDorlezaId when it is new and then runs the object's own update statement.
 * Iptal removes personnel rows through PersonelIptal before stamping, deleting and logging the
 * main row. OkuSonKod and KayitKonumlan compute codes with MIN/MAX aggregates, and the class holds
 * no fields, so no state is shared between calls.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using EncumenMeclis.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Collections.Generic;
using System.Data;

namespace EncumenMeclis.WS.CIslem
{
    public class EncumenMeclisCI
    {
        /// <summary>
        /// Builds the report data for one record ID. Each query fills its own table in the same
        /// DataSet: TUMUYELER, UYELER, ONAYLAYAN, IMZAATACAKLAR and TEKLIFKARAR. The report side
        /// must use these table names as written.
        /// </summary>
        public DataSet Yazdir(long paramRaporID)
        {

            DataSet dsRapor = new DataSet();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            OracleDataAdapter daRaporTumUyeler = new OracleDataAdapter("", vt.ConnetionString);

            vt.Open();
            // DECODE maps TIP 1 to 'Üye' and 2 to 'Onay', and KARARTIPI 1 to 'Encümen' and 2 to
            // 'Meclis'. Any other value yields NULL.
            string qryTumUyeler = "SELECT E.*,A.*,S.ADISOYADI AS ADI,DECODE(A.TIP,1,'Üye',2,'Onay') AS TIPADI,DECODE(E.KARARTIPI,1,'Encümen',2,'Meclis') AS KARARTIPI";
            qryTumUyeler += " FROM YAZIENCUMENPERSONEL A,YAZIENCUMENPERSONELTANIM S,YAZIENCUMEN E ";
            // The (+) marks Oracle outer joins. A personnel row with no matching definition still
            // appears, with ADI null. The record itself still appears once, with null personnel
            // columns, when it has no personnel rows.
            qryTumUyeler += " WHERE A.YAZIENCUMENPERSONELTANIMID=S.ID(+) ";
            qryTumUyeler += " AND E.ID=A.YAZIENCUMENID(+)";
            qryTumUyeler += " AND E.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            qryTumUyeler += " ORDER BY A.ID DESC";
            daRaporTumUyeler.SelectCommand.CommandText = qryTumUyeler;
            daRaporTumUyeler.Fill(dsRapor, "TUMUYELER");

            OracleDataAdapter daRaporUyeler = new OracleDataAdapter("", vt.ConnetionString);
            // This table holds only the record row. Its KARARTIPI label is upper case ('ENCÜMEN',
            // 'MECLİS'), unlike the mixed-case labels in the other tables.
            string qryUyeler = "SELECT E.*,DECODE(E.KARARTIPI,1,'ENCÜMEN',2,'MECLİS') AS KARARTIPI FROM YAZIENCUMEN E ";
            qryUyeler += " WHERE E.ID>0";
            qryUyeler += " AND E.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            qryUyeler += " ORDER BY E.ID DESC";
            daRaporUyeler.SelectCommand.CommandText = qryUyeler;
            daRaporUyeler.Fill(dsRapor, "UYELER");

            OracleDataAdapter daRaporOnaylayanlar = new OracleDataAdapter("", vt.ConnetionString);
            string qryOnaylayanlar = "SELECT E.*,A.*,S.ADISOYADI AS ADI,DECODE(A.TIP,1,'Üye',2,'Onay') AS TIPADI,DECODE(E.KARARTIPI,1,'Encümen',2,'Meclis') AS KARARTIPI";
            qryOnaylayanlar += " FROM YAZIENCUMENPERSONEL A,YAZIENCUMENPERSONELTANIM S,YAZIENCUMEN E ";
            // Here the definition join has no (+), so personnel rows without a definition are
            // dropped. The A.TIP=2 and A.IMZAATACAK=1 filters are also written without (+), so a
            // record with no such rows returns no rows at all rather than one null-filled row.
            qryOnaylayanlar += " WHERE A.YAZIENCUMENPERSONELTANIMID=S.ID";

            qryOnaylayanlar += " AND E.ID=A.YAZIENCUMENID(+) AND A.TIP=2 AND A.IMZAATACAK=1";
            qryOnaylayanlar += " AND E.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            qryOnaylayanlar += " ORDER BY A.ID DESC";
            daRaporOnaylayanlar.SelectCommand.CommandText = qryOnaylayanlar;
            daRaporOnaylayanlar.Fill(dsRapor, "ONAYLAYAN");

            OracleDataAdapter daRaporOnaylayanlarDiger = new OracleDataAdapter("", vt.ConnetionString);
            string qryOnaylayanlarDiger = "SELECT E.*,A.*,S.ADISOYADI AS ADI,DECODE(A.TIP,1,'Üye',2,'Onay') AS TIPADI,DECODE(E.KARARTIPI,1,'Encümen',2,'Meclis') AS KARARTIPI";
            qryOnaylayanlarDiger += " FROM YAZIENCUMENPERSONEL A,YAZIENCUMENPERSONELTANIM S,YAZIENCUMEN E ";
            qryOnaylayanlarDiger += " WHERE A.YAZIENCUMENPERSONELTANIMID=S.ID(+) ";
            qryOnaylayanlarDiger += " AND E.ID=A.YAZIENCUMENID(+)";
            // Keeps signing personnel of both TIP values, filtered by IMZAATACAK=1. Because the
            // filter has no (+), only matching rows come back. This table is sorted by ascending
            // personnel ID, while the others sort descending.
            qryOnaylayanlarDiger += " AND A.IMZAATACAK=1 AND E.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            qryOnaylayanlarDiger += " ORDER BY A.ID ";
            daRaporOnaylayanlarDiger.SelectCommand.CommandText = qryOnaylayanlarDiger;
            daRaporOnaylayanlarDiger.Fill(dsRapor, "IMZAATACAKLAR");

            OracleDataAdapter daRaporTeklifKararlar = new OracleDataAdapter("", vt.ConnetionString);
            // Result lines come from YAZIENCUMENSONUC, linked by YAZIENCUMENID and ordered by
            // SIRA.
            string qryTeklifKararlar = "SELECT * FROM YAZIENCUMENSONUC A";
            qryTeklifKararlar += " WHERE A.ID>0";
            qryTeklifKararlar += " AND A.YAZIENCUMENID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            qryTeklifKararlar += " ORDER BY A.SIRA ";
            daRaporTeklifKararlar.SelectCommand.CommandText = qryTeklifKararlar;
            daRaporTeklifKararlar.Fill(dsRapor, "TEKLIFKARAR");

            // Each OracleDataAdapter was built from the connection string, so it opens and closes
            // its own connection during Fill. Closing vt here only releases the VtBaglan
            // connection.
            vt.Close();

            return dsRapor;
        }

        /// <summary>
        /// Loads every SBTBIRIM row, ordered by ADI. The rows go into a table named "YAZIENCUMEN",
        /// so callers must read that name rather than SBTBIRIM.
        /// </summary>
        public DataSet BirimDoldur()
        {
            DataSet ds = new DataSet();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string qry = "SELECT * FROM SBTBIRIM";
            qry += " ORDER BY ADI";
            vt.CmdIslem.CommandText = qry;
            OracleDataAdapter daBirim = new OracleDataAdapter(qry, vt.ConnetionString);
            daBirim.Fill(ds, "YAZIENCUMEN");
            vt.Close();
            return ds;
        }

        /// <summary>
        /// Returns a new EncumenMeclisCL filled from the row with this ID. KayitVarmi is set to
        /// true only when a row is found. For a missing row, or an id of 0 or less (excluded by
        /// ID&gt;0), the object comes back unfilled.
        /// </summary>
        public EncumenMeclisCL OkuId(long id)
        {
            EncumenMeclisCL paramSicil = new EncumenMeclisCL();
            string query = "Select * FROM YAZIENCUMEN WHERE ID>0 AND  ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                // If several rows matched, each pass overwrites the same object, so the last row's
                // values would remain.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    paramSicil.KayitVarmi = true;
                    ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
                    // Each assignment runs the property setter first. Its resulting value is then
                    // passed to SetDegisenler, which records the field on the object.
                    paramSicil.SetDegisenler(paramSicil.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    paramSicil.SetDegisenler(paramSicil.Yili = ObjeDonustur.KentDbLong(dt.Rows[i]["YIL"]));
                    paramSicil.SetDegisenler(paramSicil.Kodu = ObjeDonustur.KentDbLong(dt.Rows[i]["KODU"]));
                    paramSicil.SetDegisenler(paramSicil.KaraTipi = ObjeDonustur.KentDbLong(dt.Rows[i]["KARARTIPI"]));
                    paramSicil.SetDegisenler(paramSicil.Konusu = ObjeDonustur.KentDbString(dt.Rows[i]["KONUSU"]));
                    paramSicil.SetDegisenler(paramSicil.KararinOzu = ObjeDonustur.KentDbString(dt.Rows[i]["KARAROZU"]));
                    paramSicil.SetDegisenler(paramSicil.SbtBirimId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTBIRIMID"]));
                    paramSicil.SetDegisenler(paramSicil.KararTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["KARARTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.Otorum = ObjeDonustur.KentDbLong(dt.Rows[i]["OTURUM"]));
                    paramSicil.SetDegisenler(paramSicil.Birlesim = ObjeDonustur.KentDbLong(dt.Rows[i]["BIRLESIM"]));
                    paramSicil.SetDegisenler(paramSicil.Donem = ObjeDonustur.KentDbString(dt.Rows[i]["DONEM"]));
                    paramSicil.SetDegisenler(paramSicil.GundemNo = ObjeDonustur.KentDbString(dt.Rows[i]["GUNDEMNO"]));
                    paramSicil.SetDegisenler(paramSicil.Gizlilik = ObjeDonustur.KentDbLong(dt.Rows[i]["GIZLILIK"]));
                    paramSicil.SetDegisenler(paramSicil.Katilanlar = ObjeDonustur.KentDbString(dt.Rows[i]["KATILANLAR"]));
                    paramSicil.SetDegisenler(paramSicil.Katilmayanlar = ObjeDonustur.KentDbString(dt.Rows[i]["KATILMAYANLAR"]));
                    paramSicil.SetDegisenler(paramSicil.KararText = ObjeDonustur.KentString(dt.Rows[i]["KARARTEXT"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return paramSicil;
        }

        /// <summary>
        /// Looks up IDs by decision type, year and code, then loads each one through OkuId. With
        /// several matches the last one wins. With none, a fresh unfilled object is returned.
        /// </summary>
        public EncumenMeclisCL OkuKey(long tur, long yil, long kodu)
        {
            EncumenMeclisCL paramSicil = new EncumenMeclisCL();
            string query = "Select ID FROM YAZIENCUMEN WHERE ID > 0 AND  KARARTIPI = " + SqlVtIslem.SqlKolonEkle(tur);
            query += " AND YIL= " + SqlVtIslem.SqlKolonEkle(yil);
            query += " AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(query);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    paramSicil = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return paramSicil;
        }

        /// <summary>
        /// Returns the next free code for a decision type and year: the highest positive KODU plus
        /// one. For example, existing codes 3 and 7 give 8, and no codes give NVL(NULL,0)+1 = 1.
        /// The aggregate returns one row even when nothing matches.
        /// </summary>
        public long OkuSonKod(long paramTur, long Yil)
        {
            EncumenMeclisCL cc = new EncumenMeclisCL();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            long snrKod = 0;
            string query = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM YAZIENCUMEN";
            query += " WHERE ID > 0 AND KODU > 0 ";
            query += " AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTur);
            query += " AND YIL=" + SqlVtIslem.SqlKolonEkle(Yil);
            vt.CmdIslem.CommandText = query;
            OracleDataReader reader = vt.CmdIslem.ExecuteReader();
            if (reader.HasRows && reader.Read())
            {
                snrKod = ObjeDonustur.KentLong(reader["SONKODU"]);
            }
            reader.Dispose();
            reader.Close();
            vt.Close();
            return snrKod;
        }


        /// <summary>
        /// Saves a record and returns it with KayitEdildimi set to true on success. A new record
        /// gets its Id and code from VtDorlezaId first. New and existing records then both go
        /// through the same GetUpdate statement.
        /// </summary>
        public EncumenMeclisCL Kayit(EncumenMeclisCL paramSicil, ServisIstek paramIstek)
        {
            string query = "";
            EncumenMeclisCL paramSicilOld = new EncumenMeclisCL();
            if (paramSicil.KayitVarmi && paramSicil.Id > 0)
            {
                paramSicilOld = OkuId(paramSicil.Id);
                paramSicilOld.GetLog();
            }

            // The first-save columns are cleared by name before the update is built. Only the
            // last-save user, date and LinkId are taken from the request here, while a new row
            // gets its first-save values inside VtDorlezaId.
            paramSicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            paramSicil.SetDegisenlerBosalt("ILKKAYITTARIHI");
            paramSicil.SetDegisenler(paramSicil.LinkId = paramIstek.LinkNo);
            paramSicil.SetDegisenler(paramSicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramSicil.SetDegisenler(paramSicil.SonKayitTarihi = paramIstek.SistemTarih);
            // This stays false if any later step throws before the update completes.
            paramSicil.KayitEdildimi = false;

            VtBaglan vt = new VtBaglan();
            vt.Open();
            Log vtLog = new Log();
            vtLog.KentNesneId = paramIstek.KentNesneId;
            vtLog.LinkId = paramIstek.LinkNo;
            vtLog.Tablo = paramSicil.TabloAdi;
            // Counts as new only when KayitVarmi is false and Id is 0. An object with a nonzero Id
            // but KayitVarmi false skips the insert and goes straight to the update.
            if (paramSicil.KayitVarmi == false && ObjeDonustur.KentLong(paramSicil.Id) == 0)
            {
                KentIdReturn cevap = new KentIdReturn();
                // VtDorlezaId creates the row keyed by decision type, year and code. It also
                // writes both the first-save and last-save user and date. The Id and code it
                // returns replace the ones sent in, so the code the caller proposed may change.
                cevap = VtIslem.VtDorlezaId("YAZIENCUMEN"
                    , (new KentColumn() { ColAd = "ID", ColValue = 0 })
                    , KentIdIslemTuru.IdArttirKeyArttir
                    , (new List<KentColumn>()
                    {
                        new KentColumn() { ColAd = "KARARTIPI", ColValue = paramSicil.KaraTipi },
                        new KentColumn() { ColAd = "YIL", ColValue = paramSicil.Yili },
                        new KentColumn() { ColAd = "KODU", ColValue = paramSicil.Kodu }
                    }),
                    (new List<KentColumn>()
                            {
                            new KentColumn() { ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                            new KentColumn() { ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                            new KentColumn() { ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                            new KentColumn() { ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}
                            }
                    ));
                // The returned primary key and code pass through SetDegisenler, so the update
                // below writes them along with the other tracked fields.
                paramSicil.SetDegisenler(paramSicil.Id = cevap.PkValue);
                paramSicil.SetDegisenler(paramSicil.Kodu = ObjeDonustur.KentLong(cevap.UiValue));
            }

            // GetUpdate builds the statement from the object's tracked fields. For a new row this
            // second step writes everything VtDorlezaId did not, such as KONUSU and KARARTEXT.
            query = paramSicil.GetUpdate();
            vt.CmdIslem.CommandText = query;
            vt.CmdIslem.ExecuteNonQuery();
            paramSicil.GetLog();
            paramSicil.KayitEdildimi = true;
            vt.Close();

            return paramSicil;
        }
        /// <summary>
        /// Deletes a record whose Id is above zero and returns a new object with IptalEdildimi set
        /// to true. For an Id of 0 or less nothing runs and an empty object is returned. If the
        /// stamping update raises an OracleException, the input object comes back with
        /// SonucAciklama holding the message.
        /// </summary>
        public EncumenMeclisCL Iptal(EncumenMeclisCL paramSicil, ServisIstek paramIstek)
        {
            string query = "";
            string paramLog = "";
            EncumenMeclisCL paramSicilOld = new EncumenMeclisCL();
            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {

                // Personnel rows are deleted before anything else. They are already gone when the
                // stamping update or the main delete later fails.
                PersonelIptal(paramSicil.Id);

                // The stored version is read before deletion so its GetLog text can serve as the
                // "before" data of the delete log.
                paramSicilOld = OkuId(paramSicil.Id);
                if (paramSicilOld.KayitVarmi)
                {
                    paramLog = paramSicilOld.GetLog();
                }

                VtBaglan vt = new VtBaglan();
                vt.Open();

                try
                {
                    // The ID is concatenated into the format string itself, while {0} and {1} take
                    // the user and system date. The last-save user and date are thus written to
                    // the row just before it is deleted.
                    query = string.Format(@"UPDATE YAZIENCUMEN
                                        SET
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                        );

                    VtIslem.ExecuteNonQuery(query);
                }
                catch (OracleException ex)
                {
                    paramSicil.SonucAciklama = ex.Message;
                    return paramSicil;
                }

                query = "Delete FROM YAZIENCUMEN WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
                vt.CmdIslem.CommandText = query;
                vt.CmdIslem.ExecuteNonQuery();



                // The log records the table, the old ID and the previous data, with an empty
                // "after" value to mark a delete.
                Log vtLog = new Log();
                vtLog.KentNesneId = paramIstek.KentNesneId;
                vtLog.LinkId = paramIstek.LinkNo;
                vtLog.Tablo = paramSicilOld.TabloAdi;
                vtLog.TabloKayitId = paramSicilOld.Id;
                vtLog.Islem = VtIslemTur.Delete;
                vtLog.VeriOncekiKayit = paramLog;
                vtLog.VeriSonrakiKayit = "";
                vtLog.LogYaz();

                // The caller gets a fresh object carrying only IptalEdildimi, not the deleted
                // record's data.
                paramSicilOld = new EncumenMeclisCL();
                paramSicilOld.IptalEdildimi = true;
                vt.Close();
            }

            return paramSicilOld;

        }

        /// <summary>
        /// Deletes every YAZIENCUMENPERSONEL row of the given record. It does nothing when the ID
        /// is 0 or less.
        /// </summary>
        public void PersonelIptal(long encumenID)
        {
            string query = "";
            if (encumenID > 0)
            {
                VtBaglan vt = new VtBaglan();
                vt.Open();
                query = "DELETE FROM YAZIENCUMENPERSONEL WHERE YAZIENCUMENID= " + SqlVtIslem.SqlKolonEkle(encumenID);
                vt.CmdIslem.CommandText = query;
                vt.CmdIslem.ExecuteNonQuery();
                vt.Close();

            }


        }

        /// <summary>
        /// Finds a neighbouring code within one decision type and year for record navigation. With
        /// codes 2, 5 and 9: KAYITILK gives 2, KAYITSON gives 9, KAYITONCEKI with 5 gives 2, and
        /// KAYITSONRAKI with 5 gives 9. Only Kodu is filled, so OkuKey can then load the full
        /// record from type, year and this code.
        /// </summary>
        public EncumenMeclisCL KayitKonumlan(string paramIslemTuru, long paramTuru, long paramYili, long paramKodu)
        {

            EncumenMeclisCL paramSicil = new EncumenMeclisCL();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            string query = "";

            if (paramIslemTuru == "KAYITILK")
            {
                query = "Select MIN(KODU) AS KODU FROM YAZIENCUMEN WHERE ID > 0 AND  KODU > 0 AND YIL=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }

            if (paramIslemTuru == "KAYITONCEKI")
            {
                // Unlike the other modes, this one does not require KODU > 0. A zero or negative
                // code can be found, and KayitVarmi then stays unset.
                query = "Select MAX(KODU) AS KODU FROM YAZIENCUMEN WHERE ID > 0 AND  KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YIL=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }

            if (paramIslemTuru == "KAYITSONRAKI")
            {
                query = "Select MIN(KODU) AS KODU FROM YAZIENCUMEN WHERE ID > 0 AND  KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu) + " AND YIL=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }

            if (paramIslemTuru == "KAYITSON")
            {
                query = "Select MAX(KODU) AS KODU FROM YAZIENCUMEN WHERE ID > 0 AND  KODU > 0 AND YIL=" + SqlVtIslem.SqlKolonEkle(paramYili) + " AND KARARTIPI=" + SqlVtIslem.SqlKolonEkle(paramTuru);
            }
            vt.CmdIslem.CommandText = query;
            OracleDataReader reader = vt.CmdIslem.ExecuteReader();
            // An aggregate with no matching rows still returns one row with NULL KODU, for example
            // KAYITSONRAKI from the highest code. KayitVarmi is set only when the converted code
            // is above zero.
            if (reader.HasRows && reader.Read())
            {
                paramSicil.Kodu = ObjeDonustur.KentLong(reader["KODU"]);
                if (paramSicil.Kodu > 0)
                {
                    paramSicil.KayitVarmi = true;
                }
            }
            reader.Dispose();
            reader.Close();
            vt.Close();
            return paramSicil;
        }



    }
}

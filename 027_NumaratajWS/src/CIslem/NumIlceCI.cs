/*
 * Reads and writes district rows of NUMILCE. It builds Oracle SQL text, runs it through VtIslem,
 * and returns either DataTables for list screens or NumIlceCL objects for single records. The list
 * queries share one filter pattern: an optional il id, an optional KPS code and an upper-cased
 * name prefix. Single-record reads map columns onto NumIlceCL, and OkuKey, KpsKayit and Iptal
 * reuse OkuId. The kpsIslemTur field is state shared across calls: once KpsKayit sets it to 1 it
 * stays 1 for this instance, and OkuId then fills only Id and the found flag. Kayit and KpsKayit
 * insert a row only for a new record, then both run the update statement the record object builds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;

using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

using Kent.Common;
using Oracle.DataAccess.Client;

using Numarataj.Lib.CLib;

namespace Numarataj.WS.CIslem
{
    /// <summary>
    /// Summary description for NumIlceCI
    /// </summary>
    public class NumIlceCI
    {
        /// <summary>
        /// Read by OkuId to decide how much of a row to load. Only KpsKayit changes it, to 1, and
        /// nothing resets it, so every later OkuId call on the same instance loads just Id and
        /// KayitVarmi.
        /// </summary>
        private Int64 kpsIslemTur = 0;

        /// <summary>
        /// Uavt aktarim ilçe doldur 
        /// </summary>
        /// <param name="paramKpsKodu"></param>
        /// <param name="paramAdi"></param>
        /// <param name="paramIlId"></param>
        /// <returns></returns>
        public DataTable UavtAktarimIlceDoldur(Int64 paramKpsKodu, string paramAdi, Int64 paramIlId)
        {
            int intAdLength = 0;
            // The left join repeats a district once for each NUMBUCAK row, with that bucak's id
            // and KPS code, or once with null bucak columns if it has none. DATABUCAKSAYI is that
            // bucak count per district. SEC, TAMAM and GELEN are constant columns returned with
            // every row.
            string commandText = "" +
                @"SELECT A.*,'0' AS SEC,'0' AS TAMAM,'' AS GELEN,(SELECT COUNT(*) FROM NUMBUCAK WHERE NUMILCEID=A.ID) AS DATABUCAKSAYI ,B.ID BUCAKID,B.KPSKODU BUCAKKPSKODU  FROM NUMILCE A LEFT JOIN NUMBUCAK B ON A.ID=B.NUMILCEID WHERE A.ID>0 ";

            // Zero or a negative value for any numeric filter means no filter, so passing all
            // zeros and an empty name lists every district with ID above zero.
            if (paramIlId > 0)
            {
                commandText += " AND NUMILID= " + SqlVtIslem.SqlKolonEkle(paramIlId);
            }

            if (paramKpsKodu > 0)
            {
                commandText += " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            // paramAdi must not be null, because its Length is read. An empty string skips the
            // name filter.
            if (paramAdi.Length > 0)
            {
                intAdLength = paramAdi.Length;
                // Oracle treats a SubStr start of 0 as 1, so this compares the first n characters
                // of ADI with the upper-cased input plus a wildcard. For "kad" it appends
                // SubStr(A.ADI, 0, 3) LIKE 'KAD%'. Doubling single quotes keeps a quote in the
                // name from closing the SQL literal.
                commandText += " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(intAdLength) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }
            commandText += " ORDER BY A.ADI";

            DataTable dataTable = VtIslem.ExecuteReader(commandText);
            // Callers read the result under the table name NUMILCE, which every list method here
            // sets.
            dataTable.TableName = "NUMILCE";

            return dataTable;
        }


        /// <summary>
        /// Ilçe doldur
        /// </summary>
        /// <param name="paramAramaTur"></param>
        /// <param name="paramKpsKodu"></param>
        /// <param name="paramAdi"></param>
        /// <param name="paramIlId"></param>
        /// <returns></returns>
        public DataTable IlceDoldur(Int64 paramAramaTur, Int64 paramKpsKodu, string paramAdi, Int64 paramIlId)
        {
            int intAdLength = 0;
            // Same filter scheme as UavtAktarimIlceDoldur but only NUMILCE columns, with no bucak
            // join and no extra columns.
            string commandText = "" +
                @"SELECT A.* FROM NUMILCE A WHERE A.ID>0 ";

            if (paramIlId > 0)
            {
                commandText += " AND A.NUMILID= " + SqlVtIslem.SqlKolonEkle(paramIlId);
            }

            if (paramKpsKodu > 0)
            {
                commandText += " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            if (paramAdi.Length > 0)
            {
                intAdLength = paramAdi.Length;
                commandText += " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(intAdLength) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }
            // Search type 5 limits the list to the province stored as KURUMIL in
            // SBTGENELPARAMETRE. The subquery must yield one row, or Oracle raises an error for
            // the whole query.
            if(paramAramaTur == 5)
            {
                commandText += " AND A.NUMILID=(SELECT KURUMIL FROM SBTGENELPARAMETRE)";
            }
            commandText += " ORDER BY A.ADI";

            DataTable dataTable = VtIslem.ExecuteReader(commandText);
            dataTable.TableName = "NUMILCE";

            return dataTable;
        }

        /// <summary>
        /// Mobil ilçe doldur
        /// </summary>
        /// <param name="paramIlId"></param>
        /// <returns></returns>
        public DataTable MobilIlceDoldur(Int64 paramIlId)
        {
            // A lighter list with only ID and ADI, filtered only by il id.
            string commandText = "" +
               @"SELECT ID,ADI  FROM NUMILCE A WHERE A.ID>0 ";

            if (paramIlId > 0)
            {
                commandText += " AND A.NUMILID= " + SqlVtIslem.SqlKolonEkle(paramIlId);
            }
            
            commandText += " ORDER BY A.ADI";

            DataTable dataTable = VtIslem.ExecuteReader(commandText);
            dataTable.TableName = "NUMILCE";

            return dataTable;
        }

        /// <summary>
        /// Ilçe doldur
        /// </summary>
        /// <returns></returns>
        public DataTable ilIlceUlkeDoldur(Int64 paramKodu, string paramAdi)
        {
            Int64 kodu = paramKodu;
            string adi = paramAdi;
            int adLength = 0;

            // Unions three code tables into one list tagged by TABLOKODU: 1 for SBTUYRUK, 2 for
            // NUMIL and 3 for NUMILCE. In a UNION ALL the column names come from the first branch,
            // so every row exposes TABLOKODU.
            string commandText = "" +
                @"SELECT *            FROM(SELECT 1 AS TABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM SBTUYRUK
            UNION ALL
            SELECT 2 ASTABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM NUMIL
            UNION ALL
            SELECT 3 AS TABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM NUMILCE ) KPSKODLAR ";
            

            // Only the name prefix filters this list. paramKodu is copied to kodu but never enters
            // the query.
            if (adi.Length > 0)
            {
                adLength = adi.Length;
                commandText += " WHERE SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adLength) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }

            // Rows from all three tables are mixed and sorted by KPS code, not grouped by table.
            commandText += " ORDER BY KPSKODU ";

            DataTable dataTable = VtIslem.ExecuteReader(commandText);
            dataTable.TableName = "NUMILCE";

            return dataTable;
        }

        /// <summary>
        /// İl ilçe ulke oku id
        /// </summary>
        /// <param name="kpsKodu"></param>
        /// <param name="adi"></param>
        /// <returns></returns>
        public NumIlceCL il_il_ulke_OkuKey(Int64 kpsKodu, string adi)
        {
            NumIlceCL numIlce = new NumIlceCL();
            // Same three-table union as ilIlceUlkeDoldur, searched here by exact KPS code and/or
            // exact name instead of by prefix.
            string commandText = "" +
                @"SELECT *
            FROM(SELECT 1 AS TABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM SBTUYRUK
            UNION ALL
            SELECT 2 ASTABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM NUMIL
            UNION ALL
            SELECT 3 AS TABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM NUMILCE ) KPSKODLAR";

            if (kpsKodu > 0)
            {
                // The code filter opens the WHERE clause. The name filter below checks kpsKodu
                // again to decide between AND and WHERE.
                commandText += " WHERE KPSKODU>0  AND KPSKODU= " + SqlVtIslem.SqlKolonEkle(kpsKodu);
            }

            if (adi.Length > 0)
            {
                // With kpsKodu 0 and adi "X" this appends WHERE ADI= followed by the quoted value.
                // With both set it appends AND instead. With neither set the whole union is read
                // unfiltered.
                commandText += (kpsKodu > 0 ? " AND" : " WHERE") + " ADI= " + SqlVtIslem.SqlKolonEkle(adi);
            }

            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(commandText);

            if (dataTable.Rows.Count > 0)
            {
                // Each row overwrites the same object, so when several tables share a code or
                // name, the fields come from the last row returned.
                for (int index = 0; index < dataTable.Rows.Count; index++)
                {
                    // KayitVarmi stays false when nothing matches, which is how callers tell a
                    // miss from a hit.
                    numIlce.KayitVarmi = true;
                    numIlce.Id = ObjeDonustur.KentDbLong(dataTable.Rows[index]["ID"]);
                    numIlce.KpsKodu = ObjeDonustur.KentDbLong(dataTable.Rows[index]["KPSKODU"]);
                    numIlce.Adi = ObjeDonustur.KentDbString(dataTable.Rows[index]["ADI"]);
                    numIlce.TabloKodu = ObjeDonustur.KentDbLong(dataTable.Rows[index]["TABLOKODU"]);

                }
            }

            return numIlce;
        }

        /// <summary>
        /// İl ilçe ulke oku id
        /// </summary>
        /// <param name="tabloKodu"></param>
        /// <param name="_id"></param>
        /// <returns></returns>
        public NumIlceCL il_il_ulke_KpsOkuID(Int64 tabloKodu, Int64 _id)
        {
            NumIlceCL numIlce = new NumIlceCL();
            // Looks up one row by its table tag (1, 2 or 3) and its ID within that table, since
            // IDs can repeat across the three tables.
            string commandText = "" +
                @"SELECT *
            FROM(SELECT 1 AS TABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM SBTUYRUK
            UNION ALL
            SELECT 2 ASTABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM NUMIL
            UNION ALL
            SELECT 3 AS TABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM NUMILCE ) KPSKODLAR WHERE TABLOKODU= " + SqlVtIslem.SqlKolonEkle(tabloKodu) + " AND ID= " + SqlVtIslem.SqlKolonEkle(_id) + "";

            
            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(commandText);

            if (dataTable.Rows.Count > 0)
            {
                // As above, a second matching row would overwrite the first.
                for (int index = 0; index < dataTable.Rows.Count; index++)
                {
                    numIlce.KayitVarmi = true;
                    numIlce.Id = ObjeDonustur.KentDbLong(dataTable.Rows[index]["ID"]);
                    numIlce.KpsKodu = ObjeDonustur.KentDbLong(dataTable.Rows[index]["KPSKODU"]);
                    numIlce.Adi = ObjeDonustur.KentDbString(dataTable.Rows[index]["ADI"]);
                    numIlce.TabloKodu = ObjeDonustur.KentDbLong(dataTable.Rows[index]["TABLOKODU"]);

                }
            }

            return numIlce;
        }

        #region "OKU"

        /// <summary>
        /// Oku id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public NumIlceCL OkuId(Int64 id)
        {
            NumIlceCL numIlce = new NumIlceCL();

            // Rows whose KPSKODU is zero or less are never found by id, even when the ID exists.
            string commandText = "" +
                @"Select * FROM NUMILCE WHERE ID > 0 AND KPSKODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(commandText);

            if (dataTable.Rows.Count > 0)
            {
                for (int index = 0; index < dataTable.Rows.Count; index++)
                {
                    numIlce.KayitVarmi = true;
                    // Each assignment is made inside the SetDegisenler call, so the property is
                    // set and its value is passed to the record's own tracking in one step.
                    numIlce.SetDegisenler(numIlce.Id = ObjeDonustur.KentLong(dataTable.Rows[index]["ID"]));

                    // After KpsKayit has run on this instance, only Id is loaded, and the
                    // province, audit and link fields keep their defaults.
                    if (kpsIslemTur != 1)
                    {
                        numIlce.SetDegisenler(numIlce.NumIlId = ObjeDonustur.KentLong(dataTable.Rows[index]["NUMILID"]));
                        // The province record is read with a separate query through NumIlCI for
                        // every district read.
                        numIlce.SetDegisenler(numIlce.IlBilgi = new NumIlCI().OkuId(ObjeDonustur.KentDbLong(dataTable.Rows[index]["NUMILID"])));
                        // A missing province is replaced with an empty NumIlCL, so callers can
                        // read IlBilgi without a null check.
                        if (numIlce.IlBilgi == null)
                        {
                            numIlce.IlBilgi = new NumIlCL();
                        }
                        numIlce.SetDegisenler(numIlce.KpsKodu = ObjeDonustur.KentLong(dataTable.Rows[index]["KPSKODU"]));
                        numIlce.SetDegisenler(numIlce.Adi = ObjeDonustur.KentString(dataTable.Rows[index]["ADI"]));
                        numIlce.SetDegisenler(numIlce.LogIslemNo = ObjeDonustur.KentString(dataTable.Rows[index]["LOGISLEMNO"]));
                        numIlce.SetDegisenler(numIlce.IlkKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[index]["ILKKAYITKULLANICIID"]));
                        numIlce.SetDegisenler(numIlce.SonKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[index]["SONKAYITKULLANICIID"]));
                        numIlce.SetDegisenler(numIlce.IlkKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[index]["ILKKAYITTARIHI"]));
                        numIlce.SetDegisenler(numIlce.SonKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[index]["SONKAYITTARIHI"]));
                        numIlce.SetDegisenler(numIlce.LinkId = ObjeDonustur.KentLong(dataTable.Rows[index]["LINKID"]));
                        // GetLog is called only after all columns are set, so the log reflects the
                        // fully loaded record.
                        numIlce.Log = numIlce.GetLog();
                    }
                }
            }

            return numIlce;
        }

        /// <summary>
        /// Oku key
        /// </summary>
        /// <param name="kodu"></param>
        /// <returns></returns>
        public NumIlceCL OkuKey(Int64 kodu)
        {
            NumIlceCL numIlce = new NumIlceCL();

            // Finds the district by KPS code first, then reloads it through OkuId to get the full
            // mapping, including the province and audit fields.
            string commandText = "" +
                @"Select * FROM NUMILCE WHERE ID > 0 AND KPSKODU > 0 AND KPSKODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dataTable = null;
            dataTable = VtIslem.ExecuteReader(commandText);

            if (dataTable.Rows.Count > 0)
            {
                for (int index = 0; index < dataTable.Rows.Count; index++)
                {
                    // If several rows share the code, the record read last wins. If none match, an
                    // empty NumIlceCL with KayitVarmi false is returned.
                    numIlce = OkuId(ObjeDonustur.KentLong(dataTable.Rows[index]["ID"]));
                }
            }

            return numIlce;
        }

        /// <summary>
        /// Oku son kod
        /// </summary>
        /// <returns></returns>
        public Int64 OkuSonKod()
        {
            NumIlceCL numIlce = new NumIlceCL();
            Int64 sonkodu = 0;
            // Returns the highest positive KPS code in use. The MAX aggregate always yields one
            // row, even on an empty table.
            string commandText = "" +
                @"Select MAX(KPSKODU) AS SONKODU FROM NUMILCE WHERE ID > 0 AND KPSKODU > 0";

            DataTable dataTable = VtIslem.ExecuteReader(commandText);

            if (dataTable.Rows.Count > 0) sonkodu = ObjeDonustur.KentLong(dataTable.Rows[0]["SONKODU"]);

            return sonkodu;
        }

        #endregion "OKU"

        #region "KAYIT"

        /// <summary>
        /// Kayit
        /// </summary>
        /// <param name="paramIlce"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public NumIlceCL Kayit(NumIlceCL paramIlce, ServisIstek paramIstek)
        {
            string commandText = "";
            NumIlceCL numIlce = new NumIlceCL();

            numIlce = new NumIlceCL();
            numIlce = paramIlce;

            // Refresh the link and last-change audit fields from the request before saving.
            numIlce.SetDegisenler(numIlce.LinkId = paramIstek.LinkNo);
            numIlce.SetDegisenler(numIlce.SonKayitKullaniciId = paramIstek.KullaniciId);
            numIlce.SetDegisenler(numIlce.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            numIlce.SetDegisenler(numIlce.LinkId = paramIstek.LinkNo);
            // The first-record user and date are given values only in the insert branch below and
            // are handed to SetDegisenlerBosalt here, before GetUpdate builds the statement.
            numIlce.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            numIlce.SetDegisenlerBosalt("ILKKAYITTARIHI");

            numIlce.KayitEdildimi = false;

            // A record counts as new only when it was not loaded from the database and has no id.
            // Otherwise only the update below runs.
            if (paramIlce.KayitVarmi == false && ObjeDonustur.KentLong(paramIlce.Id) == 0)
            {
                KentIdReturn dal = new KentIdReturn();

                // Inserts with a new ID and uses KPSKODU as a key column under IdArttirKeyArttir.
                // The audit columns, province id and log number are passed in as the other column
                // values.
                dal = VtIslem.VtDorlezaId(
                    "NUMILCE", 
                    new KentColumn { ColAd = "ID", ColValue = 0 },
						KentIdIslemTuru.IdArttirKeyArttir,
                        new List<KentColumn>
                        {
                            new KentColumn { ColAd = "KPSKODU", ColValue = numIlce.KpsKodu }
                        },
                        new List<KentColumn> {
                            new KentColumn { ColAd = "NUMILID", ColValue = numIlce.NumIlId },
                            new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIlce.LogIslemNo }
                        }
                    );
                // The generated id and the key value returned by the insert are copied back, so
                // the update below and the caller see the values actually stored.
                numIlce.SetDegisenler(numIlce.Id = dal.PkValue);
                numIlce.SetDegisenler(numIlce.KpsKodu = ObjeDonustur.KentLong(dal.UiValue));
            }

            // Runs for both new and existing records. For a new record it writes the remaining
            // changed fields onto the row just inserted.
            commandText = numIlce.GetUpdate();
            VtIslem.ExecuteNonQuery(commandText);
            numIlce.KayitEdildimi = true;

            return numIlce;
        }

        /// <summary>
        /// Kps kayit
        /// </summary>
        /// <param name="paramIlce"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public NumIlceCL KpsKayit(NumIlceCL paramIlce, ServisIstek paramIstek)
        {
            // This setting outlives the call, so the OkuKey lookup below and any later OkuId on
            // this instance load only the id.
            kpsIslemTur = 1;

            NumIlceCL numIlce = new NumIlceCL();
            string commandText = "";
            long id = 0;
            // Matches the incoming record to an existing row by KPS code. A code of zero or less,
            // or no match, leaves id at 0.
            if (paramIlce.KpsKodu > 0)
            {
                id = OkuKey(paramIlce.KpsKodu).Id;
            }

            // The looked-up id always replaces the id the caller sent, so the KPS code alone
            // decides which row is updated.
            numIlce = paramIlce;
            numIlce.SetDegisenler(numIlce.Id = id);
            numIlce.SetDegisenler(numIlce.LinkId = paramIstek.LinkNo);
            numIlce.SetDegisenler(numIlce.SonKayitKullaniciId = paramIstek.KullaniciId);
            numIlce.SetDegisenler(numIlce.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            numIlce.SetDegisenler(numIlce.LinkId = paramIstek.LinkNo);
            numIlce.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            numIlce.SetDegisenlerBosalt("ILKKAYITTARIHI");

            numIlce.KayitEdildimi = false;

            // A new row is created only when the code matched nothing and the record is not
            // already marked as read from the database.
            if (numIlce.KayitVarmi == false && ObjeDonustur.KentLong(numIlce.Id) == 0)
            {
                KentIdReturn dal = new KentIdReturn();
                // Unlike Kayit, IdArttirKeyYok passes no key columns, and the caller's KPSKODU is
                // stored as a plain column value.
                dal = VtIslem.VtDorlezaId(
                    "NUMILCE",
                    new KentColumn { ColAd = "ID", ColValue = 0 },
                        KentIdIslemTuru.IdArttirKeyYok,
                        null,
                        new List<KentColumn> {                            
                            new KentColumn { ColAd = "KPSKODU", ColValue = numIlce.KpsKodu },
                            new KentColumn { ColAd = "NUMILID", ColValue = numIlce.NumIlId },
                            new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                            new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIlce.LogIslemNo }
                        }
                    );
                numIlce.SetDegisenler(numIlce.Id = dal.PkValue);
            }

            // As in Kayit, the update runs whether or not a row was just inserted.
            commandText = numIlce.GetUpdate();
            VtIslem.ExecuteNonQuery(commandText);
            numIlce.KayitEdildimi = true;

            return numIlce;
        }

        #endregion "KAYIT"

        #region "IPTAL"

        /// <summary>
        /// Iptal
        /// </summary>
        /// <param name="paramIlce"></param>
        /// <param name="paramIstek"></param>
        /// <returns></returns>
        public NumIlceCL Iptal(NumIlceCL paramIlce, ServisIstek paramIstek)
        {
            string commandText = "";
            NumIlceCL numIlce = new NumIlceCL();

            // An id of zero or less does nothing and returns an empty record with IptalEdildimi
            // false.
            if (ObjeDonustur.KentLong(paramIlce.Id) > 0)
            {
                // The row is read before deleting so that a failure can return the current record
                // together with the error text.
                numIlce = OkuId(paramIlce.Id);
                // The audit update and the delete are meant to succeed or fail together. Only
                // reaching Complete below lets the scope commit them.
                using (TransactionScope transaction = new TransactionScope())
                {
                    try
                    {
                        // Writes the caller's log number and the request's user and date onto the
                        // row just before it is deleted.
                        commandText = String.Format(@"UPDATE NUMILCE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id), SqlVtIslem.SqlKolonEkle(paramIlce.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(commandText);
                    }
                    catch (OracleException exc)
                    {
                        // A failed audit update returns the Oracle message as is. The scope is
                        // disposed without Complete.
                        numIlce.SonucAciklama = exc.Message;
                        transaction.Dispose();
                        return numIlce;
                    }

                    try
                    {
                        // ID > 0 keeps rows with a zero or negative id from ever being deleted
                        // here.
                        commandText = "Delete FROM NUMILCE WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id);
                        VtIslem.ExecuteNonQuery(commandText);
                    }
                    catch (OracleException exc)
                    {
                        // Database error numbers are turned into text through KentHata. When no
                        // text is found, a fixed cannot-cancel message is used.
                        numIlce.SonucAciklama = KentHata.GetHata(exc.Number) ?? "İptal edilemiyor";
                        transaction.Dispose();
                        return numIlce;
                    }
                    // Reached only when both statements succeeded.
                    transaction.Complete();
                }
                // On success a fresh object is returned, so none of the deleted row's data goes
                // back to the caller.
                numIlce = new NumIlceCL();
                numIlce.IptalEdildimi = true;
            }

            return numIlce;
        }
        #endregion "IPTAL"

        #region "KONUMLAN"

        /// <summary>
        /// Kayit konumlan
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <param name="paramKodu"></param>
        /// <returns></returns>
        public NumIlceCL KayitKonumlan(String paramIslemTuru, Int64 paramKodu)
        {

            NumIlceCL numIlce = new NumIlceCL();

            string commandText = "";

            // Record navigation by KPS code. With codes 3, 7 and 12 and paramKodu 7: KAYITILK
            // gives 3, KAYITONCEKI gives 3, KAYITSONRAKI gives 12 and KAYITSON gives 12. Any other
            // paramIslemTuru value leaves commandText empty.
            if (paramIslemTuru == "KAYITILK") commandText = "Select MIN(KPSKODU) AS KPSKODU FROM NUMILCE WHERE ID > 0 AND KPSKODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") commandText = "Select MAX(KPSKODU) AS KPSKODU FROM NUMILCE WHERE ID > 0 AND KPSKODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") commandText = "Select MIN(KPSKODU) AS KPSKODU FROM NUMILCE WHERE ID > 0 AND KPSKODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") commandText = "Select MAX(KPSKODU) AS KPSKODU FROM NUMILCE WHERE ID > 0 AND KPSKODU > 0 ";

            DataTable dataTable = VtIslem.ExecuteReader(commandText);

            // A MIN or MAX query returns one row even when nothing qualifies, such as KAYITSONRAKI
            // from the last code. So KayitVarmi is set only when the code read is above zero.
            if (dataTable.Rows.Count > 0)
            {
                numIlce.KpsKodu = ObjeDonustur.KentLong(dataTable.Rows[0]["KPSKODU"]);
                if (numIlce.KpsKodu > 0) numIlce.KayitVarmi = true;
            }

            return numIlce;
        }

        #endregion "KONUMLAN"
    }
}

/*
 * Lists, reads, numbers, saves and deletes province rows in NUMIL, keyed by the internal ID and
 * the separate KPSKODU code. The list methods build SQL text and return DataTables named NUMIL.
 * OkuId and OkuKey load a single NumIlCL, and OkuKey resolves a code to an ID before delegating to
 * OkuId. Kayit lets VtDorlezaId assign both ID and KPSKODU for new rows, while KpsKayit keeps the
 * caller's KPSKODU and reuses the row already holding that code. The private kpsIslemTur flag is
 * shared state: KpsKayit sets it, and it then changes what OkuId fills on the same instance.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Kent.Common;
using Numarataj.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;

namespace Numarataj.WS.CIslem
{
    public class NumIlCI
    {
        /// <summary>
        /// Returns the same rows as IlDoldur plus helper columns: SEC and TAMAM start as '0', GELEN
        /// starts empty, and DATAILCESAYI counts the NUMILCE rows whose NUMILID points at each
        /// province.
        /// </summary>
        public DataTable UavtAktarimIlDoldur(long paramKpsKodu, string paramAdi)
        {
            int paramAdiLen = 0;
            string sqlKomut = "SELECT A.*,'0' AS SEC,'0' AS TAMAM,'' AS GELEN,(SELECT COUNT(*) FROM NUMILCE WHERE NUMILID=A.ID) AS DATAILCESAYI FROM NUMIL A WHERE A.ID>0 ";
            if (paramKpsKodu > 0) { sqlKomut += " AND A.KPSKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKpsKodu); }

            // paramAdi must not be null; an empty string adds no name filter. For "ank" the length
            // is 3, so the first three characters of ADI must match 'ANK%'. Oracle reads a SUBSTR
            // start of 0 as 1, and single quotes are doubled to keep the literal closed.
            if (paramAdi.Length > 0)
            {
                paramAdiLen = paramAdi.Length;
                sqlKomut += " AND " + "SubStr ( A.ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiLen) + ")" + " LIKE " + "'" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }
            sqlKomut += " ORDER BY A.ADI";
            DataTable dataTable = VtIslem.ExecuteReader(sqlKomut);
            dataTable.TableName = "NUMIL";
            return dataTable;
        }

        public DataTable IlDoldur(long paramKpsKodu, string paramAdi)
        {
            int paramAdiLen = 0;
            string sqlKomut = "SELECT A.* FROM NUMIL A WHERE A.ID>0 ";
            if (paramKpsKodu > 0) { sqlKomut += " AND A.KPSKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKpsKodu); }

            if (paramAdi.Length > 0)
            {
                paramAdiLen = paramAdi.Length;
                sqlKomut += " AND " + "SubStr ( A.ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdiLen) + ")" + " LIKE " + "'" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }
            sqlKomut += " ORDER BY A.ADI";
            DataTable dataTable = VtIslem.ExecuteReader(sqlKomut);
            dataTable.TableName = "NUMIL";
            return dataTable;
        }

        /// <summary>
        /// Returns only ID and ADI for every province, sorted by name, with no filters.
        /// </summary>
        public DataTable MobilIlDoldur()
        {
            string sqlKomut = "SELECT ID,ADI FROM NUMIL A WHERE A.ID>0 ";
            sqlKomut += " ORDER BY A.ADI";
            DataTable dataTable = VtIslem.ExecuteReader(sqlKomut);
            dataTable.TableName = "NUMIL";
            return dataTable;
        }

        /// <summary>
        /// Both ID &gt; 0 and KPSKODU &gt; 0 are required, so a row without a positive code is
        /// treated as missing and the empty object is returned.
        /// </summary>
        public NumIlCL OkuId(long id)
        {
            NumIlCL obje = new NumIlCL();
            string sqlKomut = "Select * FROM NUMIL WHERE ID > 0 AND KPSKODU > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            DataTable dataTable = null;

            dataTable = VtIslem.ExecuteReader(sqlKomut);

            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
                {
                    obje.KayitVarmi = true;


                    obje.SetDegisenler(obje.Id = ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                    // After KpsKayit has run on this instance, kpsIslemTur stays 1, and this
                    // instance's OkuId then fills only Id and KayitVarmi. Name, code, audit fields
                    // and Log are left unset, which is the shape KpsKayit needs from OkuKey.
                    if (kpsIslemTur != 1)
                    {
                        obje.SetDegisenler(obje.KpsKodu = ObjeDonustur.KentLong(dataTable.Rows[i]["KPSKODU"]));
                        obje.SetDegisenler(obje.Adi = ObjeDonustur.KentString(dataTable.Rows[i]["ADI"]));
                        obje.SetDegisenler(obje.LogIslemNo = ObjeDonustur.KentString(dataTable.Rows[i]["LOGISLEMNO"]));
                        obje.SetDegisenler(obje.IlkKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
                        obje.SetDegisenler(obje.SonKayitKullaniciId = ObjeDonustur.KentLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
                        obje.SetDegisenler(obje.IlkKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
                        obje.SetDegisenler(obje.SonKayitTarihi = ObjeDonustur.KentDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
                        obje.SetDegisenler(obje.LinkId = ObjeDonustur.KentLong(dataTable.Rows[i]["LINKID"]));

                        obje.Log = obje.GetLog();
                    }
                }
            }

            return obje;
        }

        /// <summary>
        /// Finds the ID for a code and then reloads the full object through OkuId. If several rows
        /// shared a code, the last one returned would win. With no match, the new empty object is
        /// returned.
        /// </summary>
        public NumIlCL OkuKey(long kodu)
        {
            NumIlCL obje = new NumIlCL();
            string sqlKomut = "Select * FROM NUMIL WHERE ID > 0 AND KPSKODU > 0 AND KPSKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu) + "";
            DataTable dataTable = null;

            dataTable = VtIslem.ExecuteReader(sqlKomut);

            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
                {
                    obje = this.OkuId(ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
                }
            }

            return obje;
        }

        /// <summary>
        /// MAX returns a single row even when nothing matches, so the result is whatever KentLong
        /// makes of that value, or the highest positive code in use.
        /// </summary>
        public long OkuSonKod()
        {
            NumIlCL obje = new NumIlCL();
            long sonKodu = 0;
            string sqlKomut = "Select MAX(KPSKODU) AS SONKODU FROM NUMIL WHERE ID > 0 AND KPSKODU > 0";
            DataTable dataTable = VtIslem.ExecuteReader(sqlKomut);

            if (dataTable.Rows.Count > 0)
            {
                sonKodu = ObjeDonustur.KentLong(dataTable.Rows[0]["SONKODU"]);
            }

            return sonKodu;
        }

        /// <summary>
        /// Used for records whose code the database should assign. The caller's object is modified
        /// in place, and LinkId is set twice to the same value.
        /// </summary>
        public NumIlCL Kayit(NumIlCL paramIl, ServisIstek paramIstek)
        {
            string sqlKomut = "";
            NumIlCL obje = new NumIlCL();

            obje = new NumIlCL();
            obje = paramIl;
            obje.SetDegisenler(obje.LogIslemNo = paramIl.LogIslemNo);
            obje.SetDegisenler(obje.LinkId = paramIstek.LinkNo);
            obje.SetDegisenler(obje.SonKayitKullaniciId = paramIstek.KullaniciId);
            obje.SetDegisenler(obje.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            obje.SetDegisenler(obje.LinkId = paramIstek.LinkNo);
            obje.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            obje.SetDegisenlerBosalt("ILKKAYITTARIHI");
            obje.KayitEdildimi = false;

            // New rows get their ID and KPSKODU from VtDorlezaId with IdArttirKeyArttir, and the
            // caller's KPSKODU is sent as the key column. The returned PkValue and UiValue are
            // copied back, so the saved code can differ from the one passed in.
            if (!paramIl.KayitVarmi && ObjeDonustur.KentLong(paramIl.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();

                kentIdReturn = VtIslem.VtDorlezaId("NUMIL",
                         new KentColumn { ColAd = "ID", ColValue = 0 },
                         KentIdIslemTuru.IdArttirKeyArttir,
                         new List<KentColumn> { new KentColumn { ColAd = "KPSKODU", ColValue = obje.KpsKodu } },
                         new List<KentColumn>
                       {
                           new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                           new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                           new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                           new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                           new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIl.LogIslemNo }
                       });

                obje.SetDegisenler(obje.Id = kentIdReturn.PkValue);
                obje.SetDegisenler(obje.KpsKodu = ObjeDonustur.KentLong(kentIdReturn.UiValue));
            }

            // As in the insert case, the update always follows, writing the tracked fields onto
            // either the new or the existing row.
            sqlKomut = obje.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlKomut);
            obje.KayitEdildimi = true;

            return obje;
        }

        /// <summary>
        /// Starts at 0 and is set to 1 only by KpsKayit. Nothing shown resets it, so the effect on
        /// OkuId lasts for the life of this instance.
        /// </summary>
        private long kpsIslemTur = 0;

        /// <summary>
        /// Saves a province under a code supplied from outside. When KpsKodu is positive, OkuKey
        /// looks up the row that already has that code, and its Id is written into the object, so
        /// the existing row is updated instead of duplicated. With no match or a non-positive code,
        /// the Id becomes 0 and an insert is attempted.
        /// </summary>
        public NumIlCL KpsKayit(NumIlCL paramIl, ServisIstek paramIstek)
        {
            kpsIslemTur = 1;
            NumIlCL obje = new NumIlCL();
            string sqlKomut = "";
            long id = 0;

            if (paramIl.KpsKodu > 0)
            {
                id = OkuKey(paramIl.KpsKodu).Id;
            }

            obje = paramIl;
            obje.SetDegisenler(obje.Id = id);
            obje.SetDegisenler(obje.LogIslemNo = paramIl.LogIslemNo);
            obje.SetDegisenler(obje.LinkId = paramIstek.LinkNo);
            obje.SetDegisenler(obje.SonKayitKullaniciId = paramIstek.KullaniciId);
            obje.SetDegisenler(obje.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            obje.SetDegisenler(obje.LinkId = paramIstek.LinkNo);
            obje.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            obje.SetDegisenlerBosalt("ILKKAYITTARIHI");
            obje.KayitEdildimi = false;

            // Unlike Kayit, IdArttirKeyYok is used with no key list, and KPSKODU goes in as an
            // ordinary column. Only the ID is generated, and the caller's code is stored
            // unchanged.
            if (!obje.KayitVarmi && ObjeDonustur.KentLong(obje.Id) == 0)
            {
                KentIdReturn kentIdReturn = new KentIdReturn();

                kentIdReturn = VtIslem.VtDorlezaId("NUMIL",
                         new KentColumn { ColAd = "ID", ColValue = 0 },
                         KentIdIslemTuru.IdArttirKeyYok,
                         null,
                         new List<KentColumn>
                       {
                           new KentColumn { ColAd = "KPSKODU", ColValue = obje.KpsKodu },
                           new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                           new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                           new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                           new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                           new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIl.LogIslemNo }
                       });

                obje.SetDegisenler(obje.Id = kentIdReturn.PkValue);
            }

            sqlKomut = obje.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlKomut);
            obje.KayitEdildimi = true;

            return obje;
        }

        /// <summary>
        /// Does nothing unless Id is positive. The row is loaded first so that, on a database
        /// error, the caller gets it back with SonucAciklama set. On success a fresh object with
        /// IptalEdildimi set is returned.
        /// </summary>
        public NumIlCL Iptal(NumIlCL paramIl, ServisIstek paramIstek)
        {
            string sqlKomut = "";
            NumIlCL obje = new NumIlCL();

            if (ObjeDonustur.KentLong(paramIl.Id) > 0)
            {
                obje = OkuId(paramIl.Id);

                using (System.Transactions.TransactionScope entityTrans = new System.Transactions.TransactionScope())
                {
                    try
                    {
                        // The log number and the deleting user and date are written onto the row
                        // before it is removed. Both statements run inside one TransactionScope,
                        // so they take effect together or not at all.
                        sqlKomut =
                            @"UPDATE NUMIL
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIl.Id) + "";
                        sqlKomut = string.Format(sqlKomut, BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIl.LogIslemNo), BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(sqlKomut);
                    }
                    catch (Oracle.DataAccess.Client.OracleException vtHata)
                    {
                        // Disposing the scope without Complete rolls back, and returning here
                        // means the delete is never tried.
                        obje.SonucAciklama = vtHata.Message;

                        entityTrans.Dispose();
                        return obje;
                    }

                    try
                    {
                        sqlKomut = "Delete FROM NUMIL WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIl.Id) + "";
                        VtIslem.ExecuteNonQuery(sqlKomut);

                    }
                    catch (Oracle.DataAccess.Client.OracleException vtHata)
                    {
                        // A known Oracle error number is mapped to a message through
                        // KentHata.GetHata. Any other error falls back to the fixed text, and the
                        // earlier update is rolled back with the scope.
                        obje.SonucAciklama = Kent.Common.KentHata.GetHata(vtHata.Number) ?? "İptal edilemiyor";

                        entityTrans.Dispose();
                        return obje;
                    }

                    // Only reached when both statements succeeded; without Complete the update and
                    // delete would be rolled back when the scope ends.
                    entityTrans.Complete();
                }

                obje = new NumIlCL();
                obje.IptalEdildimi = true;
            }

            return obje;
        }

        /// <summary>
        /// Moves between records by code: KAYITILK gives the lowest positive code, KAYITSON the
        /// highest, and KAYITONCEKI and KAYITSONRAKI the nearest code below or above paramKodu.
        /// With codes 6, 34 and 35, KAYITONCEKI from 34 gives 6. Only KpsKodu is filled, and
        /// KayitVarmi is set only when a positive code comes back.
        /// </summary>
        public NumIlCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            NumIlCL obje = new NumIlCL();
            string sqlKomut = "";

            if (paramIslemTuru == "KAYITILK") sqlKomut = "Select MIN(KPSKODU) AS KPSKODU FROM NUMIL WHERE ID > 0 AND KPSKODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") sqlKomut = "Select MAX(KPSKODU) AS KPSKODU FROM NUMIL WHERE ID > 0 AND KPSKODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu) + "";
            if (paramIslemTuru == "KAYITSONRAKI") sqlKomut = "Select MIN(KPSKODU) AS KPSKODU FROM NUMIL WHERE ID > 0 AND KPSKODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu) + "";
            if (paramIslemTuru == "KAYITSON") sqlKomut = "Select MAX(KPSKODU) AS KPSKODU FROM NUMIL WHERE ID > 0 AND KPSKODU > 0 ";

            DataTable dataTable = VtIslem.ExecuteReader(sqlKomut);

            if (dataTable.Rows.Count > 0)
            {
                obje.KpsKodu = ObjeDonustur.KentLong(dataTable.Rows[0]["KPSKODU"]);

                if (obje.KpsKodu > 0) obje.KayitVarmi = true;
            }

            return obje;
        }
    }
}

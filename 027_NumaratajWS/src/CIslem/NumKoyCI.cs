/*
 * Reads, lists, saves and deletes rows of the NUMKOY table for a web-service layer. It builds
 * Oracle SQL strings, runs them through VtIslem and maps rows into NumKoyCL objects. The list
 * methods return DataTables named NUMKOY, filtered by optional arguments. OkuKey, KpsKayit and
 * Iptal all call OkuId. OkuId's output depends on the instance field kpsIslemTur, which KpsKayit
 * sets, so the order of calls on one instance changes what later reads return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Numarataj.Lib.CLib;
using Oracle.DataAccess.Client;
// ReSharper disable All

namespace Numarataj.WS.CIslem
{
    public class NumKoyCI
    {
        /// <summary>
        /// Every filter is optional and they combine with AND. A zero or negative id or code skips
        /// its filter, and an empty name or id list skips its filter too. Beyond KoyDoldur's
        /// columns, each row also gets '0' SEC and TAMAM flags, a zero GELEN and DATAMAHALLESAYI,
        /// its count of NUMMAHALLE rows.
        /// </summary>
        public DataTable UavtAktarimKoyDoldur(long paramKpsKodu, string paramAdi, long paramBucakId, string paramBucakIdler)
        {
            int siraadi = 0;

            // The (+) outer joins keep villages whose NUMBUCAK or NUMILCE row is missing, with
            // null BUCAKADI and ILCEADI.
            string strSql = @"SELECT A.*,'0' AS SEC,'0' AS TAMAM, 0 AS GELEN,(SELECT COUNT(*) FROM NUMMAHALLE WHERE NUMKOYID=A.ID) AS DATAMAHALLESAYI,B.ADI AS BUCAKADI,C.ADI AS ILCEADI,C.ADI||'('||A.ADI||')' AS ILCEKOYADI
            FROM NUMKOY A ,NUMBUCAK B,NUMILCE C WHERE A.ID>0
            AND A.NUMBUCAKID=B.ID(+)
            AND B.NUMILCEID=C.ID(+) ";


            if (paramBucakId > 0)
            {
                strSql += " AND NUMBUCAKID= " + SqlVtIslem.SqlKolonEkle(paramBucakId);
            }
            if (paramKpsKodu > 0)
            {
                strSql += " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            // paramAdi must not be null because Length is read. Example: "ab" gives SubStr(A.ADI,
            // 0, 2) LIKE 'AB%', which is a case-sensitive prefix match against the upper-cased
            // input.
            if (paramAdi.Length > 0)
            {
                siraadi = paramAdi.Length;
                // Doubling single quotes keeps a name such as "o'k" inside the literal as 'O''K%'.
                strSql += " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(siraadi) + ") LIKE '" +
                          paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }
            // The comma list passes through SayiListesi, so only numeric parts reach the IN
            // clause.
            if (paramBucakIdler != "") strSql += " AND NUMBUCAKID IN(" + SayiListesi(ObjeDonustur.KentString(paramBucakIdler)) + ")";

            // Sorted by KPSKODU, unlike KoyDoldur, which sorts by name.
            strSql += " ORDER BY A.KPSKODU";
            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "NUMKOY";
            return dt;

        }
        /// <summary>
        /// Same filters and joins as UavtAktarimKoyDoldur, without the flag and count columns,
        /// ordered by village name.
        /// </summary>
        public DataTable KoyDoldur(long paramKpsKodu, string paramAdi, long paramBucakId, string paramBucakIdler)
        {
            int siraadi = 0;

            string strSql = @"SELECT A.*,B.ADI AS BUCAKADI,C.ADI AS ILCEADI,C.ADI||'('||A.ADI||')' AS ILCEKOYADI
            FROM NUMKOY A ,NUMBUCAK B,NUMILCE C WHERE A.ID>0
            AND A.NUMBUCAKID=B.ID(+)
            AND B.NUMILCEID=C.ID(+) ";


            if (paramBucakId > 0)
            {
                strSql += " AND NUMBUCAKID= " + SqlVtIslem.SqlKolonEkle(paramBucakId);
            }
            if (paramKpsKodu > 0)
            {
                strSql += " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            if (paramAdi.Length > 0)
            {
                siraadi = paramAdi.Length;
                strSql += " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(siraadi) + ") LIKE '" +
                          paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }
            if (paramBucakIdler != "") strSql += " AND NUMBUCAKID IN(" + SayiListesi(ObjeDonustur.KentString(paramBucakIdler)) + ")";

            strSql += " ORDER BY A.ADI";
            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "NUMKOY";
            return dt;

        }

        /// <summary>
        /// Keeps only the parts that parse as long, after trimming, and rewrites them in canonical
        /// form. Example: " 12, x,007" gives "12,7". Null, empty or all-invalid input gives "-1",
        /// so the caller's IN(...) still has a value.
        /// </summary>
        private static string SayiListesi(string paramListe)
        {
            List<string> sayilar = new List<string>();
            if (!string.IsNullOrEmpty(paramListe))
            {
                foreach (string parca in paramListe.Split(','))
                {
                    long sayi;
                    if (long.TryParse(parca.Trim(), out sayi)) sayilar.Add(sayi.ToString());
                }
            }
            if (sayilar.Count == 0) return "-1";
            return string.Join(",", sayilar);
        }

        /// <summary>
        /// When this field is 1, OkuId fills only Id. KpsKayit sets it to 1, and nothing in this
        /// class sets it back.
        /// </summary>
        private long kpsIslemTur = 0;
        /// <summary>
        /// Returns only ID and ADI with no ORDER BY; a bucak id of zero or less returns every
        /// village with ID &gt; 0.
        /// </summary>
        public DataTable MobilKoyDoldur(long paramBucakId)
        {

            string strSql = @"SELECT ID,ADI FROM NUMKOY A WHERE A.ID>0";


            if (paramBucakId > 0)
            {
                strSql += " AND NUMBUCAKID= " + SqlVtIslem.SqlKolonEkle(paramBucakId);
            }

            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "NUMKOY";
            return dt;

        }
        /// <summary>
        /// Returns an empty NumKoyCL unless a row has this ID and a positive KPSKODU. If a row
        /// matches, KayitVarmi becomes true and Id is set; the remaining fields load only when
        /// kpsIslemTur is not 1.
        /// </summary>
        public NumKoyCL OkuId(long id)
        {
            NumKoyCL islem = new NumKoyCL();
            string strSql = @"Select * FROM NUMKOY WHERE ID > 0 AND KPSKODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            System.Data.DataTable dt = null;
            dt = global::BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    islem.KayitVarmi = true;


                    long deger;
                    string fiyat2;
                    
                    // deger and fiyat2 only carry each chained assignment's value into
                    // SetDegisenler.
                    islem.SetDegisenler(islem.Id = deger = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));

                    if (!(kpsIslemTur == 1))
                    {
                        islem.SetDegisenler(islem.NumBucakid = deger = ObjeDonustur.KentLong(dt.Rows[i]["NUMBUCAKID"]));
                        // Loads the linked bucak through NumBucakCI.OkuId.
                        islem.SetDegisenler(islem.BucakBilgi = new NumBucakCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBUCAKID"])));

                        // A null bucak is replaced by an empty NumBucakCL, so callers can read
                        // BucakBilgi without a null check.
                        if (islem.BucakBilgi == null) islem.BucakBilgi = new NumBucakCL();
                        islem.SetDegisenler(islem.KpsKodu = deger = ObjeDonustur.KentLong(dt.Rows[i]["KPSKODU"]));
                        islem.SetDegisenler(islem.Adi = fiyat2 = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                        islem.SetDegisenler(islem.MerkezKoy = deger = ObjeDonustur.KentDbInt(dt.Rows[i]["MERKEZKOY"]));
                        islem.SetDegisenler(islem.LogIslemNo = fiyat2 = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                        islem.SetDegisenler(islem.IlkKayitKullaniciId = deger = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                        islem.SetDegisenler(islem.SonKayitKullaniciId = deger = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                        islem.SetDegisenler(islem.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                        islem.SetDegisenler(islem.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                        islem.SetDegisenler(islem.LinkId = deger = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                        // Log is taken after every SetDegisenler call, so it reflects all the
                        // loaded fields.
                        islem.Log = islem.GetLog();
                    }
                }
            }
            return islem;
        }

        /// <summary>
        /// Looks up the ID by KPS code, then delegates to OkuId. If several rows share the code,
        /// the last one read wins. If none match, an empty NumKoyCL comes back.
        /// </summary>
        public NumKoyCL OkuKey(long kodu)
        {
            NumKoyCL islem = new NumKoyCL();
            string strSql = @"Select * FROM NUMKOY WHERE ID > 0 AND KPSKODU > 0 AND KPSKODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            System.Data.DataTable dt = null;
            dt = global::BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    islem = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return islem;
        }

        /// <summary>
        /// MAX without GROUP BY yields one row even on an empty table; its null value then goes
        /// through KentLong.
        /// </summary>
        public long OkuSonKod()
        {
            NumKoyCL islem = new NumKoyCL();
            long sonKodu = 0;
            string strSql = @"Select MAX(KPSKODU) AS SONKODU FROM NUMKOY WHERE ID > 0 AND KPSKODU > 0";

            System.Data.DataTable dt = null;
            dt = global::BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0) sonKodu = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return sonKodu;
        }

        /// <summary>
        /// islem ends up as the caller's own object, so the audit fields set here also change
        /// paramIlce. A record counts as new only if KayitVarmi is false and Id converts to 0.
        /// </summary>
        public NumKoyCL Kayit(NumKoyCL paramIlce, ServisIstek paramIstek)
        {
            string SqlUpdateString = "";
            NumKoyCL islem = new NumKoyCL();

            islem = new NumKoyCL();
            islem = paramIlce;

            islem.SetDegisenler(islem.LogIslemNo = paramIlce.LogIslemNo);
            islem.SetDegisenler(islem.LinkId = paramIstek.LinkNo);
            islem.SetDegisenler(islem.SonKayitKullaniciId = paramIstek.KullaniciId);
            islem.SetDegisenler(islem.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            islem.SetDegisenler(islem.LinkId = paramIstek.LinkNo);

            // The first-record columns are passed to SetDegisenlerBosalt before GetUpdate builds
            // the statement.
            islem.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            islem.SetDegisenlerBosalt("ILKKAYITTARIHI");
            islem.KayitEdildimi = false;
            if (!paramIlce.KayitVarmi && ObjeDonustur.KentLong(paramIlce.Id) == 0)
            {
                KentIdReturn tur = new KentIdReturn();
                // Passes the table, the ID column, the KPSKODU key column and the initial column
                // values to VtDorlezaId. Its PkValue and UiValue become the record's Id and
                // KpsKodu.
                tur = VtIslem.VtDorlezaId("NUMKOY", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn> { new KentColumn { ColAd = "KPSKODU", ColValue = islem.KpsKodu } }, new List<KentColumn>() { new KentColumn() { ColAd = "NUMBUCAKID", ColValue = islem.NumBucakid }, new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramIlce.LogIslemNo } });
                islem.SetDegisenler(islem.Id = tur.PkValue);
                islem.SetDegisenler(islem.KpsKodu = ObjeDonustur.KentLong(tur.UiValue));
            }

            // The UPDATE from GetUpdate runs for new and existing records alike, so a new row also
            // gets its remaining fields written after the id step.
            SqlUpdateString = islem.GetUpdate();

            VtIslem.ExecuteNonQuery(SqlUpdateString);
            // Set only after ExecuteNonQuery returns; if it throws, KayitEdildimi stays false.
            islem.KayitEdildimi = true;

            return islem;
        }
        /// <summary>
        /// Saves a record identified by its KPS code instead of its ID.
        /// </summary>
        public NumKoyCL KpsKayit(NumKoyCL paramIlce, ServisIstek paramIstek)
        {
            // Setting this first makes the OkuKey/OkuId call below fill only Id. This avoids
            // loading the bucak and audit fields just to find the existing row.
            kpsIslemTur = 1;
            NumKoyCL islem = new NumKoyCL();
            string SqlUpdateString = "";
            long idKodu = 0;
            if (paramIlce.KpsKodu > 0)
            {
                // Example: KPS code 1234 stored under ID 55 gives idKodu 55. An unknown or
                // non-positive code leaves 0, which sends the record to the new-row branch when
                // KayitVarmi is false.
                idKodu = OkuKey(paramIlce.KpsKodu).Id;
            }
            islem = paramIlce;
            islem.SetDegisenler(islem.Id = idKodu);
            islem.SetDegisenler(islem.LogIslemNo = paramIlce.LogIslemNo);
            islem.SetDegisenler(islem.LinkId = paramIstek.LinkNo);
            islem.SetDegisenler(islem.SonKayitKullaniciId = paramIstek.KullaniciId);
            islem.SetDegisenler(islem.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            islem.SetDegisenler(islem.LinkId = paramIstek.LinkNo);

            islem.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            islem.SetDegisenlerBosalt("ILKKAYITTARIHI");
            islem.KayitEdildimi = false;
            if (!islem.KayitVarmi && ObjeDonustur.KentLong(islem.Id) == 0)
            {
                KentIdReturn tur = new KentIdReturn();
                // Unlike Kayit, KPSKODU is passed as a plain column with IdArttirKeyYok and no key
                // list, so the caller's KPS code is kept. Only PkValue is copied back.
                tur = VtIslem.VtDorlezaId("NUMKOY", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>() { new KentColumn() { ColAd = "KPSKODU", ColValue = islem.KpsKodu }, new KentColumn() { ColAd = "NUMBUCAKID", ColValue = islem.NumBucakid }, new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }, new KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramIlce.LogIslemNo } });
                islem.SetDegisenler(islem.Id = tur.PkValue);

            }
            
            SqlUpdateString = islem.GetUpdate();

            VtIslem.ExecuteNonQuery(SqlUpdateString);
            islem.KayitEdildimi = true;


            return islem;
        }
        /// <summary>
        /// Only an Id greater than zero is processed; otherwise an empty NumKoyCL returns with
        /// IptalEdildimi not set.
        /// </summary>
        public NumKoyCL Iptal(NumKoyCL paramIlce, ServisIstek paramIstek)
        {
            string SqlUpdateString = "";
            NumKoyCL islem = new NumKoyCL();

            if (ObjeDonustur.KentLong(paramIlce.Id) > 0)
            {

                // The current record is read first so a failure can return it with SonucAciklama
                // filled. kpsIslemTur still limits what OkuId fills here.
                islem = OkuId(paramIlce.Id);

                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        // Audit columns are written before the delete inside the same scope, so a
                        // failed delete also discards this update.
                        SqlUpdateString = "UPDATE NUMKOY" + @"
                                        SET 
                                        LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(paramIlce.LogIslemNo) + @",
                                        SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId) + @",
                                        SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih) + @"
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id);
                        VtIslem.ExecuteNonQuery(SqlUpdateString);
                    }
                    catch (OracleException ex)
                    {
                        islem.SonucAciklama = ex.Message;

                        // Disposing without Complete leaves the scope uncommitted. Only
                        // OracleException is caught; other exceptions leave the method.
                        ts.Dispose();
                        return islem;
                    }
                    try
                    {
                        SqlUpdateString = "Delete FROM NUMKOY WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id);
                        VtIslem.ExecuteNonQuery(SqlUpdateString);
                    }
                    catch (OracleException ex)
                    {
                        // Maps the Oracle error number to a message through KentHata, falling back
                        // to a fixed text when it returns null.
                        islem.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";

                        ts.Dispose();
                        return islem;
                    }
                    ts.Complete();
                }

                // On success a fresh object is returned, so the caller gets only the IptalEdildimi
                // flag, not the deleted data.
                islem = new NumKoyCL();
                islem.IptalEdildimi = true;

            }
            return islem;
        }

        /// <summary>
        /// Moves through records by KPSKODU order: KAYITILK gives the first, KAYITONCEKI the
        /// previous, KAYITSONRAKI the next and KAYITSON the last. Example with codes 3, 7 and 9 and
        /// paramKodu 7: previous gives 3 and next gives 9. Only KpsKodu is filled in the result.
        /// </summary>
        public NumKoyCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {

            NumKoyCL islem = new NumKoyCL();

            string strSql = "";
            if (paramIslemTuru == "KAYITILK") strSql = "Select MIN(KPSKODU) AS KPSKODU FROM NUMKOY WHERE ID > 0 AND KPSKODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") strSql = "Select MAX(KPSKODU) AS KPSKODU FROM NUMKOY WHERE ID > 0 AND KPSKODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") strSql = "Select MIN(KPSKODU) AS KPSKODU FROM NUMKOY WHERE ID > 0 AND KPSKODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") strSql = "Select MAX(KPSKODU) AS KPSKODU FROM NUMKOY WHERE ID > 0 AND KPSKODU > 0 ";

            DataTable dt = null;
            dt = global::BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                islem.KpsKodu = ObjeDonustur.KentLong(dt.Rows[0]["KPSKODU"]);
                // When there is no previous or next code, the aggregate returns null, and
                // KayitVarmi becomes true only if the converted code is greater than zero.
                if (islem.KpsKodu > 0) islem.KayitVarmi = true;
            }
            return islem;
        }
    }
}

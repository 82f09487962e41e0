/*
 * Reads, saves, deletes and lists rows of the SBTBANKA table, building SQL text with SqlKolonEkle
 * and running it through VtIslem. OkuId holds the one mapping from a row's columns onto an
 * SbtBankaCL, and it marks each field through SetDegisenler. OkuKey turns a KODU into an ID and
 * hands off to OkuId. Iptal uses OkuId to keep the current row, which it returns if the cancel
 * fails. Kayit inserts through VtDorlezaId only for an object with no loaded record and no Id,
 * then writes the object with GetUpdate. ListeTable returns a DataTable for one of three query
 * modes.
 */
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

using BelmeRo.WS;
 

namespace SabitTanitimlar.WS.CIslem
{
#region CI
public class SbtBankaCI
{
#region IslemleriGetir
        /// <summary>
        /// With no row whose ID matches and whose ID and KODU are both positive, the fresh object
        /// comes back with KayitVarmi at its default. Otherwise every column of the match is copied
        /// onto it. If several rows matched, the last row's values remain.
        /// </summary>
        public SbtBankaCL OkuId(long id)
        {
            SbtBankaCL item = new SbtBankaCL(); 
            string sqlStr = "Select * FROM SBTBANKA WHERE ID > 0 AND KODU > 0 AND ID = " +
            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlStr);
            
            if (dt.Rows.Count > 0)
            {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
              item.KayitVarmi = true;
                // Each assignment is an expression whose value is the value just stored, so the
                // property is set first and that same value is then passed to SetDegisenler.
                item.SetDegisenler(item.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                item.SetDegisenler(item.ParentId = ObjeDonustur.KentLong(dt.Rows[i]["PARENTID"]));
                item.SetDegisenler(item.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
                item.SetDegisenler(item.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                item.SetDegisenler(item.Islem = ObjeDonustur.KentInt(dt.Rows[i]["ISLEM"]));
                item.SetDegisenler(item.KrediKartiHesabi = ObjeDonustur.KentInt(dt.Rows[i]["KREDIKARTIHESABI"]));
                item.SetDegisenler(item.MuhHesapKodu = ObjeDonustur.KentString(dt.Rows[i]["MUHHESAPKODU"]));
                item.SetDegisenler(item.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                item.SetDegisenler(item.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                item.SetDegisenler(item.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                item.SetDegisenler(item.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                item.SetDegisenler(item.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                item.SetDegisenler(item.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                item.Log = item.GetLog();
            }
        }
          return item;
        }

        /// <summary>
        /// Only the ID is fetched here; the full row is reloaded through OkuId, so both lookups
        /// share one column mapping. With no match the blank object is returned, and with several
        /// matches the last row read wins.
        /// </summary>
        public SbtBankaCL OkuKey(long kodu)
        {
            SbtBankaCL item = new SbtBankaCL(); 
            string sqlStr = "Select ID FROM SBTBANKA WHERE ID > 0 AND KODU > 0 AND KODU = " +
            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlStr);
            
            if (dt.Rows.Count > 0)
            {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
            item = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
            }
        }
          return item;
        }
#endregion IslemleriGetir

#region KayitGuncelleme
public SbtBankaCL Kayit(SbtBankaCL paramBanka, ServisIstek paramIstek)
        {
            string sqlStr = ""; 
            var retData = new SbtBankaCL();

            retData = new SbtBankaCL();
            // From here on, retData and paramBanka are the same instance. The two new objects
            // created above are discarded, and every change below is made to the caller's object,
            // which is also what gets returned.
            retData = paramBanka; 
            retData.SetDegisenler(retData.LogIslemNo = paramBanka.LogIslemNo);

            // The request's link number, user and system date overwrite the last-update fields,
            // for new and existing records alike.
            retData.SetDegisenler(retData.LinkId = paramIstek.LinkNo);
            retData.SetDegisenler(retData.SonKayitKullaniciId = paramIstek.KullaniciId);
            retData.SetDegisenler(retData.SonKayitTarihi = paramIstek.SistemTarih);

            // Unmarks the first-record user and date columns by name, after the audit fields are
            // set and before GetUpdate. For a new record those two columns are supplied to the
            // VtDorlezaId call below.
            retData.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            retData.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // Nothing in this method catches exceptions, so if a database call below throws, the
            // caller's object keeps this false.
            retData.KayitEdildimi = false;
            // A row is created only when the object was not loaded from the database and its Id is
            // 0. A loaded record, or one with a nonzero Id, goes straight to the update.
            if (!(retData.KayitVarmi) && ObjeDonustur.KentLong(retData.Id) == 0)
            {
                    var paramPreValue = new KentIdReturn();
                    // VtDorlezaId gets ID 0 with IdArttirKeyArttir, PARENTID and KODU in the first
                    // list, and ISLEM plus the audit columns in the second. Its PkValue becomes
                    // the new Id and its UiValue the new Kodu, overwriting whatever Kodu the
                    // caller set.
                    paramPreValue = VtIslem.VtDorlezaId("SBTBANKA",
                    new KentColumn { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn> 
                    {  new KentColumn {ColAd="PARENTID", ColValue=retData.ParentId},
                        new KentColumn {ColAd="KODU", ColValue=retData.Kodu} }, new List<KentColumn> 
                    { new KentColumn {ColAd="ISLEM", ColValue=retData.Islem},
                    new KentColumn {ColAd="ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn {ColAd="ILKKAYITTARIHI", ColValue=paramIstek.SistemTarih},
                    new KentColumn {ColAd="SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
                    new KentColumn {ColAd="SONKAYITTARIHI", ColValue=paramIstek.SistemTarih},
                    new KentColumn {ColAd="LOGISLEMNO", ColValue=paramBanka.LogIslemNo} });
                    retData.SetDegisenler(retData.Id = paramPreValue.PkValue);
                    retData.SetDegisenler(retData.Kodu = ObjeDonustur.KentLong(paramPreValue.UiValue));
            }

             // Runs for new and existing rows alike. The insert above is not given ADI,
             // KREDIKARTIHESABI or MUHHESAPKODU, so those fields can reach the table only through
             // this update.
             sqlStr = retData.GetUpdate();
             VtIslem.ExecuteNonQuery(sqlStr);
             retData.KayitEdildimi = true;
            return retData;
        }
#endregion KayitGuncelleme
#region IptalIslemleri

        /// <summary>
        /// When Id is not positive, nothing is run and a blank object is returned. Otherwise the
        /// row's log number, last user and date are stamped, then the row is deleted, both inside
        /// one TransactionScope. If either step raises an OracleException, Complete is skipped and
        /// the record read beforehand is returned with SonucAciklama set.
        /// </summary>
        public SbtBankaCL Iptal(SbtBankaCL paramBanka, ServisIstek paramIstek)
        {
            var retData = new SbtBankaCL();
            string sqlStr = "";
            if (ObjeDonustur.KentLong(paramBanka.Id) > 0)
            {
                // The row is read before any change, so a failed cancel can hand back its current
                // values along with the error text.
                retData = OkuId(paramBanka.Id);
                    using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
                    {
                        try
                        {
                            // LOGISLEMNO comes from the caller's object, while the user and date
                            // come from the request.
                            sqlStr = string.Format(@"UPDATE SBTBANKA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBanka.Id),
                                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBanka.LogIslemNo),
                                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                            VtIslem.ExecuteNonQuery(sqlStr);
                        }
                        catch (Oracle.DataAccess.Client.OracleException ex)
                        {
                            retData.SonucAciklama = ex.Message;
                            scope.Dispose(); // işlemi geri al
                            return retData;
                        }
                        try
                        {
                            // Reached only after the stamping update succeeded, within the same
                            // scope.
                            sqlStr = "Delete FROM SBTBANKA WHERE ID > 0 AND ID = " +
                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBanka.Id);
                            VtIslem.ExecuteNonQuery(sqlStr);
                        }
                        catch (Oracle.DataAccess.Client.OracleException ex)
                        {
                            // KentHata turns the Oracle error number into a message; when GetHata
                            // returns null, the fixed text is used instead.
                            retData.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                           scope.Dispose(); // işlemi geri al
                            return retData;
                        }
                        // Reached only when both statements succeeded. Exceptions other than
                        // OracleException leave the using block without it.
                        scope.Complete();
                    }
                // On success the record read earlier is dropped, and a blank object with only
                // IptalEdildimi set is returned.
                retData = new SbtBankaCL();
                retData.IptalEdildimi = true;
            }
            return retData;

        }
#endregion IptalIslemleri

#region DataTable

        /// <summary>
        /// Mode 0 returns the whole tree. Mode 1 returns rows with ISLEM = 1, and mode 2 narrows
        /// those to rows with KREDIKARTIHESABI = 1; both are sorted by ADI.
        /// </summary>
        public DataTable ListeTable(int pIslem)
        {   
             string sqlStr = "";
   if (pIslem == 0) {
            // Walks down from rows with PARENTID = 0 through PRIOR ID = PARENTID, ordering
            // siblings by KODU, and NOCYCLE stops a cycle in the parent links from recursing
            // forever. SEVIYE counts depth from 1, and ALTKIRINIM is 1 for a leaf. BABAID and
            // BABAADI come from the branch's top row, and COCUKVARMI counts direct children
            // without the ID/KODU filter. For a child "B" under root "A", UZUNADI is ">A>B".
            // Oracle applies the WHERE filter after building the tree, so a filtered row
            // disappears but its descendants stay, with its name in their paths.
            sqlStr = @"
                        SELECT ID, PARENTID, KODU, ADI, ISLEM, KREDIKARTIHESABI, MUHHESAPKODU,
                               LEVEL SEVIYE,
                               CONNECT_BY_ISLEAF as ALTKIRINIM,
                               CONNECT_BY_ROOT ID  as BABAID,
                               CONNECT_BY_ROOT ADI as BABAADI,
                               (SELECT COUNT(C.ID) FROM  SBTBANKA C WHERE SBTBANKA.ID = C.PARENTID) AS COCUKVARMI,
                               SYS_CONNECT_BY_PATH(ADI,'>') AS UZUNADI
                        FROM SBTBANKA WHERE ID > 0 AND KODU > 0
                             START WITH PARENTID = 0
                             CONNECT BY NOCYCLE PRIOR ID = PARENTID 
                             ORDER SIBLINGS BY KODU
                        ";
    }
   if (pIslem == 1) {
            sqlStr = "Select * FROM SBTBANKA WHERE ID > 0 AND KODU > 0 AND ISLEM = 1 ORDER BY ADI" ;
    } 
   if (pIslem == 2) {
            sqlStr = "Select * FROM SBTBANKA WHERE ID > 0 AND KODU > 0 AND ISLEM = 1 AND KREDIKARTIHESABI = 1 ORDER BY ADI" ;
    }    
           DataTable dt = VtIslem.ExecuteReader(sqlStr);
            dt.TableName = "SBTBANKA";

            return dt;
        }

#endregion Datatable

        }
#endregion CI
}

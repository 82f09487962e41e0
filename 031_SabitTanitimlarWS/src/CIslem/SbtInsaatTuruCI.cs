/*
 * Reads and lists the SBTINSAATTURU table and seeds it with eight fixed construction types. OkuId
 * maps one row onto an SbtInsaatTuruCL. OkuKey and Liste find IDs with their own queries and pass
 * each to OkuId, so all three share one mapping. DataYukle creates or updates rows 1 to 8 through
 * VtDorlezaId and GetUpdate, then returns the list built by Liste. SbtInsaatTuruDoldur returns a
 * plain DataTable in one of two column layouts.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

using BelmeRo.WS;
 

namespace SabitTanitimlar.WS.CIslem
{
#region CI
public class SbtInsaatTuruCI
{

#region Doldur
        /// <summary>
        /// Mode 0 returns ID, KODU and ADI. Mode 1 replaces ADI with the code and name joined by a
        /// dash, so KODU 3 with ADI "X" becomes "3-X". Unlike the other queries in this class, this
        /// one does not filter out rows where ID or KODU is 0.
        /// </summary>
        public DataTable SbtInsaatTuruDoldur(int paramAramaTuru, long paramKodu, string paramAdi )
        {   
             string sqlStr = "";
    if (paramAramaTuru == 0)
    {
    sqlStr = "SELECT ID,KODU,ADI FROM SBTINSAATTURU  ORDER BY ADI";
    }    
    if (paramAramaTuru == 1)
    {
    sqlStr = "SELECT ID,KODU,KODU||'-'|| ADI ADI FROM SBTINSAATTURU  ORDER BY ADI";
    } 
           DataTable dt = VtIslem.ExecuteReader(sqlStr);
            dt.TableName = "SBTINSAATTURU";
            return dt;
        }
#endregion Doldur

#region IslemleriGetir
        /// <summary>
        /// With no row whose ID matches and whose ID and KODU are both positive, the fresh object
        /// comes back with KayitVarmi at its default. If several rows matched, the last row's
        /// values remain.
        /// </summary>
        public SbtInsaatTuruCL OkuId(long id)
        {
            SbtInsaatTuruCL item = new SbtInsaatTuruCL(); 
            string sqlStr = "Select * FROM SBTINSAATTURU WHERE ID > 0 AND KODU > 0 AND ID = " +
            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(sqlStr);
            
            if (dt.Rows.Count > 0)
            {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
              item.KayitVarmi = true;
                item.SetDegisenler(item.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                item.SetDegisenler(item.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
                item.SetDegisenler(item.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                item.SetDegisenler(item.AsinmaGrupKodu = ObjeDonustur.KentInt(dt.Rows[i]["ASINMAGRUPKODU"]));
                item.SetDegisenler(item.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                item.SetDegisenler(item.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                item.SetDegisenler(item.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                item.SetDegisenler(item.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                item.SetDegisenler(item.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                // LinkId is assigned directly rather than through SetDegisenler like the fields
                // above.
                item.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]);
            }
        }
          return item;
        }

        /// <summary>
        /// Only the ID column of each match is used; the full row is reloaded through OkuId, and
        /// the last match wins.
        /// </summary>
        public SbtInsaatTuruCL OkuKey(long kodu)
        {
            SbtInsaatTuruCL item = new SbtInsaatTuruCL(); 
            string sqlStr = "Select * FROM SBTINSAATTURU WHERE ID > 0 AND KODU > 0 AND KODU = " +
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
/// <summary>
/// For IDs 1 to 8 it reads the row and lets VtDorlezaId insert it with fixed ID and KODU i. It then
/// sets the fixed name, wear group and audit fields and writes them with GetUpdate, so running it
/// again assigns the same fixed values. The returned object carries only the list reread from the
/// table.
/// </summary>
public SbtInsaatTuruType DataYukle(SbtInsaatTuruType pType)
        {
        SbtInsaatTuruType retData = new SbtInsaatTuruType();
        string strSqlText = "";
        SbtInsaatTuruCL CL = new SbtInsaatTuruCL();
        // DorlezaId ataması yapılıyor//
        
        for (int i = 1; i <= 8; i++)
        {
        
        // The row is read before VtDorlezaId runs, so for a row that call creates, CL still holds
        // default values.
        CL = OkuId(i);
        CL.SetDegisenlerBosalt();
        
        var paramPreValue = new KentIdReturn();
        // IdSabitKeyYok is called with the ID fixed at i and no key-column list. Id and Kodu are
        // then set to i directly, not taken from the returned PkValue or UiValue.
        paramPreValue = VtIslem.VtDorlezaId("SBTINSAATTURU",
            new KentColumn { ColAd = "ID", ColValue = i },
            KentIdIslemTuru.IdSabitKeyYok, null, new List<KentColumn>
            { 
                new KentColumn {ColAd="KODU", ColValue= i},
                new KentColumn {ColAd="ILKKAYITKULLANICIID", ColValue=pType.ServisKontrol.KullaniciId},
                new KentColumn {ColAd="ILKKAYITTARIHI", ColValue=pType.ServisKontrol.SistemTarih},
                new KentColumn {ColAd="SONKAYITKULLANICIID", ColValue=pType.ServisKontrol.KullaniciId},
                new KentColumn {ColAd="SONKAYITTARIHI", ColValue=pType.ServisKontrol.SistemTarih},
                new KentColumn {ColAd="LOGISLEMNO", ColValue=pType.LogIslemNo}
            });
         CL.SetDegisenler(CL.Id = i);
         CL.SetDegisenler(CL.Kodu = i);
        // Names and wear groups come in pairs: IDs 1–2 get group 1, 3–4 group 2, 5–6 group 3 and
        // 7–8 group 4. That is (i + 1) / 2 in integer division, so for i = 5 it gives 6 / 2 = 3,
        // alongside "AHŞAP BİNALAR".
        if(i == 1){
        CL.SetDegisenler(CL.Adi = "ÇELİK KARKAS BİNA");
        CL.SetDegisenler(CL.AsinmaGrupKodu = 1);
        }
        if(i == 2){
        CL.SetDegisenler(CL.Adi = "BETONARME KARKAS BİNA");
        CL.SetDegisenler(CL.AsinmaGrupKodu = 1);
        }
        if(i == 3){
        CL.SetDegisenler(CL.Adi = "YIĞMA KAGİR BİNA");
        CL.SetDegisenler(CL.AsinmaGrupKodu = 2);
        }
        if(i == 4){
        CL.SetDegisenler(CL.Adi = "YIĞMA YARI KAGİR BİNA");
        CL.SetDegisenler(CL.AsinmaGrupKodu = 2);
        }
        if(i == 5){
        CL.SetDegisenler(CL.Adi = "AHŞAP BİNALAR");
        CL.SetDegisenler(CL.AsinmaGrupKodu = 3);
        }
        if(i == 6){
        CL.SetDegisenler(CL.Adi = "TAŞ DUVARLI BİNA");
        CL.SetDegisenler(CL.AsinmaGrupKodu = 3);
        }
        if(i == 7){
        CL.SetDegisenler(CL.Adi = "GECEKONDU TARZI BİNA");
        CL.SetDegisenler(CL.AsinmaGrupKodu = 4);
        }
        if(i == 8){
        CL.SetDegisenler(CL.Adi = "KERPİÇ VE DİĞER BASİT BİNA");
        CL.SetDegisenler(CL.AsinmaGrupKodu = 4);
        }
       // The log number, link and last-update user and date come from pType and are the same for
       // all eight rows.
       CL.SetDegisenler(CL.LogIslemNo = pType.LogIslemNo);
       CL.SetDegisenler(CL.LinkId = pType.ServisKontrol.LinkNo);
       CL.SetDegisenler(CL.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
       CL.SetDegisenler(CL.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
        // Each row is written before the next ID is read.
        strSqlText = CL.GetUpdate();
        VtIslem.ExecuteNonQuery(strSqlText);
}

        // Only Liste is filled in; nothing else from pType is copied onto the returned object.
        retData = new SbtInsaatTuruType();
        retData.Liste = Liste();
        return retData;


        }

#endregion

#region Liste
/// <summary>
/// Fetches the IDs with ID &gt; 0 and KODU &gt; 0, sorted by KODU, then loads each through OkuId in
/// that order, one extra query per row. An empty table gives an empty list, not null.
/// </summary>
public List<SbtInsaatTuruCL> Liste()
        {
            List<SbtInsaatTuruCL> list = new List<SbtInsaatTuruCL>();
            SbtInsaatTuruCL item = new SbtInsaatTuruCL();
            string sqlStr = "Select ID FROM SBTINSAATTURU WHERE ID > 0 AND KODU > 0 " + 
            "ORDER BY KODU ";            
            DataTable dt = VtIslem.ExecuteReader(sqlStr);
            if (dt.Rows.Count > 0)
            {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new SbtInsaatTuruCL();
                item = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                list.Add(item);
                }      
            }
            return list;
        }
#endregion Liste
}
#endregion CI
}

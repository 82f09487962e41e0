/*
 * Reads and writes rows of EBYSEVRAKZIMMETPERSONEL, which link a document (EBYSEVRAKID) to a
 * person (EBYSPERSONELID), by building Oracle SQL strings from values passed through
 * SqlVtIslem.SqlKolonEkle. The listing methods run their SQL through VtIslem.ExecuteReader and
 * return a DataSet whose tables are renamed EBYSPERSONEL or EBYSBIRIM so callers can find them by
 * name. OkuId maps one row onto an EbysEvrakZimmetPersonelBean, and OkuKey finds IDs by KODU and
 * hands each one to OkuId. Kayit inserts a keyed row when the bean is new and then always runs the
 * bean's generated UPDATE. Iptal stamps the last-record columns and then deletes the row, and both
 * write EbysLogCI entries.
 */
#region USINGS
using Kent.Common;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using System.Data;
using Oracle.DataAccess.Client;
using System.Collections.Generic;
#endregion

namespace Ebys.WS.CIslem
{

  /// <summary>
  /// Has no fields, so calls share no state beyond the database and the beans passed in.
  /// </summary>
  public class EbysEvrakZimmetPersonelCI
    {
        //Desenler gönderilen Personel zimmet gönderilen personeller
        public DataSet ZimmetGonderilenPersonle(int paramAramaTuru, long paramBirimID, long paramEvrakID, string paramAdi, int paramAramaBirimGetir)
        {
            DataSet dsDataSet = new DataSet();
            // The first branch has TUR '1', one row per person record on the document. PERSONELADI
            // puts a space, a line break and the verbatim string's indentation between surname and
            // PARAFUNVANI, because the SQL literal spans the two C# strings. GEREGIBILGI 1 decodes
            // to 'BİLGİSİNE', 2 to 'GEREĞİNE' and any other value to NULL. DURUMU is NVL'd to 0,
            // so a NULL status shows as 'BEKLEMEDE'.
            string strSql = "SELECT '1' AS TUR,A.ID,A.ZIMMETTARIHI,A.ZIMMETACIKLAMASI,A.ZIMMETSAAT,A.DURUMU,A.IADEGIZLE,B.ADI||' '||B.SOYADI||' " +
            @"
            '||A.PARAFUNVANI AS PERSONELADI,A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,SUBSTR(B.ADI,1,1)||'.'||B.SOYADI||'(Paraf)' AS PARAFADI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)  AS ONAYKULLANICI,B.RESIM,
             DECODE(NVL(A.DURUMU,0),0,'BEKLEMEDE',1,'KABUL',2,'İADE') AS DURUMACIKLAMA,A.GEREGIBILGI,A.GONDER
             FROM EBYSEVRAKZIMMETPERSONEL A,EBYSPERSONEL B
             WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID AND A.EBYSHAVALEID>0
             AND  A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);

            // Only mode 1 narrows the rows to the unit given in paramBirimID. Any other value
            // returns every routing unit's records for the document.
            if (paramAramaTuru == 1)
            {
                strSql = strSql + " AND A.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
                
            }
           // With 1, unit rows from EBYSEVRAKHAVALEBIRIM flagged ZIMMET=1 are appended to the
           // person rows.
           if (paramAramaBirimGetir == 1)
           {
                strSql = strSql + " UNION ALL";

                // UNION ALL needs the same 16 columns in the same order, so the unit branch
                // aliases its HAVALE columns and fills PARAFUNVANI, PARAFADI and RESIM with NULL.
                // Its TUR is '2', which lets callers tell unit rows from person rows. Here DURUMU
                // has no NVL and no default, so 0 or NULL gives a NULL DURUMACIKLAMA, in mixed
                // case unlike the first branch.
                strSql = strSql + @" SELECT '2' AS TUR,A.ID,A.HAVALETARIHI AS ZIMMETTARIHI,A.HAVALEACIKLAMASI AS ZIMMETACIKLAMASI,A.HAVALESAAT AS ZIMMETSAAT,A.DURUMU,A.IADEGIZLE,B.ADI AS PERSONELADI,NULL AS PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,NULL AS PARAFADI,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)  AS ONAYKULLANICI,NULL AS RESIM,
              DECODE(A.DURUMU,1,'Kabul',2,'İade') AS DURUMACIKLAMA,A.GEREGIBILGI,A.GONDER
              FROM EBYSEVRAKHAVALEBIRIM A,EBYSBIRIM B
              WHERE A.ID>0 AND A.EBYSBIRIMID=B.ID AND A.ZIMMET=1 
              AND  A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);

               // Applies the same unit filter to the second branch. Otherwise mode 1 would filter
               // only the person rows.
               if (paramAramaTuru == 1)
               {
                   strSql = strSql + " AND A.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
               }
           } 
            DataTable dtEbysPersonel = new DataTable("EBYSPERSONEL");
            // ExecuteReader returns its own table, which replaces the one just built. The name is
            // therefore set again on the next line.
            dtEbysPersonel = VtIslem.ExecuteReader(strSql);
            dtEbysPersonel.TableName = "EBYSPERSONEL";
            dsDataSet.Tables.Add(dtEbysPersonel);
            return dsDataSet;
        }

        //Desenlerde Zimmet Bilgisi Gösterilen ekrandaki Resim,Açıklama,Zimmet Edene Personel,Zimmet Edene Personel Durumu,BG,Zimmet Durum
        public DataSet ZimmetBilgiListesi(long paramEvrakID)
        {
            // Returns one table of person records with TUR=1 for the document, with audit text
            // built for display.
            DataSet dsDataSet = new DataSet();
            // ZIMMETEDEN and PERSONELDURUM each join a user name, line break, "Tarih:" with
            // DD.MM.YYYY, line break and "Saat :" with the stored time. Oracle treats a NULL
            // operand of || as empty, so a record with no status user or date still yields the
            // labels, for example "\n Tarih:\n Saat :".
            string strSql = @"SELECT  (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)||'
             Tarih:'||TO_CHAR(A.ZIMMETTARIHI,'DD.MM.YYYY')||' 
             Saat :'||A.ZIMMETSAAT AS ZIMMETEDEN,
             (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.DURUMUKULLANICIID)||' 
             Tarih:'||TO_CHAR(A.DURUMTARIH,'DD.MM.YYYY')||' 
             Saat :'||A.DURUMSAAT AS PERSONELDURUM,A.ZIMMETACIKLAMASI,B.RESIM,
             A.PARAFUNVANI,DECODE(A.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG,DECODE(NVL(A.DURUMU,0),0,'Beklemede',1,'Kabul',2,'İade') AS DURUMACIKLAMA,A.DURUMU,A.IADEACIKLAMASI
             FROM EBYSEVRAKZIMMETPERSONEL A,EBYSPERSONEL B
             WHERE A.ID>0 AND A.EBYSPERSONELID=B.ID AND A.EBYSHAVALEID>0 AND A.TUR=1
             AND  A.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID);
            DataTable dtEbysPersonel = new DataTable("EBYSPERSONEL");
            dtEbysPersonel = VtIslem.ExecuteReader(strSql);
            dtEbysPersonel.TableName = "EBYSPERSONEL";
            dsDataSet.Tables.Add(dtEbysPersonel);
            return dsDataSet;
        }

        //Desenler Zimmet Personel Ağaç
        public DataSet ZimmetPersonelListesi(int paramAramaTuru,long paramBirimID,long paramEvrakID,string paramAdi,long paramPersonelID,long paramVekaletAlanPersonelID)
        {
            // The returned DataSet holds two tables. The first, EBYSPERSONEL, lists people who can
            // still be given the document; the second, EBYSBIRIM, lists subunits that have not yet
            // received it.
            DataSet dsDataSet = new DataSet();
            string strSql = "";

            // Sets the session date format to DD.MM.YYYY. The vekalet checks below compare through
            // TRUNC and do not depend on it.
            VtIslem.ExecuteReader("  ALTER session set NLS_DATE_FORMAT='DD.MM.YYYY'");
            
             // A positive unit ID limits candidates to that unit and every unit below it.
             // Otherwise candidates come from all units.
             if (paramBirimID > 0)
            {

                // The CTE walks from the start unit down to every child whose
                // PARENTIDAREKIMLIKKODU equals its parent's DETSISNO. A person is kept only if
                // active and if GECERLILIKTARIHI plus one day is today or later: one day ago
                // passes, two days ago fails, NULL counts as today. The person must also have
                // given no uncancelled delegation ending today or later. The start-date test
                // depends on clock times: start 10:00 on day X and now 11:00 on day X+3 gives 3.04
                // days, TRUNC 3, SYSDATE-3 on day X, so it matches. Anyone with a non-returned
                // (DURUMU not 2) record for this document and unit is left out.
                strSql = @"WITH XXX AS (SELECT ADI, ID, PARENTIDAREKIMLIKKODU, LEVEL
            FROM EBYSBIRIM
            START WITH ID =" + SqlVtIslem.SqlKolonEkle(paramBirimID) + @"CONNECT BY PRIOR DETSISNO = PARENTIDAREKIMLIKKODU
            ORDER SIBLINGS BY ADI) 
            SELECT  A.ADI, A.ID, A.PARENTIDAREKIMLIKKODU,P.ADI||' '||P.SOYADI AS PERSONELADI,P.ID AS PERSONELID,P.PARAFUNVANI 
            FROM XXX A,EBYSPERSONEL P,EBYSPERSONELBIRIM PB WHERE P.ID=PB.EBYSPERSONELID AND P.AKTIF=1 AND  A.ID=PB.EBYSBIRIMID AND TRUNC(NVL(P.GECERLILIKTARIHI,SYSDATE))+1>=TRUNC(SYSDATE)
            AND NOT EXISTS(SELECT *
            FROM EBYSVEKALET V
            WHERE V.IPTALTARIHI IS NULL AND TRUNC(V.BITISTARIHI)>=TRUNC(SYSDATE)
            AND TRUNC(V.BASLAMATARIHI)=TRUNC(SYSDATE-TRUNC(SYSDATE-V.BASLAMATARIHI)) AND TRUNC(V.BITISTARIHI)>=TRUNC(SYSDATE) AND V.VERENPERSONELID=P.ID)
            AND NOT  EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL T  WHERE P.ID=T.EBYSPERSONELID AND NVL(T.DURUMU,0)!=2 
            AND T.EBYSHAVALEID>0 AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + @" AND T.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID) + ")";

                // UNION ALL keeps duplicates. A person who is both a candidate and the delegation
                // receiver can therefore appear twice.
                strSql = strSql + " UNION ALL";

                // Adds the person in paramVekaletAlanPersonelID once per unit they belong to,
                // without the active, validity or delegation filters. An ID that matches no person
                // adds no rows.
                strSql = strSql + "  SELECT  B.ADI, B.ID, B.PARENTIDAREKIMLIKKODU,P.ADI||' '||P.SOYADI AS PERSONELADI,P.ID AS PERSONELID,P.PARAFUNVANI FROM EBYSBIRIM B,EBYSPERSONEL P,EBYSPERSONELBIRIM PB" +
       @"
           WHERE P.ID=PB.EBYSPERSONELID AND  B.ID=PB.EBYSBIRIMID AND P.ID=" + SqlVtIslem.SqlKolonEkle(paramVekaletAlanPersonelID);
                strSql = strSql + @" AND NOT  EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL T  
           WHERE P.ID=T.EBYSPERSONELID AND NVL(T.DURUMU,0)!=2 AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + @" AND T.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID) + ")";
            }
            else
            {


                // Without a unit the same active, validity and delegation filters apply. However,
                // anyone with any record on the document is excluded, whatever its status or unit.
                strSql = @"SELECT  B.ADI, B.ID, B.PARENTIDAREKIMLIKKODU,P.ADI||' '||P.SOYADI AS PERSONELADI,P.ID AS PERSONELID,P.PARAFUNVANI 
            FROM EBYSPERSONEL P,EBYSPERSONELBIRIM PB,EBYSBIRIM B WHERE P.ID=PB.EBYSPERSONELID AND P.AKTIF=1 AND  B.ID=PB.EBYSBIRIMID AND TRUNC(NVL(P.GECERLILIKTARIHI,SYSDATE))+1>=TRUNC(SYSDATE)
            AND NOT EXISTS(SELECT *
            FROM EBYSVEKALET V
            WHERE V.IPTALTARIHI IS NULL AND TRUNC(V.BITISTARIHI)>=TRUNC(SYSDATE)
            AND TRUNC(V.BASLAMATARIHI)=TRUNC(SYSDATE-TRUNC(SYSDATE-V.BASLAMATARIHI)) AND TRUNC(V.BITISTARIHI)>=TRUNC(SYSDATE) AND V.VERENPERSONELID=P.ID)
            AND NOT  EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL T  WHERE P.ID=T.EBYSPERSONELID AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + ")";

                // This branch still excludes by non-returned records and paramBirimID, as the unit
                // branch does, not by any record on the document.
                strSql = strSql + " UNION ALL";

                strSql = strSql + "  SELECT  B.ADI, B.ID, B.PARENTIDAREKIMLIKKODU,P.ADI||' '||P.SOYADI AS PERSONELADI,P.ID AS PERSONELID,P.PARAFUNVANI FROM EBYSBIRIM B,EBYSPERSONEL P,EBYSPERSONELBIRIM PB" +
       @"
            WHERE P.ID=PB.EBYSPERSONELID AND  B.ID=PB.EBYSBIRIMID AND P.ID=" + SqlVtIslem.SqlKolonEkle(paramVekaletAlanPersonelID);
                strSql = strSql + @" AND NOT  EXISTS(SELECT * FROM EBYSEVRAKZIMMETPERSONEL T  
            WHERE P.ID=T.EBYSPERSONELID AND NVL(T.DURUMU,0)!=2 AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + @" AND T.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(paramBirimID) + ")";
            }
             
            DataTable dtEbysPersonel = new DataTable("EBYSPERSONEL");
            dtEbysPersonel = VtIslem.ExecuteReader(strSql);
            dtEbysPersonel.TableName = "EBYSPERSONEL";
            dsDataSet.Tables.Add(dtEbysPersonel);

            string strSql1 = "";
            // The second query reuses the hierarchy walk, starting at paramBirimID, to list the
            // units beneath it.
            strSql1 = @" WITH XXX AS (SELECT ADI, ID, PARENTIDAREKIMLIKKODU,AKTIF, LEVEL
            FROM EBYSBIRIM
            START WITH ID =" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            strSql1 = strSql1 + @" CONNECT BY PRIOR DETSISNO = PARENTIDAREKIMLIKKODU";
            // Drops the start unit itself, so only descendants remain.
            strSql1 = strSql1 +  @" ORDER SIBLINGS BY ADI)SELECT * FROM XXX WHERE ID!=" + SqlVtIslem.SqlKolonEkle(paramBirimID);
            // Leaves out units that already have a ZIMMET=1 routing row for this document.
            strSql1 = strSql1 + @" AND NOT  EXISTS(SELECT * FROM EBYSEVRAKHAVALEBIRIM T  WHERE XXX.ID=T.EBYSBIRIMID  AND T.ZIMMET=1 AND T.EBYSEVRAKID=" + SqlVtIslem.SqlKolonEkle(paramEvrakID) + ")";
            DataTable dtBirim = new DataTable("EBYSBIRIM");
            dtBirim = VtIslem.ExecuteReader(strSql1);
            dtBirim.TableName = "EBYSBIRIM";
            dsDataSet.Tables.Add(dtBirim);
            return dsDataSet;
           
        }

        /// <summary>
        /// Returns how many EBYSEVRAK rows point at this record through EBYSEVRAKZIMMETPERSONELID.
        /// Zero means none do.
        /// </summary>
        public int ZimmetGidenEvrakKontrol(long paramZimmetID)
        { 

            string strSql = "SELECT * FROM EBYSEVRAK WHERE EBYSEVRAKZIMMETPERSONELID=" + SqlVtIslem.SqlKolonEkle(paramZimmetID);
            DataTable dtEbysDefter = null;
            dtEbysDefter = VtIslem.ExecuteReader(strSql); 
            return dtEbysDefter.Rows.Count;


        }

        

        /// <summary>
        /// Returns a new bean every time. If no row matches, KayitVarmi is never set and no
        /// properties are filled.
        /// </summary>
        public EbysEvrakZimmetPersonelBean OkuId(long id)
        {
            EbysEvrakZimmetPersonelBean objReturn = new EbysEvrakZimmetPersonelBean();
            string strSql = "SELECT * FROM EBYSEVRAKZIMMETPERSONEL " +
                            " WHERE ID>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtEbysDefter = null;
            dtEbysDefter = VtIslem.ExecuteReader(strSql);
            if (dtEbysDefter.Rows.Count > 0)
            {
                // The query is by ID, so normally one row. If several came back, each pass
                // overwrites the bean and the last row wins.
                for (int i = 0; i < dtEbysDefter.Rows.Count; i++)
                {



                    objReturn.KayitVarmi = true;


                    // The assignment expression evaluates to the assigned value, so each
                    // SetDegisenler call receives the value that was just stored in the property.
                    objReturn.SetDegisenler(objReturn.Id = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["ID"]));

                    objReturn.SetDegisenler(objReturn.EbysEvrakId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["EBYSEVRAKID"]));
                    objReturn.SetDegisenler(objReturn.HavaleEdeneBirimId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["HAVALEEDENBIRIMID"]));
                    objReturn.SetDegisenler(objReturn.HavaleId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["EBYSHAVALEID"]));
                    objReturn.SetDegisenler(objReturn.EbysPersonelId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["EBYSPERSONELID"]));
                    objReturn.SetDegisenler(objReturn.PersonelBirimId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["PERSONELBIRIMID"]));
                    objReturn.SetDegisenler(objReturn.PersonelBirimAdi = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["PERSONELBIRIMADI"]));
                    objReturn.SetDegisenler(objReturn.ParafUnvani = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["PARAFUNVANI"]));
                    objReturn.SetDegisenler(objReturn.GeregiBilgi = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["GEREGIBILGI"]));
                    objReturn.SetDegisenler(objReturn.ZimmetSaati = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["ZIMMETSAAT"]));
                    objReturn.SetDegisenler(objReturn.ZimmetTarihi = ObjeDonustur.KentDbDate(dtEbysDefter.Rows[i]["ZIMMETTARIHI"]));
                    objReturn.SetDegisenler(objReturn.ZimmetAciklamasi = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["ZIMMETACIKLAMASI"]));
                    objReturn.SetDegisenler(objReturn.Tur = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["TUR"]));
                    objReturn.SetDegisenler(objReturn.TurAciklama = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["TURACIKLAMA"]));
                    objReturn.SetDegisenler(objReturn.Durumu = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["DURUMU"]));
                    objReturn.SetDegisenler(objReturn.DurumKullaniciId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["DURUMUKULLANICIID"]));
                    objReturn.SetDegisenler(objReturn.DurumTarihi = ObjeDonustur.KentDbDate(dtEbysDefter.Rows[i]["DURUMTARIH"]));
                    objReturn.SetDegisenler(objReturn.DurumSaati = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["DURUMSAAT"]));
                    objReturn.SetDegisenler(objReturn.IadeAciklamasi = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["IADEACIKLAMASI"]));
                    objReturn.SetDegisenler(objReturn.IadeyiGizle = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["IADEGIZLE"]));
                    objReturn.SetDegisenler(objReturn.IadeyiGizleKullaniciId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["IADEGIZLEKULLANICIID"]));
                    objReturn.SetDegisenler(objReturn.IadeyiGizleTarihi = ObjeDonustur.KentDbDate(dtEbysDefter.Rows[i]["IADEGIZLETARIH"]));
                    objReturn.SetDegisenler(objReturn.IadeyiGizleSaati = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["IADEGIZLESAAT"]));
                    // Runs one more query per load to attach the routing unit's data, read through
                    // EbysBirimCI.OkuId.
                    objReturn.SetDegisenler(objReturn.BirimBilgisi.EbysBirimBilgisi = new EbysBirimCI().OkuId(ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["HAVALEEDENBIRIMID"])));
                    objReturn.SetDegisenler(objReturn.Dagitim = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["DAGITIM"]));
                    objReturn.SetDegisenler(objReturn.Gonder = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["GONDER"]));
                    objReturn.SetDegisenler(objReturn.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["ILKKAYITKULLANICIID"]));
                    objReturn.SetDegisenler(objReturn.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["SONKAYITKULLANICIID"]));
                    objReturn.SetDegisenler(objReturn.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtEbysDefter.Rows[i]["ILKKAYITTARIHI"]));
                    objReturn.SetDegisenler(objReturn.SonKayitTarihi = ObjeDonustur.KentDbDate(dtEbysDefter.Rows[i]["SONKAYITTARIHI"]));
                    objReturn.SetDegisenler(objReturn.LinkId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["LINKID"]));
                    objReturn.SetDegisenler(objReturn.Kapama = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["KAPAMA"]));
                    objReturn.SetDegisenler(objReturn.KapamaKullaniciId = ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["KAPAMAKULLANICIID"]));
                    objReturn.SetDegisenler(objReturn.KapamaTarihi = ObjeDonustur.KentDbDate(dtEbysDefter.Rows[i]["KAPAMATARIH"]));
                    objReturn.SetDegisenler(objReturn.KapamaSaati = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["KAPAMASAAT"]));
                    objReturn.SetDegisenler(objReturn.KapamaAciklamasi = ObjeDonustur.KentDbString(dtEbysDefter.Rows[i]["KAPAMAACIKLAMASI"]));











                }

                // The raw query table stays on the bean next to the mapped properties.
                objReturn.DtEbysEvrakZimmetPersonel = dtEbysDefter;
            }


            return objReturn;
        }

        /// <summary>
        /// Rows with KODU 0 or below never match. Each matching ID is loaded fully through OkuId,
        /// the last one is returned, and an empty bean is returned when there is no match.
        /// </summary>
        public EbysEvrakZimmetPersonelBean OkuKey(long kodu)
        {
            EbysEvrakZimmetPersonelBean objReturn = new EbysEvrakZimmetPersonelBean();
            string strSql = "SELECT * FROM EBYSEVRAKZIMMETPERSONEL " +
                            "WHERE ID>0 AND KODU>0 AND KODU= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtEbysDefter = null;
            dtEbysDefter = VtIslem.ExecuteReader(strSql);
            if (dtEbysDefter.Rows.Count > 0)
            {
                for (int i = 0; i < dtEbysDefter.Rows.Count; i++)
                {
                    objReturn = OkuId(ObjeDonustur.KentDbLong(dtEbysDefter.Rows[i]["ID"]));

                }

            }


            return objReturn;
        }

        public EbysEvrakZimmetPersonelBean Kayit(EbysEvrakZimmetPersonelBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            var objDefter = new EbysEvrakZimmetPersonelBean();
            objDefter = new EbysEvrakZimmetPersonelBean();
            objDefter = paramDefter;
            // The link, user and date from the request overwrite whatever the caller set in these
            // three fields.
            objDefter.SetDegisenler(objDefter.LinkId = paramIstek.LinkNo);
            objDefter.SetDegisenler(objDefter.SonKayitKullaniciId = paramIstek.KullaniciId);

            objDefter.SetDegisenler(objDefter.SonKayitTarihi = paramIstek.SistemTarih);

            // Both calls come before GetUpdate below, so their effect on these two columns applies
            // to the UPDATE statement it generates.
            objDefter.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            objDefter.SetDegisenlerBosalt("ILKKAYITTARIHI");

            objDefter.KayitEdildimi = false;
            VtBaglan vtBaglan = new VtBaglan();
            vtBaglan.Open();
            // Only a bean that is neither loaded nor given an Id counts as new. A bean with an Id
            // but KayitVarmi false goes straight to the UPDATE.
            if ((objDefter.KayitVarmi == false) && ObjeDonustur.KentLong(objDefter.Id) == 0)
            {


                KentIdReturn objKentIdReturn = new KentIdReturn();

                // IdArttirKeyYok inserts a row holding only the key, foreign-key and audit columns
                // and returns the new key in PkValue. The rest of the values reach the row through
                // the UPDATE that always follows.
                objKentIdReturn = VtIslem.VtDorlezaId("EBYSEVRAKZIMMETPERSONEL", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn> {
                          new KentColumn(){  ColAd="EBYSEVRAKID",ColValue=objDefter.EbysEvrakId},
                          new KentColumn(){  ColAd="EBYSHAVALEID",ColValue=objDefter.HavaleId},
                          new KentColumn(){  ColAd="HAVALEEDENBIRIMID",ColValue=objDefter.HavaleEdeneBirimId},
                          new KentColumn(){  ColAd="EBYSPERSONELID",ColValue=objDefter.EbysPersonelId},
                          new KentColumn(){  ColAd="EBYSVEKALETID",ColValue=ObjeDonustur.KentLong(objDefter.EbysVekaletId)},
                          new KentColumn(){  ColAd="VEKALETVERENPERSONELID",ColValue=ObjeDonustur.KentLong(objDefter.VekaletVerenPersonelId)},
                          new KentColumn(){  ColAd="VEKALETALANPERSONELID",ColValue=ObjeDonustur.KentLong(objDefter.VekaletAlanPersonelId)},
                          new KentColumn(){  ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                          new KentColumn(){  ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                          new KentColumn(){  ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                          new KentColumn(){  ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}
                              });
                // The Id must be set before GetUpdate, or the UPDATE would not target the new row.
                objDefter.SetDegisenler(objDefter.Id = objKentIdReturn.PkValue);


                // Log code 390 with action 1 is written only on insert. Iptal writes the same code
                // with action 2.
                EbysLogCI.Kayit(1, 390, objKentIdReturn.PkValue, "EBYSEVRAKZIMMETPERSONEL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Zimmet Personel", paramIstek.KullaniciId, paramIstek.LinkNo);


            }

            // Runs on both paths, so a new row is written in two steps: the insert, then this
            // update.
            strSql = objDefter.GetUpdate();
           

                   vtBaglan.CmdIslem.CommandText = strSql;
                   vtBaglan.CmdIslem.ExecuteNonQuery();
                   objDefter.KayitEdildimi = true;

            // The status and closing logs are written on every save where Durumu or Kapama is
            // positive, not only when the value changes.
            if (objDefter.Durumu > 0) EbysLogCI.Kayit(1, 391, objDefter.Id, "EBYSEVRAKZIMMETPERSONEL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Zimmet Durum", paramIstek.KullaniciId, paramIstek.LinkNo);
            if (objDefter.Kapama > 0) EbysLogCI.Kayit(1, 392, objDefter.Id, "EBYSEVRAKZIMMETPERSONEL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Zimmet Kapama", paramIstek.KullaniciId, paramIstek.LinkNo);



            vtBaglan.Close();
            return objDefter;

        }

        /// <summary>
        /// Returns a bean whose IptalEdildimi is set only after a successful delete. A non-positive
        /// Id skips all work and returns an empty bean.
        /// </summary>
        public EbysEvrakZimmetPersonelBean Iptal(EbysEvrakZimmetPersonelBean paramDefter, ServisIstek paramIstek)
        {
            string strSql = "";
            EbysEvrakZimmetPersonelBean objReturn = new EbysEvrakZimmetPersonelBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan vtBaglan = new VtBaglan();
                vtBaglan.Open();
                try
                {
                    // Stamps who cancelled, and when, on the row just before it is deleted.
                    strSql = string.Format(@"UPDATE EBYSEVRAKZIMMETPERSONEL
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id)

                                                                  , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)


                                                        );




                    // Runs through VtIslem, not through the command of the VtBaglan opened above.
                    VtIslem.ExecuteNonQuery(strSql);

                    
                }
                catch (OracleException ex)
                {
                    // On an update failure the caller's own bean comes back with the Oracle
                    // message, not objReturn.
                    paramDefter.SonucAciklama = ex.Message;
                    vtBaglan.Close();
                    return paramDefter;
                }

                try
                {
                    // The log is written before the DELETE runs. It is therefore recorded even
                    // when the delete then fails with an OracleException.
                    EbysLogCI.Kayit(2, 390, paramDefter.Id, "EBYSEVRAKZIMMETPERSONEL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Zimmet Personel", paramIstek.KullaniciId, paramIstek.LinkNo);

                    strSql = "DELETE FROM EBYSEVRAKZIMMETPERSONEL " +
                             "WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);

                     
                    vtBaglan.CmdIslem.CommandText = strSql;
                    vtBaglan.CmdIslem.ExecuteNonQuery();

                    
                }
                catch (OracleException ex)
                {
                    // KentHata maps the Oracle error number to a message. When it returns null,
                    // the fixed text 'İptal edilemiyor' is used instead.
                    objReturn.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";

                    vtBaglan.Close();
                    return objReturn;
                }
                // A fresh bean carries only the success flag. The deleted record's values are not
                // returned.
                objReturn = new EbysEvrakZimmetPersonelBean();
                objReturn.IptalEdildimi = true;
                vtBaglan.Close();
            }

            return objReturn;
        }
    }
}

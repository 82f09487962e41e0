/*
 * Builds three Oracle-backed report DataSets for the partial class RaporlarCI. EvrakDetayBilgisi
 * joins many numbered SELECTs with UNION ALL into one query. Each SELECT gives one label (EVRAK)
 * and one multi-line text (ACIKLAMA) for one stage of a document or of the documents that
 * reference it. It runs the query through its own OracleDataAdapter into table EVRAKBILGI.
 * HavaleListesi and ZimmetHavaleListesi each run one fixed join through VtIslem.ExecuteReader,
 * rename the returned table and wrap it in a DataSet. The three methods share no state.
 */
using System;
using System.Data;
using System.Web;
using BelmeRo.WS.Vt;
using Ebys.Lib.CInterface;

using System.ServiceModel;
using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
namespace Ebys.WS.CRapor
{
    public partial class RaporlarCI
    {
        
        /// <summary>
        /// Returns a DataSet with one table, EVRAKBILGI, holding one row per recorded stage of the
        /// document whose ID is gelenDegiskenler.EbysEvrakID. That ID is the only criteria field
        /// read, and it is written into every block. If no block matches, the table has zero rows.
        /// </summary>
        public static DataSet EvrakDetayBilgisi(EbysSorguKriteri gelenDegiskenler)
        {

            DataSet dsEvrakBilgi = new DataSet();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            // The adapter is given vt's connection string rather than vt's connection, so it
            // builds its own OracleConnection, which Fill opens and closes itself. Its select text
            // is empty here and is set only once the whole query has been built.
            OracleDataAdapter da = new OracleDataAdapter("", vt.ConnetionString);

            // First part: the given document itself when EVRAKTIPI is 1 or 7; NVL maps a NULL type
            // to 0, which is excluded. The \r\n are C# escapes, so real CR LF breaks plus twelve
            // spaces reach Oracle inside the literal and split ACIKLAMA into lines. For type 7 the
            // DECODE has no branch and returns NULL, and Oracle's || treats NULL as empty, so
            // EVRAK is just '1.'.
            String strsql = "SELECT '1.'||DECODE(E.EVRAKTIPI,1,'GELEN EVRAK BİLGİSİ',2,'GELEN EVRAK BİLGİSİ',3,'POSTA') AS EVRAK,'İşlem Tarihi ve Saati :'||TO_CHAR(ISLEMTARIHI,'dd.mm.yyyy')||' - '||OLUSTURMASAAT||'\r\n            '||"+
                            "'Evrak Oluşturan Birim :'||(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID)||'\r\n            '||"+
                            "'Evrak Oluşturan Kişi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID) AS ACIKLAMA "+
                            "FROM  EBYSEVRAK E"+
                            " WHERE  NVL(E.EVRAKTIPI,0) IN(1,7) AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            // Every block but the last is followed by UNION ALL, so dropping or reordering a block
            // means moving this separator too. UNION ALL keeps duplicate rows and takes the column
            // names EVRAK and ACIKLAMA from the first SELECT. Every later block must therefore
            // return exactly two character columns in that order.
            strsql = strsql + " UNION ALL ";

            // Yields a row only when SAYI is above 0; a NULL SAYI fails the comparison. Each
            // scalar subquery on SERVISKULLANICI or EBYSBIRIM must match at most one row, or
            // Oracle raises ORA-01427 and the whole query fails. A missing match just leaves the
            // text after its label empty.
            strsql = strsql + "SELECT '2.'||'NUMARATAJ BİLGİSİ' AS EVRAK,'Numarataj Tarihi ve Saati :'||TO_CHAR(SAYITARIHI,'dd.mm.yyyy')||' - '||SAYISAATI||'\r\n            '||" +
                                "'Numarataj Sayı :'||TO_CHAR(SAYI)||'\r\n            '||" +
                                "'Numarataj Oluşturan Kişi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID) AS ACIKLAMA " +
                                "FROM  EBYSEVRAK E"+
                                " WHERE E.SAYI>0 AND NVL(E.EVRAKTIPI,0) IN(1,7)"+
                                " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // One row per EBYSEVRAKHAVALEBIRIM row of the document with GEREGIBILGI below 3; a
            // NULL GEREGIBILGI also drops out. Blocks 3 to 8 filter on E.ID only, not on
            // EVRAKTIPI, so they can also appear for a document of type 2, 10 or 11. DURUMU is
            // NVL'd to 0, and a value other than 0, 1 or 2 makes the DECODE NULL, so the text ends
            // at the label.
            strsql = strsql + "SELECT '3.'||'HAVALE BİLGİSİ' AS EVRAK,'Havale Tarihi ve Saati :'||TO_CHAR(HAVALETARIHI,'dd.mm.yyyy')||' - '||HAVALESAAT||'\r\n            '||" +
                              "'Havale Edilen Birim :'||(SELECT ADI FROM EBYSBIRIM WHERE ID=H.EBYSBIRIMID)||'\r\n            '||" +
                              "'Gereği/Bilgisi :'||DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||'\r\n            '||" +
                              "'Havale Eden :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Havale Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ') AS ACIKLAMA " +
                              "FROM  EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H"+
                              " WHERE H.EBYSEVRAKID=E.ID AND H.GEREGIBILGI<3" +
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Same routing rows as block 3, but only those with DURUMU above 0, with DURUMTARIH
            // and DURUMSAAT appended. A routing whose DURUMU is NULL or 0 yields a block 3 row and
            // no block 4 row.
            strsql = strsql + "SELECT '4.'||'HAVALE DURUM BİLGİSİ' AS EVRAK,'Havale Tarihi ve Saati :'||TO_CHAR(HAVALETARIHI,'dd.mm.yyyy')||' - '||HAVALESAAT||'\r\n            '||" +
                              "'Havale Edilen Birim :'||(SELECT ADI FROM EBYSBIRIM WHERE ID=H.EBYSBIRIMID)||'\r\n            '||" +
                              "'Gereği/Bilgisi :'||DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||'\r\n            '||" +
                              "'Havale Eden :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Havale Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ')||"+
                              "' Durum Tarihi ve Saati :'||TO_CHAR(DURUMTARIH,'dd.mm.yyyy')||' - '||DURUMSAAT AS ACIKLAMA " +
                              "FROM  EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H"+
                              " WHERE H.EBYSEVRAKID=E.ID AND NVL(H.DURUMU,0)>0  AND H.GEREGIBILGI<3"+
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Narrows block 4's rows to those that also have KAPAMA above 0. A closed, decided
            // routing therefore produces rows 3, 4 and 5, all from the same EBYSEVRAKHAVALEBIRIM
            // row.
            strsql = strsql + "SELECT '5.'||'HAVALE KAPATMA BİLGİSİ' AS EVRAK,'Kapatma Tarihi ve Saati :'||TO_CHAR(H.KAPAMATARIH,'dd.mm.yyyy')||' - '||H.KAPAMASAAT||'\r\n            '||" +
                              "'Kapatan Kullanıcı :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.KAPAMAKULLANICIID)||'\r\n            '||" +
                              "'Kapatma Açıklaması :'||H.KAPAMAACIKLAMASI AS ACIKLAMA " +
                              "FROM  EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H" +
                              " WHERE H.EBYSEVRAKID=E.ID AND NVL(H.DURUMU,0)>0  AND H.GEREGIBILGI<3 AND NVL(H.KAPAMA,0)>0"+
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Lists every EBYSEVRAKZIMMETPERSONEL row of the document, with no DURUMU or
            // GEREGIBILGI filter. The person text is ADI and SOYADI from EBYSPERSONEL, joined by a
            // space.
            strsql = strsql + "SELECT '6.'||'ZİMMET BİLGİSİ' AS EVRAK,'Zimmet Tarihi ve Saati :'||TO_CHAR(ZIMMETTARIHI,'dd.mm.yyyy')||' - '||ZIMMETSAAT||'\r\n            '||" +
                              "'Zimmet Edilen Kişi :'||(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=H.EBYSPERSONELID)||'\r\n            '||" +
                              "'Gereği/Bilgisi :'||DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||'\r\n            '||" +
                              "'Zimmet Eden :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Zimmet Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ') AS ACIKLAMA " +
                              "FROM  EBYSEVRAK E,EBYSEVRAKZIMMETPERSONEL H" +
                              " WHERE H.EBYSEVRAKID=E.ID " +
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Blocks 6, 7 and 8 mirror blocks 3, 4 and 5. This block keeps rows with DURUMU above
            // 0 and appends the status date, and the next one additionally needs KAPAMA above 0.
            strsql = strsql + "SELECT '7.'||'ZIMMET DURUM BİLGİSİ' AS EVRAK,'Havale Tarihi ve Saati :'||TO_CHAR(ZIMMETTARIHI,'dd.mm.yyyy')||' - '||ZIMMETSAAT||'\r\n            '||" +
                              "'Zimmet Edilen Kişi :'||(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=H.EBYSPERSONELID)||'\r\n            '||" +
                              "'Gereği/Bilgisi :'||DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||'\r\n            '||" +
                              "'Zimmet Eden :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Zimmet Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ')||" +
                              "' Durum Tarihi ve Saati :'||TO_CHAR(DURUMTARIH,'dd.mm.yyyy')||' - '||DURUMSAAT AS ACIKLAMA " +
                              "FROM  EBYSEVRAK E,EBYSEVRAKZIMMETPERSONEL H" +
                              " WHERE H.EBYSEVRAKID=E.ID AND NVL(H.DURUMU,0)>0" +
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // KAPAMAACIKLAMASI is concatenated as it is; a NULL value leaves that line ending at
            // its label.
            strsql = strsql + "SELECT '8.'||'ZİMMET KAPATMA BİLGİSİ' AS EVRAK,'Kapatma Tarihi ve Saati :'||TO_CHAR(H.KAPAMATARIH,'dd.mm.yyyy')||' - '||H.KAPAMASAAT||'\r\n            '||" +
                              "'Kapatan Kullanıcı :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.KAPAMAKULLANICIID)||'\r\n            '||" +
                              "'Kapatma Açıklaması :'||H.KAPAMAACIKLAMASI AS ACIKLAMA " +
                              "FROM  EBYSEVRAK E,EBYSEVRAKZIMMETPERSONEL H" +
                              " WHERE H.EBYSEVRAKID=E.ID AND NVL(H.DURUMU,0)>0 AND NVL(H.KAPAMA,0)>0"+
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";


            // Second part switches the key: blocks 9 to 93 match documents whose REFERANSEVRAKID
            // equals the given ID, not the document itself, so one ID can yield rows for several
            // referencing documents. The extra REFERANSEVRAKID>0 test means a 0 in the ID position
            // matches nothing here, instead of every document whose reference is 0.
            strsql = strsql + "SELECT '9.'||'GELEN GİDEN BİLGİSİ' AS EVRAK,'İşlem Tarihi ve Saati :'||TO_CHAR(ISLEMTARIHI,'dd.mm.yyyy')||' - '||OLUSTURMASAAT||'\r\n            '||" +
                                "'Evrak Oluşturan Birim :'||(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID)||'\r\n            '||" +
                                "'Evrak Oluşturan Kişi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID) AS ACIKLAMA " +
                                "FROM EBYSEVRAK E" +
                                " WHERE  E.REFERANSEVRAKID>0 AND E.REFERANSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // One row per EBYSEVRAKHAVALEPERSONEL row of each referencing document; TURACIKLAMA is
            // shown verbatim.
            strsql = strsql + "SELECT '10.'||'ONAY-PARAF BİLGİSİ' AS EVRAK,'Tarihi ve Saati :'||TO_CHAR(HAVALETARIHI,'dd.mm.yyyy')||' - '||HAVALESAAT||'\r\n            '||" +
                              "'Onay Paraf Atacak:'||(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=H.EBYSPERSONELID)||'\r\n            '||" +
                              "'Onay-Paraf :'||H.TURACIKLAMA||'\r\n            '||" +
                              "'Gönderen :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Onay-Paraf Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ') AS ACIKLAMA " +
                              "FROM  EBYSEVRAK E,EBYSEVRAKHAVALEPERSONEL H" +
                              " WHERE H.EBYSEVRAKID=E.ID AND E.REFERANSEVRAKID>0" +
                              " AND E.REFERANSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Same rows as block 10, limited to DURUMU above 0, with the status date and time
            // appended.
            strsql = strsql + "SELECT '11.'||'ONAY-PARAF DURUM BİLGİSİ' AS EVRAK,'Tarihi ve Saati :'||TO_CHAR(HAVALETARIHI,'dd.mm.yyyy')||' - '||HAVALESAAT||'\r\n            '||" +
                              "'Onay Paraf Atacak :'||(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=H.EBYSPERSONELID)||'\r\n            '||" +
                              "'Onay-Paraf :'||H.TURACIKLAMA||'\r\n            '||" +
                              "'Gönderen :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Onay-Paraf Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ')||" +
                              "' Durum Tarihi ve Saati :'||TO_CHAR(DURUMTARIH,'dd.mm.yyyy')||' - '||DURUMSAAT AS ACIKLAMA " +
                              " FROM  EBYSEVRAK E,EBYSEVRAKHAVALEPERSONEL H" +
                              " WHERE H.EBYSEVRAKID=E.ID AND NVL(H.DURUMU,0)>0 AND E.REFERANSEVRAKID>0" +
                              " AND E.REFERANSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Each referencing document with SAYI above 0 gives one row, whatever its EVRAKTIPI.
            strsql = strsql + "SELECT '91.'||' GİDEN NUMARATAJ BİLGİSİ' AS EVRAK,'Numarataj Tarihi ve Saati :'||TO_CHAR(SAYITARIHI,'dd.mm.yyyy')||' - '||SAYISAATI||'\r\n            '||" +
                    "'Numarataj Sayı :'||TO_CHAR(SAYI)||'\r\n            '||" +
                    "'Numarataj Oluşturan Kişi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID) AS ACIKLAMA " +
                    "FROM  EBYSEVRAK E " +
                    "WHERE E.SAYI>0 AND NVL(E.REFERANSEVRAKID,0)>0 " +
                    "AND E.REFERANSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";


            // One row per EBYSEVRAKPOSTA row of a referencing document. The status comes from
            // POSTAKABUL, decoded the same 0/1/2 way as DURUMU elsewhere.
            strsql = strsql + "SELECT '92.'||'POSTA BİLGİSİ' AS EVRAK,'Tarihi ve Saati :'||TO_CHAR(POSTATARIHI,'dd.mm.yyyy')||' - '||POSTASAATI||'\r\n            '||" +
                                "'Gönderen :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                                "'Posta Durumu :                                                                '||DECODE(NVL(H.POSTAKABUL,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ') AS ACIKLAMA " +
                                "FROM  EBYSEVRAK E,EBYSEVRAKPOSTA H" +
                                " WHERE H.EBYSEVRAKID=E.ID AND E.REFERANSEVRAKID>0" +
                                " AND E.REFERANSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Keeps only EBYSEVRAKPOSTA rows with POSTAKABUL above 0, showing POSTAKABULTARIH and
            // the user in POSTAKABULKULLANICIID.
            strsql = strsql + "SELECT '93.'||'POSTA DURUM BİLGİSİ' AS EVRAK,'Postalama Tarihi ve Saati :'||TO_CHAR(POSTAKABULTARIH,'dd.mm.yyyy')||' - '||POSTAKABULSAAT||'\r\n            '||" +
                                "'Postayan :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.POSTAKABULKULLANICIID)||'\r\n            '||" +
                                "'Posta Durumu :                                                                '||DECODE(NVL(H.POSTAKABUL,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ') AS ACIKLAMA " +
                                "FROM  EBYSEVRAK E,EBYSEVRAKPOSTA H" +
                                " WHERE H.EBYSEVRAKID=E.ID AND NVL(H.POSTAKABUL,0)>0 AND E.REFERANSEVRAKID>0" +
                                " AND E.REFERANSEVRAKID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Third part: the given document itself when its EVRAKTIPI is 2, 10 or 11 and its
            // REFERANSEVRAKID is NULL or 0. Its prefixes restart at '1.'. Its type set does not
            // overlap the first part's 1 and 7, so this block and the first part's block 1 never
            // both match one ID.
            strsql = strsql + "SELECT '1.'||'GİDEN BİLGİSİ' AS EVRAK,'İşlem Tarihi ve Saati :'||TO_CHAR(ISLEMTARIHI,'dd.mm.yyyy')||' - '||OLUSTURMASAAT||'\r\n            '||" +
                    "'Evrak Oluşturan Birim :'||(SELECT ADI FROM EBYSBIRIM WHERE ID=E.EBYSBIRIMID)||'\r\n            '||" +
                    "'Evrak Oluşturan Kişi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID) AS ACIKLAMA " +
                    "FROM EBYSEVRAK E" +
                    " WHERE  NVL(E.REFERANSEVRAKID,0)=0 AND NVL(E.EVRAKTIPI,0) IN(2,10,11) AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";


            // One row per EBYSEVRAKHAVALEPERSONEL row of the given document, in the same text
            // layout as block 10.
            strsql = strsql + "SELECT '2.'||'ONAY-PARAF BİLGİSİ' AS EVRAK,'Tarihi ve Saati :'||TO_CHAR(HAVALETARIHI,'dd.mm.yyyy')||' - '||HAVALESAAT||'\r\n            '||" +
                              "'Onay Paraf Atacak:'||(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=H.EBYSPERSONELID)||'\r\n            '||" +
                              "'Onay-Paraf :'||H.TURACIKLAMA||'\r\n            '||" +
                              "'Gönderen :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Onay-Paraf Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ') AS ACIKLAMA " +
                              "FROM  EBYSEVRAK E,EBYSEVRAKHAVALEPERSONEL H" +
                              " WHERE H.EBYSEVRAKID=E.ID AND NVL(E.REFERANSEVRAKID,0)=0 AND NVL(E.EVRAKTIPI,0) IN(2,10,11)" +
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Block 2's rows of this part with DURUMU above 0, plus the status date and time.
            strsql = strsql + "SELECT '3.'||'ONAY-PARAF DURUM BİLGİSİ' AS EVRAK,'Tarihi ve Saati :'||TO_CHAR(HAVALETARIHI,'dd.mm.yyyy')||' - '||HAVALESAAT||'\r\n            '||" +
                              "'Onay Paraf Atacak :'||(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=H.EBYSPERSONELID)||'\r\n            '||" +
                              "'Onay-Paraf :'||H.TURACIKLAMA||'\r\n            '||" +
                              "'Gönderen :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Onay-Paraf Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ')||" +
                              "' Durum Tarihi ve Saati :'||TO_CHAR(DURUMTARIH,'dd.mm.yyyy')||' - '||DURUMSAAT AS ACIKLAMA " +
                              " FROM  EBYSEVRAK E,EBYSEVRAKHAVALEPERSONEL H" +
                              " WHERE H.EBYSEVRAKID=E.ID AND NVL(H.DURUMU,0)>0 AND NVL(E.REFERANSEVRAKID,0)=0 AND NVL(E.EVRAKTIPI,0) IN(2,10,11)" +
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // A numbering row when SAYI is above 0, under the same type and reference conditions
            // as block 1 of this part.
            strsql = strsql + "SELECT '4.'||' GİDEN NUMARATAJ BİLGİSİ' AS EVRAK,'Numarataj Tarihi ve Saati :'||TO_CHAR(SAYITARIHI,'dd.mm.yyyy')||' - '||SAYISAATI||'\r\n            '||" +
                    "'Numarataj Sayı :'||TO_CHAR(SAYI)||'\r\n            '||" +
                    "'Numarataj Oluşturan Kişi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=E.SAYIALANKULLANICIID) AS ACIKLAMA " +
                    "FROM  EBYSEVRAK E " +
                    " WHERE E.SAYI>0 AND NVL(E.REFERANSEVRAKID,0)=0 AND NVL(E.EVRAKTIPI,0) IN(2,10,11)" +
                    " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            // Worked example for the third part: a type 2 document with REFERANSEVRAKID 0, SAYI 15
            // and one EBYSEVRAKHAVALEPERSONEL row with DURUMU 1 yields rows '1.', '2.', '3.' and
            // '4.' from these blocks.
            strsql = strsql + " UNION ALL ";

            // The unit named here is the routing's unit, not the document's own EBYSBIRIMID.
            // Unlike the incoming part, there is no GEREGIBILGI<3 or REFERANSEVRAKID filter.
            strsql = strsql + "SELECT '5.'||'HAVALE BİLGİSİ' AS EVRAK,'Havale Tarihi ve Saati :'||TO_CHAR(HAVALETARIHI,'dd.mm.yyyy')||' - '||HAVALESAAT||'\r\n            '||" +
                              "'Havale Edilen Birim :'||(SELECT ADI FROM EBYSBIRIM WHERE ID=H.EBYSBIRIMID)||'\r\n            '||" +
                              "'Gereği/Bilgisi :'||DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||'\r\n            '||" +
                              "'Havale Eden :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Havale Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ') AS ACIKLAMA " +
                              "FROM  EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H" +
                              " WHERE H.EBYSEVRAKID=E.ID AND NVL(E.EVRAKTIPI,0) IN(2,10,11)" +
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Block 5's routing rows with DURUMU above 0, plus the status date. A type 2 document
            // with a routing whose GEREGIBILGI is 2 also matches the first part's blocks 3 and 4,
            // so that routing appears under both '3.' and '5.'.
            strsql = strsql + "SELECT '6.'||'HAVALE DURUM BİLGİSİ' AS EVRAK,'Havale Tarihi ve Saati :'||TO_CHAR(HAVALETARIHI,'dd.mm.yyyy')||' - '||HAVALESAAT||'\r\n            '||" +
                              "'Havale Edilen Birim :'||(SELECT ADI FROM EBYSBIRIM WHERE ID=H.EBYSBIRIMID)||'\r\n            '||" +
                              "'Gereği/Bilgisi :'||DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||'\r\n            '||" +
                              "'Havale Eden :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                              "'Havale Durumu :                                                                '||DECODE(NVL(H.DURUMU,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ')||" +
                              "' Durum Tarihi ve Saati :'||TO_CHAR(DURUMTARIH,'dd.mm.yyyy')||' - '||DURUMSAAT AS ACIKLAMA " +
                              " FROM  EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H" +
                              " WHERE H.EBYSEVRAKID=E.ID AND NVL(H.DURUMU,0)>0 AND NVL(E.EVRAKTIPI,0) IN(2,10,11)" +
                              " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // One row per EBYSEVRAKPOSTA row of the given document, provided it has no reference
            // and is of type 2, 10 or 11.
            strsql = strsql + "SELECT '7.'||'POSTA BİLGİSİ' AS EVRAK,'Tarihi ve Saati :'||TO_CHAR(POSTATARIHI,'dd.mm.yyyy')||' - '||POSTASAATI||'\r\n            '||" +
                                "'Gönderen :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.ILKKAYITKULLANICIID)||'\r\n            '||" +
                                "'Posta Durumu :                                                                '||DECODE(NVL(H.POSTAKABUL,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ') AS ACIKLAMA " +
                                "            FROM  EBYSEVRAK E,EBYSEVRAKPOSTA H" +
                                " WHERE H.EBYSEVRAKID=E.ID AND NVL(E.REFERANSEVRAKID,0)=0 AND NVL(E.EVRAKTIPI,0) IN(2,10,11)" +
                                " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
            strsql = strsql + " UNION ALL ";

            // Shares the '7.' prefix with the block above, so only the label text tells the two
            // apart. As the last block, it has no UNION ALL after it.
            strsql = strsql + "SELECT '7.'||'POSTA DURUM BİLGİSİ' AS EVRAK,'Postalama Tarihi ve Saati :'||TO_CHAR(POSTAKABULTARIH,'dd.mm.yyyy')||' - '||POSTAKABULSAAT||'\r\n            '||" +
                                "'Postayan :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID=H.POSTAKABULKULLANICIID)||'\r\n            '||" +
                                "'Posta Durumu :                                                                '||DECODE(NVL(H.POSTAKABUL,0),1,'KABUL',2,'İPTAL',0,'BEKLEMEDE  ') AS ACIKLAMA " +
                                " FROM  EBYSEVRAK E,EBYSEVRAKPOSTA H" +
                                " WHERE H.EBYSEVRAKID=E.ID AND NVL(H.POSTAKABUL,0)>0 AND NVL(E.REFERANSEVRAKID,0)=0 AND NVL(E.EVRAKTIPI,0) IN(2,10,11)" +
                                " AND E.ID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.EbysEvrakID);
                       

            // The text is put on both vt's command and the adapter's SelectCommand; only the
            // adapter's command is executed below.
            vt.CmdIslem.CommandText = strsql;
            da.SelectCommand.CommandText = strsql;
            // Fill runs the query and writes the rows into a table named EVRAKBILGI, creating it
            // with the EVRAK and ACIKLAMA columns. The SQL has no ORDER BY, so rows come in
            // whatever order Oracle returns them. Sorting EVRAK as text would put '10.' before
            // '2.'.
            da.Fill(dsEvrakBilgi, "EVRAKBILGI");
            // Closes the connection vt opened at the start; the adapter's own connection was
            // already handled by Fill.
            vt.Close();

            return dsEvrakBilgi;
        }

        /// <summary>
        /// Lists every EBYSEVRAKHAVALEBIRIM row joined to its document, routed unit and numbering.
        /// The query has no WHERE built from the passed criteria, so every row the joins produce is
        /// returned in one HAVALE table.
        /// </summary>
        public static DataSet HavaleListesi(EbysSorguKriteri gelenDegiskenler)
        {

            DataSet ds = new DataSet();

            // H to E and H to B are inner joins, so a routing whose EBYSBIRIMID has no EBYSBIRIM
            // row is left out. The (+) makes K and N outer joins: a missing creator or numbering
            // row leaves EVRAGIOLUSTURAN or the NUMARATAJ columns NULL, and two EBYSEVRAKNUMARA
            // rows for one routing give two rows. EVRAKOLUSTURANBIRIMI is the routed unit's name,
            // and E.* already holds E.EBYSBIRIMID, so EBYSBIRIMID occurs twice in the select list.
            String strsqlAna = "SELECT  E.*,DECODE(E.EVRAKTIPI,1,'Gelen',2,'Giden') AS EVRAKTIPIADI,N.YILI AS NUMARATAJYILI," +
                              "N.NUMARATORNO AS NUMARATAJNO,K.ADI AS EVRAGIOLUSTURAN,B.ADI AS EVRAKOLUSTURANBIRIMI,N.NUMARATORTARIHI AS NUMARATAJTARIHI," +
                              "DECODE(H.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG ,H.GEREGIBILGI,H.ID AS HAVALEID,H.EBYSBIRIMID" +
                              "  FROM EBYSEVRAK E,EBYSEVRAKNUMARA N,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H,SERVISKULLANICI K" +
                              "  WHERE H.EBYSEVRAKID=E.ID" +
                              "  AND H.EBYSBIRIMID=B.ID" +
                              "   AND E.ILKKAYITKULLANICIID=K.ID(+) " +
                              "  AND H.ID=N.EBYSEVRAKHAVALEBIRIMID(+)";

            DataTable dt = new DataTable("HAVALE");

            dt = VtIslem.ExecuteReader(strsqlAna);
            // The table constructed above is replaced by the one ExecuteReader returns, so the
            // name must be set here for callers to find the table as HAVALE.
            dt.TableName = "HAVALE";
            ds.Tables.Add(dt);

            return ds;

        }


        /// <summary>
        /// Lists every EBYSEVRAKZIMMETPERSONEL row joined to its document, the routing it points at
        /// and the unit in HAVALEEDENBIRIMID, returned as one ZIMMET table. No filter comes from
        /// the criteria.
        /// </summary>
        public static DataSet ZimmetHavaleListesi(EbysSorguKriteri gelenDegiskenler)
        {

            DataSet ds = new DataSet();

            // Z links to E by EBYSEVRAKID and to H by EBYSHAVALEID as separate inner joins, with
            // no condition tying H back to E. Rows with no matching routing or unit are dropped,
            // and only K is outer-joined. BG is decoded from Z.GEREGIBILGI while the raw
            // GEREGIBILGI column is H's, so the two can differ on one row.
            String strsqlAna = "SELECT  E.*,DECODE(E.EVRAKTIPI,1,'Gelen',2,'Giden') AS EVRAKTIPIADI ,K.ADI AS ZIMMETOLUSTURAN,B.ADI AS ZIMMETEDENBIRIM,Z.ZIMMETTARIHI,Z.ZIMMETSAAT,Z.ZIMMETACIKLAMASI," +
                              "DECODE(Z.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE') AS BG ,H.GEREGIBILGI,H.ID AS HAVALEID,H.EBYSBIRIMID" +
                              "  FROM EBYSEVRAK E,EBYSBIRIM B,EBYSEVRAKHAVALEBIRIM H,SERVISKULLANICI K,EBYSEVRAKZIMMETPERSONEL Z" +
                              "  WHERE Z.EBYSEVRAKID=E.ID" +
                              "  AND Z.EBYSHAVALEID=H.ID" +
                              " AND Z.HAVALEEDENBIRIMID=B.ID" +
                              "   AND Z.ILKKAYITKULLANICIID=K.ID(+) ";

            DataTable dt = new DataTable("ZIMMET");

            dt = VtIslem.ExecuteReader(strsqlAna);
            // As in HavaleListesi, the returned table replaces the one built above and is renamed
            // before it is added.
            dt.TableName = "ZIMMET";
            ds.Tables.Add(dt);

            return ds;

        }
    }
}

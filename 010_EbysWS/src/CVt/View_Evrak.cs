/*
 * Describes the Oracle view V_EBYSEVRAK as a VtView object whose SQL text is built and returned by
 * DorlezaVtObje, not run by it. The view passes the EBYSEVRAK columns through one for one. It then
 * appends readable columns: code-to-label translations built with DECODE, and multi-line summary
 * strings. These look up user and unit names by scalar subquery and join them to formatted dates
 * and times.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// Implements IVtObje by building a new view definition on every call; the class holds no
    /// state.
    /// </summary>
    public class View_Evrak : IVtObje
    {
        /// <summary>
        /// No DECODE here has a default branch, so a code outside its listed values yields NULL.
        /// For example, IMZATUR 2 gives 'Elektronik', but IMZATUR 3 or NULL leaves IMZATURU empty.
        /// IPTALBILGISI follows the same rule and is filled only when IPTAL is 1.
        /// </summary>
        public VtObje DorlezaVtObje()
        {

            // The column list in the SQL header names the view's columns by position, so it must
            // stay aligned with the SELECT list. The second BIRIMADI alias in the SELECT is
            // exposed as BIRIMADI_1 only because of this list. FORCE lets Oracle create the view
            // even when a referenced table is missing or invalid. The comma join on E.EBYSBIRIMID
            // = B.ID is an inner join, so a document whose unit id is null or matches no EBYSBIRIM
            // row does not appear in the view.
            var oView = new VtView
            {
                ObjeAd = "V_EBYSEVRAK",
                Sql = @"CREATE OR REPLACE FORCE VIEW V_EBYSEVRAK
(
   ID,
   EVRAKGUID,
   ISLEMTARIHI,
   GONDERIMTIPI,
   EVRAKTIPI,
   EBYSBIRIMID,
   KURUMTIP,
   EBYSKURUMID,
   KURUMALTBIRIM,
   KURUMDIGER,
   EBYSKURUMADI,
   EBYSSDPID,
   SDPOZELKOD,
   SDPTAMKODU,
   KONUSU,
   EVRAKTARIHI,
   EVRAKNO,
   EBYSBELGETURID,
   EKBILGI,
   ILGI,
   OZET,
   GIDENBELGETUR,
   GELISTIPI,
   GIZLILIK,
   ACILIYET,
   EBYSPERSONELID,
   EBYSEVRAKHAVALEBIRIMID,
   EBYSEVRAKZIMMETPERSONELID,
   OLUSTURMASAAT,
   REFERANSEVRAKID,
   SAYI,
   SAYIYILI,
   SAYITARIHI,
   SAYISAATI,
   SAYIALANKULLANICIID,
   ISLEMIBITIR,
   ISLEMIBITIRMETARIHI,
   ISLEMIBITIRMESAATI,
   ISLEMIBITIRENKULLANICIID,
   HAVALEBEKLEMEIPTALACIKLAMA,
   TUMBIRIMLERACIKLAMA,
   IMZAYAGONDER,
   KONTROLGONDER,
   ICERIK,
   ALTBILGI,
   EBYSVEKALETID,
   VEKALETVERENPERSONELID,
   KEPTUR,
   KEPID,
   IMZATUR,
   EIMZADOGRULAMAKODU,
   ARSIVTARIHI,
   ARSIVPATH,
   ALTBILGIADRES,
   ALTBILGIWEBADRESI,
   ALTBILGIEPOSTA,
   ALTBILGITELEFON,
   ALTBILGIFAXS,
   ALTBILGIPERSONEL,
   ALTBILGIUNVAN,
   ILKKAYITKULLANICIID,
   ILKKAYITTARIHI,
   SONKAYITKULLANICIID,
   SONKAYITTARIHI,
   LINKID,
   LOGISLEMNO,
   ALTBILGIPERTELEFON,
   OTURUM,
   BIRLESIM,
   DONEM,
   SAYIALMATARIHI,
   SAYIALMASAATI,
   EBYSSDPDOSYATASNIFPLANIID,
   EBYSBELGEDILID,
   BILGIEDINMEKANUNU,
   TELIFHAKLARIKANUNU,
   IMZATURU,
   GELISTIPIADI,
   ACILIYETADI,
   GIZLILIKADI,
   OLUSTURAN,
   SAYIBILGISI,
   SAYIALAN,
   EVRAKTIPIADI,
   BIRIMADI,
   BIRIMADI_1,
   GONDERIMTIPIADI,
  IPTAL ,
 IPTALACIKLAMA,
 IPTALBILGISI
)
AS
   SELECT E.ID,
          E.EVRAKGUID,
          E.ISLEMTARIHI,
          E.GONDERIMTIPI,
          E.EVRAKTIPI,
          E.EBYSBIRIMID,
          E.KURUMTIP,
          E.EBYSKURUMID,
          E.KURUMALTBIRIM,
          E.KURUMDIGER,
          E.EBYSKURUMADI,
          E.EBYSSDPID,
          E.SDPOZELKOD,
          E.SDPTAMKODU,
          E.KONUSU,
          E.EVRAKTARIHI,
          E.EVRAKNO,
          E.EBYSBELGETURID,
          E.EKBILGI,
          E.ILGI,
          E.OZET,
          E.GIDENBELGETUR,
          E.GELISTIPI,
          E.GIZLILIK,
          E.ACILIYET,
          E.EBYSPERSONELID,
          E.EBYSEVRAKHAVALEBIRIMID,
          E.EBYSEVRAKZIMMETPERSONELID,
          E.OLUSTURMASAAT,
          E.REFERANSEVRAKID,
          E.SAYI,
          E.SAYIYILI,
          E.SAYITARIHI,
          E.SAYISAATI,
          E.SAYIALANKULLANICIID,
          E.ISLEMIBITIR,
          E.ISLEMIBITIRMETARIHI,
          E.ISLEMIBITIRMESAATI,
          E.ISLEMIBITIRENKULLANICIID,
          E.HAVALEBEKLEMEIPTALACIKLAMA,
          E.TUMBIRIMLERACIKLAMA,
          E.IMZAYAGONDER,
          E.KONTROLGONDER,
          E.ICERIK,
          E.ALTBILGI,
          E.EBYSVEKALETID,
          E.VEKALETVERENPERSONELID,
          E.KEPTUR,
          E.KEPID,
          E.IMZATUR,
          E.EIMZADOGRULAMAKODU,
          E.ARSIVTARIHI,
          E.ARSIVPATH,
          E.ALTBILGIADRES,
          E.ALTBILGIWEBADRESI,
          E.ALTBILGIEPOSTA,
          E.ALTBILGITELEFON,
          E.ALTBILGIFAXS,
          E.ALTBILGIPERSONEL,
          E.ALTBILGIUNVAN,
          E.ILKKAYITKULLANICIID,
          E.ILKKAYITTARIHI,
          E.SONKAYITKULLANICIID,
          E.SONKAYITTARIHI,
          E.LINKID,
          E.LOGISLEMNO,
          E.ALTBILGIPERTELEFON,
          E.OTURUM,
          E.BIRLESIM,
          E.DONEM,
          E.SAYIALMATARIHI,
          E.SAYIALMASAATI,
          E.EBYSSDPDOSYATASNIFPLANIID,
          E.EBYSBELGEDILID,
          E.BILGIEDINMEKANUNU,
          E.TELIFHAKLARIKANUNU,
          DECODE (E.IMZATUR,  1, 'Islak',  2, 'Elektronik') AS IMZATURU,
          DECODE (E.GELISTIPI,
                  1, 'Elden',
                  2, 'Kargo-Kurye',
                  3, 'Posta',
                  4, 'E-Posta',
                  5, 'Faks')
             AS GELISTIPIADI,
          DECODE (E.ACILIYET,
                  1, 'Normal',
                  2, 'İvedi',
                  3, 'Çok İvedi',
                  4, 'Günlü Evrak',
                  5, 'İvedi ve Günlü')
             AS ACILIYETADI,
          DECODE (E.GIZLILIK,
                  1, 'Tasnif Dışı(Normal)',
                  2, 'Hizmete Özel',
                  3, 'Özel',
                  4, 'Gizli',
                  5, 'Çok Gizli',
                  6, 'Kişiye Özel')
             AS GIZLILIKADI,
             (SELECT ADI
                FROM SERVISKULLANICI
               WHERE ID = E.ILKKAYITKULLANICIID)
          || '
'
          || (SELECT ADI
                FROM EBYSBIRIM
               WHERE ID = E.EBYSBIRIMID)
          || ' 
Tarih:'
          || TO_CHAR (E.ILKKAYITTARIHI, 'DD.MM.YYYY')
          || '
Saat :'
          || E.OLUSTURMASAAT
             AS OLUSTURAN,
             (SELECT ADI
                FROM SERVISKULLANICI
               WHERE ID = E.SAYIALANKULLANICIID)
          || ' 
Tarih:'
          || TO_CHAR (E.SAYITARIHI, 'DD.MM.YYYY')
          || ' 
Saat :'
          || E.SAYISAATI
             AS SAYIBILGISI,
          (SELECT ADI
             FROM SERVISKULLANICI
            WHERE ID = E.SAYIALANKULLANICIID)
             AS SAYIALAN,
          'Gelen Evrak' AS EVRAKTIPIADI,
          B.ADI AS BIRIMADI,
          (SELECT ADI
             FROM EBYSBIRIM
            WHERE ID = E.EBYSBIRIMID)
             AS BIRIMADI,
          (SELECT ADI
             FROM EBYSBELGETUR
            WHERE ID = E.EBYSBELGETURID)
             AS GONDERIMTIPIADI,
      E.IPTAL,
      E.IPTALACIKLAMA,
    DECODE(E.IPTAL,1,(SELECT ADI FROM SERVISKULLANICI  WHERE ID = E.IPTALKULLANICIID)
              || ' 
        Tarih:'
              || TO_CHAR (E.IPTALTARIHI, 'DD.MM.YYYY')
              || ' 
        Saat:'
              || E.IPTALSAATI
              || ' 
        İptal Açıklaması:'
              || E.IPTALACIKLAMA)
                 AS IPTALBILGISI
    FROM EBYSEVRAK E, EBYSBIRIM B
    WHERE E.EBYSBIRIMID = B.ID "
            };
            // OLUSTURAN, SAYIBILGISI and IPTALBILGISI contain real line breaks because the
            // verbatim C# string keeps the newlines inside the quoted SQL literals. Oracle's ||
            // treats NULL as empty, so a missing user or unit name still leaves the Tarih and Saat
            // parts in the text. Dates are rendered as DD.MM.YYYY, while the time columns are
            // appended as stored.
            return oView;

        }
    }

}

/*
 * Builds the definition of an Oracle view, V_BVKTAHAKKUKDETAY, and hands it back as a VtObje
 * without running any SQL. The view returns one row per BVKTAHAKKUKDETAY record. Each row is
 * widened with its header and number, its BVKBEYAN, its BVKSICIL, its SBTVERGIKALEMI and that
 * item's SBTBUTCEKODU, plus the summed approved cancellations against that detail. Whatever
 * receives the returned object is responsible for creating the view.
 */
using BelmeRo.Lib.Vt;
namespace BireyKurum.WS.CVt {
  /// <summary>
  /// Implements IVtObje so that this view definition can be obtained through the same DorlezaVtObje
  /// call that the interface declares.
  /// </summary>
  public class VtV_BvkTahakkukDetay: IVtObje {
    /// <summary>
    /// Each call builds a fresh VtView, so callers never share or change one instance.
    /// </summary>
    public VtObje DorlezaVtObje() {
      VtView view1 = new VtView();
      // This name must match the name in the CREATE OR REPLACE statement assigned to Sql, or the
      // object's name and the created view would disagree.
      view1.ObjeAd = "V_BVKTAHAKKUKDETAY";
      // view2 is another reference to the same object as view1, so setting Sql here fills in the
      // view named above. In the SQL, the inner joins drop any detail row that lacks a header,
      // BVKBEYAN, BVKSICIL, tax item or budget code. The cancellation join is a LEFT JOIN wrapped
      // in nvl, so a detail with no approved cancellations still appears, with IPTALTUTAR,
      // IPTALKDV and IPTALTOPLAM set to 0. Only cancellation headers with ONAYDURUMU = 1 count.
      // For example, approved rows of 30 and 20 plus an unapproved row of 10 give IPTALTOPLAM 50.
      // VADEYILI is the four-digit year taken from VADETARIHI, and WHERE B.ID>0 keeps only rows
      // whose BVKBEYAN id is positive.
      VtView view2 = view1;
      view2.Sql = @"CREATE OR REPLACE VIEW V_BVKTAHAKKUKDETAY
                    AS
                           SELECT  /* + PARALLEL */
                           B.ID AS BVKBEYANID, B.SBTBOLGEID, B.BEYANSEKLI, 
                           B.HEDEFID, B.DETAYKOD, B.BEYANTIPI, B.BEYANSIRA, B.SICILBEYANSIRA,
                           FN_BVKBEYANBOLUMTIPI( B.BEYANTIPI ) AS BOLUMTIPI, 
                           B.NUMBAGIMSIZBOLUMID, B.BVKSICILID, B.GUZERGAHPLAKAID, B.HALDUKKANID,
                           B.ACIKLAMA AS BEYANACIKLAMA,B.BVKSICILSUBEID,
                           S.ID AS SICILID, S.KODU AS SICILKODU, S.ADI AS SICILADI, S.SOYADI AS SICILSOYADI, S.TCKIMLIKNO AS SICILTCKIMLIKNO,
                           S.VERGINO AS SICILVERGINO, S.SBTSICILGRUPID AS SBTSICILGRUPID,
                           TB.TAHAKKUKTARIHI, TB.ID AS BVKTAHAKKUKBASLIKID, 
                           TN.TAHAKKUKNO, 
                           V.ID AS SBTVERGIKALEMIID, V.BEYANANAGELIRIMI, V.KODU AS VERGIKODU, V.ADI AS VERGIADI, 
                           V.CARPAN AS VERGICARPAN, V.BOLEN AS VERGIBOLEN, 
                           V.KDVDURUMU, V.KDVORANI, V.VERGITURU,
                           V.PESINODEMEINDIRIMIUYGULANIR, V.PESINODEMEINDIRIMIOPSIYONGUN, FN_PESINODEMEINDIRIMORAN(B.ID,V.ID) PESINODEMEINDIRIMORANI,
                           V.GECIKMEALINIRMI AS VERGIGECIKMEALINIRMI, V.GECIKMETIPI AS VERGIGECIKMETIPI,
                           V.YENIYILAARTISIYAPILIRMI AS VERGIYENIYILAARTISIYAPILIRMI,
                           V.SBTVERGIGRUBUID,
                           BK.ID AS BUTCEKODUID, BK.KODU AS BUTCEKODU,  BK.ADI AS BUTCEADI, 
                           TD.ID AS BVKTAHAKKUKDETAYID, TD.BEYANALTSIRA, TD.SUENDEXID, 
                           TD.YILI, TD.DONEM, TD.DONEMSIRA, TD.TAKSITNO,
                           TD.VADETARIHI,  TO_NUMBER(TO_CHAR( TD.VADETARIHI,'yyyy'), 9999)  AS VADEYILI,
                           TD.MATRAH, TD.CARPAN AS TAHAKKUKCARPAN, TD.BOLEN AS TAHAKKUKBOLEN, TD.VERGI,
                           TD.TUTAR, TD.KDV, TD.TOPLAM,nvl(TD.BVKTAHAKKUKTECILBASLIKID,0) BVKTAHAKKUKTECILBASLIKID,
                           nvl(TD.BVKTAHAKKUKTECILBASLIKIDIPTGEL,0) BVKTAHAKKUKTECILBASLIKIDIPTGEL,
                           TD.ILKKAYITKULLANICIID AS BVKTAHAKKUKILKKULLANICIID, 
                           TD.SONKAYITKULLANICIID AS BVKTAHAKKUKSONKULLANICIID,  
                           nvl( IPTALTABLO.IPTALTUTAR,0) AS IPTALTUTAR  , nvl( IPTALTABLO.IPTALKDV,0) AS IPTALKDV  , nvl( IPTALTABLO. IPTALTOPLAM, 0)  AS IPTALTOPLAM  
                     
                               FROM BVKTAHAKKUKNO      TN
                   INNER JOIN BVKTAHAKKUKBASLIK  TB ON TB.BVKTAHAKKUKNOID = TN.ID 
                   INNER JOIN (SELECT ID, BEYANALTSIRA,
                   SUENDEXID, YILI,DONEM,  DONEMSIRA,BVKTAHAKKUKBASLIKID,
                   TAKSITNO, VADETARIHI,SBTVERGIKALEMIID, MATRAH,CARPAN,BVKTAHAKKUKTECILBASLIKIDIPTGEL,BVKTAHAKKUKTECILBASLIKID,
                   BOLEN,VERGI,TUTAR,KDV,TOPLAM,
                   ILKKAYITKULLANICIID, SONKAYITKULLANICIID FROM BVKTAHAKKUKDETAY) TD  ON TD.BVKTAHAKKUKBASLIKID = TB.ID
                   INNER JOIN (SELECT  ID,SBTBOLGEID, BEYANSEKLI, HEDEFID,DETAYKOD,
                   BEYANTIPI,  BEYANSIRA, SICILBEYANSIRA, NUMBAGIMSIZBOLUMID,
                   BVKSICILID, GUZERGAHPLAKAID, HALDUKKANID, ACIKLAMA, BVKSICILSUBEID          
                    FROM BVKBEYAN) B ON TB.BVKBEYANID = B.ID
                    JOIN (SELECT ID,KODU,ADI,SOYADI,
                   TCKIMLIKNO, VERGINO,SBTSICILGRUPID FROM  BVKSICIL) S ON B.BVKSICILID = S.ID
                    JOIN (SELECT ID, BEYANANAGELIRIMI,
                           KODU,
                           ADI,
                           CARPAN,
                           BOLEN ,
                           SBTBUTCEKODUID,
                           KDVDURUMU,
                           KDVORANI,
                           VERGITURU,
                           PESINODEMEINDIRIMIUYGULANIR,
                           PESINODEMEINDIRIMIOPSIYONGUN,
                           GECIKMEALINIRMI,
                           GECIKMETIPI,
                           YENIYILAARTISIYAPILIRMI,
                           SBTVERGIGRUBUID FROM  SBTVERGIKALEMI) V ON TD.SBTVERGIKALEMIID = V.ID
                   INNER JOIN (SELECT ID,KODU,ADI FROM SBTBUTCEKODU) BK ON V.SBTBUTCEKODUID = BK.ID
                                             LEFT JOIN  (  SELECT  TID.BVKTAHAKKUKDETAYID as IPTALTAHAKKUKDETAYID , nvl( SUM(TID.IPTALTOPLAM) ,0) AS IPTALTOPLAM  , nvl( SUM(TID.IPTALTUTAR),0)  AS IPTALTUTAR,   nvl( SUM(TID.IPTALKDV),0)  AS IPTALKDV  
                                                                  FROM BVKTAHAKKUKIPTALDETAY TID, BVKTAHAKKUKIPTALBASLIK TIB
                                                                     WHERE TID.BVKTAHAKKUKIPTALBASLIKID = TIB.ID
                                                                      AND TIB.ONAYDURUMU = 1
                                                                      GROUP By  TID.BVKTAHAKKUKDETAYID   )  IPTALTABLO  ON  IPTALTABLO.IPTALTAHAKKUKDETAYID = TD.ID 
                         WHERE B.ID>0              
                         ";
      // Returned as VtObje, the same object that carries both ObjeAd and the CREATE statement.
      return view2;
    }
  }
}

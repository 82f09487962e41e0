/*
 * Describes four database objects in code: an extension table for real estate declarations, two
 * views and a price function. Each class implements IVtObje, and its DorlezaVtObje builds a new
 * VtObje on every call, holding either the table's columns and constraints or the full CREATE OR
 * REPLACE text to run. The SQL is Oracle (NVL, PL/SQL blocks). The classes share no state, but the
 * view and function text names other tables, views and functions, which must exist when that text
 * runs.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CVt
{
    /// <summary>
    /// Describes the TASINMAZBEYANEMLAK table. Its Id column, renamed TASINMAZBEYANID, is also a
    /// foreign key to TASINMAZBEYAN.ID (constraint 3), so every row extends the TASINMAZBEYAN row
    /// with the same ID.
    /// </summary>
    public class VtTasinmazBeyanEmlak : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // Precision 18 with Scale 6 leaves 12 digits before the point and 6 after, so
            // 123456789012.123456 fits. The two Precision 1 columns with no scale hold a single
            // whole digit.
            var vtTable = new VtTable
            {
                ObjeAd = "TASINMAZBEYANEMLAK"
                ,
                Id = { ColumnName = "TASINMAZBEYANID" }
                ,
                Kolonlar =
                                {
                                    new VtKolonNumber{ColumnName = "ARSAALANI"       , Precision = 18, Scale = 6, }
                                    , new VtKolonNumber{ColumnName = "ARSAPAY"         , Precision = 18, Scale = 6, }
                                    , new VtKolonNumber{ColumnName = "ARSAPAYDA"       , Precision = 18, Scale = 6, }
                                    , new VtKolonVarChar2{ColumnName = "ARAZICINSI"    , Size = 30, }
                                    , new VtKolonNumber{ColumnName = "BINAMETREKARE"   , Precision = 18, Scale = 6, }
                                    , new VtKolonNumber{ColumnName = "BINAPAY"         , Precision = 18, Scale = 6, }
                                    , new VtKolonNumber{ColumnName = "BINAPAYDA"       , Precision = 18, Scale = 6, }
                                    , new VtKolonNumber{ColumnName = "BINAPAYMETREKARE", Precision = 18, Scale = 6, }
                                    , new VtKolonDate{ColumnName = "INSAATBITIMTARIHI" }
                                    , new VtKolonVarChar2{ColumnName = "INSAATTURUKODU"    , Size = 10, }
                                    , new VtKolonVarChar2{ColumnName = "INSAATTURUADI"     , Size = 50, }
                                    , new VtKolonVarChar2{ColumnName = "INSAATSINIFIKODU"  , Size = 10, }
                                    , new VtKolonVarChar2{ColumnName = "INSAATSINIFIADI"   , Size = 50, }
                                    , new VtKolonVarChar2{ColumnName = "KULLANIMSEKLIKODU" , Size = 10, }
                                    , new VtKolonVarChar2{ColumnName = "KULLANIMSEKLIADI"  , Size = 50, }
                                    , new VtKolonNumber{ColumnName = "ASANSORVARMI"    , Precision = 1  }
                                    , new VtKolonNumber{ColumnName = "KALORIFERVARMI"  , Precision = 1  }
                                },
            };
            // IlkKayitKullaniciId and SonKayitKullaniciId are not in Kolonlar and come from
            // VtTable itself. Constraints 1 and 2 require both to match a SERVISKULLANICI.ID, and
            // Sira numbers the three constraints in order.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vtTable.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID"});
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vtTable.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID"});
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = vtTable.Id                 , RefTablo = "TASINMAZBEYAN", RefKolon = "ID"});
            return vtTable;
        }
    }

    /// <summary>
    /// Describes V_EMLAKBEYANHESAP, one row per declaration and BVKBEYANHESAPEMLAK row, with the
    /// owner, unit address, type codes, deed and cost values, and per-year accrual, cancellation
    /// and collection totals.
    /// </summary>
    public class VtV_EmlakBeyanHesap : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // The inner joins drop a declaration that has no account row, registry or independent
            // unit. The left join keeps a declaration that has no BVKBEYANDETAYEMLAK row, with
            // null TASINMAZID and related columns, but repeats the row if it has several. For
            // example, BEYANTURU 12 gives ANAVERGIKALEMIID 1 and 'İşYeri', and BEYANTIPI 5 gives
            // BEYANMERKEZKOY 1. Each scalar lookup gives null when its ID has no match. Only the
            // deferral columns are turned from null into 0 by NVL.
            return new VtView
            {
                ObjeAd = "V_EMLAKBEYANHESAP",
                Sql = @"CREATE OR REPLACE VIEW V_EMLAKBEYANHESAP
                    AS
            SELECT                                                     /* + PARALLEL */
          B.ID BVKBEYANID,B.SBTBOLGEID,B.NUMBAGIMSIZBOLUMID, NB.ADRESNO,B.BEYANTIPI,
          B.BEYANSIRA,B.SICILBEYANSIRA,FN_BVKBEYANBOLUMTIPI (B.BEYANTIPI) AS BOLUMTIPI,
          B.BVKSICILID,SICILKODU,SICILADI,SICILSOYADI,SICILTCKIMLIKNO,
          SICILVERGINO, B.ACIKLAMA AS BEYANACIKLAMA,B.BEYANTARIHI,
          B.KABULTARIHI,B.BEYANVERILISSEKLI,H.BEYANTURU,
          CASE H.BEYANTURU
             WHEN 11 THEN 1
             WHEN 12 THEN 1
             WHEN 21 THEN 2
             WHEN 31 THEN 3
             ELSE 0
          END
             AS ANAVERGIKALEMIID,
          CASE H.BEYANTURU
             WHEN 11 THEN 'Mesken'
             WHEN 12 THEN 'İşYeri'
             WHEN 21 THEN 'Arsa'
             WHEN 31 THEN 'Arazi'
             ELSE 'Tanımsız'
          END
             AS BEYANTURUADI,
          CASE B.BEYANTIPI
             WHEN 1 THEN 0
             WHEN 2 THEN 0
             WHEN 3 THEN 0
             WHEN 4 THEN 1
             WHEN 5 THEN 1
             WHEN 6 THEN 1
             ELSE 99
          END
             AS BEYANMERKEZKOY,
          FN_BVKBEYANKAPANMISMI (B.ID) BEYANKAPANMISMI,
          FN_BVKBEYANKAPANISTARIHI (B.ID) AS BEYANKAPANISTARIHI,
          FN_NUMADRES (B.NUMBAGIMSIZBOLUMID) BEYANADRES,
          H.ID AS BEYANHESAPID,H.YILI,          H.TAPUMUDPAFTA  ,
          H.TAPUMUDADA  ,
          H.TAPUMUDPARSEL,
          H.TAPUCILTNO ,
          H.TAPUSAYFANO ,
          H.BINAARSAALANI ,
          H.BAGIMSIZBOLUMARSAPAY ,
          H.BAGIMSIZBOLUMARSAPAYDA,
          H.BAGIMSIZBOLUMARSAALANI ,
          H.ARSAPAY  ,
          H.ARSAPAYDA ,
          H.ARSAALANI  ,
          H.BINADISTANDISAALAN ,
          H.DISTANDISAPAY  ,
          H.DISTANDISAPAYDA  ,
          H.DISTANDISAALANI  ,
          H.SBTKULLANIMTURUID ,
          H.SBTINSAATTURUID  ,
          H.SBTINSAATSINIFIID  ,
          H.SBTARAZITIPIID  ,
          (SELECT ADI FROM SBTKULLANIMTURU WHERE ID = H.SBTKULLANIMTURUID) KULLANIMTURU,
          (SELECT ADI  FROM SBTINSAATTURU WHERE ID = H.SBTINSAATTURUID)   INSAATTURU,
          (SELECT ADI FROM SBTINSAATSINIFI WHERE ID = H.SBTINSAATSINIFIID) INSAATSINIFI,
          (SELECT ADI FROM SBTARAZITIPI WHERE ID = H.SBTARAZITIPIID)        ARAZITIPI,
          (SELECT ADI FROM SBTMUAFIYET WHERE ID = H.SBTMUAFIYETID)        SBTMUAFIYET,
          H.MEVKI   ,
          H.NITELIK   ,
          H.SBTMUAFIYETID  ,
          H.IKTISAPTARIHI ,
          H.INSAATMALIYETBEDELITURU ,
          H.KALORIFERVARMI ,
          H.ASANSORVARMI ,
          H.HAZINEARAZISIMI  ,
          H.BINABITISTARIHI   ,
          H.MUAFYILI  MUAFBSLYILI,
          H.MUAFSURE,
          H.KISITLILIKBASLANGICTARIHI  ,
          H.KISITLILIKBITISTARIHI ,
          H.TAPUBAGIMSIZBOLUMNO,
          H.INSAATMALIYETFIYATI,
          H.INSAATMALIYETBEDELI,
          H.KALORIFERTUTARI,
          H.ASANSORTUTARI,
          H.INSAATTOPLAMMALIYETI,
          H.ASINMATUTARI,
          H.BINAINSAATMALIYETBEDELI,
          H.ARSAFIYATI,
          H.ARSABEDELI,
          H.ASGARIBEYANTUTARI,
          H.ARAZIFIYATI,
          H.ARAZITUTARI,
          H.RAYICBEDEL,
          H.HESAPLANANVERGIMATRAHI,
          H.HESAPLANANVERGIMUAFIYETI,
          H.HESAPLANANVERGIMUAFIYETI MUAFIYETTUTARI,
          H.VERGIMATRAHI,
          H.VERGITUTARI,
          H.MUAFEMEKLI,
          H.MUAFYENIBINA,
          H.MUAFARAZI,
          H.MUAFKISITLILIK,
          H.MUAFBEYAN,
          FN_BVKTHKBEYANVERGIYILTAKSIT (B.ID, H.YILI, 1) TAKSIT1,
          FN_BVKTHKBEYANVERGIYILTAKSIT (B.ID, H.YILI,  2)  TAKSIT2,
          FN_BVKTAHBEYANVERGIYILTAKSIT (B.ID, H.YILI,  1) TAKSITTAHSILAT1,
          FN_BVKTAHBEYANVERGIYILTAKSIT (B.ID, H.YILI,2)  TAKSITTAHSILAT2,
          FN_EMLAKTHKBEYANYILTUMVERGILER (B.ID, H.YILI) TAHAKKUK,
          FN_EMLAKIPTBEYANYILTUMVERGILER (B.ID, H.YILI) IPTAL,
          FN_EMLAKTAHBEYANYILTUMVERGILER (B.ID, H.YILI) TAHSILAT,
          NVL(FN_EMLAKIPTBEYANTECILYILTAKSIT (B.ID, H.YILI, 1),0) TAKSITTECIL1,
          NVL(FN_EMLAKIPTBEYANTECILYILTAKSIT (B.ID, H.YILI, 2),0) TAKSITTECIL2,
          BD.TASINMAZID,BD.HISSEID,BD.YAPIRUHSATIVARMI,BD.TAPUMAHALLE,BD.RAYICDENMIARTACAK
          FROM BVKBEYAN B
          INNER JOIN BVKBEYANHESAPEMLAK H ON B.ID = H.BVKBEYANID
          LEFT JOIN BVKBEYANDETAYEMLAK BD ON B.ID = BD.BVKBEYANID
          INNER JOIN (SELECT ID, KODU AS SICILKODU,ADI AS SICILADI, SOYADI AS SICILSOYADI,
          TCKIMLIKNO AS SICILTCKIMLIKNO,VERGINO AS SICILVERGINO FROM BVKSICIL) S ON B.BVKSICILID = S.ID
        INNER JOIN (SELECT ID,ADRESNO FROM NUMBAGIMSIZBOLUM) NB ON B.NUMBAGIMSIZBOLUMID=NB.ID"
            }
            ;
        }
    }

    /// <summary>
    /// Describes FN_EMLAKARSAFIYAT, which returns a unit price for a declaration and year. It first
    /// reads the building's ARSATIPI and an SBTARAZITIPIID through the declaration's unit and
    /// building. Type 1 takes the neighbourhood price whose NUMCSBMID equals the building's
    /// EMLAKFIYATCSBMID. Type 2 takes the field type price for the SBTARAZITIPIID read first.
    /// </summary>
    public class VTFn_EmlakArsaFiyat : IVtObje
    {
        /// <summary>
        /// nFIYAT is NUMBER(18,2), so a stored price of 12.345 is rounded to 12.35 when it is
        /// assigned. The two IF blocks test values that exclude each other, so at most one price
        /// query runs per call.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // Returns NULL when ARSATIPI is neither 1 nor 2, because nFIYAT is never assigned.
            // When the declaration has no matching building, or no price row exists for the year,
            // SELECT INTO raises NO_DATA_FOUND instead of returning NULL. A duplicate price row
            // for the same year raises TOO_MANY_ROWS. xARSATIPI is
            // NUMBER(1,0), so a stored ARSATIPI of 10 or more fails the assignment.
            return new VtFunction()
            {
                ObjeAd = "FN_EMLAKARSAFIYAT",
                Sql = @"CREATE OR REPLACE FUNCTION FN_EMLAKARSAFIYAT
                     ( nBVKBEYANID NUMBER,  nYILI NUMBER)
                     RETURN NUMBER AS
                     nFIYAT NUMBER (18,2);
                     xARSATIPI NUMBER(1,0);
                     XSBTARAZITIPIID NUMBER;
                     BEGIN
                     
                        SELECT BI.ARSATIPI,SBTARAZITIPIID INTO xARSATIPI, XSBTARAZITIPIID FROM BVKBEYAN B
                        INNER JOIN  NUMBAGIMSIZBOLUM BB ON B.NUMBAGIMSIZBOLUMID=BB.ID
                        INNER JOIN  NUMBINA BI ON BB.NUMBINAID=BI.ID 
                        WHERE B.ID = nBVKBEYANID;   
                     IF xARSATIPI  = 1 THEN
                        SELECT F.FIYATI INTO nFIYAT FROM BVKBEYAN B
                        INNER JOIN  NUMBAGIMSIZBOLUM BB ON B.NUMBAGIMSIZBOLUMID=BB.ID
                        INNER JOIN  NUMBINA BI ON BB.NUMBINAID=BI.ID
                        INNER JOIN SBTMAHALLECSBMFIYATLARI F ON BI.EMLAKFIYATCSBMID=F.NUMCSBMID
                        WHERE B.ID = nBVKBEYANID AND F.YILI=nYILI;
                        
                    END IF;
                   IF xARSATIPI  = 2 THEN
                      SELECT FIYATI INTO nFIYAT FROM SBTARAZITIPIFIYATLARI 
                      WHERE YILI=nYILI AND SBTARAZITIPIID=XSBTARAZITIPIID;
                        
                    END IF;
                        RETURN nFIYAT;
 
                     END;"
            }
            ;
        }
    }

    /// <summary>
    /// The building, land and field declarations of V_BVKBEYAN with their type's name and the
    /// deed values of their latest year, as the declaration prints read them.
    /// </summary>
    public class VtV_EmlakBeyan : IVtObje
    {
        /// <summary>
        /// BEYANTIPI values outside 1 to 6 are filtered out, so the ELSE branch only ever labels 3
        /// and 6 as 'Arazi'. This label is derived from BEYANTIPI, while V_EMLAKBEYANHESAP derives
        /// its BEYANTURUADI from the account's BEYANTURU.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // The deed columns come only from the account row whose YILI equals
            // FN_EMLAKBEYANSONYILI for the declaration. If that function gives null or no such row
            // exists, the left join keeps the declaration with null deed values. The added names
            // ID and BEYANTURUADI must not already be columns of V_BVKBEYAN, or the CREATE fails
            // on a duplicate column name.
            return new VtView
            {
                ObjeAd = "V_EMLAKBEYAN",
                Sql = @"CREATE OR REPLACE VIEW V_EMLAKBEYAN
                    AS
                    SELECT V.*, V.BVKBEYANID ID,
                    CASE WHEN V.BEYANTIPI IN (1, 4) THEN 'Mesken' WHEN V.BEYANTIPI IN (2, 5) THEN 'Arsa' ELSE 'Arazi' END BEYANTURUADI,
                    H.TAPUCILTNO, H.TAPUSAYFANO, H.TAPUMUDPAFTA, H.TAPUMUDADA, H.TAPUMUDPARSEL
                    FROM V_BVKBEYAN V
                    LEFT JOIN BVKBEYANHESAPEMLAK H ON H.BVKBEYANID = V.BVKBEYANID AND H.YILI = FN_EMLAKBEYANSONYILI(V.BVKBEYANID)
                    WHERE V.BEYANTIPI BETWEEN 1 AND 6"
            };
        }
    }
}

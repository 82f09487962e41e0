/*
 * Serves property-declaration reports and code lookups. Every public method first passes the
 * request's control object to ServisIstekIslemCI.IstekKontrol. It then either forwards to
 * EmlakRaporlarCI or builds an Oracle SQL string (NVL, DECODE, ROWNUM) from the request object,
 * runs it through VtIslem and places the resulting tables in the Data set of a newly created
 * response object. Filters are appended as " AND ..." clauses only when their value is positive,
 * non-empty or a valid date, so zero or blank means no restriction. Client-supplied id lists go
 * through SayiListesi before they reach an IN clause. DosyaNoListesi also depends on
 * DosyaNoListesiSabitYuklemeIc for its upper file number. The class holds no fields, so calls
 * share no state.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CIslem;
using Emlak.Lib.CInterface;
using Emlak.WS.CRapor;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Data;
using System.Linq;

namespace Emlak.WS.EmlakServis
{
    /// <summary>
    /// Every method creates its own response object, and nothing carries over between calls.
    /// </summary>
    public class EmlakRaporlarSV : IEmlakRaporlarSV
    {
        /// <summary>
        /// The seven list methods share one criteria type and differ only in the EmlakRaporlarCI
        /// report they forward to. The request check always runs before any data is read.
        /// </summary>
        public DataTable TahakkukListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return EmlakRaporlarCI.TahakkukListesi(kriter);
        }
        /// <summary>
        /// Same shape as TahakkukListesi, but the table comes from the cancellation report.
        /// </summary>
        public DataTable TahakkukIptalListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return EmlakRaporlarCI.TahakkukIptalListesi(kriter);
        }
        /// <summary>
        /// Same criteria as the other list methods, forwarded to the accrual, collection and
        /// balance report.
        /// </summary>
        public DataTable TahakkukTahsilatBakiyeListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return EmlakRaporlarCI.TahakkukTahsilatBakiyeListesi(kriter);
        }
        /// <summary>
        /// Forwards the same criteria object to the collection list report.
        /// </summary>
        public DataTable TahsilatListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return EmlakRaporlarCI.TahsilatListesi(kriter);
        }
        /// <summary>
        /// Forwards the same criteria object to the debt list report.
        /// </summary>
        public DataTable TahakkukBorcListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return EmlakRaporlarCI.TahakkukBorcListesi(kriter);
        }
        /// <summary>
        /// Forwards to the declaration list report. OzetBeyanListesi below builds a summary from
        /// the same criteria type in this class instead.
        /// </summary>
        public DataTable BeyanListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return EmlakRaporlarCI.BeyanListesi(kriter);
        }
        /// <summary>
        /// Forwards to the construction cost report with the shared criteria type.
        /// </summary>
        public DataTable RapInsaatMaliyet(EmlakTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return EmlakRaporlarCI.RapInsaatMaliyet(kriter);
        }
        /// <summary>
        /// Only ParamType.Sicil.Kodu is used as the key, so ParamType.Sicil must be set. The
        /// returned wrapper carries nothing but the record that was read.
        /// </summary>
        public BvkSicilType SicilOkuKey(BvkSicilType ParamType)
        {

            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            BvkSicilType pType = new BvkSicilType();
            pType.Sicil = new BvkSicilCI().OkuKey(ParamType.Sicil.Kodu);
            // Called on the record that was just read, before it leaves the service.
            pType.Sicil.SetDegisenlerBosalt();
            return pType;
        }

        /// <summary>
        /// RaporTipi chooses the mode. Values below 4 give a detail table plus per-type totals
        /// copied into scalar properties of the response. The value 4 gives counts per type and
        /// usage. Any higher value skips both branches and returns an empty response. IslemYili is
        /// always applied as a filter, while the other criteria apply only when set.
        /// </summary>
        public EmlakTahakkukListesiSorguKriteri OzetBeyanListesi(EmlakTahakkukListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            EmlakTahakkukListesiSorguKriteri rType = new EmlakTahakkukListesiSorguKriteri();


            string sqlSorgu = "";

            // This branch covers every value below 4, including 0 and negative values.
            if (kriter.RaporTipi < 4)
            {
                // Type codes 1 and 4 both become BİNA, 2 and 5 become ARSA, and 3 and 6 become
                // ARAZİ. For example, a row with BEYANTIPI 5 is labelled ARSA. The string ends in
                // "E." so that the switch below supplies the amount column.
                sqlSorgu = @"SELECT CASE
                                WHEN E.BEYANTIPI=1 OR E.BEYANTIPI=4 THEN 'BİNA'
                                WHEN E.BEYANTIPI=2 OR E.BEYANTIPI=5 THEN 'ARSA'
                                WHEN E.BEYANTIPI=3 OR E.BEYANTIPI=6 THEN 'ARAZİ'
                                ELSE 'X'
                                END BEYANTURADI,E.SICILKODU,E.SICILADI,E.SICILSOYADI,E.BEYANADRES,E.SICILBEYANSIRA BEYANSIRA,
                                E.TAPUMUDPAFTA||'-'||E.TAPUMUDADA||'-'||E.TAPUMUDPARSEL PAP,E.BINAARSAALANI ALAN,E.YILI,
                                E.BAGIMSIZBOLUMARSAPAY||'/'||E.BAGIMSIZBOLUMARSAPAYDA ||'/'||E.BAGIMSIZBOLUMARSAALANI BAGPAYPAYDA,
                                E.ARSAPAY||'/'||E.ARSAPAYDA PAYPAYDA,E.ARSAALANI,
                                CASE E.BEYANKAPANMISMI
                                WHEN 0 THEN 'AKTİF'
                                WHEN 1 THEN 'PASİF'
                                ELSE 'X'
                                END DURUM,E.";

                // IslemTipi 0 selects RAYICBEDEL, 1 selects VERGIMATRAHI and 2 selects
                // ASGARIBEYANTUTARI. Whichever column is chosen is aliased TUTAR, so the client
                // always reads the same column name.
                switch (kriter.IslemTipi)
                {
                    case 0:
                        sqlSorgu += "RAYICBEDEL";
                        break;
                    case 1:
                        sqlSorgu += "VERGIMATRAHI";
                        break;
                    case 2:
                        sqlSorgu += "ASGARIBEYANTUTARI";
                        break;
                }

                // E is left-joined, but the WHERE condition E.BVKBEYANID > 0 keeps only
                // declarations that have a matching view row for the given year.
                sqlSorgu += @" TUTAR
                            FROM BVKBEYAN V
                            LEFT JOIN V_EMLAKBEYANHESAP E ON E.BVKBEYANID=V.ID 
                            
                            WHERE E.BVKBEYANID > 0
                            AND E.YILI = " + SqlVtIslem.SqlKolonEkle(kriter.IslemYili);

                // BeyanDurumu 1 keeps open declarations (BEYANKAPANMISMI 0, shown as AKTİF), and 2
                // keeps closed ones. Any other value adds no status filter. RadioBeyanTipi above 0
                // keeps one exact type code.
                if (kriter.SicilKodu > 0) sqlSorgu += " AND E.SICILKODU = " + SqlVtIslem.SqlKolonEkle(kriter.SicilKodu);
                if (kriter.BeyanDurumu == 1) sqlSorgu += " AND E.BEYANKAPANMISMI = 0 ";
                if (kriter.BeyanDurumu == 2) sqlSorgu += " AND E.BEYANKAPANMISMI = 1 ";
                if (kriter.RadioBeyanTipi > 0) sqlSorgu += " AND E.BEYANTIPI =  " + SqlVtIslem.SqlKolonEkle(kriter.RadioBeyanTipi);

                // The sort puts rows of one type together and orders them by the owner's
                // declaration sequence.
                sqlSorgu += @"  ORDER BY E.YILI, E.BEYANTIPI,E.SICILBEYANSIRA";

                // The empty table created here is replaced by the reader's result. The table is
                // named BEYANLISTESI, which is the name the RaporTipi 4 branch also uses.
                DataTable dt = new DataTable();
                dt = VtIslem.ExecuteReader(sqlSorgu);
                dt.TableName = "BEYANLISTESI";
                rType.Data.Tables.Add(dt);




                // The summary must repeat the detail query's filters so that its totals match the
                // listed rows. The CTE sums per raw type code, and the outer query regroups by the
                // DECODE label. For example, counts of 3 for code 1 and 2 for code 4 become one
                // BİNA row with ADET 5.
                sqlSorgu = @"WITH TABLO AS(SELECT DECODE(E.BEYANTIPI,1,'BİNA',2,'ARSA',3,'ARAZİ',4,'BİNA',5,'ARSA',6,'ARAZİ') BEYANTIPI,
                            E.YILI,COUNT(*) ADET,SUM(NVL(E.BINAARSAALANI,0)) BINAARSAALANI,SUM(NVL(E.ARSAALANI,0)) ARSAALANI,
                            SUM(NVL(E.RAYICBEDEL,0)) RAYICBEDEL,SUM(NVL(E.VERGIMATRAHI,0)) VERGIMATRAHI,SUM(NVL(E.ASGARIBEYANTUTARI,0)) ASGARIBEYANTUTARI

                            FROM V_EMLAKBEYANHESAP E

                            WHERE E.BVKBEYANID > 0  
                            AND E.YILI= " + SqlVtIslem.SqlKolonEkle(kriter.IslemYili);
                if (kriter.SicilKodu > 0) sqlSorgu += " AND E.SICILKODU = " + SqlVtIslem.SqlKolonEkle(kriter.SicilKodu);
                if (kriter.BeyanDurumu == 1) sqlSorgu += " AND E.BEYANKAPANMISMI = 0 ";
                if (kriter.BeyanDurumu == 2) sqlSorgu += " AND E.BEYANKAPANMISMI = 1 ";
                if (kriter.RadioBeyanTipi > 0) sqlSorgu += " AND E.BEYANTIPI =  " + SqlVtIslem.SqlKolonEkle(kriter.RadioBeyanTipi);

                // Because the year is fixed, the inner grouping yields one row per type code. The
                // outer GROUP BY merges the codes that share a label.
                sqlSorgu += @" GROUP BY E.BEYANTIPI,E.YILI
                            ORDER BY E.YILI)

                        SELECT BEYANTIPI,SUM(ADET) ADET,SUM(NVL(BINAARSAALANI,0)) BINAARSAALANI,SUM(NVL(ARSAALANI,0)) ARSAALANI,SUM(RAYICBEDEL) RAYICBEDEL,SUM(VERGIMATRAHI) VERGIMATRAHI,SUM(ASGARIBEYANTUTARI) ASGARIBEYANTUTARI

                            FROM TABLO 

                            GROUP BY BEYANTIPI";



                // Reassigning dt does not touch the detail table, which Data still references.
                dt = VtIslem.ExecuteReader(sqlSorgu);

                // The filter text must match the DECODE label exactly, including the dotted
                // capital İ in ARAZİ, or no row is found.
                DataRow[] drAdetlerBina = dt.Select("BEYANTIPI = 'BİNA'");

                // When a type has no rows, the count and money fields get an empty string and the
                // area fields get 0. The client therefore sees blanks rather than zero amounts.
                if (drAdetlerBina.Count() == 0)
                {
                    rType.BinaAdet = "";
                    rType.BinaArsaAlani = 0;
                    rType.BinaBinaArsaAlani = 0;
                    rType.BinaRayicBedel = "";
                    rType.BinaVergiMatrahi = "";
                    rType.BinaAsgariBeyanTutari = "";
                }
                else
                {
                    // Only the first row is read. The outer GROUP BY BEYANTIPI leaves at most one
                    // row per label. Counts and amounts are returned as strings, and the two areas
                    // as decimals.
                    rType.BinaAdet = ObjeDonustur.KentString(drAdetlerBina[0]["ADET"]);
                    rType.BinaArsaAlani = ObjeDonustur.KentDbDecimal(drAdetlerBina[0]["ARSAALANI"]);
                    rType.BinaBinaArsaAlani = ObjeDonustur.KentDbDecimal(drAdetlerBina[0]["BINAARSAALANI"]);
                    rType.BinaRayicBedel = ObjeDonustur.KentString(drAdetlerBina[0]["RAYICBEDEL"]);
                    rType.BinaVergiMatrahi = ObjeDonustur.KentString(drAdetlerBina[0]["VERGIMATRAHI"]);
                    rType.BinaAsgariBeyanTutari = ObjeDonustur.KentString(drAdetlerBina[0]["ASGARIBEYANTUTARI"]);
                }


                // The same copy as for BİNA, into the Arsa-prefixed properties.
                DataRow[] drAdetlerArsa = dt.Select("BEYANTIPI = 'ARSA'");

                if (drAdetlerArsa.Count() == 0)
                {
                    rType.ArsaAdet = "";
                    rType.ArsaArsaAlani = 0;
                    rType.ArsaBinaArsaAlani = 0;
                    rType.ArsaRayicBedel = "";
                    rType.ArsaVergiMatrahi = "";
                    rType.ArsaAsgariBeyanTutari = "";
                }
                else
                {
                    rType.ArsaAdet = ObjeDonustur.KentString(drAdetlerArsa[0]["ADET"]);
                    rType.ArsaArsaAlani = ObjeDonustur.KentDbDecimal(drAdetlerArsa[0]["ARSAALANI"]);
                    rType.ArsaBinaArsaAlani = ObjeDonustur.KentDbDecimal(drAdetlerArsa[0]["BINAARSAALANI"]);
                    rType.ArsaRayicBedel = ObjeDonustur.KentString(drAdetlerArsa[0]["RAYICBEDEL"]);
                    rType.ArsaVergiMatrahi = ObjeDonustur.KentString(drAdetlerArsa[0]["VERGIMATRAHI"]);
                    rType.ArsaAsgariBeyanTutari = ObjeDonustur.KentString(drAdetlerArsa[0]["ASGARIBEYANTUTARI"]);
                }

                // The same copy again, into the Arazi-prefixed properties, using the dotted-İ
                // label.
                DataRow[] drAdetlerArazi = dt.Select("BEYANTIPI = 'ARAZİ'");

                if (drAdetlerArazi.Count() == 0)
                {
                    rType.AraziAdet = "";
                    rType.AraziArsaAlani = 0;
                    rType.AraziBinaArsaAlani = 0;
                    rType.AraziRayicBedel = "";
                    rType.AraziVergiMatrahi = "";
                    rType.AraziAsgariBeyanTutari = "";
                }
                else
                {
                    rType.AraziAdet = ObjeDonustur.KentString(drAdetlerArazi[0]["ADET"]);
                    rType.AraziArsaAlani = ObjeDonustur.KentDbDecimal(drAdetlerArazi[0]["ARSAALANI"]);
                    rType.AraziBinaArsaAlani = ObjeDonustur.KentDbDecimal(drAdetlerArazi[0]["BINAARSAALANI"]);
                    rType.AraziRayicBedel = ObjeDonustur.KentString(drAdetlerArazi[0]["RAYICBEDEL"]);
                    rType.AraziVergiMatrahi = ObjeDonustur.KentString(drAdetlerArazi[0]["VERGIMATRAHI"]);
                    rType.AraziAsgariBeyanTutari = ObjeDonustur.KentString(drAdetlerArazi[0]["ASGARIBEYANTUTARI"]);
                }
            }

            // Only codes 1 to 3 are named in this branch, and any other code yields 'X'. For
            // buildings the usage column comes from KULLANIMTURU, land uses ARAZITIPI, and plots
            // get the fixed text ARSA. ARAZITIPI is part of the grouping, so land rows are split
            // by land type.
            if (kriter.RaporTipi == 4)
            {
                sqlSorgu = @"SELECT CASE WHEN V.BEYANTIPI=1 THEN 'BİNA'
                                WHEN V.BEYANTIPI=2  THEN 'ARSA'
                                WHEN V.BEYANTIPI=3  THEN 'ARAZİ'
                                ELSE 'X'
                                END BEYANTURADI,  CASE WHEN V.BEYANTIPI=1 THEN KULLANIMTURU
                                WHEN V.BEYANTIPI=2  THEN 'ARSA'
                                WHEN V.BEYANTIPI=3  THEN  V.ARAZITIPI
                                ELSE 'X'
                                END KULLANIMTURU  ,COUNT(*) SAYI  FROM V_EMLAKBEYANHESAP V  WHERE V.BVKBEYANID > 0 AND V.YILI=" + SqlVtIslem.SqlKolonEkle(kriter.IslemYili);

                if (kriter.SicilKodu > 0) sqlSorgu += " AND V.SICILKODU = " + SqlVtIslem.SqlKolonEkle(kriter.SicilKodu);
                if (kriter.BeyanDurumu == 1) sqlSorgu += " AND V.BEYANKAPANMISMI = 0 ";
                if (kriter.BeyanDurumu == 2) sqlSorgu += " AND V.BEYANKAPANMISMI = 1 ";
                if (kriter.RadioBeyanTipi > 0) sqlSorgu += " AND V.BEYANTIPI =  " + SqlVtIslem.SqlKolonEkle(kriter.RadioBeyanTipi);

                sqlSorgu += @"  GROUP BY BEYANTIPI,KULLANIMTURU,V.ARAZITIPI
                        ORDER BY BEYANTIPI,KULLANIMTURU,V.ARAZITIPI";

                // The count table uses the detail table's name, BEYANLISTESI. The scalar summary
                // properties keep their defaults in this mode.
                DataTable dt = VtIslem.ExecuteReader(sqlSorgu);
                dt.TableName = "BEYANLISTESI";
                rType.Data.Tables.Add(dt);
            }

            return rType;
        }

        /// <summary>
        /// Returns a criteria object in which only Sicil is filled, read by the code taken from
        /// pType.Sicil.
        /// </summary>
        public EmlakTahakkukListesiSorguKriteri Islem(EmlakTahakkukListesiSorguKriteri pType)
        {
            EmlakTahakkukListesiSorguKriteri dType = new EmlakTahakkukListesiSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.Istek);
            dType.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);

            return dType;
        }

        /// <summary>
        /// The statement is built from three strings. sqlSartI filters the per-owner count CTE,
        /// sqlSartII filters the main query, and sqlSartIII holds the whole statement. IslemTipi 0
        /// returns one row per declaration, and 1 returns counts per type label.
        /// </summary>
        public GenelBeyanListesiType GenelBeyanListesi(GenelBeyanListesiType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GenelBeyanListesiType rType = new GenelBeyanListesiType();


            string sqlSartI = "";
            string sqlSartII = "";
            string sqlSartIII = "";

            // The count CTE receives only the owner range, year, type and status. ADET therefore
            // counts an owner's declarations under these basic filters, not under the detailed
            // ones.
            if (pType.BslSicilKodu > 0) sqlSartI += " AND SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) sqlSartI += " AND SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (pType.IslemYili > 0) sqlSartI += " AND YILI=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);
            if (pType.BeyanTipi > 0) sqlSartI += " AND BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);
            // BeyanDurumu is shifted down by one, so 1 selects BEYANKAPANMISMI 0 and 2 selects 1.
            if (pType.BeyanDurumu > 0) sqlSartI += " AND BEYANKAPANMISMI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanDurumu - 1);



            // These conditions use the aliases of the joins appended later. S is the owner, K the
            // usage type, IT the construction type, SIS the construction class, SAT the land type,
            // M the exemption, N the address and X the count CTE.
            if (pType.BslSicilKodu > 0) sqlSartII += " AND E.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) sqlSartII += " AND E.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (pType.MukellefTipi > 0) sqlSartII += " AND S.MUKELLEFTIPI=" + SqlVtIslem.SqlKolonEkle(pType.MukellefTipi);
            if (pType.IslemYili > 0) sqlSartII += " AND E.YILI=" + SqlVtIslem.SqlKolonEkle(pType.IslemYili);
            if (pType.BeyanTipi > 0) sqlSartII += " AND E.BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);
            if (pType.BslBeyanSira > 0) sqlSartII += " AND E.SICILBEYANSIRA>=" + SqlVtIslem.SqlKolonEkle(pType.BslBeyanSira);
            if (pType.BtsBeyanSira > 0) sqlSartII += " AND E.SICILBEYANSIRA <=" + SqlVtIslem.SqlKolonEkle(pType.BtsBeyanSira);
            // Pafta is a case-insensitive substring match. Single quotes are doubled before the
            // text is placed inside the literal, so a'b becomes a''b inside '%...%'.
            if (pType.Pafta.Length > 0) sqlSartII += " AND UPPER(E.TAPUMUDPAFTA) LIKE UPPER('%" + pType.Pafta.Replace("'", "''") + "%')";
            if (pType.BslAda > 0) sqlSartII += " AND E.TAPUMUDADA>=" + SqlVtIslem.SqlKolonEkle(pType.BslAda);
            if (pType.BtsAda > 0) sqlSartII += " AND E.TAPUMUDADA<=" + SqlVtIslem.SqlKolonEkle(pType.BtsAda);
            // The parsel bounds are applied only when their text is non-empty, and each value is
            // converted with KentString before SqlKolonEkle.
            if (pType.BslParsel.Length > 0) sqlSartII += " AND E.TAPUMUDPARSEL>=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(pType.BslParsel));
            if (pType.BtsParsel.Length > 0) sqlSartII += " AND E.TAPUMUDPARSEL<=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(pType.BtsParsel));
            // The lookup tables are joined on name (for example K.ADI = E.KULLANIMTURU). A code
            // filter therefore matches only declarations whose stored name equals that code's ADI.
            if (pType.KullanimAlaniKodu > 0) sqlSartII += " AND K.KODU=" + SqlVtIslem.SqlKolonEkle(pType.KullanimAlaniKodu);
            if (pType.InsaatSinifiKodu > 0) sqlSartII += " AND SIS.KODU=" + SqlVtIslem.SqlKolonEkle(pType.InsaatSinifiKodu);
            if (pType.InsaatTuruKodu > 0) sqlSartII += " AND IT.KODU=" + SqlVtIslem.SqlKolonEkle(pType.InsaatTuruKodu);
            if (pType.AraziTipiKodu > 0) sqlSartII += " AND SAT.KODU=" + SqlVtIslem.SqlKolonEkle(pType.AraziTipiKodu);
            if (pType.MahalleId > 0) sqlSartII += " AND N.MAHALLEID=" + SqlVtIslem.SqlKolonEkle(pType.MahalleId);
            if (pType.SokakId > 0) sqlSartII += " AND N.CSBMID=" + SqlVtIslem.SqlKolonEkle(pType.SokakId);
            if (pType.BslMuafiyetKodu > 0) sqlSartII += " AND M.KODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslMuafiyetKodu);
            if (pType.BtsMuafiyetKodu > 0) sqlSartII += " AND M.KODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsMuafiyetKodu);
            if (pType.BeyanDurumu > 0) sqlSartII += " AND E.BEYANKAPANMISMI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanDurumu - 1);
            // A date bound is added only when KentIsDate accepts the value, so an unparsable value
            // means no bound.
            if (ObjeDonustur.KentIsDate(pType.BslKabulTarihi)) sqlSartII += " AND E.KABULTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslKabulTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsKabulTarihi)) sqlSartII += " AND E.KABULTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKabulTarihi);
            if (ObjeDonustur.KentIsDate(pType.BslBeyanTarihi)) sqlSartII += " AND E.BEYANTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBeyanTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsBeyanTarihi)) sqlSartII += " AND E.BEYANTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBeyanTarihi);
            // Keeps owners with at least this many declarations in the ADET CTE. With a limit of
            // 3, an owner who has 2 declarations is dropped.
            if (pType.BeyanAdetAltLimit > 0) sqlSartII += " AND X.ADET>=" + SqlVtIslem.SqlKolonEkle(pType.BeyanAdetAltLimit);
            // When the flag is set, only declarations whose ARSABEDELI is exactly 0 are kept.
            if (pType.ArsaBedeliSifirOlanlarMi) sqlSartII += " AND E.ARSABEDELI=0";

            // The CTE yields one row per BVKSICILID holding that owner's declaration count. It is
            // later joined as X.
            sqlSartIII= @"WITH ADET AS(SELECT COUNT(*) ADET,BVKSICILID

                        FROM V_EMLAKBEYANHESAP

                        WHERE BVKBEYANID>0 
                        " + sqlSartI + @"

                        GROUP BY BVKSICILID)";

            // The detail form shows owner, address, parcel and share data. Shares are formatted as
            // pay/payda=area, with TO_CHAR using the session's group and decimal separators.
            if (pType.IslemTipi == 0)
            {
                sqlSartIII += @" SELECT S.ID SICILID,S.TCKIMLIKNO,S.ADI||' '||S.SOYADI ADSOYAD,S.KODU SICILKODU,S.BABAADI,S.CEPTEL,
                            CASE 
                            WHEN E.BEYANTIPI=1 OR E.BEYANTIPI=4 THEN 'BİNA'
                            WHEN E.BEYANTIPI=2 OR E.BEYANTIPI=5 THEN 'ARSA'
                            WHEN E.BEYANTIPI=3 OR E.BEYANTIPI=6 THEN 'ARAZİ'
                            ELSE 'X'
                            END BEYANTIPI,E.KABULTARIHI,E.IKTISAPTARIHI,
                            S.DUZADRES SICILADRES,E.BEYANADRES,E.SICILBEYANSIRA BEYANSIRA,E.TAPUMUDPAFTA||'-'||E.TAPUMUDADA||'-'||E.TAPUMUDPARSEL PAP,E.BINAARSAALANI ARSAALANI ,
                            E.BAGIMSIZBOLUMARSAPAY||'/'||E.BAGIMSIZBOLUMARSAPAYDA ||'='||LTRIM(TO_CHAR(E.BAGIMSIZBOLUMARSAALANI,'9G999G999G990D00')) ||'*'|| E.ARSAPAY||'/'||E.ARSAPAYda ||'='||LTRIM(TO_CHAR(E.ARSAALANI,'9G999G999G990D00')) PAYPAYDA,
                            E.BAGIMSIZBOLUMARSAALANI GERCEKALAN, E.BINADISTANDISAALAN BINAALANI,
                            E.DISTANDISAPAY||'/'||E.DISTANDISAPAYDA ||'='||LTRIM(TO_CHAR(E.DISTANDISAALANI,'9G999G999G990D00')) BINAPAYPAYDA,E.MEVKI,E.TAPUBAGIMSIZBOLUMNO ,E.VERGIMATRAHI,E.RAYICBEDEL,
                            CASE E.BEYANKAPANMISMI
                            WHEN 0 THEN 'AKTİF'
                            ELSE 'PASİF'
                            END BEYANDURUMU";
            }
            else
            {
                // The summary form selects the type label and COUNT(*). It needs the GROUP BY that
                // is added for IslemTipi 1.
                sqlSartIII += @" SELECT CASE 
                                WHEN E.BEYANTIPI=1 OR E.BEYANTIPI=4 THEN 'BİNA'
                                WHEN E.BEYANTIPI=2 OR E.BEYANTIPI=5 THEN 'ARSA'
                                WHEN E.BEYANTIPI=3 OR E.BEYANTIPI=6 THEN 'ARAZİ'
                                ELSE 'X'
                                END BEYANTIPI,COUNT(*) BEYANADET";

            }

            // LEFT JOINs keep declarations that lack lookup or address rows. A filter on a joined
            // column still drops such rows, because NULL fails the comparison.
            sqlSartIII += @"
                            FROM V_EMLAKBEYANHESAP E
                            LEFT JOIN V_NUMBAGIMSIZ N ON E.NUMBAGIMSIZBOLUMID=N.BAGIMSIZBOLUMID 
                            LEFT JOIN BVKSICIL S ON E.BVKSICILID=S.ID
                            LEFT JOIN SBTKULLANIMTURU K ON K.ADI=E.KULLANIMTURU
                            LEFT JOIN SBTINSAATTURU IT ON IT.ADI=E.INSAATTURU
                            LEFT JOIN SBTINSAATSINIFI SIS ON SIS.ADI=E.INSAATSINIFI
                            LEFT JOIN SBTARAZITIPI SAT ON SAT.ADI=E.ARAZITIPI
                            LEFT JOIN SBTMUAFIYET M ON M.ID=E.SBTMUAFIYETID
                            LEFT JOIN ADET X ON X.BVKSICILID=E.BVKSICILID

                            WHERE E.BVKBEYANID>0
                            "+ sqlSartII;


            // Grouping is by the raw type code, so codes 1 and 4 come out as two separate BİNA
            // rows.
            if (pType.IslemTipi == 1) sqlSartIII += " GROUP BY E.BEYANTIPI";

            // The result is placed in Data under the name BEYANLISTESI.
            DataTable dtSorgu = new DataTable();
            dtSorgu = VtIslem.ExecuteReader(sqlSartIII);
            dtSorgu.TableName = "BEYANLISTESI";
            rType.Data.Tables.Add(dtSorgu);

            return rType;
        }

        /// <summary>
        /// Resolves a usage-type code to its name for the client's code field. The ADI value from
        /// ExecuteScalar is converted with KentString into DonusAdi.
        /// </summary>
        public GenelBeyanListesiType KullanimAlaniKeyDown(GenelBeyanListesiType pType)
        {
            GenelBeyanListesiType rType = new GenelBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = "";
            sqlSorgu = @"SELECT ADI FROM SBTKULLANIMTURU WHERE ID>0 AND KODU=" + SqlVtIslem.SqlKolonEkle(pType.KullanimAlaniKodu);



            rType.DonusAdi = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sqlSorgu));

            return rType;
        }

        /// <summary>
        /// The same lookup as KullanimAlaniKeyDown, against SBTINSAATSINIFI with InsaatSinifiKodu.
        /// </summary>
        public GenelBeyanListesiType InsaatSinifiKeyDown(GenelBeyanListesiType pType)
        {
            GenelBeyanListesiType rType = new GenelBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = "";
            sqlSorgu = @"SELECT ADI FROM SBTINSAATSINIFI WHERE ID>0 AND KODU=" + SqlVtIslem.SqlKolonEkle(pType.InsaatSinifiKodu);



            rType.DonusAdi = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sqlSorgu));

            return rType;
        }

        /// <summary>
        /// The same lookup, against SBTINSAATTURU with InsaatTuruKodu.
        /// </summary>
        public GenelBeyanListesiType InsaatTuruKeyDown(GenelBeyanListesiType pType)
        {
            GenelBeyanListesiType rType = new GenelBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = "";
            sqlSorgu = @"SELECT ADI FROM SBTINSAATTURU WHERE ID>0 AND KODU=" + SqlVtIslem.SqlKolonEkle(pType.InsaatTuruKodu);



            rType.DonusAdi = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sqlSorgu));

            return rType;
        }

        /// <summary>
        /// The same lookup, against SBTARAZITIPI with AraziTipiKodu.
        /// </summary>
        public GenelBeyanListesiType AraziTipiKeyDown(GenelBeyanListesiType pType)
        {
            GenelBeyanListesiType rType = new GenelBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = "";
            sqlSorgu = @"SELECT ADI FROM SBTARAZITIPI WHERE ID>0 AND KODU=" + SqlVtIslem.SqlKolonEkle(pType.AraziTipiKodu);



            rType.DonusAdi = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sqlSorgu));

            return rType;
        }

        /// <summary>
        /// Fills the form's reference data. The activity-type and region lists come from their CI
        /// classes, and neighbourhoods and streets are returned as tables named MAHALLE and SOKAK.
        /// </summary>
        public GenelBeyanListesiType SabitYukleme(GenelBeyanListesiType pType)
        {
            GenelBeyanListesiType rType = new GenelBeyanListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.FaaliyetTuruListe = new SbtFaaliyetTuruCI().Liste(1, 0L, "");
            rType.BolgeListe = new SbtBolgeCI().Liste(1, 0L, "");

            string sqlSorgu = "";
            // The LEFT JOIN has no WHERE condition, so every NUMMAHALLE row is returned, once for
            // each matching parameter row.
            sqlSorgu = @"SELECT M.ID,M.ADI

                        FROM NUMMAHALLE M
                        LEFT JOIN NUMGENELPARAMETRE P ON P.NUMKOYID=M.NUMKOYID";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "MAHALLE";
            rType.Data.Tables.Add(dt);

            sqlSorgu = @"SELECT ID,ADI

                    FROM NUMCSBM ";
            // With MahalleId above 0, only that neighbourhood's streets are listed. Otherwise
            // every street is returned.
            if (pType.MahalleId > 0) sqlSorgu += " WHERE NUMMAHALLEID=" + SqlVtIslem.SqlKolonEkle(pType.MahalleId);

            dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "SOKAK";
            rType.Data.Tables.Add(dt);



            return rType;
        }

        /// <summary>
        /// Counts declarations per neighbourhood by BEYANTURU: 11 is MESKEN, 12 ISYERI, 21 ARSA and
        /// 31 ARAZI. TOPLAM counts every declaration, including other BEYANTURU values. COUNT
        /// DISTINCT on BVKBEYANID counts a declaration once even when it has a view row for several
        /// years, for example when no year is given.
        /// </summary>
        public AnalizType BeyanAnaliz(AnalizType pType)
        {
            AnalizType rType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = @"SELECT N.MAHALLEADI,
                        COUNT(DISTINCT CASE WHEN E.BEYANTURU=11 THEN E.BVKBEYANID END) MESKEN,
                        COUNT(DISTINCT CASE WHEN E.BEYANTURU=12 THEN E.BVKBEYANID END) ISYERI,
                        COUNT(DISTINCT CASE WHEN E.BEYANTURU=21 THEN E.BVKBEYANID END) ARSA,
                        COUNT(DISTINCT CASE WHEN E.BEYANTURU=31 THEN E.BVKBEYANID END) ARAZI,
                        COUNT(DISTINCT E.BVKBEYANID) TOPLAM

                        FROM V_EMLAKBEYANHESAP E
                        LEFT JOIN V_NUMBAGIMSIZ N ON N.BAGIMSIZBOLUMID=E.NUMBAGIMSIZBOLUMID

                        WHERE E.BVKBEYANID>0";

            if (pType.Yili > 0) sqlSorgu += " AND E.YILI=" + SqlVtIslem.SqlKolonEkle(pType.Yili);
            // The neighbourhood ids pass through SayiListesi first, so "1, 2,x3" becomes "1,2,3"
            // inside the IN list.
            if (pType.Mahalleler.Length > 0) sqlSorgu += " AND N.MAHALLEID IN (" + SayiListesi(pType.Mahalleler) + ")";
            // BeyanDurumu 1 keeps open declarations, and any other positive value keeps closed
            // ones.
            if (pType.BeyanDurumu > 0)
            {
                if (pType.BeyanDurumu == 1)
                    sqlSorgu += " AND E.BEYANKAPANMISMI=0";
                else
                    sqlSorgu += " AND E.BEYANKAPANMISMI=1";
            }

            sqlSorgu += @" GROUP BY N.MAHALLEADI
                        ORDER BY N.MAHALLEADI";

            DataTable dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "LISTE";
            rType.Data.Tables.Add(dt);

            return rType;
        }

        /// <summary>
        /// Lists open declarations with a data gap for the year Yili. RaporTipi 1 lists
        /// declarations with no emlak calculation row for that year, 2 lists those with a zero or
        /// missing RAYICBEDEL, 3 lists those with a zero or missing ASGARIBEYANTUTARI, and 4 lists
        /// those with a zero or missing ARSAALANI. All types accept the same owner range and type
        /// list filters.
        /// </summary>
        public AnalizType EmlakKontrol(AnalizType pType)
        {
            AnalizType rType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = "";
            if (pType.RaporTipi == 1)
            {
                // The year is part of the ON clause, not the WHERE clause. Unmatched declarations
                // therefore survive the LEFT JOIN with E.YILI NULL, and the IS NULL test keeps
                // exactly those, which works as an anti-join.
                sqlSorgu = @"SELECT ROWNUM SIRA, B.SICILKODU,B.SICILADI,B.SICILSOYADI,   CASE WHEN B.BEYANTIPI=1 THEN 'BİNA'
                            WHEN B.BEYANTIPI=2 THEN 'ARSA'
                            WHEN B.BEYANTIPI=3 THEN 'ARAZİ'
                            ELSE 'X'
                            END BEYANTIPI,B.SICILBEYANSIRA  FROM V_BVKBEYAN B
                         LEFT JOIN BVKBEYANHESAPEMLAK E ON B.BVKBEYANID=E.BVKBEYANID AND E.YILI=" + pType.Yili.ToString() + @"
                         WHERE B.BOLUMTIPI=1 AND B.BEYANKAPANMISMI=0 AND E.YILI IS NULL  ";


                if (pType.BslSicilKodu > 0) sqlSorgu += " AND  B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                if (pType.BtsSicilKodu > 0) sqlSorgu += " AND  B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
                // The type list is reduced to digits and commas by SayiListesi before it enters
                // the IN list.
                if (pType.Beyanlar.Length > 0) sqlSorgu += " AND B.BEYANTIPI IN (" + SayiListesi(pType.Beyanlar) + ")";

                sqlSorgu += " ORDER BY  B.SICILKODU,B.BEYANTIPI,B.SICILBEYANSIRA";
            }
            if (pType.RaporTipi == 2)
            {
                // NVL turns a missing RAYICBEDEL into 0, so both NULL and zero values are listed.
                sqlSorgu = @"SELECT ROWNUM SIRA,SICILKODU,SICILADI,SICILSOYADI,  CASE WHEN V.BEYANTIPI=1 THEN 'BİNA'
                            WHEN V.BEYANTIPI=2 THEN 'ARSA'
                            WHEN V.BEYANTIPI=3 THEN 'ARAZİ'
                            ELSE 'X'
                            END BEYANTIPI,SICILBEYANSIRA,YILI FROM V_EMLAKBEYANHESAP V
                        WHERE V.BEYANKAPANMISMI=0 AND NVL(V.RAYICBEDEL,0)=0 AND YILI=" + pType.Yili.ToString();

                if (pType.BslSicilKodu > 0) sqlSorgu += " AND  V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                if (pType.BtsSicilKodu > 0) sqlSorgu += " AND  V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
                if (pType.Beyanlar.Length > 0) sqlSorgu += " AND V.BEYANTIPI IN (" + SayiListesi(pType.Beyanlar) + ")";

                sqlSorgu += " ORDER BY SICILKODU,BEYANTIPI,SICILBEYANSIRA";
            }
            if (pType.RaporTipi == 3)
            {
                // The same check as RaporTipi 2, but on ASGARIBEYANTUTARI.
                sqlSorgu = @"SELECT ROWNUM SIRA, SICILKODU,SICILADI,SICILSOYADI,  CASE WHEN V.BEYANTIPI=1 THEN 'BİNA'
                            WHEN V.BEYANTIPI=2 THEN 'ARSA'
                            WHEN V.BEYANTIPI=3 THEN 'ARAZİ'
                            ELSE 'X'
                            END BEYANTIPI,SICILBEYANSIRA,YILI FROM V_EMLAKBEYANHESAP V
                        WHERE V.BEYANKAPANMISMI=0 AND NVL(V.ASGARIBEYANTUTARI,0)=0 AND YILI=" + pType.Yili.ToString();

                if (pType.BslSicilKodu > 0) sqlSorgu += " AND  V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                if (pType.BtsSicilKodu > 0) sqlSorgu += " AND  V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
                if (pType.Beyanlar.Length > 0) sqlSorgu += " AND V.BEYANTIPI IN (" + SayiListesi(pType.Beyanlar) + ")";

                sqlSorgu += " ORDER BY SICILKODU,BEYANTIPI,SICILBEYANSIRA";
            }
            if (pType.RaporTipi == 4)
            {
                // The ordered, grouped rows are wrapped so that ROWNUM is assigned after the inner
                // ORDER BY, numbering SIRA 1, 2, 3 in sorted order. The GROUP BY folds duplicate
                // view rows into one.
                sqlSorgu = @"SELECT ROWNUM SIRA,T.* FROM
                        (SELECT  SICILKODU,SICILADI,SICILSOYADI,  CASE WHEN V.BEYANTIPI=1 THEN 'BİNA'
                            WHEN V.BEYANTIPI=2 THEN 'ARSA'
                            WHEN V.BEYANTIPI=3 THEN 'ARAZİ'
                            ELSE 'X'
                            END BEYANTIPI,SICILBEYANSIRA,YILI FROM V_EMLAKBEYANHESAP V 
                        WHERE BEYANKAPANMISMI=0 AND NVL(ARSAALANI,0)=0  AND YILI=" + pType.Yili.ToString();

                if (pType.BslSicilKodu > 0) sqlSorgu += " AND  V.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
                if (pType.BtsSicilKodu > 0) sqlSorgu += " AND  V.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
                if (pType.Beyanlar.Length > 0) sqlSorgu += " AND V.BEYANTIPI IN (" + SayiListesi(pType.Beyanlar) + ")";

                sqlSorgu += @" GROUP BY SICILKODU,SICILADI,SICILSOYADI,BEYANTIPI,SICILBEYANSIRA,YILI 
                        ORDER BY SICILKODU,BEYANTIPI,SICILBEYANSIRA) T";
            }


            // The chosen list is returned under the name LISTE.
            DataTable dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "LISTE";
            rType.Data.Tables.Add(dt);

            return rType;
        }

        /// <summary>
        /// Counts new declarations per acceptance year. Four UNION ALL branches each count one
        /// BEYANTURU (11, 12, 21, 31) into their own column and put zeros in the others. Each
        /// declaration is joined only to its emlak row whose year equals FN_EMLAKBEYANSONYILI for
        /// it, so it is counted once.
        /// </summary>
        public AnalizType YeniBeyanAnalizi(AnalizType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            AnalizType rType = new AnalizType();

            string sqlSorgu = "WITH TABLO AS(";

            //ANALIZ MESKEN
            sqlSorgu += @"SELECT TO_CHAR(B.KABULTARIHI,'YYYY') YILI, COUNT(*) MESKEN,0 ISYERI,0 ARSA ,0 ARAZI FROM BVKBEYAN B 
                     INNER JOIN BVKBEYANHESAPEMLAK E ON B.ID=E.BVKBEYANID AND E.YILI=FN_EMLAKBEYANSONYILI(B.ID) WHERE E.BEYANTURU=11";

            // The region and acceptance-date filters are repeated in every branch so that all four
            // columns cover the same set.
            if (pType.BolgeId > 0) sqlSorgu += " AND B.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            if (ObjeDonustur.KentDate(pType.BslKabulTarihi) != null)
                sqlSorgu += " AND B.KABULTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslKabulTarihi);

            if (ObjeDonustur.KentDate(pType.BtsKabulTarihi) != null)
                sqlSorgu += " AND B.KABULTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKabulTarihi);

            // Each branch is grouped by the full acceptance date, so one year yields several inner
            // rows. The statement ends with UNION ALL and depends on the next branch being
            // appended.
            sqlSorgu += " GROUP BY B.KABULTARIHI UNION ALL ";



            //ANALIZ ISYERI
            sqlSorgu += @"SELECT TO_CHAR(B.KABULTARIHI,'YYYY') YILI, 0 MESKEN,COUNT(*) ISYERI,0 ARSA ,0 ARAZI FROM BVKBEYAN B 
              INNER JOIN BVKBEYANHESAPEMLAK E ON B.ID=E.BVKBEYANID AND E.YILI=FN_EMLAKBEYANSONYILI(B.ID) WHERE E.BEYANTURU=12";

            if (pType.BolgeId > 0) sqlSorgu += " AND B.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            if (ObjeDonustur.KentDate(pType.BslKabulTarihi) != null)
                sqlSorgu += " AND B.KABULTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslKabulTarihi);

            if (ObjeDonustur.KentDate(pType.BtsKabulTarihi) != null)
                sqlSorgu += " AND B.KABULTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKabulTarihi);

            sqlSorgu += " GROUP BY B.KABULTARIHI UNION ALL ";




            //ANALIZ ARSA
            sqlSorgu += @"SELECT TO_CHAR(B.KABULTARIHI,'YYYY') YILI, 0 MESKEN,0 ISYERI,COUNT(*) ARSA ,0 ARAZI FROM BVKBEYAN B 
               INNER JOIN BVKBEYANHESAPEMLAK E ON B.ID=E.BVKBEYANID AND E.YILI=FN_EMLAKBEYANSONYILI(B.ID) WHERE E.BEYANTURU=21";

            if (pType.BolgeId > 0) sqlSorgu += " AND B.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            if (ObjeDonustur.KentDate(pType.BslKabulTarihi) != null)
                sqlSorgu += " AND B.KABULTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslKabulTarihi);

            if (ObjeDonustur.KentDate(pType.BtsKabulTarihi) != null)
                sqlSorgu += " AND B.KABULTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKabulTarihi);

            sqlSorgu += " GROUP BY B.KABULTARIHI UNION ALL ";




            //ANALIZ ARAZI
            sqlSorgu += @"SELECT TO_CHAR(B.KABULTARIHI,'YYYY') YILI, 0 MESKEN,0 ISYERI,0 ARSA ,COUNT(*) ARAZI FROM BVKBEYAN B 
                INNER JOIN BVKBEYANHESAPEMLAK E ON B.ID=E.BVKBEYANID AND E.YILI=FN_EMLAKBEYANSONYILI(B.ID) WHERE E.BEYANTURU=31";

            if (pType.BolgeId > 0) sqlSorgu += " AND B.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            if (ObjeDonustur.KentDate(pType.BslKabulTarihi) != null)
                sqlSorgu += " AND B.KABULTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslKabulTarihi);

            if (ObjeDonustur.KentDate(pType.BtsKabulTarihi) != null)
                sqlSorgu += " AND B.KABULTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsKabulTarihi);

            // The last branch closes the CTE. The outer query sums per year string, so two MESKEN
            // declarations accepted on different days of 2020 give one 2020 row with MESKEN 2.
            sqlSorgu += @"   GROUP BY B.KABULTARIHI
                        )
                SELECT YILI, SUM(MESKEN)MESKEN, SUM(ISYERI) ISYERI, SUM(ARSA)ARSA, SUM(ARAZI) ARAZI FROM TABLO
            GROUP BY YILI
            ORDER BY YILI"
            ;

            DataTable dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "YENIBEYANANALIZI";
            rType.Data.Tables.Add(dt);

            return rType;
        }

        /// <summary>
        /// DISTINCT applies to the whole selected row despite the parentheses, giving one row per
        /// neighbourhood name and id pair. The LEFT JOIN adds no condition.
        /// </summary>
        public AnalizType AnalizSabitYukleme(AnalizType pType)
        {
            AnalizType rType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = @"SELECT DISTINCT(NB.MAHALLEADI) ADI,NB.MAHALLEID ID FROM V_NUMBAGIMSIZ NB LEFT JOIN NUMGENELPARAMETRE NP ON NP.NUMILID=NB.ILID";

            DataTable dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "MAHALLE";
            rType.Data.Tables.Add(dt);

            return rType;
        }

        /// <summary>
        /// Returns the exemption list that SbtMuafiyetCI.BeyanTipiOku gives for argument 1.
        /// </summary>
        public MuafiyetRaporType MuafiyetSabitYukleme(MuafiyetRaporType pType)
        {
            MuafiyetRaporType rType = new MuafiyetRaporType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Muafiyetler = new SbtMuafiyetCI().BeyanTipiOku(1);

            return rType;
        }

        /// <summary>
        /// A single sqlWhere, built from the selected exemption ids, the inclusive year range and
        /// the status, is shared by three report shapes. Only rows with an exemption id above 0 are
        /// ever included.
        /// </summary>
        public MuafiyetRaporType MuafiyetListesi(MuafiyetRaporType pType)
        {
            MuafiyetRaporType rType = new MuafiyetRaporType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = "";
            string sqlWhere = "";

            // Exemption ids are reduced to digits and commas by SayiListesi before they enter the
            // IN list.
            if (pType.SeciliMuafiyetler.Length != 0)
                sqlWhere += " AND EBH.SBTMUAFIYETID IN (" + SayiListesi(pType.SeciliMuafiyetler) + ")";
            if (pType.BslYili > 0)
                sqlWhere += " AND EBH.YILI >= " + SqlVtIslem.SqlKolonEkle(pType.BslYili);
            if (pType.BtsYili > 0)
                sqlWhere += " AND EBH.YILI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsYili);
            if (pType.BeyanDurumu > 0)
            {
                if (pType.BeyanDurumu == 1)
                    sqlWhere += " AND EBH.BEYANKAPANMISMI=0";
                else
                    sqlWhere += " AND EBH.BEYANKAPANMISMI=1";
            }


            // RaporTipi 1 lists one row per declaration and year with its amounts. 2 lists one row
            // per declaration and exemption. 3 gives a count and taxable-base sum per SBTMUAFIYET
            // value. Any other value leaves sqlSorgu empty.
            switch (pType.RaporTipi)
            {
                case 1:
                    sqlSorgu = @"WITH TABLO AS(SELECT FN_BVKBEYANTIPIADI(EBH.BEYANTIPI) AS BEYANTIPI,EBH.KULLANIMTURU,EBH.SICILBEYANSIRA,EBH.SICILKODU,EBH.SICILTCKIMLIKNO,
                            EBH.SICILADI||' '||EBH.SICILSOYADI AS ADISOYADI,EBH.SBTMUAFIYETID,EBH.BVKBEYANID,EBH.YILI,
                            EBH.HESAPLANANVERGIMATRAHI,EBH.HESAPLANANVERGIMUAFIYETI,EBH.VERGIMATRAHI,EBH.TAKSIT1,EBH.TAKSIT2

                            FROM V_EMLAKBEYANHESAP EBH
                            
                            WHERE EBH.SBTMUAFIYETID IS NOT NULL AND EBH.SBTMUAFIYETID>0 " + sqlWhere
                        + @"
                            
                            )
                            
                            SELECT M.KODU,M.ADI, T.* 
                            FROM SBTMUAFIYET M
                            INNER JOIN TABLO T ON M.ID=T.SBTMUAFIYETID
                            ORDER BY M.KODU,T.SICILKODU,T.SICILBEYANSIRA,T.YILI";

                    break;
                case 2:
                    // DISTINCT covers every selected column, not only BVKBEYANID. A declaration
                    // with different exemptions in different years therefore appears once per
                    // exemption.
                    sqlSorgu = @"WITH TABLO AS(SELECT DISTINCT(EBH.BVKBEYANID),FN_BVKBEYANTIPIADI(EBH.BEYANTIPI) AS BEYANTIPI,EBH.KULLANIMTURU,EBH.SICILBEYANSIRA,EBH.SICILKODU,EBH.SICILTCKIMLIKNO,
                            EBH.SICILADI||' '||EBH.SICILSOYADI AS ADISOYADI,EBH.SBTMUAFIYETID

                            FROM V_EMLAKBEYANHESAP EBH
                            
                            WHERE EBH.SBTMUAFIYETID IS NOT NULL AND EBH.SBTMUAFIYETID>0 " + sqlWhere
                        + @"
                            
                            )
                            
                            SELECT M.KODU,M.ADI, T.* 
                            FROM SBTMUAFIYET M
                            INNER JOIN TABLO T ON M.ID=T.SBTMUAFIYETID
                            ORDER BY M.KODU,T.SICILKODU,T.SICILBEYANSIRA";

                    break;
                case 3:
                    // This form groups by the view's SBTMUAFIYET column and does not join
                    // SBTMUAFIYET.
                    sqlSorgu = "SELECT SBTMUAFIYET, COUNT(*) SAYI,SUM(HESAPLANANVERGIMATRAHI) HESAPLANANVERGIMATRAHI FROM V_EMLAKBEYANHESAP EBH " +
                             "WHERE EBH.SBTMUAFIYETID IS NOT NULL AND EBH.SBTMUAFIYETID>0 " + sqlWhere +
                             @" GROUP BY SBTMUAFIYET
                             ORDER BY SBTMUAFIYET";

                    break;
            }

            DataTable dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "BEYANLAR";
            rType.Data.Tables.Add(dt);

            return rType;
        }

        /// <summary>
        /// The wrapper object exists only to hold the record that was read. Only the inner
        /// SbtVergiKalemiCL is returned.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType ParamType)
        {

            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            SbtVergiKalemiType rType = new SbtVergiKalemiType();
            rType.VergiKalemi = new SbtVergiKalemiCI().OkuKey(ParamType.VergiKalemi.Kodu);
            return rType.VergiKalemi;
        }


        /// <summary>
        /// Builds a text report over file numbers. RaporTipi 1 lists only unassigned numbers and
        /// ranges, 2 lists only assigned files with owner details, and 3 lists both. The assigned
        /// files of region BolgeId are read sorted, and each number up to an exclusive maximum is
        /// walked with a cursor into that sorted table.
        /// </summary>
        public DosyaNoListesiEType DosyaNoListesi(DosyaNoListesiEType pType)
        {
            DosyaNoListesiEType rType = new DosyaNoListesiEType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlSorgu = "";

            sqlSorgu = @"SELECT D.DOSYANO,S.KODU,S.ADI||' ' ||S.SOYADI ADSOYAD,S.TCKIMLIKNO 
                        FROM BVKSICILDOSYANO D
                        LEFT JOIN BVKSICIL S ON S.ID=D.BVKSICILID
                        WHERE D.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId);

            if (pType.BslDosyaNo > 0) sqlSorgu += "AND D.DOSYANO>= " + SqlVtIslem.SqlKolonEkle(pType.BslDosyaNo);
            if (pType.BtsDosyaNo > 0) sqlSorgu += "AND D.DOSYANO<= " + SqlVtIslem.SqlKolonEkle(pType.BtsDosyaNo);

            // "0" and "" both mean all section types. Otherwise the text is converted with
            // KentString and reduced by SayiListesi.
            if (pType.BolumTipi != "0" && pType.BolumTipi != "")
                sqlSorgu += " AND D.BOLUMTIPI IN(" + SayiListesi(ObjeDonustur.KentString(pType.BolumTipi)) + ")";


            sqlSorgu += " ORDER BY D.DOSYANO ";





            DataTable dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "DOSYANOLISTESI";


            // Only MaxDosyaNo is taken from this call. rType is replaced before returning, so its
            // region list is not sent back.
            rType = DosyaNoListesiSabitYuklemeIc();


            long maxDosyaNo = 0;
            long sira = 0;
            int baslangic = 0;
            int onceki = 0;
            if (pType.BslDosyaNo > 0) baslangic = ObjeDonustur.KentInt(pType.BslDosyaNo);
            // maxDosyaNo is an exclusive bound. With BtsDosyaNo 6 the loop runs up to 6, and
            // without it the loop runs up to the largest BOLUMTIPI 1 file number.
            if (pType.BtsDosyaNo > 0) maxDosyaNo = pType.BtsDosyaNo + 1;
            else
                maxDosyaNo = rType.MaxDosyaNo + 1;


            DataTable dt2 = new DataTable();
            dt2.Columns.Add("BILGI", typeof(string));
            // onceki is the last number already accounted for. Starting at Bsl-1 means a gap that
            // begins at the start number itself is reported. With a start of 0, number 0 counts as
            // accounted and is never reported.
            onceki = baslangic > 0 ? baslangic - 1 : baslangic;
            DataRow drSatir = dt2.NewRow();
            // Trace with a start of 1, an end of 6 and files 1, 2 and 5. Numbers 1 and 2 are
            // assigned. At 5 the gap 5-0... is 5-2=3, so the text reads "3 İLE 4" as unassigned.
            // At 6, the final check reports 6 on its own.
            for (; baslangic < maxDosyaNo; baslangic++)
            {
                drSatir = dt2.NewRow();
                // sira is the cursor into the sorted result. The loop consumes every row whose
                // number equals the current one, so duplicate file numbers each get a line.
                while (sira < dt.Rows.Count && ObjeDonustur.KentLong(dt.Rows[ObjeDonustur.KentInt(sira)]["DOSYANO"]) == baslangic)
                    {
                        // The gap line is written only once per number, because onceki is updated
                        // before the next duplicate row is read.
                        if ((baslangic - onceki) > 1)
                        {
                            if (pType.RaporTipi == 1 || pType.RaporTipi == 3)
                            {
                                // A difference of 2 means exactly one number is missing
                                // (onceki+1), which gets the single-file wording. Larger
                                // differences get the range wording.
                                if ((baslangic - onceki) == 2)
                                {

                                    drSatir["BILGI"] = ObjeDonustur.KentString(baslangic - 1) + " NOLU DOSYA HER HANGİ BİR SİCİLE ATANMAMIŞ";
                                    dt2.Rows.Add(drSatir);

                                }
                                else
                                {
                                    drSatir["BILGI"] = ObjeDonustur.KentString(onceki + 1) + " İLE " + ObjeDonustur.KentString(baslangic - 1) + " ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ";
                                    dt2.Rows.Add(drSatir);

                                }
                            }
                            onceki = baslangic;
                            drSatir = dt2.NewRow();
                        }


                        drSatir = dt2.NewRow();
                        // Assigned-file lines are written for reports 2 and 3 only.
                        if (pType.RaporTipi == 2 || pType.RaporTipi == 3)
                        {

                            drSatir["BILGI"] = "DOSYA NO:" + ObjeDonustur.KentString(dt.Rows[ObjeDonustur.KentInt(sira)]["DOSYANO"]) + " SİCİL KODU:"
                                + ObjeDonustur.KentString(dt.Rows[ObjeDonustur.KentInt(sira)]["KODU"]) + " TC KİMLİK NO:"
                                + ObjeDonustur.KentString(dt.Rows[ObjeDonustur.KentInt(sira)]["TCKIMLIKNO"]) + " ADI SOYADI:"
                                + ObjeDonustur.KentString(dt.Rows[ObjeDonustur.KentInt(sira)]["ADSOYAD"]);
                            dt2.Rows.Add(drSatir);

                        }
                        sira++;
                        onceki = baslangic;
                    }
                // After the last number, any numbers left past onceki are reported as unassigned:
                // one number on its own, or a range ending at the last number.
                if (baslangic + 1 == maxDosyaNo)
                {
                    drSatir = dt2.NewRow();
                    if ((baslangic - onceki) > 0)
                    {
                        if (pType.RaporTipi == 1 || pType.RaporTipi == 3)
                        {
                            if ((baslangic - onceki) == 1)
                            {

                                drSatir["BILGI"] = ObjeDonustur.KentString(baslangic) + " NOLU DOSYA HER HANGİ BİR SİCİLE ATANMAMIŞ";
                                dt2.Rows.Add(drSatir);

                            }
                            else
                            {
                                drSatir["BILGI"] = ObjeDonustur.KentString(onceki + 1) + " İLE " + ObjeDonustur.KentString(baslangic) + " ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ";
                                dt2.Rows.Add(drSatir);

                            }
                        }
                        onceki = baslangic;
                    }
                }

            }

            // A fresh response carries only the DOSYA table, so MaxDosyaNo and BolgeListe are not
            // returned.
            rType = new DosyaNoListesiEType();
            dt2.TableName = "DOSYA";
            rType.Data.Tables.Add(dt2);



            return rType;
        }

        /// <summary>
        /// The public entry checks the request. DosyaNoListesi calls the private body directly,
        /// after having done its own check.
        /// </summary>
        public DosyaNoListesiEType DosyaNoListesiSabitYukleme(DosyaNoListesiEType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return DosyaNoListesiSabitYuklemeIc();
        }

        /// <summary>
        /// Loads the region list and the largest file number among section type 1 files of all
        /// regions.
        /// </summary>
        private DosyaNoListesiEType DosyaNoListesiSabitYuklemeIc()
        {
            DosyaNoListesiEType rType = new DosyaNoListesiEType();

            rType.BolgeListe = new SbtBolgeCI().Liste(1, 0L, "");

            string sqlSorgu;
            sqlSorgu = @"SELECT MAX(DOSYANO) 
                            FROM BVKSICILDOSYANO 
                            WHERE BOLUMTIPI=1";

            rType.MaxDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlSorgu));



            return rType;
        }

        /// <summary>
        /// Returns an AnalizType with only Sicil filled, read by the code taken from pType.Sicil.
        /// </summary>
        public AnalizType SicilArama(AnalizType pType)
        {
            AnalizType dType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            dType.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);

            return dType;
        }

        /// <summary>
        /// Looks up the cash office name by code and returns it in DonusVezneAdi.
        /// </summary>
        public AnalizType VezneArama(AnalizType pType)
        {
            AnalizType rType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = "";

            sqlSorgu = @"SELECT ADI FROM TAHSVEZNE WHERE KODU=" + SqlVtIslem.SqlKolonEkle(pType.AramaVezneKodu);



            rType.DonusVezneAdi = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sqlSorgu));

            return rType;
        }

        /// <summary>
        /// Builds monthly collection totals per declaration type for types 1 to 3. Tax codes 1 to 3
        /// and tax code 4 are summed separately. Each total adds direct receipts to installment
        /// receipts, which have tax code 90 and are traced back to the tax code of the original
        /// debt.
        /// </summary>
        public AnalizType KulturVarliklariAnalizi(AnalizType pType)
        {
            AnalizType rType = new AnalizType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sqlSorgu = "";
            string aramaSql = "";
            // aramaSql is applied to the receipt alias TD in all four CTEs, so every total
            // respects the same date, owner and cash office ranges.
            if (ObjeDonustur.KentIsDate(pType.BslTahsilatTarihi)) aramaSql += " AND TD.MAKBUZTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslTahsilatTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsTahsilatTarihi)) aramaSql += " AND TD.MAKBUZTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsTahsilatTarihi);
            if (pType.BslSicilKodu > 0) aramaSql += " AND TD.SICILKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) aramaSql += " AND TD.SICILKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (pType.BslVezne > 0) aramaSql += " AND TD.VEZNEKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslVezne);
            if (pType.BtsVezne > 0) aramaSql += " AND TD.VEZNEKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsVezne);


            // The TARIH CTE comes from pType.SanalTabloSql and must expose YILI, AY and BEYANTIPI
            // columns, because every other CTE is left-joined to it on those three.
            sqlSorgu = @"WITH TARIH AS (" + pType.SanalTabloSql + @"),
                
                TAHSILATVERGI AS(SELECT EXTRACT(YEAR FROM TD.MAKBUZTARIHI) YILI,EXTRACT(MONTH FROM TD.MAKBUZTARIHI) AY,TD.BEYANTIPI,SUM(NVL(TD.TOPLAM,0)) TOPLAM

                                    FROM V_BVKTAHSILATMAKBUZDETAY TD

                                    WHERE TD.BEYANTIPI IN(1,2,3) AND TD.VERGIKODU IN (1,2,3)
                                    and TD.IPTALDURUMU=0 " + aramaSql + @"

                                    GROUP BY TD.BEYANTIPI,EXTRACT(YEAR FROM TD.MAKBUZTARIHI),EXTRACT(MONTH FROM TD.MAKBUZTARIHI)

                                    ORDER BY YILI,AY,BEYANTIPI),
                
                TAHTAHSILATKVP AS(SELECT EXTRACT(YEAR FROM TD.MAKBUZTARIHI) YILI,EXTRACT(MONTH FROM TD.MAKBUZTARIHI) AY,TD.BEYANTIPI,SUM(NVL(TD.TOPLAM,0)) TOPLAM

                                    FROM V_BVKTAHSILATMAKBUZDETAY TD

                                    WHERE TD.BEYANTIPI IN(1,2,3) AND TD.VERGIKODU IN (4)
                                    and TD.IPTALDURUMU=0 " + aramaSql + @"

                                    GROUP BY TD.BEYANTIPI,EXTRACT(YEAR FROM TD.MAKBUZTARIHI),EXTRACT(MONTH FROM TD.MAKBUZTARIHI)

                                    ORDER BY YILI,AY,BEYANTIPI),
                
                TECILTAHSVERGI AS(SELECT EXTRACT(YEAR FROM TD.MAKBUZTARIHI) YILI,EXTRACT(MONTH FROM TD.MAKBUZTARIHI) AY,V.BEYANTIPI,SUM(NVL(TTD.TOPLAM,0)) TOPLAM

                                    FROM BVKTAHAKKUKTECILTAKSITDETAY TTD
                                    LEFT JOIN V_BVKTAHSILATMAKBUZDETAY TD ON TD.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY V ON V.BVKTAHAKKUKDETAYID =TTD.BVKTAHAKKUKDETAYESKIBORCID

                                    WHERE TD.BVKTAHSILATMAKBUZDETAYID IS NOT NULL AND V.VERGIKODU IN (1,2,3) AND TD.VERGIKODU IN (90) 
                                    and TD.IPTALDURUMU=0 " + aramaSql + @"

                                    GROUP BY V.BEYANTIPI,EXTRACT(YEAR FROM TD.MAKBUZTARIHI),EXTRACT(MONTH FROM TD.MAKBUZTARIHI)

                                    ORDER BY YILI,AY,BEYANTIPI),
                
                TECILTAHSKVP AS(SELECT EXTRACT(YEAR FROM TD.MAKBUZTARIHI) YILI,EXTRACT(MONTH FROM TD.MAKBUZTARIHI) AY,V.BEYANTIPI,SUM(NVL(TTD.TOPLAM,0)) TOPLAM

                                    FROM BVKTAHAKKUKTECILTAKSITDETAY TTD
                                    LEFT JOIN V_BVKTAHSILATMAKBUZDETAY TD ON TD.BVKTAHAKKUKDETAYID=TTD.BVKTAHAKKUKDETAYID
                                    LEFT JOIN V_BVKTAHAKKUKDETAY V ON V.BVKTAHAKKUKDETAYID =TTD.BVKTAHAKKUKDETAYESKIBORCID

                                    WHERE TD.BVKTAHSILATMAKBUZDETAYID IS NOT NULL AND V.VERGIKODU IN (4) AND TD.VERGIKODU IN (90)
                                    and TD.IPTALDURUMU=0 " + aramaSql + @"

                                    GROUP BY V.BEYANTIPI,EXTRACT(YEAR FROM TD.MAKBUZTARIHI),EXTRACT(MONTH FROM TD.MAKBUZTARIHI)

                                    ORDER BY YILI,AY,BEYANTIPI)
                                                                        
                                    SELECT T.YILI,T.AY,FN_BVKBEYANTIPIADI(T.BEYANTIPI) BEYANTIPIADI,
                                            NVL(TSV.TOPLAM,0) + NVL(TV.TOPLAM,0) TAHSILATVERGITOPLAM,NVL(TSK.TOPLAM,0) + NVL(TK.TOPLAM,0) TAHTAHSILATKVPTOPLAM
                                    FROM TARIH T 
                                    LEFT JOIN TAHSILATVERGI TSV ON TSV.YILI=T.YILI AND TSV.AY=T.AY AND TSV.BEYANTIPI=T.BEYANTIPI
                                    LEFT JOIN TAHTAHSILATKVP TSK ON TSK.YILI=T.YILI AND TSK.AY=T.AY AND TSK.BEYANTIPI=T.BEYANTIPI
                                    LEFT JOIN TECILTAHSVERGI TV ON TV.YILI=T.YILI AND TV.AY=T.AY AND TV.BEYANTIPI=T.BEYANTIPI
                                    LEFT JOIN TECILTAHSKVP TK ON TK.YILI=T.YILI AND TK.AY=T.AY AND TK.BEYANTIPI=T.BEYANTIPI
                                    ORDER BY T.YILI,T.AY,T.BEYANTIPI  ";




            // NVL treats a missing CTE row as 0. For example, a month with 100 in direct receipts
            // and 40 in installment receipts gives TAHSILATVERGITOPLAM 140.
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "KVKPTABLE";
            rType.Data.Tables.Add(dt);

            return rType;
        }
        /// <summary>
        /// Lists deed and address data for the year Yili. RaporTipi 1 and 2 cover MERKEZKOY 1 with
        /// complete or empty pafta, ada and parsel data. Types 3 and 4 do the same for MERKEZKOY 0.
        /// Any other type adds no condition. The inner joins drop declarations that have no owner
        /// or address row.
        /// </summary>
        public AnalizType TapuBilgisiHAzirlam(AnalizType pType)
        {
            AnalizType rType = new AnalizType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // CSBMADI goes into CADDE or SOKKAK depending on CSBMTIPADI, and the other column
            // shows '--'. Ada 0 is also shown as '--'.
            string sqlSorgu = @"SELECT S.KODU,V.ILCEADI,V.MAHALLEADI, CASE  WHEN  V.CSBMTIPADI='CADDE' THEN CSBMADI ELSE '--' END  AS CADDE, CASE  WHEN  V.CSBMTIPADI='SOKAK' THEN CSBMADI ELSE '--' END  AS SOKKAK,
                CASE  WHEN E.TAPUMUDADA=0 THEN '--' ELSE TO_CHAR(E.TAPUMUDADA) END TAPUMUDADA, E.TAPUMUDPARSEL,
                CASE B.BEYANTIPI WHEN 1 THEN 'Mesken'  WHEN 2 THEN 'Arsa' WHEN  3 THEN 'Arazi' END BEYANTIPI,ROUND(E.BINAARSAALANI)ARSAALANI ,
                E.TAPUMUDPAFTA,S.ADI||' '||S.SOYADI ADSOYAD,S.BABAADI ,E.BAGIMSIZBOLUMARSAPAY||'/'||E.BAGIMSIZBOLUMARSAPAYDA HISSE,
                ROUND(E.ASGARIBEYANTUTARI) ASGARIBEYANTUTARI,S.TCKIMLIKNO FROM BVKBEYAN B
                INNER JOIN BVKBEYANHESAPEMLAK E ON B.ID=E.BVKBEYANID
                INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                INNER JOIN V_NUMADRES V ON B.NUMBAGIMSIZBOLUMID=V.NUMBAGIMSIZBOLUMID
                WHERE S.KODU>0 AND E.YILI =" + pType.Yili.ToString();
            if (pType.RaporTipi == 1) sqlSorgu += " AND V.MERKEZKOY=1 AND E.TAPUMUDADA!=0 AND  e.TAPUMUDPARSEL IS NOT NULL AND E.TAPUMUDPAFTA IS NOT NULL ";
            if (pType.RaporTipi == 2) sqlSorgu += " AND V.MERKEZKOY=1 AND E.TAPUMUDADA=0 AND  e.TAPUMUDPARSEL IS NULL AND E.TAPUMUDPAFTA IS NULL ";
            if (pType.RaporTipi == 3) sqlSorgu += " AND V.MERKEZKOY=0 AND E.TAPUMUDADA!=0 AND  e.TAPUMUDPARSEL IS NOT NULL AND E.TAPUMUDPAFTA IS NOT NULL ";
            if (pType.RaporTipi == 4) sqlSorgu += " AND V.MERKEZKOY=0 AND E.TAPUMUDADA=0 AND  e.TAPUMUDPARSEL IS NULL AND E.TAPUMUDPAFTA IS NULL ";
            if (pType.BslSicilKodu > 0) sqlSorgu += " AND S.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) sqlSorgu += " AND S.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sqlSorgu);
            dt.TableName = "TAPUBILGI";
            rType.Data.Tables.Add(dt);



            return rType;
        }

        /// <summary>
        /// Keeps only digits and commas, so "1, 2,x3" becomes "1,2,3" and "-5" becomes "5". Null
        /// gives an empty string.
        /// </summary>
        private static string SayiListesi(string liste)
        {
            if (liste == null) return "";
            return new string(liste.Where(k => (k >= '0' && k <= '9') || k == ',').ToArray());
        }
    }
}

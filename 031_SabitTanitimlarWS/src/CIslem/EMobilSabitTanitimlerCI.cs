/*
 * Builds lists of EMobil… objects from reference data. Each instance method either asks another
 * Sbt…CI class for a DataTable or typed list, or builds SQL text and runs it through
 * VtIslem.ExecuteReader, then copies fields one by one into new EMobil objects. The methods share
 * no fields, so they can be called in any order, and each call creates its own helper instances.
 * DataRow columns go through the ObjeDonustur.KentDb* converters, while already-typed sources are
 * either copied directly or passed through ObjeDonustur.Kent*. The static HataAciklama turns a
 * fixed set of numeric codes into message text.
 */
using System.Collections.Generic;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;
using System.Data;
using Kent.Common;
using SabitTanitimlar.Lib.EMobil.Lib;
using BelmeRo.WS.Vt;

namespace SabitTanitimlar.WS.CIslem
{
    public class EMobilSabitTanitimlerCI
    {
        
        /// <summary>
        /// Passes the literal arguments 0, 0L and an empty string, the same pattern
        /// KullanimTuruList and AraziTipiList use; which rows come back is decided inside
        /// SbtBolgeCI.
        /// </summary>
        public List<EMobilBolgeCL> BolgeList()
        {

            List<EMobilBolgeCL> BolgeList = new List<EMobilBolgeCL>();            
                DataTable sonuc = new SbtBolgeCI().BolgeListe(0, 0L, "");
                // A table with no rows gives an empty list, not null.
                foreach(System.Data.DataRow drow in sonuc.Rows)
                {
                    SabitTanitimlar.Lib.EMobil.Lib.EMobilBolgeCL entefiyatGrubu = new EMobilBolgeCL();
                    // The DataRow string indexer throws ArgumentException if a column named ID,
                    // KODU or ADI is missing from the returned table, so these names must match
                    // what BolgeListe selects.
                    entefiyatGrubu.Id = ObjeDonustur.KentDbLong(drow["ID"]);
                    entefiyatGrubu.Kodu = ObjeDonustur.KentDbLong(drow["KODU"]);
                    entefiyatGrubu.Adi = ObjeDonustur.KentDbString(drow["ADI"]);
                    BolgeList.Add(entefiyatGrubu);
                }
                return BolgeList;
            
        }


        public List<EMobiltFiyatGrubuCL> FiyatGrubuList(long bolgeId)
        {

            List<EMobiltFiyatGrubuCL> fiyatGrubuList = new List<EMobiltFiyatGrubuCL>();
            // Only bolgeId comes from the caller; the other arguments are the same fixed literals
            // used by the other list methods.
            DataTable sonuc = new SbtFiyatGrubuCI().FiyatGrubuTableListe(bolgeId, 0, 0L, "");
            foreach(System.Data.DataRow drow in sonuc.Rows)
            {
                SabitTanitimlar.Lib.EMobil.Lib.EMobiltFiyatGrubuCL entefiyatGrubu = new EMobiltFiyatGrubuCL();
                entefiyatGrubu.Id = ObjeDonustur.KentDbLong(drow["ID"]);
                // The SBTBOLGEID column is copied into BolgeId, so each returned item keeps the
                // key it was filtered by.
                entefiyatGrubu.BolgeId = ObjeDonustur.KentDbLong(drow["SBTBOLGEID"]);
                entefiyatGrubu.Kodu = ObjeDonustur.KentDbLong(drow["KODU"]);
                entefiyatGrubu.Adi = ObjeDonustur.KentDbString(drow["ADI"]);
                fiyatGrubuList.Add(entefiyatGrubu);
            }
            return fiyatGrubuList;

        }

        /// <summary>
        /// Always returns an object, never null; callers must check VergiKalemiVarMi before
        /// trusting Id, Kodu or Adi.
        /// </summary>
        public EMobilVergiKalemiCL VergiKalemiOkuKey(long pKodu)
        {
            EMobilVergiKalemiCL EMVergiKalemiCL = new EMobilVergiKalemiCL();
            SbtVergiKalemiCL pVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(pKodu);
            // When no record matches pKodu, only VergiKalemiVarMi is set and Id, Kodu and Adi keep
            // their default values.
            if (pVergiKalemiCL.KayitVarmi == false)
            {
                EMVergiKalemiCL.VergiKalemiVarMi = false;
                return EMVergiKalemiCL;
            }
            EMVergiKalemiCL.Id = ObjeDonustur.KentLong(pVergiKalemiCL.Id);
            EMVergiKalemiCL.Kodu = ObjeDonustur.KentLong(pVergiKalemiCL.Kodu);
            EMVergiKalemiCL.Adi = ObjeDonustur.KentString(pVergiKalemiCL.Adi);           
            // Past the early return KayitVarmi is true, so this always stores true here.
            EMVergiKalemiCL.VergiKalemiVarMi = pVergiKalemiCL.KayitVarmi;
            
            return EMVergiKalemiCL;
        }

        public List<EMobilVergiKalemiFiyatlariCL> VergiKalemiFiyatlari(int yili, long fiyatGrubuId,int pBeyanTipi)
        {
            List<EMobilVergiKalemiFiyatlariCL> EMVKFList = new List<EMobilVergiKalemiFiyatlariCL>();
            // The source list is already typed, so its fields are copied as they are without
            // ObjeDonustur converters.
            List<SabitTanitimlar.Lib.CInterface.SbtVergiKalemiFiyatlariTablo> pEMVKFList = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiFiyatlariCI().VergiKalemiFiyatlariListe(yili,fiyatGrubuId, pBeyanTipi);
            foreach(SabitTanitimlar.Lib.CInterface.SbtVergiKalemiFiyatlariTablo item in pEMVKFList)
            {
                EMobilVergiKalemiFiyatlariCL vkfItem = new EMobilVergiKalemiFiyatlariCL();
                vkfItem.Id = item.Id ;
                vkfItem.FiyatGrubuId = item.FiyatGrubuId;
                vkfItem.VergiKalemiId= item.VergiKalemiId;
                vkfItem.VergiKalemiKodu = item.VergiKalemiKodu;
                vkfItem.VergiKalemiAdi = item.VergiKalemiAdi;
                // The source property Fiyati is exposed under the name VergiFiyat.
                vkfItem.VergiFiyat= item.Fiyati;
                EMVKFList.Add(vkfItem);
            }
            
            return EMVKFList;
        }

        public List<EMobilKullanimTuruCL> KullanimTuruList()
        {
            

            List<EMobilKullanimTuruCL> KullanimTuruList = new List<EMobilKullanimTuruCL>();
            // Same row-to-object mapping as BolgeList, reading the ID, KODU and ADI columns from
            // the table SbtKullanimTurDoldur returns.
            DataTable sonuc = new SbtKullanimTuruCI().SbtKullanimTurDoldur(0, 0L, "");
            foreach(System.Data.DataRow drow in sonuc.Rows)
            {
                SabitTanitimlar.Lib.EMobil.Lib.EMobilKullanimTuruCL kulItem = new EMobilKullanimTuruCL();
                kulItem.Id = ObjeDonustur.KentDbLong(drow["ID"]);
                kulItem.Kodu = ObjeDonustur.KentDbLong(drow["KODU"]);
                kulItem.Adi = ObjeDonustur.KentDbString(drow["ADI"]);
                KullanimTuruList.Add(kulItem);
            }
            return KullanimTuruList;
        }


        public List<EMobilInsaatMaliyetBedeliCL> MaliyetBedeliOku(int yili, long kullanimTuruId)
        {
            // Both values reach the SQL text through SqlKolonEkle. Because the joins are inner, a
            // cost row whose SBTINSAATTURUID or SBTINSAATSINIFIID has no match in its lookup table
            // is left out. The result is sorted by type id and then by class id.
            string sql = @"SELECT M.ID,M.YILI,T.ADI INSAATTURUADI,S.ADI INSAATSINIFIADI,M.ASGARIBEDELI,M.AZAMIBEDELI,M.ORTALAMABEDELI FROM SBTKULTURUINSMALIYETI M 
                            INNER JOIN SBTINSAATTURU T ON M.SBTINSAATTURUID=T.ID
                            INNER JOIN SBTINSAATSINIFI S ON M.SBTINSAATSINIFIID=S.ID
                            WHERE M.YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yili) + " AND M.SBTKULLANIMTURUID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kullanimTuruId) + @"
                            ORDER BY M.SBTINSAATTURUID,M.SBTINSAATSINIFIID";
                DataTable sonuc = VtIslem.ExecuteReader(sql);
            List<EMobilInsaatMaliyetBedeliCL> emMaliyetBedel = new List<EMobilInsaatMaliyetBedeliCL>();
            foreach(System.Data.DataRow drow in sonuc.Rows)
            {
                EMobilInsaatMaliyetBedeliCL emMaliyetBedelItem = new EMobilInsaatMaliyetBedeliCL();
                emMaliyetBedelItem.Id = ObjeDonustur.KentDbLong(drow["ID"]);
                // YILI is read back as a long even though the filter parameter yili is an int.
                emMaliyetBedelItem.Yili = ObjeDonustur.KentDbLong(drow["YILI"]);
                emMaliyetBedelItem.InsaatTuruAdi = ObjeDonustur.KentDbString(drow["INSAATTURUADI"]);
                emMaliyetBedelItem.InsaatSinifiAdi = ObjeDonustur.KentDbString(drow["INSAATSINIFIADI"]);
                // The three amount columns become decimals; how a database null is turned into a
                // value is left to KentDbDecimal.
                emMaliyetBedelItem.AsgariBedel = ObjeDonustur.KentDbDecimal(drow["ASGARIBEDELI"]);
                emMaliyetBedelItem.AzamiBedel = ObjeDonustur.KentDbDecimal(drow["AZAMIBEDELI"]);
                emMaliyetBedelItem.OrtalamaBedel = ObjeDonustur.KentDbDecimal(drow["ORTALAMABEDELI"]);
                emMaliyetBedel.Add(emMaliyetBedelItem);
            }
            
            return emMaliyetBedel;
        }

        public List<EMobilNumMahalleCL> MahalleList()
        {
            // The subquery must return a single NUMKOYID. If NUMGENELPARAMETRE has no rows, the
            // comparison is against NULL and the list comes back empty. If it has several rows,
            // the database rejects the single-row subquery and ExecuteReader fails.
            string sql = "SELECT ID,KPSKODU,ADI FROM NUMMAHALLE M " +
                            "WHERE M.NUMKOYID=(SELECT NUMKOYID FROM NUMGENELPARAMETRE) ORDER BY ADI";
                DataTable sonuc = VtIslem.ExecuteReader(sql);
            List<EMobilNumMahalleCL> emahalleList = new List<EMobilNumMahalleCL>();
            foreach(System.Data.DataRow drow in sonuc.Rows)
            {
                EMobilNumMahalleCL emahalleItem = new EMobilNumMahalleCL();
                emahalleItem.Id = ObjeDonustur.KentDbLong(drow["ID"]);
                // Kodu is filled from KPSKODU, not from a KODU column.
                emahalleItem.Kodu = ObjeDonustur.KentDbLong(drow["KPSKODU"]);
                emahalleItem.Adi = ObjeDonustur.KentDbString(drow["ADI"]);
                emahalleList.Add(emahalleItem);
            }
            
            return emahalleList;
        }

        public List<EMobilNumCsbmCL> CsbmFiyatList(long Yili, long NumMahalleId)
        {
            List<EMobilNumCsbmCL> NumCsbmList = new List<EMobilNumCsbmCL>();

            // Putting the year test in the ON clause of an INNER JOIN has the same effect as a
            // WHERE condition: a street with no price row for Yili is not returned at all. NVL
            // turns a price row whose FIYATI is null into 0.
            string sql = @"SELECT C.ID AS NUMCSBMID, C.KPSKODU AS CSBMKPSKODU, C.ADI AS CSBMADI,NVL(F.FIYATI,0) FIYATI FROM NUMCSBM C INNER JOIN SBTMAHALLECSBMFIYATLARI F ON  C.ID=F.NUMCSBMID  ";
            sql += " AND F.YILI= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yili);
            sql += " WHERE C.NUMMAHALLEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(NumMahalleId);
            sql += " ORDER BY C.ADI ";
                // For example, a street in NumMahalleId that has a price row for Yili with a null
                // FIYATI comes back with Fiyat 0, while a street with no row for that year does
                // not appear.
                DataTable sonuc = VtIslem.ExecuteReader(sql);
            foreach(System.Data.DataRow drow in sonuc.Rows)
            {
                EMobilNumCsbmCL emNumCsbmItem = new EMobilNumCsbmCL();
                emNumCsbmItem.Id = ObjeDonustur.KentDbLong(drow["NUMCSBMID"]);
                emNumCsbmItem.Kodu = ObjeDonustur.KentDbLong(drow["CSBMKPSKODU"]);
                emNumCsbmItem.Adi = ObjeDonustur.KentDbString(drow["CSBMADI"]);
                emNumCsbmItem.Fiyat =  ObjeDonustur.KentDbDecimal(drow["FIYATI"]);
                NumCsbmList.Add(emNumCsbmItem);
            }
            
            return NumCsbmList;
        }

        public List<EMobilAraziTipiCL> AraziTipiList()
        {
            

            List<EMobilAraziTipiCL> AraziTipiList = new List<EMobilAraziTipiCL>();
            // Same mapping pattern as BolgeList, reading ID, KODU and ADI from the table
            // AraziTipiDoldur returns.
            DataTable sonuc = new SbtAraziTipiCI().AraziTipiDoldur(0, 0L, "");
            foreach(System.Data.DataRow drow in sonuc.Rows)
            {
                SabitTanitimlar.Lib.EMobil.Lib.EMobilAraziTipiCL araziTipi = new EMobilAraziTipiCL();
                araziTipi.Id = ObjeDonustur.KentDbLong(drow["ID"]);
                araziTipi.Kodu = ObjeDonustur.KentDbLong(drow["KODU"]);
                araziTipi.Adi = ObjeDonustur.KentDbString(drow["ADI"]);
                AraziTipiList.Add(araziTipi);
            }
            return AraziTipiList;
        }


        public List<EMobilAraziFiyatCL> EMobilAraziFiyatList(int Yili)
        {

            
            List<EMobilAraziFiyatCL> AraziFiyatList = new List<EMobilAraziFiyatCL>();
            
            // The table from DataYukle must carry the ID, KODU, ADI and FIYATI columns; only Yili
            // is passed, and any further filtering is done inside SbtAraziFiyatlariCI.
            DataTable sonuc = new SbtAraziFiyatlariCI().DataYukle(Yili);
            foreach(System.Data.DataRow drow in sonuc.Rows)
            {
                SabitTanitimlar.Lib.EMobil.Lib.EMobilAraziFiyatCL entItem = new EMobilAraziFiyatCL();
                entItem.Id = ObjeDonustur.KentDbLong(drow["ID"]);
                entItem.Kodu = ObjeDonustur.KentDbLong(drow["KODU"]);
                entItem.Adi = ObjeDonustur.KentDbString(drow["ADI"]);
                entItem.Fiyat = ObjeDonustur.KentDbDecimal(drow["FIYATI"]);
                AraziFiyatList.Add(entItem);
            }
            return AraziFiyatList;
        }


        public List<EMobilCtvGrupDereceFiyatCL> GrupDereceFiyatListe(int yili)
        {
            List<EMobilCtvGrupDereceFiyatCL> EmobilGrupDereceFiyatList = new List<EMobilCtvGrupDereceFiyatCL>();
            SbtGrupDereceFiyatlariType GrupDereceFiyatList = new SbtGrupDereceFiyatlariType();
            GrupDereceFiyatList = new SbtGrupDereceFiyatlariCI().DataYukle(yili);
            // Iterates the Tablo collection of the object DataYukle returned, one EMobil object
            // per entry.
            foreach (SbtGrupDereceFiyatlariTablo SbtGDFItem in GrupDereceFiyatList.Tablo)
            {
                EMobilCtvGrupDereceFiyatCL emGDF = new EMobilCtvGrupDereceFiyatCL();
                // Yili is set from the method parameter, not read from the source entry.
                emGDF.Yili = yili;
                emGDF.Grup = SbtGDFItem.Grup;
                // Exactly five degree prices are copied; the source type's fields DereceFiyati1 to
                // DereceFiyati5 map one to one.
                emGDF.DereceFiyati1 = SbtGDFItem.DereceFiyati1;
                emGDF.DereceFiyati2 = SbtGDFItem.DereceFiyati2;
                emGDF.DereceFiyati3 = SbtGDFItem.DereceFiyati3;
                emGDF.DereceFiyati4 = SbtGDFItem.DereceFiyati4;
                emGDF.DereceFiyati5 = SbtGDFItem.DereceFiyati5;
                EmobilGrupDereceFiyatList.Add(emGDF);
            }
            return EmobilGrupDereceFiyatList;
        }


        /// <summary>
        /// Static, so it can be called without an instance. The messages for 10111 to 10121 name
        /// the same lists the methods above return, in the same order.
        /// </summary>
        public static string HataAciklama(int pHataKodu)
        {
            string hatacik = "";

            if (pHataKodu == 10101) hatacik = "Sistem giriş hatası";
            if (pHataKodu == 10111) hatacik = "Bölge tanımlı değil";
            if (pHataKodu == 10112) hatacik = "Fiyat Grubu tanımlı değil";
            if (pHataKodu == 10113) hatacik = "Vergi Kalemi tanımlı değil";
            if (pHataKodu == 10114) hatacik = "Vergi Kalemi Fiyatları tanımlı değil";
            if (pHataKodu == 10115) hatacik = "Kullanim Türleri tanımlı değil";
            if (pHataKodu == 10116) hatacik = "İnşaat Maliyet Bedeli tanımlı değil";
            if (pHataKodu == 10117) hatacik = "Mahalleler  tanımlı değil";
            if (pHataKodu == 10118) hatacik = "Csbm veya Csbm Fiyatları tanımlı değil";
            if (pHataKodu == 10119) hatacik = "Arazi Tipleri  tanımlı değil";
            if (pHataKodu == 10120) hatacik = "Arazi Fiyatları tanımlı değil";
            if (pHataKodu == 10121) hatacik = "Ctv Grup Derece Fiyatları tanımlı değil";

            return hatacik;
        }
    }
}

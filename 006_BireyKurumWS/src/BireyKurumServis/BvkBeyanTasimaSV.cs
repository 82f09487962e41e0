/*
 * Handles moving a declaration (a BvkBeyan row) from one sicil to another and, for NumarataIle
 * declarations, from one address number to another. It also serves the lookups done before a move:
 * the region list, a sicil's name, an address text and the list of declarations to choose from.
 * Every public method first passes pType.ServisKontrol to ServisIstekIslemCI.IstekKontrol and
 * builds its reply in a new BvkBeyanTasimaType. A failed lookup sets IslemSonuc to true, puts a
 * message in IslemSonucAciklama and returns before any database write. BeyanTasima updates
 * BvkBeyan and may update NUMBAGIMSIZBOLUM and BVKTAHSILATMAKBUZBASLIK, then writes a
 * BVKBEYANTASIMA row, all tagged with one LOGISLEMNO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ServiceProcess;
using System.ServiceModel;
using Kent.Common;

using BireyKurum.Lib.CInterface;
using BelmeRo.WS.CIslem; 
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using BelmeRo.WS.Vt;
using Numarataj.Lib.CLib;
using Numarataj.Lib.CIslem;
using Numarataj.WS.CIslem;
using BelmeRo.Lib.Vt;
using System.ServiceModel.Channels;

namespace BireyKurum.WS.BireyKurumServis
{
    /// <summary>
    /// Holds no fields, so each call works only from its request object and the database.
    /// </summary>
    public class BvkBeyanTasimaSV : IBvkBeyanTasimaSV
    {
        /// <summary>
        /// Fills only BolgeListe, from SbtBolgeCI.Liste with the Kodu search type, 0 and an empty
        /// string as arguments; every other reply field keeps its default.
        /// </summary>
        public BvkBeyanTasimaType SabitYukleme(BvkBeyanTasimaType pType)
        {
            BvkBeyanTasimaType vd_Type = new BireyKurum.Lib.CInterface.BvkBeyanTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //Bolgeler tanıtım web servisten okundu
            vd_Type.BolgeListe = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().Liste(BelmeRo.Lib.CIstek.CDefteri.AramaTuru.Kodu, 0, "");

            return vd_Type;
        }

        /// <summary>
        /// Reads the sicil by SicilKodu and returns Adi and Soyadi, each passed through KentString,
        /// joined by one space; Adi "A" and Soyadi "B" give "A B".
        /// </summary>
        public BvkBeyanTasimaType SicilOku(BvkBeyanTasimaType pType)
        {
            BvkBeyanTasimaType vd_Type = new BireyKurum.Lib.CInterface.BvkBeyanTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilCL vd_BvkSicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);
            // When no record exists, SicilAdiSoyadi stays unset and only the message is filled.
            if (!vd_BvkSicilCL.KayitVarmi)
            {
                vd_Type.IslemSonuc = true;
                vd_Type.IslemSonucAciklama = "Sicil tanımlı değil";
                return vd_Type;
            }
            vd_Type.SicilAdiSoyadi = vd_BvkSicilCL.Adi.KentString() + " " + vd_BvkSicilCL.Soyadi.KentString();
            return vd_Type;
        }

        /// <summary>
        /// Resolves YeniAdresNo, not AdresNo, to a unit record and returns that record's SonucAdres
        /// text as YeniAdres.
        /// </summary>
        public BvkBeyanTasimaType AdresNoOku(BvkBeyanTasimaType pType)
        {
            BvkBeyanTasimaType vd_Type = new BireyKurum.Lib.CInterface.BvkBeyanTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            NumBagimsizBolumCL vd_NumBagimsizBolumCL = new NumBagimsizBolumCI().AdresNoOku(pType.YeniAdresNo);

            // The existence check runs after this step, so KayitVarmi is read from the object that
            // BagimsizBolumClassDuzenleme returns.
            vd_NumBagimsizBolumCL = new NumaratajCI().BagimsizBolumClassDuzenleme(vd_NumBagimsizBolumCL);
            if (!vd_NumBagimsizBolumCL.KayitVarmi)
            {
                vd_Type.IslemSonuc = true;
                vd_Type.IslemSonucAciklama = "Adres No tanımlı değil";
                return vd_Type;
            }
            vd_Type.YeniAdres = vd_NumBagimsizBolumCL.SonucAdres.KentString();

            return vd_Type;

        }

        
        /// <summary>
        /// Returns the declarations to choose from as a BEYANDETAY table in vd_Type.Data;
        /// IslemSekli picks the query, SicildekiAdreslere filtering by region and types with
        /// optional sicil, MahalleId and SokakId filters, AdreseGore requiring a sicil.
        /// </summary>
        public BvkBeyanTasimaType BeyanOku(BvkBeyanTasimaType pType)
        {
            BvkBeyanTasimaType vd_Type = new BireyKurum.Lib.CInterface.BvkBeyanTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Stays the newly built object when SicildekiAdreslere is used with SicilKodu 0 or
            // less; the sicil filter below is then added only if this object's Id is above zero.
            BvkSicilCL vd_BvkSicilCL = new BvkSicilCL();
            if(pType.IslemSekli == BtokIslemSekli.SicildekiAdreslere)
            {
                // In SicildekiAdreslere mode the sicil is optional: only a positive SicilKodu is
                // looked up, and an unknown one ends the call.
                if (pType.SicilKodu > 0)
                {
                    vd_BvkSicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);
                    if (!vd_BvkSicilCL.KayitVarmi)
                    {
                        vd_Type.IslemSonuc = true;
                        vd_Type.IslemSonucAciklama = "Sicil tanımlı değil";
                        return vd_Type;
                    }
                }
            }
            if (pType.IslemSekli == BtokIslemSekli.AdreseGore)
            {
                // In AdreseGore mode the sicil is looked up whatever SicilKodu holds, because the
                // query below filters on its Id.
                vd_BvkSicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);
                if (!vd_BvkSicilCL.KayitVarmi)
                {
                    vd_Type.IslemSonuc = true;
                    vd_Type.IslemSonucAciklama = "Sicil tanımlı değil";
                    return vd_Type;
                }
            }
            string vd_SQL = "";

            if (pType.IslemSekli == BtokIslemSekli.SicildekiAdreslere)
            {
                // The join chain BVKBEYAN to NUMBAGIMSIZBOLUM, NUMBINA, NUMCSBM and NUMMAHALLE
                // exists so the optional filters can test MH.ID and CS.ID. The type and region
                // conditions hang on the last ON clause, and since every join is inner they narrow
                // rows as a WHERE would. SIRA numbers the rows by ADRESNO, and ISLEMYAPILDIMI is a
                // constant 0 on each row.
                vd_SQL = @"SELECT ROW_NUMBER() OVER (ORDER BY BB.ADRESNO) SIRA, 0 ISLEMYAPILDIMI,B.ID, FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) AS ADRES, B.BEYANSIRA,B.SICILBEYANSIRA, B.NUMBAGIMSIZBOLUMID, B.BVKSICILID, B.BEYANSEKLI,
                         S.KODU SICILKODU, S.ADI||' '||S.SOYADI SICILADISOYADI,BB.ADRESNO
                         FROM BVKBEYAN B 
                         INNER JOIN (SELECT ID,KODU,ADI,SOYADI FROM BVKSICIL) S ON B.BVKSICILID=S.ID 
                         INNER JOIN (SELECT ID,ADRESNO,NUMBINAID FROM NUMBAGIMSIZBOLUM) BB ON B.NUMBAGIMSIZBOLUMID=BB.ID
                         INNER JOIN (SELECT ID,NUMCSBMID FROM NUMBINA) BN ON BB.NUMBINAID=BN.ID
                         INNER JOIN (SELECT ID,NUMMAHALLEID FROM NUMCSBM) CS ON BN.NUMCSBMID=CS.ID
                         INNER JOIN (SELECT ID FROM NUMMAHALLE) MH ON CS.NUMMAHALLEID=MH.ID                              
                           AND B.BEYANTIPI IN ( " + BeyanTipiListesi(pType.BeyanTipiler.KentString()) + @") 
                           AND B.SBTBOLGEID = " + pType.BolgeId.SqlKolonEkle() + @"
                           AND B.NUMBAGIMSIZBOLUMID = BB.ID
                           AND BB.NUMBINAID = BN.ID
                           AND BN.NUMCSBMID = CS.ID
                           AND CS.NUMMAHALLEID = MH.ID ";
                // Each optional filter is added only for a value above zero, so 0 means no filter;
                // MahalleId 5 with SokakId 0 adds only the MH.ID condition.
                if (vd_BvkSicilCL.Id > 0) vd_SQL = vd_SQL + " AND B.BVKSICILID = " + vd_BvkSicilCL.Id.SqlKolonEkle();
                if (pType.MahalleId > 0) vd_SQL = vd_SQL + " AND MH.ID = " + pType.MahalleId.SqlKolonEkle();
                if (pType.SokakId > 0) vd_SQL = vd_SQL + " AND CS.ID = " + pType.SokakId.SqlKolonEkle();
                // A leading space is needed here because an optional filter may end the
                // previous fragment without whitespace.
                vd_SQL = vd_SQL + " ORDER BY BB.ADRESNO, B.BEYANSIRA";
            }
            if (pType.IslemSekli == BtokIslemSekli.AdreseGore)
            {
                // Joins only BVKSICIL and NUMBAGIMSIZBOLUM, so MahalleId and SokakId play no part
                // here. The sicil, type and region conditions sit on the second inner join and act
                // as filters. Rows are ordered by BEYANSIRA, while SIRA still numbers them by
                // ADRESNO.
                vd_SQL = @"SELECT ROW_NUMBER() OVER (ORDER BY BB.ADRESNO) SIRA,0 ISLEMYAPILDIMI,B.ID, FN_NUMADRES(B.NUMBAGIMSIZBOLUMID) AS ADRES, B.BEYANSIRA,B.SICILBEYANSIRA, B.NUMBAGIMSIZBOLUMID, B.BVKSICILID, B.BEYANSEKLI,
                             S.KODU SICILKODU, S.ADI||' '||S.SOYADI SICILADISOYADI,BB.ADRESNO
                              FROM BVKBEYAN B 
                              INNER JOIN (SELECT ID,KODU,ADI,SOYADI FROM BVKSICIL) S ON B.BVKSICILID=S.ID 
                              INNER JOIN (SELECT ID,ADRESNO FROM NUMBAGIMSIZBOLUM) BB ON B.NUMBAGIMSIZBOLUMID=BB.ID
                              AND B.BVKSICILID = " + vd_BvkSicilCL.Id.SqlKolonEkle() + @"
                              AND B.BEYANTIPI IN ( " + BeyanTipiListesi(pType.BeyanTipiler.KentString()) + @") 
                              AND SBTBOLGEID = " + pType.BolgeId.SqlKolonEkle() + @"  
                              ORDER BY BEYANSIRA";
            }
            // The result is renamed BEYANDETAY before it is added, so callers find it in Data by
            // that name.
            DataTable vd_Dt = VtIslem.ExecuteReader(vd_SQL);
            vd_Dt.TableName = "BEYANDETAY";
            vd_Type.Data.Tables.Add(vd_Dt);

            return vd_Type;
        }

        /// <summary>
        /// Builds the body of an SQL IN list from a comma-separated string. Each piece is trimmed
        /// of spaces and then of single quotes, and empty pieces are dropped. Numeric pieces go
        /// through the long overload of SqlKolonEkle and the rest through the string overload. For
        /// "1, '2',,X" the pieces are 1 and 2 as numbers and X as text, and a null or blank input
        /// gives an empty string.
        /// </summary>
        private static string BeyanTipiListesi(string pBeyanTipiler)
        {
            List<string> vd_Liste = new List<string>();
            foreach (string vd_Parca in (pBeyanTipiler ?? "").Split(','))
            {
                // Spaces are trimmed first so that a quoted value with spaces around it, such as "
                // '3' ", loses both its spaces and its quotes and becomes 3.
                string vd_Deger = vd_Parca.Trim().Trim('\'');
                if (vd_Deger == "") continue;
                long vd_Sayi;
                if (long.TryParse(vd_Deger, out vd_Sayi)) vd_Liste.Add(vd_Sayi.SqlKolonEkle());
                else vd_Liste.Add(vd_Deger.SqlKolonEkle());
            }
            return string.Join(",", vd_Liste);
        }



        /// <summary>
        /// Moves declaration BeyanId from sicil SicilKodu to YeniSicilKodu, and for NumarataIle
        /// declarations from AdresNo to YeniAdresNo. It checks the date, the declaration, both
        /// sicils and, for NumarataIle, both addresses before any write. It then works out new
        /// order numbers, updates the declaration and the rows linked to it, and ends with an audit
        /// row.
        /// </summary>
        public BvkBeyanTasimaType BeyanTasima(BvkBeyanTasimaType pType)
        {
            BvkBeyanTasimaType vd_Type = new BireyKurum.Lib.CInterface.BvkBeyanTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // The current time's ticks become one log number shared by every row this call writes,
            // so all its changes carry the same LOGISLEMNO.
            string vd_LogIslemNo = System.DateTime.Now.Ticks.KentString();

            // IslemTarihi is only checked here and later stored in BVKBEYANTASIMA; it does not
            // change the moved declaration.
            if (!pType.IslemTarihi.KentIsDate())
            {
                vd_Type.IslemSonuc = true;
                vd_Type.IslemSonucAciklama = "Tarih tanımlı değil";
                return vd_Type;
            }

            BvkBeyanCL vd_BvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!vd_BvkBeyanCL.KayitVarmi)
            {
                vd_Type.IslemSonuc = true;
                vd_Type.IslemSonucAciklama = "Taşınacak beyan tanımlı değil";
                return vd_Type;
            }
            //Eski Sicil 
            BvkSicilCL vd_BvkSicilCLEski = new BvkSicilCI().OkuKey(pType.SicilKodu);
            if (!vd_BvkSicilCLEski.KayitVarmi)
            {
                vd_Type.IslemSonuc = true;
                vd_Type.IslemSonucAciklama = "Sicil tanımlı değil";
                return vd_Type;
            }
            //Yeni Sicil
            BvkSicilCL vd_BvkSicilCLYeni = new BvkSicilCI().OkuKey(pType.YeniSicilKodu);
            if (!vd_BvkSicilCLYeni.KayitVarmi)
            {
                vd_Type.IslemSonuc = true;
                vd_Type.IslemSonucAciklama = "Taşınacak Sicil tanımlı değil";
                return vd_Type;
            }

            // NumarataSz declarations have only a sicil to change, so equal codes leave nothing to
            // move.
            if (vd_BvkBeyanCL.BeyanSekli == BtokBeyanSekli.NumarataSz)
            {
                if (pType.SicilKodu == pType.YeniSicilKodu)
                {
                    vd_Type.IslemSonuc = true;
                    vd_Type.IslemSonucAciklama = "Sicil kodları eşit, taşıma yapılamaz";
                    return vd_Type;
                }
            }

            // NumarataIle declarations are refused only when both the sicil code and the address
            // number are unchanged; a change in either one is enough.
            if (vd_BvkBeyanCL.BeyanSekli == BtokBeyanSekli.NumarataIle)
            {
                if (pType.SicilKodu == pType.YeniSicilKodu && pType.AdresNo == pType.YeniAdresNo)
                {
                    vd_Type.IslemSonuc = true;
                    vd_Type.IslemSonucAciklama = "Sicil ve Adresler birbirine eşit islem yapılamaz";
                    return vd_Type;
                }
            }

            //Eski adres
            NumBagimsizBolumCL vd_NumBagimsizBolumCLEski = new NumBagimsizBolumCL();
            //Yeni Adres
            NumBagimsizBolumCL vd_NumBagimsizBolumCLYeni = new NumBagimsizBolumCL();


            // Addresses are read only for NumarataIle; otherwise both unit objects stay newly
            // built, and their Id and AdresNo are what the audit row records.
            if (vd_BvkBeyanCL.BeyanSekli == BtokBeyanSekli.NumarataIle)
            {
                vd_NumBagimsizBolumCLEski = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
                vd_NumBagimsizBolumCLEski = new NumaratajCI().BagimsizBolumClassDuzenleme(vd_NumBagimsizBolumCLEski);
                if (!vd_NumBagimsizBolumCLEski.KayitVarmi)
                {
                    vd_Type.IslemSonuc = true;
                    vd_Type.IslemSonucAciklama = "Adres No tanımlı değil";
                    return vd_Type;
                }

                vd_NumBagimsizBolumCLYeni = new NumBagimsizBolumCI().AdresNoOku(pType.YeniAdresNo);
                vd_NumBagimsizBolumCLYeni = new NumaratajCI().BagimsizBolumClassDuzenleme(vd_NumBagimsizBolumCLYeni);
                if (!vd_NumBagimsizBolumCLYeni.KayitVarmi)
                {
                    vd_Type.IslemSonuc = true;
                    vd_Type.IslemSonucAciklama = "Taşınacak Adres No tanımlı değil";
                    return vd_Type;
                }
            }

            // vd_BvkSicilIdDegisken ends as the new sicil's Id in both modes.
            // vd_YeniNumBagimsizBolumIdYeni, written to HEDEFID, is the new unit Id for
            // NumarataIle but the new sicil Id for NumarataSz. vd_EMLAKCSBMId keeps the
            // declaration's DetayKod and is written back unchanged.
            long vd_BvkSicilIdDegisken = 0;
            long vd_YeniNumBagimsizBolumIdYeni = 0;
            long vd_EMLAKCSBMId = vd_BvkBeyanCL.DetayKod;

            if (vd_BvkBeyanCL.BeyanSekli == BtokBeyanSekli.NumarataIle)
            {
                vd_YeniNumBagimsizBolumIdYeni = vd_NumBagimsizBolumCLYeni.Id;
                vd_BvkSicilIdDegisken = vd_BvkSicilCLYeni.Id;
            }

            if (vd_BvkBeyanCL.BeyanSekli == BtokBeyanSekli.NumarataSz)
            {
                vd_YeniNumBagimsizBolumIdYeni = vd_BvkSicilCLYeni.Id;
                vd_BvkSicilIdDegisken = vd_BvkSicilCLYeni.Id;
            }

            // BEYANSIRA keeps its current value unless the old and new unit Ids differ. In that
            // case it becomes the last number from OkuSonBeyanSira for this region, mode, target,
            // DetayKod and type, plus one; a last value of 14 gives 15.
            long vd_YeniNumBagimsizBolumIdEski = vd_BvkBeyanCL.BeyanSira.KentLong();
            if (vd_NumBagimsizBolumCLEski.Id != vd_NumBagimsizBolumCLYeni.Id)
            {
                vd_YeniNumBagimsizBolumIdEski = new BvkBeyanCI().OkuSonBeyanSira(vd_BvkBeyanCL.BolgeId, vd_BvkBeyanCL.BeyanSekli, vd_YeniNumBagimsizBolumIdYeni, vd_EMLAKCSBMId, vd_BvkBeyanCL.BeyanTipi); //Tüm icmallerdeki son sira no
                vd_YeniNumBagimsizBolumIdEski = vd_YeniNumBagimsizBolumIdEski + 1;
            }

            // SICILBEYANSIRA keeps its value while the sicil Id is unchanged; otherwise it is the
            // new sicil's last number from OkuSonSicilBeyanSira plus one.
            long vd_SicilBeyanSiraEski = vd_BvkBeyanCL.SicilBeyanSira.KentLong();
            if (vd_BvkSicilCLEski.Id != vd_BvkSicilCLYeni.Id)
            {
                vd_SicilBeyanSiraEski = new BvkBeyanCI().OkuSonSicilBeyanSira(vd_BvkBeyanCL.BolgeId, vd_BvkSicilCLYeni.Id, vd_BvkBeyanCL.BeyanTipi); //Tüm icmallerdeki son sira no
                vd_SicilBeyanSiraEski = vd_SicilBeyanSiraEski + 1;
            }

            string vd_SQL = "";
            if (vd_BvkBeyanCL.BeyanSekli == BtokBeyanSekli.NumarataIle)
            {
                // A changed address number moves target, unit, both order numbers and sicil in one
                // update, and the new unit's EMLAKFIYATCSBMID is then worked out again.
                if (pType.AdresNo != pType.YeniAdresNo)
                {
                    vd_SQL = @"Update BvkBeyan Set 
                       HEDEFID = " + vd_YeniNumBagimsizBolumIdYeni.SqlKolonEkle() + @",
                       DETAYKOD = " + vd_EMLAKCSBMId.SqlKolonEkle() + @",
                       BEYANSIRA = " + vd_YeniNumBagimsizBolumIdEski.SqlKolonEkle() + @",
                       SICILBEYANSIRA = " + vd_SicilBeyanSiraEski.SqlKolonEkle() + @",
                       BVKSICILID = " + vd_BvkSicilIdDegisken.SqlKolonEkle() + @",
                       NUMBAGIMSIZBOLUMID = " + vd_YeniNumBagimsizBolumIdYeni.SqlKolonEkle() + @",
                       LOGISLEMNO = " + vd_LogIslemNo.SqlKolonEkle() + @",
                       SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",
                       SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + @"
                       WHERE ID = " + vd_BvkBeyanCL.Id.SqlKolonEkle();
                    VtIslem.ExecuteNonQuery(vd_SQL);


                    //adresten cs.bm guncellemesi

                    vd_SQL = @"SELECT BB.ID, B.ADA,B.PARSEL,B.NUMCSBMID,BB.EMLAKFIYATCSBMID,nvl(E.NUMCSBMID,0) FIYATCSBMID FROM NUMBAGIMSIZBOLUM BB 
                            INNER JOIN NUMBINA B ON BB.NUMBINAID=B.ID 
                            LEFT JOIN EMLAKCSBMADAPARSEL E ON B.ADA=E.TAPUMUDADA AND B.PARSEL=E.TAPUMUDPARSEL
                            WHERE BB.ID=" + vd_YeniNumBagimsizBolumIdYeni.SqlKolonEkle();
                    // The query reads the new unit's building ADA and PARSEL and left-joins
                    // EMLAKCSBMADAPARSEL on them, with nvl turning a missing match into
                    // FIYATCSBMID 0. Rows[0] assumes the unit exists, which was checked above.
                    DataTable vd_NUMBagimsizBolumDt = VtIslem.ExecuteReader(vd_SQL);
                    long vd_NUMCSBMId = vd_NUMBagimsizBolumDt.Rows[0]["FIYATCSBMID"].KentLong();
                    // A matching parcel entry wins, and only a 0 from it falls back to the
                    // building's NUMCSBMID; FIYATCSBMID 0 with NUMCSBMID 42 stores 42.
                    if (vd_NUMCSBMId == 0) vd_NUMCSBMId = vd_NUMBagimsizBolumDt.Rows[0]["NUMCSBMID"].KentLong();
                    
                    vd_SQL = @"Update NUMBAGIMSIZBOLUM Set                       
                                EMLAKFIYATCSBMID = " + vd_NUMCSBMId.ToString() + @",
                                LOGISLEMNO = " + vd_LogIslemNo.SqlKolonEkle() + @",
                                SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",
                                SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + @"
                                WHERE ID = " + vd_YeniNumBagimsizBolumIdYeni.SqlKolonEkle();
                    VtIslem.ExecuteNonQuery(vd_SQL);
                }
                // With the same address number only the sicil side changes, so BEYANSIRA, HEDEFID
                // and the unit stay as they are.
                if (pType.AdresNo == pType.YeniAdresNo)
                {
                    vd_SQL = @"Update BvkBeyan Set                        
                       SICILBEYANSIRA = " + vd_SicilBeyanSiraEski.SqlKolonEkle() + @",
                       BVKSICILID = " + vd_BvkSicilIdDegisken.SqlKolonEkle() + @",
                       LOGISLEMNO = " + vd_LogIslemNo.SqlKolonEkle() + @",
                       SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",
                       SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + @"        
                       WHERE ID = " + vd_BvkBeyanCL.Id.SqlKolonEkle();
                    VtIslem.ExecuteNonQuery(vd_SQL);
                }
            }
            if (vd_BvkBeyanCL.BeyanSekli == BtokBeyanSekli.NumarataSz)
            {
                // A NumarataSz declaration is moved to the new sicil and cut loose from any unit
                // by setting NUMBAGIMSIZBOLUMID to null, with HEDEFID holding the new sicil Id.
                if (pType.SicilKodu != pType.YeniSicilKodu)
                {
                    vd_SQL = @"Update BvkBeyan Set 
                       HEDEFID = " + vd_YeniNumBagimsizBolumIdYeni.SqlKolonEkle() + @",
                       DETAYKOD = " + vd_EMLAKCSBMId.SqlKolonEkle() + @",
                       BEYANSIRA = " + vd_YeniNumBagimsizBolumIdEski.SqlKolonEkle() + @",
                       SICILBEYANSIRA = " + vd_SicilBeyanSiraEski.SqlKolonEkle() + @",
                       BVKSICILID = " + vd_BvkSicilIdDegisken.SqlKolonEkle() + @",
                       NUMBAGIMSIZBOLUMID = null,
                       LOGISLEMNO = " + vd_LogIslemNo.SqlKolonEkle() + @",
                       SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",
                       SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + @"  
                      WHERE ID = " + vd_BvkBeyanCL.Id.SqlKolonEkle();
                }
                // Equal sicil codes were refused earlier for NumarataSz, so the update above has
                // been built by the time this runs.
                VtIslem.ExecuteNonQuery(vd_SQL);
            }


            //BVKTAHSILATMAKBUZBASLIK 
            //pType.SicilKodu != pType.YeniSicilKodu TCKN gncellemesi

            if (pType.SicilKodu != pType.YeniSicilKodu)
            {
                // Accrual details are found through the V_BVKTAHAKKUKDETAY view by BVKBEYANID; a
                // declaration with none leaves all receipt headers untouched.
                vd_SQL = @"SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=" + vd_BvkBeyanCL.Id.SqlKolonEkle();
                DataTable vd_BvkTahakkukDetayDt = VtIslem.ExecuteReader(vd_SQL);

                foreach (DataRow item in vd_BvkTahakkukDetayDt.Rows)
                {
                    vd_SQL = @"SELECT BVKTAHSILATMAKBUZBASLIKID FROM BVKTAHSILATMAKBUZDETAY WHERE BVKTAHAKKUKDETAYID=" + item["BVKTAHAKKUKDETAYID"].KentLong().SqlKolonEkle();
                    DataTable vd_TahMakbuzBasDt = VtIslem.ExecuteReader(vd_SQL);
                    // Every receipt header per accrual detail is updated.
                    foreach (DataRow vd_TahMakbuzBasDr in vd_TahMakbuzBasDt.Rows)
                    {
                        // The header Id comes from column 0, the only column the query above
                        // selects.
                        vd_SQL = @"UPDATE BVKTAHSILATMAKBUZBASLIK
                               SET BVKSICILID= " + vd_BvkSicilIdDegisken.SqlKolonEkle() + @",
                               LOGISLEMNO = " + vd_LogIslemNo.SqlKolonEkle() + @",
                               SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",
                               SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + @" 
                           WHERE ID = " + vd_TahMakbuzBasDr[0].KentLong().SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(vd_SQL);
                    }
                }

            }

            // Hour and minute come from the server clock at this point, not from IslemTarihi or
            // ServisKontrol.SistemTarih.
            int vd_Saat = System.DateTime.Now.Hour.KentInt();
            int vd_Dakika = System.DateTime.Now.Minute.KentInt();

            KentIdReturn vd_VtId = new KentIdReturn();
            // The audit row is filled by an UPDATE on the Id that VtDorlezaId returns in PkValue,
            // so that call must leave a BVKBEYANTASIMA row with this Id in place.
            vd_VtId = VtIslem.VtDorlezaId("BVKBEYANTASIMA", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, null);
            long vd_TasimaId = vd_VtId.PkValue;

            // Old and new sicil, unit, address number and BEYANSIRA are stored side by side, and
            // BEYANSIRAYENI takes the value worked out above. ILKKAYITTARIHI gets IslemTarihi
            // while SONKAYITTARIHI gets SistemTarih, and LINKID is fixed at 0.
            vd_SQL = @"Update BVKBEYANTASIMA Set 
                      BVKBEYANID = " + pType.BeyanId.SqlKolonEkle() + @",
                      BEYANTIPI = " + pType.BeyanTipi.SqlKolonEkle() + @",
                      ISLEMTARIHI = " + pType.IslemTarihi.SqlKolonEkle() + @",  
                      SAAT = " + vd_Saat.SqlKolonEkle() + @",  
                      DAKIKA = " + vd_Dakika.SqlKolonEkle() + @",  
                      SICILIDESKI = " + vd_BvkSicilCLEski.Id.SqlKolonEkle() + @",
                      SICILKODUESKI = " + vd_BvkSicilCLEski.Kodu.SqlKolonEkle() + @",
                      NUMBAGIMSIZBOLUMIDESKI = " + vd_NumBagimsizBolumCLEski.Id.SqlKolonEkle() + @",
                      ADRESNOESKI = " + vd_NumBagimsizBolumCLEski.AdresNo.SqlKolonEkle() + @",   
                      BEYANSIRAESKI = " + vd_BvkBeyanCL.BeyanSira.SqlKolonEkle() + @",     
                      SICILIDYENI = " + vd_BvkSicilCLYeni.Id.SqlKolonEkle() + @",      
                      SICILKODUYENI = " + vd_BvkSicilCLYeni.Kodu.SqlKolonEkle() + @",       
                      NUMBAGIMSIZBOLUMIDYENI = " + vd_NumBagimsizBolumCLYeni.Id.SqlKolonEkle() + @",       
                      ADRESNOYENI = " + vd_NumBagimsizBolumCLYeni.AdresNo.SqlKolonEkle() + @",       
                      BEYANSIRAYENI = " + vd_YeniNumBagimsizBolumIdEski.SqlKolonEkle() + @",       
                      ILKKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",       
                      ILKKAYITTARIHI = " + pType.IslemTarihi.SqlKolonEkle() + @",       
                      SONKAYITKULLANICIID = " + pType.ServisKontrol.KullaniciId.SqlKolonEkle() + @",       
                      SONKAYITTARIHI = " + pType.ServisKontrol.SistemTarih.SqlKolonEkle() + @",  
                      LOGISLEMNO = " + vd_LogIslemNo.SqlKolonEkle() + @",
                      LINKID = 0 
                     WHERE ID = " + vd_TasimaId.SqlKolonEkle();
            VtIslem.ExecuteNonQuery(vd_SQL);



            // On success IslemSonuc and its message are left as the new object had them.
            return vd_Type;
        }


    }
}

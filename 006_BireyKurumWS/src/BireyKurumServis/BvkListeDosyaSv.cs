/*
 * Builds list queries over declaration (beyan) and file-number records and returns the results as
 * named tables inside a new DosyaListesiType. Each method first passes the request's ServisKontrol
 * to ServisIstekIslemCI.IstekKontrol. It then builds an SQL string from a fixed base filter, adds
 * AND clauses only for criteria that are positive numbers or non-empty text, runs it through
 * VtIslem.ExecuteReader and adds the resulting DataTable to oType.Data. BeyanOku instead loads one
 * record through BvkBeyanCI. DosyaNoArama reads the general parameters first, and any of four
 * Ortakmi flags replaces the caller's BolumTipi and BeyanTipi with 1 and 0.
 */
using System;
using System.Data;
using System.Transactions;

using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using Kent.Common;

namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkListeDosyaSv : IBvkListeDosyaSV
    {
        /// <summary>
        /// Lists one sicil's declarations for one BolumTipi. DURUM is 'PASİF' when BEYANKAPANMISMI
        /// is 1, 'AKTİF' when it is 0, and null for any other value. The LEFT JOIN keeps
        /// declarations that have no independent unit; their ADRESNO is null.
        /// </summary>
        public DosyaListesiType BeyanDoldur(DosyaListesiType gType)
        {
            DosyaListesiType oType = new DosyaListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            String _SQL = string.Empty;
            _SQL = @"SELECT N.ADRESNO,V.BVKBEYANID,V.BEYANSIRA,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,V.BEYANTARIHI,FN_BVKBEYANTIPIADI(V.BEYANTIPI) BEYANTURUADI,
                        CASE v.BEYANKAPANMISMI
                        WHEN 1 THEN 'PASİF'
                        WHEN 0 THEN 'AKTİF'
                        END DURUM,V.BEYANKAPANISTARIHI FROM V_BVKBEYAN V
                        LEFT JOIN NUMBAGIMSIZBOLUM N ON V.NUMBAGIMSIZBOLUMID=N.ID
                        WHERE V.SICILKODU=" + SqlVtIslem.SqlKolonEkle(gType.SicilKodu)+ @" 
                       AND BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(gType.BolumTipi) ;

            // A BeyanTipi of 0 or less adds no filter, so every declaration type is listed.
            if (gType.BeyanTipi > 0)
            {
                _SQL += " AND V.BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(gType.BeyanTipi); ;
            }
           
                // ORDER BY is added after every optional filter because it has to close the
                // statement.
                _SQL += " ORDER BY N.ADRESNO,V.BEYANTIPI, V.SICILBEYANSIRA";

                DataTable _dt = new DataTable();
                _dt = VtIslem.ExecuteReader(_SQL);
                // Callers read the result by this table name.
                _dt.TableName = "BEYANLAR";
                oType.Data.Tables.Add(_dt);

                return oType;
        }


        /// <summary>
        /// Searches file numbers in one BolumTipi, and every other criterion is optional. Any
        /// filter on an S column also drops file numbers with no matching sicil, because those
        /// columns are null on such rows.
        /// </summary>
        public DosyaListesiType DosyaNoDoldur(DosyaListesiType gType)
        {
            DosyaListesiType oType = new DosyaListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            String _SQL = string.Empty;
            _SQL = @" SELECT D.DOSYANO,S.ID,S.KODU,S.UNVANI,S.ADI||' '|| S.SOYADI ADSOYAD,S.VERGINO,S.TCKIMLIKNO
                        FROM BVKSICILDOSYANO D
                        LEFT JOIN BVKSICIL S ON D.BVKSICILID=S.ID   WHERE D.BOLUMTIPI= " + SqlVtIslem.SqlKolonEkle(gType.BolumTipi);

            if (gType.BeyanTipi > 0)
            {
                _SQL += " AND D.BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(gType.BeyanTipi); ;
            }
            
            if (gType.SicilKodu > 0)
            {
                _SQL += " AND S.KODU=" + SqlVtIslem.SqlKolonEkle(gType.SicilKodu); ;
            }
            if (gType.TCKimlikNo > 0)
            {
                _SQL += " AND S.TCKIMLIKNO=" + SqlVtIslem.SqlKolonEkle(gType.TCKimlikNo); ;
            }
            // Text filters match as substrings against ADI||' '||SOYADI. For example, ADI 'Ali'
            // and SOYADI 'Veli' give 'Ali Veli', which the input "li Ve" matches. Single quotes
            // are doubled so the input stays inside the SQL literal.
            if (gType.SicilAdSoyad!="")
            {
                _SQL += " AND S.ADI||' '||S.SOYADI LIKE '%"+Kent.Common.ObjeDonustur.KentString(gType.SicilAdSoyad).Replace("'", "''")+"%'"; 
            }
           
            
            if (gType.Unvan!="")
            {
                _SQL += " AND S.UNVANI LIKE '%"+Kent.Common.ObjeDonustur.KentString(gType.Unvan).Replace("'", "''")+"%'";
            }
            
            if (gType.VergiNo > 0)
            {
                _SQL += " AND S.VERGINO=" + SqlVtIslem.SqlKolonEkle(gType.VergiNo); ;
            }
            if (gType.DosyaNo > 0)
            {
                _SQL += " AND D.DOSYANO=" + SqlVtIslem.SqlKolonEkle(gType.DosyaNo); ;
            }

            
            _SQL += " ORDER BY D.DOSYANO";
                       DataTable _dt = new DataTable();
            _dt = VtIslem.ExecuteReader(_SQL);
            _dt.TableName = "LISTE";
            oType.Data.Tables.Add(_dt);

            return oType;
        }

        /// <summary>
        /// Loads the declaration with BeyanId into oType.Beyan.
        /// </summary>
        public DosyaListesiType  BeyanOku(DosyaListesiType pType)
        {
             DosyaListesiType oType = new DosyaListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            oType.Beyan  = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.BeyanId);
            // When no record exists, the result carries IslemSonuc true and the text "Beyan
            // tanımsız". When a record is found, both fields keep their defaults.
            if (!oType.Beyan.KayitVarmi)
            {
                oType.IslemSonuc = true;
                oType.IslemSonucAciklama = "Beyan tanımsız";
                return  oType;
            }
         
            return oType;
        }

        /// <summary>
        /// Reads the general parameters before the request check. Example: the caller sends
        /// BolumTipi 3 and BeyanTipi 2, and GenelDosyaNoOrtakmi is true; the query then filters
        /// BOLUMTIPI=1 AND BEYANTIPI=0.
        /// </summary>
        public DosyaListesiType DosyaNoArama(DosyaListesiType gType)
        {
            BvkGenelParametreCL BvkGenelPrm = new BvkGenelParametreCI().Oku();
            int _BeyanTip = gType.BolumTipi;
            int _BeyanTur = gType.BeyanTipi;
            if (ObjeDonustur.KentBool(BvkGenelPrm.CtvDosyaNoOrtakmi))
            {
                _BeyanTip = 1;
                _BeyanTur = 0;
                
            }
            if (ObjeDonustur.KentBool(BvkGenelPrm.ReklamDosyaNoOrtakmi))
            {
                _BeyanTip = 1;
                _BeyanTur =0;

            }
            if (ObjeDonustur.KentBool(BvkGenelPrm.KiraDosyaNoOrtakmi))
            {
                _BeyanTip = 1;
                _BeyanTur = 0;
            }
            if (ObjeDonustur.KentBool(BvkGenelPrm.GenelDosyaNoOrtakmi))
            {
                _BeyanTip = 1;
                _BeyanTur = 0;
            }
           // ****************************************************
            DosyaListesiType oType = new DosyaListesiType();
            ServisIstekIslemCI.IstekKontrol(gType.ServisKontrol);
            String _SQL = string.Empty;
            _SQL = @" SELECT D.DOSYANO,S.ID,S.KODU
                        FROM BVKSICILDOSYANO D
                        LEFT JOIN BVKSICIL S ON D.BVKSICILID=S.ID   WHERE D.BOLUMTIPI= " + SqlVtIslem.SqlKolonEkle(_BeyanTip); 
            // Unlike DosyaNoDoldur, the BEYANTIPI filter is always applied, so a value of 0
            // matches only rows stored with 0.
            _SQL += " AND D.BEYANTIPI=" + SqlVtIslem.SqlKolonEkle(_BeyanTur);

             // Without a positive DosyaNo, every file number in the chosen section and type is
             // returned.
             if (gType.DosyaNo > 0)
            {
                _SQL += " AND D.DOSYANO=" + SqlVtIslem.SqlKolonEkle(gType.DosyaNo); ;
            }
          
                       DataTable _dt = new DataTable();
            _dt = VtIslem.ExecuteReader(_SQL);
            _dt.TableName = "LISTE";
            oType.Data.Tables.Add(_dt);

            return oType;
        }

         

      

    }
}

/*
 * Serves map data for the numbering screens through a System.ServiceModel contract. Each method
 * takes a MaksHaritaType request, passes its ServisKontrol to IstekKontrol, and builds a new
 * MaksHaritaType whose Data set holds the tables it found. Local numbering records are read first
 * (general parameter, mahalle, CSBM or building). Their KpsKodu or BinaNo values then become
 * filters on the MAKS geometry tables. The methods share no state, and their inputs follow one
 * hierarchy: a mahalle id yields CSBM rows, a CSBM id yields building rows, and a building id
 * yields that building's geometry.
 */
using System.ServiceModel;
using Numarataj.Lib.CInterface;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CLib;
using BelmeRo.WS.Vt;

namespace Numarataj.WS.NumaratajServis
{
    public class MaksHaritaSV : IMaksHaritaSV
    {

        #region Genel Parametreleri Oku
        public MaksHaritaType GenelParametreOkuId(MaksHaritaType pType)
        {
            MaksHaritaType tipType = new MaksHaritaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //Param Ekran Default Olarak Doldur
            tipType.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);
            // This must follow the parameter read, because the mahalle list is filtered by the
            // NumKoyId stored on that record; the other arguments are passed as 0 and empty
            // strings.
            System.Data.DataTable dtMahalle = new NumMahalleCI().MahalleDoldur(0, "", tipType.genelParametre.NumKoyId, "");
            tipType.Data.Tables.Add(dtMahalle);
            return tipType;
        }

        #endregion

        #region Mahalle Csbm

        public MaksHaritaType NumCsbmOkuId(MaksHaritaType pType)
        {

            MaksHaritaType tipType = new MaksHaritaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The local mahalle is read only for its KpsKodu, which is matched against
            // MAKSMAHALLE.KIMLIKNO. Rows without GEOM are left out, so this table can be empty for
            // a mahalle that has no stored geometry.
            NumMahalleCL NumMahalleCL = new NumMahalleCI().OkuId(pType.NumMahalleId);
            string str = @"Select KIMLIKNO, GEOM FROM MAKSMAHALLE WHERE GEOM IS NOT NULL  AND KIMLIKNO = "+ NumMahalleCL.KpsKodu.ToString();
            System.Data.DataTable dtMahalle = VtIslem.ExecuteReader(str);
            dtMahalle.TableName = "MAKSMAHALLE";
            tipType.Data.Tables.Add(dtMahalle);

            // The second table is the CSBM list of the same mahalle, filled by the local id rather
            // than by the KpsKodu.
            dtMahalle = new NumCsbmCI().CsmbDoldur(0, "", pType.NumMahalleId, "");
            tipType.Data.Tables.Add(dtMahalle);

            return tipType;
        }
        #endregion

        #region Sokak 
        public MaksHaritaType NumBinaOkuId(MaksHaritaType pType)
        {

            MaksHaritaType tipType = new MaksHaritaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            // The CSBM record supplies two codes for the MAKS query: its parent mahalle's KpsKodu,
            // matched to M.KIMLIKNO, and its own KpsKodu, matched to YY.UAVTKODU. The WHERE tests
            // on those columns and on YT.GEOM drop any rows where the left joins found nothing.
            NumCsbmCL NumCsbmCL = new NumCsbmCI().OkuId(pType.NumCsbmId);



            //Binalari Doldur.
            string str = @"SELECT  M.KIMLIKNO MAHALEKODU, M.AD MAHALLEADI,YY.UAVTKODU  SOKKAKKODU,Y.AD SOKAKAD, YT.GEOM     
                             FROM MAKSMAHALLE  M
                       LEFT JOIN MAKSYOLORTAHATYON YY ON M.GUID = YY.MAHALLEID
                       LEFT JOIN MAKSYOLORTAHAT YT ON YT.GUID = YY.YOLORTAHATID
                       LEFT JOIN MAKSYOL Y ON Y.GUID = YT.YOLID
                       WHERE YT.GEOM IS NOT NULL" +
                            "  AND M.KIMLIKNO="+ NumCsbmCL.MahalleBilgi.KpsKodu.ToString()+
                            " AND YY.UAVTKODU= " +  NumCsbmCL.KpsKodu.ToString();
            System.Data.DataTable dtMahalle = VtIslem.ExecuteReader(str);
            dtMahalle.TableName = "MAKSYOLORTAHAT";
            tipType.Data.Tables.Add(dtMahalle);

            // Builds the building list of the CSBM from the local NUMBINA table, keyed by the
            // request's NumCsbmId. DISKAPINO is returned under the name ADI, rows are ordered by
            // KPSKODU, and ID>0 excludes zero and negative ids.
            str = "SELECT ID,DISKAPINO ADI  FROM NUMBINA BN  WHERE   BN.ID>0  AND BN.NUMCSBMID= " + pType.NumCsbmId.ToString() + " ORDER BY BN.KPSKODU";
            dtMahalle = VtIslem.ExecuteReader(str);
            dtMahalle.TableName = "NUMBINA";
            tipType.Data.Tables.Add(dtMahalle);
            
            return tipType;
        }
        #endregion

        #region NumAgimsizBolum
        public MaksHaritaType NumagimsizBolumID(MaksHaritaType pType)
        {

            MaksHaritaType tipType = new MaksHaritaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The building record supplies three filters: its CSBM's mahalle KpsKodu, its CSBM's
            // KpsKodu, and its own BinaNo, matched to N.KIMLIKNO. YAPI and DIGERYAPI geometries
            // come through left joins, so YAPIGEOM or DYAPIGEOM is null when the numbering point
            // has no linked structure of that kind.
            NumBinaCL NumBinaCL = new NumBinaCI().OkuId(pType.NumBinaId);

            //Bina Belirleme Işlemi.
            string str = @"SELECT   M.KIMLIKNO MAHALEKODU, M.AD MAHALLEADI,YY.UAVTKODU  SOKKAKKODU,Y.AD SOKAKAD, N.KIMLIKNO   BINANO,N.GEOM , N.GEOM ,YA.GEOM YAPIGEOM ,DYA.GEOM DYAPIGEOM , N.YAPIID,N.DIGERYAPIID
                      FROM MAKSMAHALLE  M
                           LEFT JOIN MAKSYOLORTAHATYON YY ON M.GUID = YY.MAHALLEID
                           LEFT JOIN MAKSYOLORTAHAT YT ON YT.GUID = YY.YOLORTAHATID
                           LEFT JOIN MAKSYOL Y ON Y.GUID = YT.YOLID
                           LEFT JOIN MAKSNUMARATAJ N ON YY.GUID = N.YOLORTAHATYONID
                           LEFT JOIN MAKSYAPI YA ON YA.GUID = N.YAPIID
                           LEFT JOIN MAKSDIGERYAPI DYA ON DYA.GUID = N.DIGERYAPIID
                       WHERE N.GEOM IS NOT NULL " +
                            "  AND M.KIMLIKNO=" + NumBinaCL.CsbmBilgi.MahalleBilgi.KpsKodu.ToString() +
                            " AND YY.UAVTKODU= " + NumBinaCL.CsbmBilgi.KpsKodu.ToString()+
                            " AND N.KIMLIKNO = "+ NumBinaCL.BinaNo.ToString();
            System.Data.DataTable dtMahalle = VtIslem.ExecuteReader(str);
            // This table gets the same name that NumBinaOkuId gives its road table, even though
            // these rows are MAKSNUMARATAJ points.
            dtMahalle.TableName = "MAKSYOLORTAHAT";
            tipType.Data.Tables.Add(dtMahalle);

            

            return tipType;
        }
        #endregion



        #region NumAgimsizBolum
        public MaksHaritaType NumagimsizBolumAdresno(MaksHaritaType pType)
        {

            MaksHaritaType tipType = new MaksHaritaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Unlike the other methods, this one adds no Data tables; the result carries only the
            // NumBagimsizBolumCL record found by AdresNo.
            tipType.bagimsizBolumCL = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);


            return tipType;
        }
        #endregion
    }
}

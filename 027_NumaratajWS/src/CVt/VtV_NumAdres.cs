/*
 * Defines V_NUMADRES, which joins each NUMBAGIMSIZBOLUM row up through NUMBINA, NUMCSBM,
 * NUMMAHALLE, NUMKOY, NUMBUCAK, NUMILCE and NUMIL. It adds the FN_NUMADRES result for the row's ID
 * as DUZADRES.
 */
using BelmeRo.Lib.Vt;
namespace Numarataj.WS.CVt
{
    public class VtV_NumAdres:IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtObje vtObje;
            VtView v = new VtView();
            v.ObjeAd = "V_NUMADRES";

            vtObje = v;
            // The comma-separated joins are inner joins, so a row appears only when every link up
            // to NUMIL matches. DECODE maps codes to labels and yields null for any unlisted code:
            // BB.NITELIK 2 gives 'DOLU KONUT', C.TIPI 4 gives 'SOKAK', and C.TIPI 7 gives null.
            // BN.NITELIK passes through as its raw value.
            v.Sql = @"CREATE OR REPLACE VIEW V_NUMADRES
                    AS
            SELECT BB.ID AS NUMBAGIMSIZBOLUMID,BB.ADRESNO,BB.ICKAPINO, BB.TAPUBAGIMSIZBOLUMNO,DECODE(BB.NITELIK,1,'BOŞ KONUT',2,'DOLU KONUT',3,'KAPICI DAİRESİ') AS BBNITELIKADI,FN_NUMADRES(BB.ID) AS DUZADRES,
                    BN.ID AS NUMBINAID,BN.KPSKODU AS BINAKPSKODU,BN.BINANO,BN.SITEADI,BN.BLOKADI,BN.DISKAPINO,BN.ADA,BN.PARSEL,BN.PAFTA,BN.NITELIK AS BINANITELIK,BN.ARSAALANI,
                    C.ID AS NUMCSBMID,C.KPSKODU AS CSBMKPSKODU,C.ADI AS CSBMADI,DECODE(C.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS CSBMTIPADI,
                    DECODE(C.GELISMISLIKDURUMU,1,'GELİŞMEMİŞ',2,'GELİŞMİŞ',3,'ORTA GELİŞMİŞ') AS CSBMGELISMISLIKDURUMUADI,
                    M.ID AS NUMMAHALLEID,M.KPSKODU AS MAHALLEKPSKODU,M.ADI AS MAHALLEADI ,
                    K.ID AS NUMKOYID,K.KPSKODU AS KOYKPSKODU,K.ADI AS KOYADI ,M.MERKEZKOY,
                    B.ID AS NUMBUCAKID,B.KPSKODU AS BUCAKKPSKODU,B.ADI AS BUCAKADI  ,
                    IC.ID AS NUMILCEID,IC.KPSKODU AS ILCEKPSKODU,IC.ADI AS ILCEADI,
                    IL.ID AS NUMILID,IL.KPSKODU AS ILKPSKODU,IL.ADI AS ILADI            
            FROM NUMBAGIMSIZBOLUM BB,NUMBINA BN,NUMCSBM C,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE IC,NUMIL IL
            WHERE  C.NUMMAHALLEID=M.ID
            AND M.NUMKOYID=K.ID
            AND K.NUMBUCAKID=B.ID
            AND IC.NUMILID=IL.ID
            AND B.NUMILCEID=IC.ID
            AND C.ID=BN.NUMCSBMID
            AND BB.NUMBINAID=BN.ID ";

            return vtObje;
        }

    }
}

/*
 * Describes the V_NUMBINA database view as a VtView that carries its full CREATE OR REPLACE
 * statement. The view chains the address hierarchy from il down to bina with inner joins and gives
 * one row per building. Each row carries the columns of its ancestors under prefixed aliases.
 * Coded CSBM values get readable labels, and several building codes plus the full address text are
 * taken from database functions.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    /// <summary>
    /// Another IVtObje implementation: the whole view definition is reached through its single
    /// DorlezaVtObje method.
    /// </summary>
    public class VtV_NumBina : IVtObje
    {
        /// <summary>
        /// Keeps no state and does not touch a connection. It returns a description whose Sql text
        /// is a fixed literal, so every call yields the same definition.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            // ObjeAd repeats the name used inside the SQL text. Any rename has to change both
            // places, or the object name will not match the view that the statement creates.
            var view = new VtView() { ObjeAd = "V_NUMBINA" };
            // A building row shows up only when every link in the chain from NUMIL through NUMCSBM
            // matches, because every join is an INNER JOIN. The DECODE calls have no default
            // value: CSBM.TIPI 3 gives 'CADDE', GELISMISLIKDURUMU 2 gives 'GELİŞMİŞ', and a code
            // outside the list, such as 7, or a NULL code gives NULL. FN_NUMBINAADRES is called
            // once for each returned row with BINA.ID. CREATE OR REPLACE lets the statement run
            // again over an existing view.
            view.Sql = @"CREATE OR REPLACE VIEW V_NUMBINA
                    AS
                           SELECT IL.ID AS ILID,
                           IL.KPSKODU AS ILKPSKODU,
                           IL.ADI AS ILADI,

                           ILCE.ID AS ILCEID,
                           ILCE.KPSKODU AS ILCEKPSKODU,
                           ILCE.ADI AS ILCEADI, 

                           BUCAK.ID AS BUCAKID,
                           BUCAK.KPSKODU AS BUCAKKPSKODU,
                           BUCAK.ADI AS BUCAKADI,
                           BUCAK.MERKEZBUCAK BUCAKMERKEZBUCAK,

                           KOY.ID AS KOYID,
                           KOY.KPSKODU AS KOYKPSKODU,
                           KOY.ADI AS KOYADI,
                           KOY.MERKEZKOY AS KOYMERKEZKOY,

                           MAH.ID AS MAHALLEID,
                           MAH.KPSKODU AS MAHALLEKPSKODU,
                           MAH.ADI AS MAHALLEADI,
                           MAH.SABITTANITIMNUMARASI AS MAHSABITTANITIMNUMARASI,
                           MAH.TIPI AS MAHTIPI,
                           MAH.TANITIMSEKLI AS MAHTANITIMSEKLI,

                           CSBM.ID AS CSBMID,
                           CSBM.KPSKODU AS CSBMKPSKODU,
                           CSBM.ADI AS CSBMADI,
                           CSBM.NUMMAHALLEID CSBMNUMMAHALLEID, 
                           CSBM.TIPI AS CSBMTIPI,
                           DECODE (CSBM.TIPI,
                                    1, 'MEYDAN',
                                    2, 'BULVAR',
                                    3, 'CADDE',
                                    4, 'SOKAK',
                                    5, 'KÜME EVLER',
                                    6, 'KÖY SOKAĞI')
                                    AS CSBMTIPADI,
                           CSBM.GELISMISLIKDURUMU AS CSBMGELISMISLIKDURUMU,
                           DECODE (CSBM.GELISMISLIKDURUMU,
                                    1, 'GELİŞMEMİŞ',
                                    2, 'GELİŞMİŞ',
                                    3, 'ORTA GELİŞMİŞ')
                                AS CSBMGELISMISLIKDURUMUADI,
                           CSBM.SABITTANITIMNUMARASI AS CSBMSABITTANITIMNUMARASI,
                           CSBM.TANITIMSEKLI AS CSBMTANITIMSEKLI, 

                           BINA.ID AS BINAID,
                           BINA.KPSKODU AS BINAKPSKODU,
                           BINA.BINANO AS BINABINANO,
                           BINA.NUMCSBMID AS BINANUMCSBMID,
                           FN_NUMBINADURUMU(BINA.BINADURUMU) AS BINADURUMU,
                           FN_NUMBINANUMARATAJTIPI(BINA.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI,
                           FN_NUMBINAYAPITIPI(BINA.BINAYAPITIPI) AS BINAYAPITIPI,
                           BINA.ESBINANO AS BINAESBINANO,
                           BINA.ESBINAKIMLIKNO AS BINAESBINAKIMLIKNO,
                           BINA.SITEADI AS BINASITEADI,
                           BINA.BLOKADI AS BINABLOKADI,
                           BINA.POSTAKODU AS BINAPOSTAKODU,
                           BINA.DISKAPINO AS BINADISKAPINO,
                           BINA.KPSADA AS BINAKPSADA,
                           BINA.KPSPARSEL AS BINAKPSPARSEL,
                           BINA.KPSPAFTA AS BINAKPSPAFTA,
                           BINA.NITELIK AS BINANITELIK,
                           BINA.TANITIMSEKLI AS BINATANITIMSEKLI,
                           BINA.EMLAKTURU AS BINAEMLAKTURU,
                           BINA.ADA AS BINAADA,
                           BINA.PARSEL AS BINAPARSEL,
                           BINA.PAFTA AS BINAPAFTA,
                           BINA.ARSAALANI AS BINAARSAALANI,
                           BINA.KISITLILIKBASLANGICTARIHI AS BINAKISITLILIKBASLANGICTARIHI,
                           BINA.KISITLILIKBITISTARIHI AS BINAKISITLILIKBITISTARIHI,
                           BINA.KISITLILIKORAN AS BINAKISITLILIKORAN,
                           BINA.HAZINEARAZISIMI AS BINAHAZINEARAZISIMI,
                           BINA.TOPLAMKATSAYISI AS BINATOPLAMKATSAYISI,
                           BINA.BBSAYISI AS BINABBSAYISI,
                           BINA.ASMAKATSAYISI AS BINAASMAKATSAYISI,
                           BINA.BODRUMZEMINUST AS BINABODRUMZEMINUST,
                           BINA.BODRUMZEMINALT AS BINABODRUMZEMINALT,
                           BINA.GARAJVARMI AS BINAGARAJVARMI,
                           BINA.HAVUZVARMI AS BINAHAVUZVARMI,
                           BINA.KAPICIDAIRESIVARMI AS  BINAKAPICIDAIRESIVARMI,
                           BINA.BINAPAY AS BINAPAY,
                           BINA.BINAPAYDA AS BINAPAYDA,
                           BINA.BINAARSAALANI AS BINAPAYPAYDAARSAALANI,
                           BINA.BINABITISTARIHI AS BINABITISTARIHI,
                           BINA.BINAMUAFBITISTARIHI AS BINAMUAFBITISTARIHI,
                           BINA.BINAKALORIFERVARMI AS BINAKALORIFERVARMI,
                           BINA.BINAASANSORVARMI AS BINAASANSORVARMI,
                           BINA.BINAMERKEZIISITMAVARMI AS BINAMERKEZIISITMAVARMI,
                           BINA.MEVKI AS BINAMEVKI,
                           BINA.HARITAENLEM AS BINAHARITAENLEM,
                           BINA.HARITABOYLAM AS BINAHARITABOYLAM,
                           BINA.PASIFMI AS BINAPASIFMI,
                           BINA.PASIFLESMETARIHI AS BINAPASIFLESMETARIHI,
                           BINA.PASIFLESMENEDENI AS BINAPASIFLESMENEDENI,
                           BINA.PASIFLESMENEDENIDIGERACK AS BINAPASIFLESMENEDENIDIGERACK,
                           FN_NUMBINAADRES (BINA.ID) AS BINADUZADRES   
                      FROM NUMIL IL 
                           INNER JOIN NUMILCE ILCE ON (IL.ID = ILCE.NUMILID)
                           INNER JOIN NUMBUCAK BUCAK ON (ILCE.ID =BUCAK.NUMILCEID)
                           INNER JOIN NUMKOY KOY ON (BUCAK.ID = KOY.NUMBUCAKID)
                           INNER JOIN NUMMAHALLE MAH ON (KOY.ID = MAH.NUMKOYID)
                           INNER JOIN NUMCSBM CSBM ON (MAH.ID = CSBM.NUMMAHALLEID)
                           INNER JOIN NUMBINA BINA ON (CSBM.ID = BINA.NUMCSBMID) ";
            // The view object is returned with only ObjeAd and Sql set. Executing the statement
            // and creating the view is left to whatever consumes the returned VtObje.
            return view;
        }

    }
}

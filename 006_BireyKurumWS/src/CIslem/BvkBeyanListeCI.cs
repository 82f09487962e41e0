/*
 * Builds one Oracle SELECT over BVKBEYAN with its BVKSICIL person, SBTBOLGE region and
 * V_NUMBAGIMSIZ address as a string assembled from the BeyanListe filters, runs it through
 * VtIslem.ExecuteReader and returns it as table BEYANLISTE. BolumTipi picks one of two inner
 * queries, and every filter that is set is added as an AND clause. The ORDER BY goes inside the
 * subquery, and the outer query numbers the sorted rows.
 */
using System;
using System.Data;
using System.Data.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Collections.Generic;
namespace BireyKurum.WS.CIslem
{
    public class BvkBeyanListeCI
    {
        public DataTable BeyanListe(BvkBeyanListeType gelenDegiskenler)
        {
            // ROWNUM is taken in the outer query, after the inner ORDER BY has run, so SIRA counts
            // rows in sort order: the first sorted row gets 1, the next gets 2.
            string SqlStr = "SELECT ROWNUM AS SIRA, A.* FROM(";
   
            // BolumTipi 1 takes pafta, ada, parsel and share values from the BVKBEYANHESAPEMLAK
            // row of the year FN_EMLAKBEYANSONYILI gives. It left joins V_NUMBAGIMSIZ, so
            // declarations without a unit row stay in the list, and it sends KIRAMENKULKODU as 0.
            if (gelenDegiskenler.BeyanListe.BolumTipi == 1)
            {
                // Both inner queries end with WHERE B.ID>0, so each filter added below can simply
                // start with AND.
                SqlStr += @" SELECT B.ID,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPI, V.BINABINANO BINANO, V.BAGIMSIZADRESNO ADRESNO, B.SICILBEYANSIRA,B.BEYANSIRA,
                            V.ILCEADI, V.MAHALLEADI,V.CSBMADI, V.BINADISKAPINO DISKAPINO, V.BAGIMSIZICKAPINO ICKAPINO,
                            V.BINASITEADI SITEADI, V.BINABLOKADI BLOKADI, HE.TAPUMUDPAFTA PAFTA,HE.TAPUMUDADA ADA,HE.TAPUMUDPARSEL PARSEL, HE.TAPUBAGIMSIZBOLUMNO TAPUBAGIMSIZBOLUMNO,
                            S.KODU, S.ADI||' '||S.SOYADI AS ADISOYADI, S.TCKIMLIKNO, S.VERGIDAIRESI, S.VERGINO,
                            S.DOGUMYERI, S.DOGUMTARIHI, S.BABAADI, S.ANAADI,DECODE(FN_BVKBEYANKAPANMISMI(B.ID),1,'Pasif',0,'Aktif')AS AKTIF,
                            SB.ID BOLGEKODU,SB.ADI BOLGEADI,
                            0 AS KIRAMENKULKODU,
                            HE.BAGIMSIZBOLUMARSAPAY||'/'||HE.BAGIMSIZBOLUMARSAPAYDA||'='||HE.BAGIMSIZBOLUMARSAALANI HISSEPAYPAYDA,HE.ARSAPAY||'/'||HE.ARSAPAYDA||'='||HE.ARSAALANI ARSAPAYPAYDA,
                            CASE 
                            WHEN HE.SBTKULLANIMTURUID IS NULL THEN ''
                            WHEN HE.SBTKULLANIMTURUID IS NOT NULL THEN (SELECT ADI FROM SBTKULLANIMTURU WHERE ID=HE.SBTKULLANIMTURUID) 
                            END SBTKULLANIMTURUADI
                     FROM BVKBEYAN B
                     LEFT JOIN BVKBEYANHESAPEMLAK HE ON B.ID=HE.BVKBEYANID AND FN_EMLAKBEYANSONYILI(B.ID)=HE.YILI
                     INNER JOIN   BVKSICIL S ON  B.BVKSICILID = S.ID 
                     INNER JOIN   SBTBOLGE SB ON  SB.ID=B.SBTBOLGEID
                     LEFT JOIN V_NUMBAGIMSIZ  V ON B.NUMBAGIMSIZBOLUMID = V.BAGIMSIZBOLUMID WHERE B.ID>0 ";
            }
            else
            {
                // Any other BolumTipi inner joins V_NUMBAGIMSIZ, which drops declarations with no
                // matching unit, and takes pafta, ada and parsel from that view. It also left
                // joins the rent detail, so a declaration with two BVKBEYANDETAYKIRA rows appears
                // twice.
                SqlStr += @" SELECT B.ID,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPI, V.BINABINANO BINANO, V.BAGIMSIZADRESNO ADRESNO, B.SICILBEYANSIRA,B.BEYANSIRA,
                            V.ILCEADI, V.MAHALLEADI,V.CSBMADI, V.BINADISKAPINO DISKAPINO, V.BAGIMSIZICKAPINO ICKAPINO,
                            V.BINASITEADI SITEADI, V.BINABLOKADI BLOKADI, V.BINAPAFTA PAFTA,V.BINAADA ADA,V.BINAPARSEL PARSEL,V.BAGIMSIZTAPUBAGIMSIZBOLUMNO TAPUBAGIMSIZBOLUMNO,
                            S.KODU, S.ADI||' '||S.SOYADI AS ADISOYADI, S.TCKIMLIKNO, S.VERGIDAIRESI, S.VERGINO,
                            S.DOGUMYERI, S.DOGUMTARIHI, S.BABAADI, S.ANAADI,DECODE(FN_BVKBEYANKAPANMISMI(B.ID),1,'Pasif',0,'Aktif')AS AKTIF,
                            SB.ID BOLGEKODU,SB.ADI BOLGEADI,
                            KT.KODU  KIRAMENKULKODU
                            FROM BVKBEYAN B 
                            INNER JOIN BVKSICIL S ON B.BVKSICILID = S.ID
                            INNER JOIN V_NUMBAGIMSIZ V ON B.NUMBAGIMSIZBOLUMID = V.BAGIMSIZBOLUMID
                            INNER JOIN SBTBOLGE SB ON SB.ID=B.SBTBOLGEID
                            LEFT JOIN  BVKBEYANDETAYKIRA KD ON B.ID=KD.BVKBEYANID
                            LEFT JOIN KIRAMENKULTANIMI KT ON KD.KIRAMENKULTANIMIID=KT.ID  WHERE B.ID>0";
            }


            // This EXISTS clause is added only when KesinlesmemisMi is true and BeyanTipi is
            // exactly 56; in that case the BeyanTipi filter below also applies.
            if (gelenDegiskenler.BeyanListe.KesinlesmemisMi && gelenDegiskenler.BeyanListe.BeyanTipi==56)
            {
                SqlStr += " AND EXISTS (SELECT BVKBEYANID FROM BVKBEYANDETAYECRIMISIL WHERE KESECRIMISILBEYANIMI=1 AND BVKBEYANID=B.ID)";
            }


            // Numeric filters at 0 or below are skipped. Values that are set go through
            // SqlVtIslem.SqlKolonEkle before being joined into the text.
            if (gelenDegiskenler.BeyanListe.BolgeId > 0)
            {
                SqlStr = SqlStr + " AND B.SBTBOLGEID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BeyanListe.BolgeId);
            }

            if (gelenDegiskenler.BeyanListe.BeyanTipi > 0)
            {
                SqlStr = SqlStr + " AND B.BEYANTIPI =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BeyanListe.BeyanTipi);
            }

            // BeyanTipleri must be non-null. It is a comma list, and only the trimmed entries that
            // parse as long are kept: for " 3, x,5" the clause lists 3 and 5. If no entry parses,
            // the clause becomes in(NULL), which matches no row. This filter combines with
            // BeyanTipi by AND.
            if (gelenDegiskenler.BeyanListe.BeyanTipleri.Length>0)
            {
                List<string> Tipler = new List<string>();
                foreach (string Tip in gelenDegiskenler.BeyanListe.BeyanTipleri.Split(','))
                {
                    long TipNo;
                    if (long.TryParse(Tip.Trim(), out TipNo))
                    {
                        Tipler.Add(SqlVtIslem.SqlKolonEkle(TipNo));
                    }
                }
                SqlStr = SqlStr + " AND B.BEYANTIPI in(" + (Tipler.Count > 0 ? string.Join(",", Tipler) : "NULL") + ") ";
            }

            if (gelenDegiskenler.BeyanListe.NumBagimsizBolumId > 0)
            {
                SqlStr = SqlStr + " AND B.NUMBAGIMSIZBOLUMID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BeyanListe.NumBagimsizBolumId);
            }

            if (gelenDegiskenler.BeyanListe.BvkSicilId > 0)
            {
                SqlStr = SqlStr + " AND S.ID =" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.BeyanListe.BvkSicilId);
            }

            // SiralamaTipi 1 sorts by person name first; any other value starts with the
            // declaration type.
            if (gelenDegiskenler.BeyanListe.SiralamaTipi == 1)
            {
                SqlStr += " ORDER BY S.ADI, S.SOYADI, B.BEYANTIPI, B.SICILBEYANSIRA, V.MAHALLEADI, V.CSBMADI, V.BINADISKAPINO , V.BAGIMSIZICKAPINO ";
            }
            else
            {
                SqlStr += " ORDER BY B.BEYANTIPI, B.SICILBEYANSIRA, V.MAHALLEADI, V.CSBMADI, V.BINADISKAPINO , V.BAGIMSIZICKAPINO";
            }

            SqlStr += ") A";

            DataTable Dt = VtIslem.ExecuteReader(SqlStr);

            Dt.TableName = "BEYANLISTE";

            return Dt;
        }
    }
}

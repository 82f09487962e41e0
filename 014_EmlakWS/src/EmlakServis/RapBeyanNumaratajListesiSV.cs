/*
 * Serves the address lists used to narrow a declaration report, and the report itself. Each list
 * method checks the request's ServisKontrol and asks one numbering component for a DataTable
 * filtered by KPS code, name and parent id or ids, then returns it in a fresh result's Data. The
 * lists run from Il down to Bina, so the id picked in one feeds the parent filter of the next.
 * BeyanListesi builds one of three SQL queries from RaparTipi and the chosen Mahalle, Csbm and
 * Bina filters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Emlak.Lib.CInterface;
using Emlak.WS.CIslem;
using Numarataj.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    public class RapBeyanNumaratajListesiSV : IRapBeyanNumaratajListesiSV
    {
        public BeyanNumaratajListeleriType GenelParametreOkuId(BeyanNumaratajListeleriType pType)
        {
            var islemSonuc = new BeyanNumaratajListeleriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only genelParametre.Id is read from the request, and the loaded parameter goes into
            // genelParametre rather than into Data.
            islemSonuc.genelParametre = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);
            return islemSonuc;
        }

        public BeyanNumaratajListeleriType IlListe(BeyanNumaratajListeleriType paramIslem)
        {
            var islemSonuc = new BeyanNumaratajListeleriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            var dt = new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public BeyanNumaratajListeleriType IlceListe(BeyanNumaratajListeleriType paramIslem)
        {
            var islemSonuc = new BeyanNumaratajListeleriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            var dt = new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public BeyanNumaratajListeleriType BucakListe(BeyanNumaratajListeleriType paramIslem)
        {
            var islemSonuc = new BeyanNumaratajListeleriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Bucak, Koy, Mahalle and Csbm lists take both a single parent id and an id list from
            // the request; how the two combine is decided inside the called component.
            var dt = new NumBucakCI().UavtAktarimBucakDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlceId, paramIslem.aramaIlceIdler);
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public BeyanNumaratajListeleriType KoyListe(BeyanNumaratajListeleriType paramIslem)
        {
            var islemSonuc = new BeyanNumaratajListeleriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            var dt = new NumKoyCI().UavtAktarimKoyDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBucakId, paramIslem.aramaBucakIdler);
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public BeyanNumaratajListeleriType MahalleListe(BeyanNumaratajListeleriType paramIslem)
        {
            var islemSonuc = new BeyanNumaratajListeleriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // MahalleListe and CsbmListe are the only lists that pass a fixed trailing 0, and it
            // is passed as is.
            var dt = new NumMahalleCI().UavtAktarimMahalleDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaKoyId, paramIslem.aramaKoyIdler, paramIslem.aramaMahalleIdler, 0);
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public BeyanNumaratajListeleriType CsbmListe(BeyanNumaratajListeleriType paramIslem)
        {
            var islemSonuc = new BeyanNumaratajListeleriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            var dt = new NumCsbmCI().UavtAktarimCsmbDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaMahalleId, paramIslem.aramaMahalleIdler, 0);
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public BeyanNumaratajListeleriType BinaListe(BeyanNumaratajListeleriType paramIslem)
        {
            var islemSonuc = new BeyanNumaratajListeleriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // BinaListe also forwards BeyanTipi and tur, and filters by the Csbm id together with
            // the Mahalle id list.
            var dt = new NumBinaCI().UavtAktarimBinaDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaCsbmId, paramIslem.aramaMahalleIdler, paramIslem.BeyanTipi,paramIslem.tur);
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }


        public BeyanNumaratajListeleriType BeyanListesi(BeyanNumaratajListeleriType paramIslem)
        {
            var islemSonuc = new BeyanNumaratajListeleriType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // sqlCumle stays empty unless RaparTipi is 0, 1 or 2, and that empty text is still
            // passed to ExecuteReader.
            string sqlCumle = "";
            // Type 0 lists declarations whose address has a 12-character ADRESNO starting with 571
            // and whose BOLUMTIPI is 1. BEYANTIPI 1 or 4 is named Mesken, 2 or 5 Arsa, 3 or 6
            // Arazi, and any other value Tanımsız.
            if (paramIslem.RaparTipi == 0)
            {
                sqlCumle = @"SELECT B.SICILKODU,B.SICILADI,B.SICILSOYADI, B.BEYANTIPI,B.SICILBEYANSIRA, 
                        CASE  WHEN b.BEYANTIPI IN(1,4) THEN 'Mesken'
                               WHEN b.BEYANTIPI IN(2,5) THEN 'Arsa'
                               WHEN b.BEYANTIPI IN(3,6) THEN 'Arazi'
                                ELSE 'Tanımsız' 
                                END BEYANTIPIADI ,A.ADA,A.PARSEL FROM V_NUMADRES A
                        INNER JOIN V_BVKBEYAN B ON A.NUMBAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID
                        WHERE A.ADRESNO LIKE '571%' AND  LENGTH(ADRESNO)=12 AND B.BOLUMTIPI=1 ";
                // Each filter is added only when it is set: an id above zero, or a non-empty
                // aramaBinaler. aramaBinaler must not be null, because its Length is read.
                if (paramIslem.aramaMahalleId > 0)
                    sqlCumle += " AND  NUMMAHALLEID=  " + SqlVtIslem.SqlKolonEkle(paramIslem.aramaMahalleId);
                if (paramIslem.aramaCsbmId > 0)
                    sqlCumle += " AND   NUMCSBMID=  " + SqlVtIslem.SqlKolonEkle(paramIslem.aramaCsbmId);
                // The Bina ids arrive as one comma-separated string and are rebuilt by
                // SqlIdListesi before they go into the IN list.
                if (paramIslem.aramaBinaler.Length > 0)
                    sqlCumle += " AND  NUMBINAID IN( " + SqlIdListesi(paramIslem.aramaBinaler) + " )";
                sqlCumle += " ORDER BY B.SICILKODU,B.BEYANTIPI,B.SICILBEYANSIRA";
            }
            // Type 1 lists addresses whose ADRESNO is shorter than 12 characters and that have no
            // declaration; the LEFT JOIN with IS NULL keeps only the unmatched rows.
            if (paramIslem.RaparTipi == 1)
            {
                sqlCumle = @"SELECT  BB.ADRESNO,BB.MAHALLEADI,BB.CSBMADI,BB.DISKAPINO,BB.ICKAPINO ,BB.ADA,BB.PARSEL FROM V_NUMADRES BB LEFT JOIN BVKBEYAN B ON BB.NUMBAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID
                        WHERE   LENGTH(BB.ADRESNO)<12 AND B.NUMBAGIMSIZBOLUMID IS NULL ";
                if (paramIslem.aramaMahalleId > 0)
                    sqlCumle += " AND  BB.NUMMAHALLEID=  " + SqlVtIslem.SqlKolonEkle(paramIslem.aramaMahalleId);
                if (paramIslem.aramaCsbmId > 0)
                    sqlCumle += " AND  BB.NUMCSBMID=  " + SqlVtIslem.SqlKolonEkle(paramIslem.aramaCsbmId);
                if (paramIslem.aramaBinaler.Length > 0)
                    sqlCumle += " AND  BB.NUMBINAID IN( " + SqlIdListesi(paramIslem.aramaBinaler) + " )";
                sqlCumle += " ORDER BY BB.ADRESNO ";
            }

            // Type 2 sums ARSAALANI for each bagimsiz bolum as DOLUALAN, counting only
            // BVKBEYANHESAPEMLAK rows whose YILI equals FN_EMLAKBEYANSONYILI and whose declaration
            // FN_BVKBEYANKAPANMISMI gives 0; NVL turns no rows into 0. BOSARSAALANI is ARSAALANI
            // minus DOLUALAN, so 500 with 300 declared gives 200 and the row is kept, while 500
            // fully declared gives 0 and is dropped.
            if (paramIslem.RaparTipi == 2)
            {
                sqlCumle = @"SELECT  SICILKODU,SICILADI,SICILSOYADI,CASE  WHEN v.BEYANTIPI IN(1,4) THEN 'Mesken' 
                               WHEN V.BEYANTIPI IN(2,5) THEN 'Arsa'
                               WHEN V.BEYANTIPI IN(3,6) THEN 'Arazi'
                                ELSE 'Tanımsız' 
                                END BEYANTIPIADI,SICILBEYANSIRA,BO.BOSARSAALANI,BO.ARSAALANI FROM  V_BVKBEYAN V
                               INNER JOIN (SELECT  BB.ADRESNO, B.NUMBAGIMSIZBOLUMID, BB.ARSAALANI, BB.ARSAALANI-B.DOLUALAN BOSARSAALANI FROM  V_NUMADRES  BB 
                                INNER JOIN (SELECT B.NUMBAGIMSIZBOLUMID, NVL(SUM(BH.ARSAALANI),0) DOLUALAN  FROM BVKBEYAN B  
                               LEFT JOIN BVKBEYANHESAPEMLAK BH ON B.ID=BH.BVKBEYANID AND BH.YILI=FN_EMLAKBEYANSONYILI(B.ID) AND FN_BVKBEYANKAPANMISMI (B.ID)=0  GROUP BY  B.NUMBAGIMSIZBOLUMID)  B
                               ON BB.NUMBAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID  ";
                // In this query the filters go into the ON clause of the BO subquery, so they must
                // be appended before the text that closes BO.
                if (paramIslem.aramaMahalleId > 0)
                    sqlCumle += " AND BB.NUMMAHALLEID=  " + SqlVtIslem.SqlKolonEkle(paramIslem.aramaMahalleId);
                if (paramIslem.aramaCsbmId > 0)
                    sqlCumle += " AND BB.NUMCSBMID=  " + SqlVtIslem.SqlKolonEkle(paramIslem.aramaCsbmId);
                if (paramIslem.aramaBinaler.Length > 0)
                    sqlCumle += " AND BB.NUMBINAID IN( " + SqlIdListesi(paramIslem.aramaBinaler) + " )";
                // Rows with no free area or no positive ARSAALANI, and declarations whose
                // BEYANKAPANMISMI is not 0, are left out.
                sqlCumle += @" ) BO ON   V.NUMBAGIMSIZBOLUMID=BO.NUMBAGIMSIZBOLUMID AND BO.BOSARSAALANI!=0 AND BO.ARSAALANI>0 AND BEYANKAPANMISMI=0
                        ORDER BY SICILKODU,BEYANTIPI,SICILBEYANSIRA ";
            }

            // The table is renamed BEYANLISTESI so callers can find it by name in Data, whichever
            // report type ran.
            var beyanDt = VtIslem.ExecuteReader(sqlCumle);
            beyanDt.TableName = "BEYANLISTESI";
            islemSonuc.Data.Tables.Add(beyanDt);
            return islemSonuc;
        }

        /// <summary>
        /// Each comma-separated piece is trimmed and parsed as a long with the invariant culture,
        /// pieces that fail are dropped, and the rest are rejoined. So " 12, 7,x,,40" becomes
        /// "12,7,40", and input with no numbers gives an empty string.
        /// </summary>
        private static string SqlIdListesi(string idler)
        {
            var liste = new List<string>();
            foreach (var parca in idler.Split(','))
            {
                long id;
                if (long.TryParse(parca.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                    liste.Add(id.ToString(CultureInfo.InvariantCulture));
            }
            return string.Join(",", liste);
        }
    }
}

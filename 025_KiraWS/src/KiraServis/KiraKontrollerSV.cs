/*
 * Runs one of several fixed data-consistency checks on rental declaration records and returns the
 * rows that fail it. Kontrol first passes the request's ServisKontrol part to
 * ServisIstekIslemCI.IstekKontrol. It then picks an SQL query by KontrolTuru and runs it through
 * VtIslem.ExecuteReader. The resulting table is returned, named RAPOR, inside a new
 * KiraKontrollerType.
 */
using BelmeRo.WS.CIslem;
using System.Data;
using System.Web;

namespace Kira.WS.KiraServis
{
    /// <summary>
    /// Kira
    /// </summary>
    public class KiraKontrollerSV : Lib.CInterface.IKiraKontrollerSV
    {
        /// <summary>
        /// Only KontrolTuru and ServisKontrol are read from pType. The result is a new object whose
        /// Data carries a single report table.
        /// </summary>
        public Lib.CInterface.KiraKontrollerType Kontrol(Lib.CInterface.KiraKontrollerType pType)
        {
            Lib.CInterface.KiraKontrollerType r = new Lib.CInterface.KiraKontrollerType();

            // Runs before any SQL is chosen or executed, so a request goes through this check
            // before it can reach the database.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sorgu = "";

            // Each case compares KontrolTuru with an enumKiraKontrol value cast to long, and
            // exactly one query text is assigned.
            switch (pType.KontrolTuru)
            {
                // Lists each sicil that has a kira detail on a beyan whose DOSYANO is empty. The
                // left join followed by BDK.BVKBEYANID IS NOT NULL keeps only beyans that have a
                // detail row, and GROUP BY makes each sicil appear once.
                case (long)Lib.CEnum.enumKiraKontrol.BeyanSicilYokTaslak:
                    sorgu = @"SELECT S.KODU SICILKODU, S.ADI||' '||S.SOYADI ADISOYADI

                                FROM BVKBEYAN B
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=B.ID
                                LEFT JOIN BVKSICIL S ON S.ID= B.BVKSICILID

                                WHERE BDK.BVKBEYANID IS NOT NULL
                                AND B.DOSYANO IS NULL

                                GROUP BY S.KODU, S.ADI||' '||S.SOYADI

                                ORDER BY S.KODU";
                    break;
                // Same join and filter as above, but one row per beyan, ordered by sicil code and
                // then SICILBEYANSIRA. A beyan appears when its detail has no KIRAMENKULTANIMIID.
                case (long)Lib.CEnum.enumKiraKontrol.BagimsizBolumTurYok:
                    sorgu = @"SELECT S.KODU SICILKODU, S.ADI||' '||S.SOYADI ADISOYADI,B.SICILBEYANSIRA

                                FROM BVKBEYAN B
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=B.ID
                                LEFT JOIN BVKSICIL S ON S.ID= B.BVKSICILID

                                WHERE BDK.BVKBEYANID IS NOT NULL
                                AND BDK.KIRAMENKULTANIMIID IS NULL

                                ORDER BY S.KODU,B.SICILBEYANSIRA";
                    break;
                // Picks beyans with a kira detail whose NUMBAGIMSIZBOLUMID is null.
                case (long)Lib.CEnum.enumKiraKontrol.BBKiraKullanimiYok:
                    sorgu = @"SELECT S.KODU SICILKODU, S.ADI||' '||S.SOYADI ADISOYADI,B.SICILBEYANSIRA

                                FROM BVKBEYAN B
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=B.ID
                                LEFT JOIN BVKSICIL S ON S.ID= B.BVKSICILID

                                WHERE BDK.BVKBEYANID IS NOT NULL
                                AND B.NUMBAGIMSIZBOLUMID IS NULL

                                ORDER BY S.KODU,B.SICILBEYANSIRA";
                    break;
                // A row appears when either the contract start date or the end date is null, not
                // only when both are.
                case (long)Lib.CEnum.enumKiraKontrol.SozlesmeBasTarYok:
                    sorgu = @"SELECT S.KODU SICILKODU, S.ADI||' '||S.SOYADI ADISOYADI,B.SICILBEYANSIRA

                                FROM BVKBEYAN B
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=B.ID
                                LEFT JOIN BVKSICIL S ON S.ID= B.BVKSICILID

                                WHERE BDK.BVKBEYANID IS NOT NULL
                                AND (BDK.SOZLESMEBASLAMATARIHI IS NULL OR BDK.SOZLESMEBITISTARIHI IS NULL )

                                ORDER BY S.KODU,B.SICILBEYANSIRA";
                    break;
                // Flags a missing contract date, and also a contract number that is null or equal
                // to zero.
                case (long)Lib.CEnum.enumKiraKontrol.SozlesmeNoTarYok:
                    sorgu = @"SELECT S.KODU SICILKODU, S.ADI||' '||S.SOYADI ADISOYADI,B.SICILBEYANSIRA

                                FROM BVKBEYAN B
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=B.ID
                                LEFT JOIN BVKSICIL S ON S.ID= B.BVKSICILID

                                WHERE BDK.BVKBEYANID IS NOT NULL
                                AND (BDK.SOZLESMETARIHI IS NULL OR (BDK.SOZLESMENO IS NULL OR BDK.SOZLESMENO=0) )

                                ORDER BY S.KODU,B.SICILBEYANSIRA";
                    break;
                // Picks details whose SBTFIYATGRUBUID is null.
                case (long)Lib.CEnum.enumKiraKontrol.SBTYok:
                    sorgu = @"SELECT S.KODU SICILKODU, S.ADI||' '||S.SOYADI ADISOYADI,B.SICILBEYANSIRA

                                FROM BVKBEYAN B
                                LEFT JOIN BVKBEYANDETAYKIRA BDK ON BDK.BVKBEYANID=B.ID
                                LEFT JOIN BVKSICIL S ON S.ID= B.BVKSICILID

                                WHERE BDK.BVKBEYANID IS NOT NULL
                                AND BDK.SBTFIYATGRUBUID IS NULL

                                ORDER BY S.KODU,B.SICILBEYANSIRA";
                    break;
                // Compares the stored matrah, with null read as 0, against the sum of TOPLAM for
                // the Matrah section of each beyan. For example, a null matrah with a sum of 500
                // gives 0 != 500, so the beyan is listed. A beyan with no Matrah rows has a null
                // TT.TOPLAM, so the comparison is not true and the beyan is not listed.
                case (long)Lib.CEnum.enumKiraKontrol.TahakkukMatrahUyusmuyor:
                    sorgu = @"SELECT S.KODU SICILKODU, S.ADI||' '||S.SOYADI ADISOYADI,B.SICILBEYANSIRA,NVL(BHK.TAHAKKUKMATRAH,0) TAHAKKUKMATRAH,TT.TOPLAM

                                FROM BVKBEYAN B
                                LEFT JOIN BVKBEYANHESAPKIRA BHK ON BHK.BVKBEYANID=B.ID
                                LEFT JOIN BVKSICIL S ON S.ID= B.BVKSICILID
                                LEFT JOIN (SELECT BVKBEYANID,SUM(TOPLAM) TOPLAM

                                            FROM V_BVKTAHAKKUKDETAY 

                                            WHERE BOLUMTIPI=" + (long)Lib.CEnum.enumBVKTahakkukBolumuTip.Matrah + @"

                                            GROUP BY BVKBEYANID) TT ON TT.BVKBEYANID = B.ID

                                WHERE BHK.BVKBEYANID IS NOT NULL
                                AND NVL(BHK.TAHAKKUKMATRAH,0)!=TT.TOPLAM

                                ORDER BY S.KODU,B.SICILBEYANSIRA";
                    break;
                // Counts, per menkul definition, the details whose contract ends today or later,
                // and keeps menkuls with more than one. It then joins each such active beyan. For
                // example, a menkul used by two running contracts gets ADET = 2 and appears on two
                // rows, one per sicil and beyan. The group code and name come from scalar
                // subqueries on KIRAGRUPTANIMI.
                case (long)Lib.CEnum.enumKiraKontrol.BBMenkulYanlis:
                    sorgu = @"SELECT KMT.KODU, KMT.ADI,ADET.ADET,B.SICILKODU,B.ADISOYADI,B.SICILBEYANSIRA,
                                (SELECT KODU FROM KIRAGRUPTANIMI WHERE ID=KMT.KIRAGRUPTANIMIID) GRUPKODU,
                                (SELECT ADI FROM KIRAGRUPTANIMI WHERE ID=KMT.KIRAGRUPTANIMIID) GRUPADI

                                FROM KIRAMENKULTANIMI KMT 
                                LEFT JOIN (SELECT MT.ID MENKULID,COUNT(K.BVKBEYANID) ADET 
                                        FROM KIRAMENKULTANIMI MT
                                        LEFT JOIN BVKBEYANDETAYKIRA K ON MT.ID=K.KIRAMENKULTANIMIID
                                        WHERE K.SOZLESMEBITISTARIHI>=SYSDATE
                                        GROUP BY MT.ID) ADET ON ADET.MENKULID=KMT.ID
                                LEFT JOIN (SELECT DK.KIRAMENKULTANIMIID,S.KODU SICILKODU, S.ADI||' '||S.SOYADI ADISOYADI,B.SICILBEYANSIRA

                                            FROM BVKBEYAN B
                                            LEFT JOIN BVKBEYANDETAYKIRA DK ON DK.BVKBEYANID=B.ID
                                            LEFT JOIN BVKSICIL S ON S.ID=B.BVKSICILID
                                            WHERE DK.BVKBEYANID IS NOT NULL
                                            AND DK.SOZLESMEBITISTARIHI>=SYSDATE) B ON KMT.ID=B.KIRAMENKULTANIMIID
                                        
                                        
                                WHERE ADET.ADET>1
                                
                                ORDER BY KMT.KODU,B.SICILKODU,B.SICILBEYANSIRA";
                    break;
            }

            DataTable d = new DataTable();
            // The table returned by ExecuteReader replaces the empty one created on the line
            // above.
            d = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sorgu);
            // Every check type returns its rows under the same table name.
            d.TableName = "RAPOR";
            r.Data.Tables.Add(d);

            return r;
        }
    }
}

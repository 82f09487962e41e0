/*
 * Lists numbering records that have nothing below them and cancels them one record at a time. Both
 * methods switch on Tur with the same meaning: 1 works on NUMBAGIMSIZBOLUM, 2 on NUMBINA, 3 on
 * NUMCSBM and 4 on NUMMAHALLE. Liste returns a table named LISTE whose ID column holds the id of
 * that level's record. KayitIptal takes such an id back in paramIslem.Id and cancels the record
 * through that level's Iptal method. A non-empty SonucAciklama from any Iptal call is copied into
 * IslemSonucAciklama, and IslemSonuc is set to true.
 */
using System.Data;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using Kent.Common;
using System.Transactions;

namespace Numarataj.WS.NumaratajServis
{
    public class NumAdresSilmeSV : INumAdresSilmeSV
    {
        public NumAdresSilmeType Liste(NumAdresSilmeType paramIslem)
        {
            NumAdresSilmeType islem = new NumAdresSilmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            string str = "";

            // Tur 1 lists units that no BVKBEYAN row points to; the left join plus the IS NULL
            // test on BEYAN keeps only those units. The building and unit codes must both be 12
            // characters long, and the first three characters of the building code must equal 571.
            if (paramIslem.Tur == 1)
            {
                str = @"SELECT    MAH.KPSKODU AS MAHALLEKPSKODU,MAH.ADI AS MAHALLEADI,  CSBM.KPSKODU AS CSBMKPSKODU,CSBM.ADI AS CSBMADI,
                            BINA.KPSKODU AS BINAKPSKODU,BINA.BINANO AS BINABINANO,BINA.DISKAPINO AS BINADISKAPINO,BAGIMSIZ.ID AS ID,
                            BAGIMSIZ.KPSKODU AS BAGIMSIZKPSKODU,BAGIMSIZ.ADRESNO AS BAGIMSIZADRESNO,BAGIMSIZ.NUMBINAID AS BAGIMSIZNUMBINAID,
                            BAGIMSIZ.ICKAPINO AS BAGIMSIZICKAPINO FROM NUMBAGIMSIZBOLUM BAGIMSIZ
                        INNER JOIN NUMBINA BINA ON BAGIMSIZ.NUMBINAID=BINA.ID
                        INNER JOIN NUMCSBM CSBM ON BINA.NUMCSBMID=CSBM.ID 
                        INNER JOIN NUMMAHALLE MAH ON (MAH.ID = CSBM.NUMMAHALLEID)
                        LEFT JOIN BVKBEYAN BEYAN ON BAGIMSIZ.ID=BEYAN.NUMBAGIMSIZBOLUMID
                        WHERE  SUBSTR(BINA.KPSKODU,1,3) =571 " +
                            " AND  LENGTH(BINA.KPSKODU) =12 " +
                            " AND  LENGTH(BAGIMSIZ.KPSKODU) =12 AND BEYAN.NUMBAGIMSIZBOLUMID IS NULL";
            }
            // Tur 2 lists buildings for which the left join to NUMBAGIMSIZBOLUM yields no unit
            // code. A building with coded units drops out, while a building with no units appears
            // once with null unit columns; ID here is the building id.
            if (paramIslem.Tur == 2)
            {
                str = @"SELECT    MAH.KPSKODU AS MAHALLEKPSKODU,MAH.ADI AS MAHALLEADI,  CSBM.KPSKODU AS CSBMKPSKODU,CSBM.ADI AS CSBMADI,
                            BINA.KPSKODU AS BINAKPSKODU,BINA.BINANO AS BINABINANO,BINA.DISKAPINO AS BINADISKAPINO,BINA.ID AS ID,
                            BAGIMSIZ.KPSKODU AS BAGIMSIZKPSKODU,BAGIMSIZ.ADRESNO AS BAGIMSIZADRESNO,BAGIMSIZ.NUMBINAID AS BAGIMSIZNUMBINAID,
                            BAGIMSIZ.ICKAPINO AS BAGIMSIZICKAPINO FROM NUMMAHALLE MAH
                            INNER JOIN NUMCSBM CSBM ON (MAH.ID = CSBM.NUMMAHALLEID)
                            INNER JOIN  NUMBINA BINA  ON BINA.NUMCSBMID=CSBM.ID 
                            LEFT JOIN NUMBAGIMSIZBOLUM BAGIMSIZ ON BAGIMSIZ.NUMBINAID=BINA.ID
                            WHERE  SUBSTR(BINA.KPSKODU,1,3) =571 " +
                           " AND  LENGTH(BINA.KPSKODU) =12" +
                                        " AND  BAGIMSIZ.KPSKODU IS NULL";
            }
            // Tur 3 applies the same pattern one level up: a CSBM whose left join finds no
            // building code is listed with CSBM.ID as ID. The 571 and length tests move to the
            // CSBM code.
            if (paramIslem.Tur == 3)
            {
                str = @"SELECT    MAH.KPSKODU AS MAHALLEKPSKODU,MAH.ADI AS MAHALLEADI,  CSBM.KPSKODU AS CSBMKPSKODU,CSBM.ADI AS CSBMADI,
                            BINA.KPSKODU AS BINAKPSKODU,BINA.BINANO AS BINABINANO,BINA.DISKAPINO AS BINADISKAPINO,CSBM.ID AS ID
                            FROM NUMMAHALLE MAH
                            INNER JOIN NUMCSBM CSBM ON (MAH.ID = CSBM.NUMMAHALLEID)
                            LEFT JOIN  NUMBINA BINA  ON BINA.NUMCSBMID=CSBM.ID 
                            WHERE  SUBSTR(CSBM.KPSKODU,1,3) =571 " +
                            " AND  LENGTH(CSBM.KPSKODU) =12" +
                                        " AND  BINA.KPSKODU IS NULL";
            }
            // Tur 4 lists mahalle rows that have no coded CSBM, with MAH.ID as ID; the 571 and
            // length tests apply to the mahalle code.
            if (paramIslem.Tur == 4)
            {
                str = @"SELECT    MAH.KPSKODU AS MAHALLEKPSKODU,MAH.ADI AS MAHALLEADI,  CSBM.KPSKODU AS CSBMKPSKODU,CSBM.ADI AS CSBMADI,
                            MAH.ID AS ID
                            FROM NUMMAHALLE MAH
                            LEFT JOIN NUMCSBM CSBM ON (MAH.ID = CSBM.NUMMAHALLEID)
                            WHERE  SUBSTR(MAH.KPSKODU,1,3) =571 " +
                            " AND  LENGTH(MAH.KPSKODU) =12" +
                                        " AND  CSBM.KPSKODU IS NULL";
            }
            // The columns differ by Tur: Tur 3 has no unit columns, and Tur 4 has neither building
            // nor unit columns.
            DataTable dataTable = VtIslem.ExecuteReader(str);
            dataTable.TableName = "LISTE";
            islem.Data.Tables.Add(dataTable);

            return islem;
        }

        public NumAdresSilmeType KayitIptal(NumAdresSilmeType paramIslem)
        {
            NumAdresSilmeType islem = new NumAdresSilmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Tur 1 cancels one unit read by Id. An empty SonucAciklama leaves IslemSonuc and
            // IslemSonucAciklama untouched.
            if (paramIslem.Tur == 1)
            {
                NumBagimsizBolumCL bagimsizBolum = new NumBagimsizBolumCI().OkuId(paramIslem.Id);
                bagimsizBolum = new NumBagimsizBolumCI().Iptal(bagimsizBolum, paramIslem.ServisKontrol);
                if (bagimsizBolum.SonucAciklama.Length > 0)
                {
                    islem.IslemSonuc = true;
                    islem.IslemSonucAciklama = bagimsizBolum.SonucAciklama;
                }
            }
            // Tur 2 does the same for a building.
            if (paramIslem.Tur == 2)
            {
                NumBinaCL bina = new NumBinaCI().OkuId(paramIslem.Id);
                bina = new NumBinaCI().Iptal(bina, paramIslem.ServisKontrol);
                if (bina.SonucAciklama.Length > 0)
                {
                    islem.IslemSonuc = true;
                    islem.IslemSonucAciklama = bina.SonucAciklama;
                }
            }
            if (paramIslem.Tur == 3)
            {
                // Tur 3 needs several writes: first every SBTMAHALLECSBMFIYATLARI row tied to the
                // CSBM is cancelled, then the CSBM itself. All of them run in one
                // TransactionScope. Complete is called only when no Iptal returned a message;
                // returning earlier disposes the scope without Complete, which rolls the
                // transaction back.
                using (var FForm = new TransactionScope())
                {
                    string str = "SELECT ID FROM SBTMAHALLECSBMFIYATLARI WHERE NUMCSBMID=" + paramIslem.Id.ToString();
                    DataTable dataTable = VtIslem.ExecuteReader(str);
                    foreach (DataRow item in dataTable.Rows)
                    {
                        // The id of each price row is converted with ObjeDonustur.KentDbLong, and
                        // the record is read through OkuId before Iptal is called on it.
                        SbtMahalleCsbmFiyatlariCL dbMahalleFiyat = new SbtMahalleCsbmFiyatlariCI().OkuId(ObjeDonustur.KentDbLong(item["ID"]));
                        dbMahalleFiyat = new SbtMahalleCsbmFiyatlariCI().Iptal(dbMahalleFiyat, paramIslem.ServisKontrol);
                        // The first price record that returns a message stops the loop, and the
                        // CSBM is not cancelled. For example, with three price rows where the
                        // second returns a message, the first was cancelled inside the scope, the
                        // third is never read, and Complete is not reached.
                        if (dbMahalleFiyat.SonucAciklama.Length > 0)
                        {
                            islem.IslemSonuc = true;
                            islem.IslemSonucAciklama = dbMahalleFiyat.SonucAciklama;
                            FForm.Dispose();
                            return islem;
                        }

                    }
                    // This is reached only after every price row passed; with no price rows the
                    // loop is skipped and the CSBM is cancelled directly.
                    NumCsbmCL csbmCL = new NumCsbmCI().OkuId(paramIslem.Id);
                    csbmCL = new NumCsbmCI().Iptal(csbmCL, paramIslem.ServisKontrol);
                    if (csbmCL.SonucAciklama.Length > 0)
                    {
                        islem.IslemSonuc = true;
                        islem.IslemSonucAciklama = csbmCL.SonucAciklama;
                        FForm.Dispose();
                        return islem;
                    }
                    FForm.Complete();
                }
            }
            // Tur 4 cancels a mahalle the same way as Tur 1 and 2, with no transaction.
            if (paramIslem.Tur == 4)
            {
                NumMahalleCL mahalleCL = new NumMahalleCI().OkuId(paramIslem.Id);
                mahalleCL = new NumMahalleCI().Iptal(mahalleCL, paramIslem.ServisKontrol);
                if (mahalleCL.SonucAciklama.Length > 0)
                {
                    islem.IslemSonuc = true;
                    islem.IslemSonucAciklama = mahalleCL.SonucAciklama;
                }
            }
            // For any other Tur value, the new result is returned without any field set by this
            // method.
            return islem;
        }
    }
}

/*
 * Builds the licence and penalty search lists as Oracle SQL text and returns each result as a
 * named DataTable. Each static method starts from a fixed SELECT with its joins. It then appends
 * one " AND ..." condition for every criterion the caller filled in, adds an ORDER BY last, and
 * passes the finished string to VtIslem.ExecuteReader. The methods share no state; each opens and
 * closes its own VtBaglan around the string building. Criteria left at zero or below, at an empty
 * string, or at null add no condition, so a mostly empty criteria object returns every row the
 * joins allow.
 */
using System;
using System.Data.SqlClient;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.Lib;
using System.Data;

namespace ZabitaRuhsat.WS.CRapor
{
    /// <summary>
    /// All members are static and keep no fields. The methods differ only in their base query, in
    /// which criteria they honour and on which table's columns, and in the table name they set on
    /// the result.
    /// </summary>
    public class RhRaporlarCI
    {

        /// <summary>
        /// Lists business opening licences (RHISYERI rows) with holder, activity and kind, filtered
        /// by the criteria and sorted by year, then code. Holder data comes from BVKSICIL through
        /// an outer join, so a licence with no registry row still appears with empty holder fields.
        /// Once a filter on a B column is set, though, that filter compares against null and drops
        /// such rows.
        /// </summary>
        public static DataTable AcmaRuhsatiListesi(IsyeriAcmaRuhsatiSorguKriteri gelenDegiskenler)
        {
            // The connection is opened here but the query below runs through
            // VtIslem.ExecuteReader, which is given only the SQL text, not baglan1.
            VtBaglan baglan1 = new VtBaglan();
            baglan1.Open();
            // This is Oracle syntax: (+) marks the optional side of a join, DECODE picks a value
            // by case and || concatenates. For MUKELLEFTIPI 1 the TCKIMLIKNO column carries the
            // identity number and YETKILI the first and last name. For type 2 they carry the tax
            // number and the registered representative, and any other type gives null for both.
            // RHTUR is inner-joined, so a licence whose RHTURID matches no kind is left out. SEC
            // is a constant '0' column, and KILITLEYEN looks up the name of the user who locked
            // the row.
            string Sql = "SELECT A.ID,A.KODU,A.VERILISTARIH,A.ADI,A.YILI,DECODE(B.MUKELLEFTIPI,1,B.TCKIMLIKNO,2,B.VERGINO) AS TCKIMLIKNO,B.VERGINO,B.KODU SICILKODU,A.ISYERIYETKILISI,DECODE(B.MUKELLEFTIPI,1,B.ADI||' '||B.SOYADI,2,B.YETKILISI) AS YETKILI,B.BABAADI,B.ANAADI,B.DOGUMTARIHI,C.ADI AS FALIYETADI,T.ADI  as TUR,A.ISYERIADRES,A.RUHSATIPTAL,A.IPTALNEDENI,A.KARARTARIHI,B.YETKILISI,A.EVTEL,A.GSM,A.ISTEL\r\n            ,'0' AS SEC,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KILITKULLANICIID) AS KILITLEYEN,A.KILITTARIH,A.PAFTA ,A.ADA,A.PARSEL,A.ALANI ,D.TAPUBAGIMSIZBOLUMNO          \r\n            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C, NUMMAHALLE M, NUMCSBM S,NUMBAGIMSIZBOLUM D,RHTUR T\r\n            WHERE A.BVKSICILID=B.ID(+) \r\n            AND A.RHTURID=T.ID\r\n            AND A.SBTFAALIYETTURUID=C.ID(+)\r\n            AND A.MAHALEID = M.ID (+)\r\n            AND A.CSBMID = S.ID (+) \r\n            AND A.BAGIMSIZBOLUMID = D.ID (+) ";
            // CommandText receives only the base text; the filters below are appended to the local
            // Sql string, and that string is what gets executed.
            baglan1.CmdIslem.CommandText = Sql;
            // RuhsatDurumu 0 keeps licences that are not cancelled. NVL counts a null RUHSATIPTAL
            // as 0, so a flag that was never set is treated as active. A value other than 0 or 1
            // adds no status condition at all.
            if(Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu)==0)
            {
                Sql = Sql + " AND NVL(A.RUHSATIPTAL,0) !=1";
            }
            // RuhsatDurumu 1 keeps only cancelled licences. IptalDurumu below is applied as well,
            // so RuhsatDurumu 0 with IptalDurumu 1 produces "NVL(A.RUHSATIPTAL,0) !=1 AND
            // A.RUHSATIPTAL=1" and returns no rows.
            if(Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu)==1)
            {
                Sql = Sql + " AND NVL(A.RUHSATIPTAL,0) =1";
            }
            // RuhsatTur is compared with the licence's kind key RHTURID, the same column the inner
            // join to RHTUR uses.
            if (gelenDegiskenler.RuhsatTur > 0)
            {
                Sql = Sql + " AND A.RHTURID =" + gelenDegiskenler.RuhsatTur.SqlKolonEkle();
            }
            // Only the empty string skips this filter. The text is matched anywhere in the title
            // through LIKE '%...%', and each single quote is doubled, so a title typed as A'B is
            // written as '%A''B%' inside the literal.
            if (gelenDegiskenler.IsyeriUnvani != "")
            {
                Sql = Sql + " AND A.ADI LIKE '%" + gelenDegiskenler.IsyeriUnvani.ToString().Replace("'", "''") + "%'";
            }
            // Both issue-date bounds are inclusive and independent. Setting only VerilisTarihi1
            // gives an open-ended "from" search, and setting only VerilisTarihi2 gives an "up to"
            // search.
            if (gelenDegiskenler.VerilisTarihi1!=null)
            {
                Sql = Sql + " AND A.VERILISTARIH>="+ gelenDegiskenler.VerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi2 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH<=" + gelenDegiskenler.VerilisTarihi2.SqlKolonEkle();
            }
            // RuhsatNo and Yil together pick one licence, since the list is keyed and sorted by
            // year and code.
            if (gelenDegiskenler.RuhsatNo > 0)
            {
                Sql = Sql + " AND A.KODU=" + gelenDegiskenler.RuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND A.YILI=" + gelenDegiskenler.Yil.SqlKolonEkle();
            }
            // This compares B.TCKIMLIKNO directly, not the DECODE output, so the identity number
            // is checked for type 2 holders too. Because B is outer-joined, licences without a
            // registry row drop out once this is set.
            if (gelenDegiskenler.TcKimlikNo > 0)
            {
                Sql = Sql + " AND B.TCKIMLIKNO=" + gelenDegiskenler.TcKimlikNo.SqlKolonEkle();
            }
            // The DECODE is repeated here because Oracle does not allow a select alias such as
            // YETKILI in the WHERE clause of the same query.
            if (gelenDegiskenler.YetkiliAdi != "")
            {
                Sql = Sql + " AND  DECODE(B.MUKELLEFTIPI,1,B.ADI||' '||B.SOYADI,2,B.YETKILISI) LIKE '%" + gelenDegiskenler.YetkiliAdi.ToString().Replace("'", "''") + "%'";
            }
            // VergiNo is tested only against ""; its value goes through SqlKolonEkle instead of
            // the quote-doubling used for the LIKE filters.
            if (gelenDegiskenler.VergiNo != "")
            {
                Sql = Sql + " AND B.VERGINO=" + gelenDegiskenler.VergiNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.SbtFaliyetKonusuID > 0)
            {
                Sql = Sql + " AND A.SBTFAALIYETTURUID=" + gelenDegiskenler.SbtFaliyetKonusuID.SqlKolonEkle();
            }
            if (gelenDegiskenler.RhVerilisNedeniID > 0)
            {
                Sql = Sql + " AND A.RHVERILISNEDENID=" + gelenDegiskenler.RhVerilisNedeniID.SqlKolonEkle();
            }
            // IptalDurumu compares RUHSATIPTAL exactly, without NVL, so rows whose flag is null
            // never match it.
            if (gelenDegiskenler.IptalDurumu > 0)
            {
                Sql = Sql + " AND A.RUHSATIPTAL=" + gelenDegiskenler.IptalDurumu.SqlKolonEkle();
            }
            // Cancellation bounds apply to the decision date KARARTARIHI, inclusive, and are
            // independent of the status filters above.
            if (gelenDegiskenler.IptalTarihi1 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI>=" + gelenDegiskenler.IptalTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi2 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI<=" + gelenDegiskenler.IptalTarihi2.SqlKolonEkle();
            }
            // Kilit 1 keeps locked rows and Kilit 2 keeps rows whose KILIT is not 1. In SQL a null
            // KILIT fails "!=1", so rows whose lock flag was never set appear in neither list. Any
            // other Kilit value adds no condition.
            if (gelenDegiskenler.Kilit == 1)
            {
                Sql = Sql + " AND A.KILIT=1";
            }
            if (gelenDegiskenler.Kilit == 2)
            {
                Sql = Sql + " AND A.KILIT!=1";
            }
            // MahalleID and SokakID compare the licence's own foreign keys MAHALEID and CSBMID
            // rather than columns of the joined tables.
            if (gelenDegiskenler.MahalleID > 0)
            {
                Sql = Sql + " AND A.MAHALEID=" + gelenDegiskenler.MahalleID.SqlKolonEkle();
            }
            if (gelenDegiskenler.SokakID > 0)
            {
                Sql = Sql + " AND A.CSBMID=" + gelenDegiskenler.SokakID.SqlKolonEkle();
            }
            // UmumiAcikMi is matched exactly against UMUMAACIK once it is above zero.
            if (gelenDegiskenler.UmumiAcikMi > 0)
            {
                Sql = Sql + " AND A.UMUMAACIK=" + gelenDegiskenler.UmumiAcikMi.SqlKolonEkle();
            }
            // Unlike the other text criteria, Ada and Parsel skip their filter on null as well as
            // on "".
            if (gelenDegiskenler.Ada != "" && gelenDegiskenler.Ada != null)
            {
                Sql = Sql + " AND A.ADA=" + gelenDegiskenler.Ada.SqlKolonEkle();
            }
            if (gelenDegiskenler.Parsel != "" && gelenDegiskenler.Parsel != null)
            {
                Sql = Sql + " AND A.PARSEL=" + gelenDegiskenler.Parsel.SqlKolonEkle();
            }

            // ORDER BY has to come after every filter, because each filter adds an AND clause to
            // the WHERE part. Rows sort by year first, so code 5 of one year comes before code 1
            // of the next.
            Sql = Sql + " ORDER BY A.YILI,A.KODU";
            baglan1.Close();
            DataTable veriTablosu = new DataTable("RHISYERI");
            // The assignment replaces the table built on the line above with the one ExecuteReader
            // returns. That is why the name is set again on the next line.
            veriTablosu = VtIslem.ExecuteReader(Sql);
            veriTablosu.TableName = "RHISYERI";
            return veriTablosu;

        }


        /// <summary>
        /// Lists ownership transfers: one row per RHISYERIDEVIR record joined to its licence, so a
        /// licence transferred three times appears three times. Here B is the transferring party,
        /// outer-joined. The receiving party's name and identity number come from two scalar
        /// subqueries on BVKSICILIDDEVIRALAN, and a subquery that finds no row gives null. Unlike
        /// the other licence lists, no status, holder name, tax number or cancellation criteria are
        /// applied.
        /// </summary>
        public static DataTable RuhsatDevirListesi(IsyeriAcmaRuhsatiSorguKriteri gelenDegiskenler)
        {
            VtBaglan baglan1 = new VtBaglan();
            baglan1.Open();
            // DEVIREDEN and DEVIRALAN join ADI and SOYADI without checking the holder type. Oracle
            // treats null as empty in ||, so a registry row with neither name set gives a single
            // space.
            string Sql = "SELECT A.ID,A.KODU,A.VERILISTARIH,A.ADI,A.YILI,B.TCKIMLIKNO AS DEVIREDENTC,B.ADI||' '||B.SOYADI AS DEVIREDEN,A.ISYERIYETKILISI,C.ADI AS FALIYETADI,T.ADI  as TUR,A.ISYERIADRES,A.RUHSATIPTAL,A.IPTALNEDENI,A.KARARTARIHI          \r\n            ,(select ADI||' '||SOYADI FROM BVKSICIL WHERE ID=DV.BVKSICILIDDEVIRALAN) AS DEVIRALAN,(select TCKIMLIKNO FROM BVKSICIL WHERE ID=DV.BVKSICILIDDEVIRALAN) AS DEVIRALANTC,DV.DEVIRTARIHI,DV.ACIKLAMA AS DEVIRACIKLAMA\r\n            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C, NUMMAHALLE M, NUMCSBM S,NUMBAGIMSIZBOLUM D,RHTUR T,RHISYERIDEVIR DV\r\n            WHERE DV.BVKSICILIDDEVIREDEN=B.ID(+) \r\n            AND A.ID=DV.RHISYERIID\r\n            AND A.RHTURID=T.ID\r\n            AND A.SBTFAALIYETTURUID=C.ID(+)\r\n            AND A.MAHALEID = M.ID (+)\r\n            AND A.CSBMID = S.ID (+) \r\n            AND A.BAGIMSIZBOLUMID = D.ID (+)";
            baglan1.CmdIslem.CommandText = Sql;

            if (gelenDegiskenler.RuhsatTur > 0)
            {
                Sql = Sql + " AND A.RHTURID =" + gelenDegiskenler.RuhsatTur.SqlKolonEkle();
            }
            if (gelenDegiskenler.IsyeriUnvani != "")
            {
                Sql = Sql + " AND A.ADI LIKE '%" + gelenDegiskenler.IsyeriUnvani.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VerilisTarihi1 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH>=" + gelenDegiskenler.VerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi2 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH<=" + gelenDegiskenler.VerilisTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.RuhsatNo > 0)
            {
                Sql = Sql + " AND A.KODU=" + gelenDegiskenler.RuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND A.YILI=" + gelenDegiskenler.Yil.SqlKolonEkle();
            }
            // TcKimlikNo matches the transferring party's number, not the receiver's.
            if (gelenDegiskenler.TcKimlikNo > 0)
            {
                Sql = Sql + " AND B.TCKIMLIKNO=" + gelenDegiskenler.TcKimlikNo.SqlKolonEkle();
            }
            
            if (gelenDegiskenler.SbtFaliyetKonusuID > 0)
            {
                Sql = Sql + " AND A.SBTFAALIYETTURUID=" + gelenDegiskenler.SbtFaliyetKonusuID.SqlKolonEkle();
            }
            if (gelenDegiskenler.RhVerilisNedeniID > 0)
            {
                Sql = Sql + " AND A.RHVERILISNEDENID=" + gelenDegiskenler.RhVerilisNedeniID.SqlKolonEkle();
            }
            // The transfer-date bounds filter DV.DEVIRTARIHI, inclusive, independently of the
            // licence issue-date bounds above; both may be set at once.
            if (gelenDegiskenler.DevirTarihi1 != null)
            {
                Sql = Sql + " AND DV.DEVIRTARIHI>=" + gelenDegiskenler.DevirTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.DevirTarihi2 != null)
            {
                Sql = Sql + " AND DV.DEVIRTARIHI<=" + gelenDegiskenler.DevirTarihi2.SqlKolonEkle();
            }
            
            if (gelenDegiskenler.UmumiAcikMi > 0)
            {
                Sql = Sql + " AND A.UMUMAACIK=" + gelenDegiskenler.UmumiAcikMi.SqlKolonEkle();
            }

            // Transfers of the same licence share year and code, so this clause leaves their order
            // relative to each other unfixed.
            Sql = Sql + " ORDER BY A.YILI,A.KODU";
            baglan1.Close();
            // The result is named RHISYERI like the opening-licence list, although each row here
            // is a transfer.
            DataTable veriTablosu = new DataTable("RHISYERI");
            veriTablosu = VtIslem.ExecuteReader(Sql);
            veriTablosu.TableName = "RHISYERI";
            return veriTablosu;

        }

        /// <summary>
        /// Lists holiday-working permits (RHTATILCALISMA) with the licence each belongs to. T is
        /// inner-joined to A, so only permits whose licence row exists appear. Here the status,
        /// issue-date, number, year and cancellation criteria apply to the permit's own columns.
        /// Title, holder, activity and opening criteria apply to the licence.
        /// </summary>
        public static DataTable TatilRuhsatiListesi(IsyeriAcmaRuhsatiSorguKriteri gelenDegiskenler)
        {
            VtBaglan baglan1 = new VtBaglan();
            baglan1.Open();
            // ID, RUHSATIPTAL and the permit dates come from T, so rows are keyed by permit. The
            // licence's kind name is returned as RUHSATTUR and its RHTURID as TUR.
            string Sql = "SELECT T.ID,T.KODU AS TATILRUHSATKODU,T.RUHSATIPTAL,T.IPTALNEDENI,T.KARARTARIHI,T.VERILISTARIH AS TATILRUHSATVERILISTARIH,T.YILI AS TATILRUHSATYILI,A.KODU,A.YILI,A.VERILISTARIH,DECODE(B.MUKELLEFTIPI,1,B.TCKIMLIKNO,2,B.VERGINO) AS TCKIMLIKNO,A.ISYERIYETKILISI,A.ADI,C.ADI AS FALIYETADI,RH.ADI AS RUHSATTUR,B.VERGINO,A.RHTURID AS TUR,A.ISYERIADRES\r\n            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHTATILCALISMA T,RHTUR RH\r\n             WHERE T.RHISYERIID=A.ID AND A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=RH.ID";
            baglan1.CmdIslem.CommandText = Sql;
            // The status filter reads T.RUHSATIPTAL, so under RuhsatDurumu 0 a cancelled permit is
            // hidden even if its licence is still active.
            if (Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu) == 0)
            {
                Sql = Sql + " AND NVL(T.RUHSATIPTAL,0) !=1";
            }
            if (Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu) == 1)
            {
                Sql = Sql + " AND NVL(T.RUHSATIPTAL,0) =1";
            }
            if (gelenDegiskenler.IsyeriUnvani != "")
            {
                Sql = Sql + " AND A.ADI LIKE '%" + gelenDegiskenler.IsyeriUnvani.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VerilisTarihi1 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH>=" + gelenDegiskenler.VerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi2 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH<=" + gelenDegiskenler.VerilisTarihi2.SqlKolonEkle();
            }
            // RuhsatNo and Yil search the permit's own code and year, not the licence's KODU and
            // YILI, although both pairs are returned.
            if (gelenDegiskenler.RuhsatNo > 0)
            {
                Sql = Sql + " AND T.KODU=" + gelenDegiskenler.RuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND T.YILI=" + gelenDegiskenler.Yil.SqlKolonEkle();
            }
            if (gelenDegiskenler.TcKimlikNo > 0)
            {
                Sql = Sql + " AND B.TCKIMLIKNO=" + gelenDegiskenler.TcKimlikNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YetkiliAdi != "")
            {
                Sql = Sql + " AND  DECODE(B.MUKELLEFTIPI,1,B.ADI||' '||B.SOYADI,2,B.YETKILISI) LIKE '%" + gelenDegiskenler.YetkiliAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VergiNo != "")
            {
                Sql = Sql + " AND B.VERGINO=" + gelenDegiskenler.VergiNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.SbtFaliyetKonusuID > 0)
            {
                Sql = Sql + " AND A.SBTFAALIYETTURUID=" + gelenDegiskenler.SbtFaliyetKonusuID.SqlKolonEkle();
            }
            if (gelenDegiskenler.RhVerilisNedeniID > 0)
            {
                Sql = Sql + " AND A.RHVERILISNEDENID=" + gelenDegiskenler.RhVerilisNedeniID.SqlKolonEkle();
            }
            // Cancellation criteria here also point at the permit, matching the status filter
            // above.
            if (gelenDegiskenler.IptalDurumu > 0)
            {
                Sql = Sql + " AND T.RUHSATIPTAL=" + gelenDegiskenler.IptalDurumu.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi1 != null)
            {
                Sql = Sql + " AND T.KARARTARIHI>=" + gelenDegiskenler.IptalTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi2 != null)
            {
                Sql = Sql + " AND T.KARARTARIHI<=" + gelenDegiskenler.IptalTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.UmumiAcikMi > 0)
            {
                Sql = Sql + " AND A.UMUMAACIK=" + gelenDegiskenler.UmumiAcikMi.SqlKolonEkle();
            }

            // The list is sorted by permit year, then permit code.
            Sql = Sql + " ORDER BY T.YILI,T.KODU";
            baglan1.Close();
            DataTable veriTablosu = new DataTable("RHTATILCALISMA");
            veriTablosu = VtIslem.ExecuteReader(Sql);
            veriTablosu.TableName = "RHTATILCALISMA";
            return veriTablosu;

        }

        /// <summary>
        /// Lists live-music permits (RHCANLIMUZIK) joined to their licence. Unlike the holiday
        /// list, the criteria are split. The Yeni* fields filter the permit's code, year and issue
        /// date, while RuhsatNo, Yil, the issue-date range and status filter the parent licence.
        /// For example, RuhsatNo 10 with YeniRuhsatNo 3 returns permit 3 only if its licence has
        /// code 10.
        /// </summary>
        public static DataTable CanliMuzikListesi(IsyeriAcmaRuhsatiSorguKriteri gelenDegiskenler)
        {
            VtBaglan baglan1 = new VtBaglan();
            baglan1.Open();
            string Sql = "SELECT T.ID,T.KODU AS CANLIMUZIKKODU,T.VERILISTARIH AS CANLIMUZIKVERILISTARIH,T.YILI AS CANLIMUZIKYILI,A.KODU,A.YILI,A.VERILISTARIH,DECODE(B.MUKELLEFTIPI,1,B.TCKIMLIKNO,2,B.VERGINO) AS TCKIMLIKNO,A.ISYERIYETKILISI,A.ADI,C.ADI AS FALIYETADI,RH.ADI AS RUHSATTUR,B.VERGINO,A.RHTURID AS TUR,A.ISYERIADRES\r\n            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHCANLIMUZIK T,RHTUR RH\r\n             WHERE T.RHISYERIID=A.ID AND A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=RH.ID";
            baglan1.CmdIslem.CommandText = Sql;
            // Status is read from the licence's RUHSATIPTAL, so under RuhsatDurumu 0 a permit
            // belonging to a cancelled licence is hidden.
            if (Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu) == 0)
            {
                Sql = Sql + " AND NVL(A.RUHSATIPTAL,0) !=1";
            }
            if (Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu) == 1)
            {
                Sql = Sql + " AND NVL(A.RUHSATIPTAL,0) =1";
            }
            // The Yeni* criteria all target T, the permit itself.
            if (gelenDegiskenler.YeniRuhsatNo > 0)
            {
                Sql = Sql + " AND T.KODU=" + gelenDegiskenler.YeniRuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YeniRuhsatYil > 0)
            {
                Sql = Sql + " AND T.YILI=" + gelenDegiskenler.YeniRuhsatYil.SqlKolonEkle();
            }
            // The permit issue-date bounds are inclusive and can be combined with the licence
            // issue-date bounds below to narrow both at once.
            if (gelenDegiskenler.YeniRuhsatVerilisTarihi1 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH>=" + gelenDegiskenler.YeniRuhsatVerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.YeniRuhsatVerilisTarihi2 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH<=" + gelenDegiskenler.YeniRuhsatVerilisTarihi2.SqlKolonEkle();
            }

            // From here on every criterion applies to A or B, as in the opening-licence list.
            if (gelenDegiskenler.IsyeriUnvani != "")
            {
                Sql = Sql + " AND A.ADI LIKE '%" + gelenDegiskenler.IsyeriUnvani.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VerilisTarihi1 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH>=" + gelenDegiskenler.VerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi2 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH<=" + gelenDegiskenler.VerilisTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.RuhsatNo > 0)
            {
                Sql = Sql + " AND A.KODU=" + gelenDegiskenler.RuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND A.YILI=" + gelenDegiskenler.Yil.SqlKolonEkle();
            }
            if (gelenDegiskenler.TcKimlikNo > 0)
            {
                Sql = Sql + " AND B.TCKIMLIKNO=" + gelenDegiskenler.TcKimlikNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YetkiliAdi != "")
            {
                Sql = Sql + " AND  DECODE(B.MUKELLEFTIPI,1,B.ADI||' '||B.SOYADI,2,B.YETKILISI) LIKE '%" + gelenDegiskenler.YetkiliAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VergiNo != "")
            {
                Sql = Sql + " AND B.VERGINO=" + gelenDegiskenler.VergiNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.SbtFaliyetKonusuID > 0)
            {
                Sql = Sql + " AND A.SBTFAALIYETTURUID=" + gelenDegiskenler.SbtFaliyetKonusuID.SqlKolonEkle();
            }
            if (gelenDegiskenler.RhVerilisNedeniID > 0)
            {
                Sql = Sql + " AND A.RHVERILISNEDENID=" + gelenDegiskenler.RhVerilisNedeniID.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalDurumu > 0)
            {
                Sql = Sql + " AND A.RUHSATIPTAL=" + gelenDegiskenler.IptalDurumu.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi1 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI>=" + gelenDegiskenler.IptalTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi2 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI<=" + gelenDegiskenler.IptalTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.UmumiAcikMi > 0)
            {
                Sql = Sql + " AND A.UMUMAACIK=" + gelenDegiskenler.UmumiAcikMi.SqlKolonEkle();
            }

            // The list is sorted by permit year and code, not by the licence.
            Sql = Sql + " ORDER BY T.YILI,T.KODU";
            baglan1.Close();
            DataTable veriTablosu = new DataTable("RHCANLIMUZIK");
            veriTablosu = VtIslem.ExecuteReader(Sql);
            veriTablosu.TableName = "RHCANLIMUZIK";
            return veriTablosu;

        }

        /// <summary>
        /// Lists food registration records (RHGIDASICIL) with the same split of criteria as the
        /// live-music list. The licence's issue date is not among the returned columns, but the
        /// VerilisTarihi range still filters on it.
        /// </summary>
        public static DataTable GidaSicilListesi(IsyeriAcmaRuhsatiSorguKriteri gelenDegiskenler)
        {
            VtBaglan baglan1 = new VtBaglan();
            baglan1.Open();
            string Sql = "SELECT T.ID,T.KODU AS GIDARUHSATKODU,T.VERILISTARIH AS GIDARUHSATVERILISTARIH,T.YILI AS GIDARUHSATYILI,A.KODU,A.YILI,DECODE(B.MUKELLEFTIPI,1,B.TCKIMLIKNO,2,B.VERGINO) AS TCKIMLIKNO,A.ISYERIYETKILISI,A.ADI,C.ADI AS FALIYETADI,RH.ADI as RUHSATTUR,B.VERGINO,A.RHTURID AS TUR,A.ISYERIADRES\r\n            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHGIDASICIL T,RHTUR RH\r\n             WHERE T.RHISYERIID=A.ID AND A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=RH.ID";
            baglan1.CmdIslem.CommandText = Sql;
            // Status again follows the licence, not the food record.
            if (Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu) == 0)
            {
                Sql = Sql + " AND NVL(A.RUHSATIPTAL,0) !=1";
            }
            if (Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu) == 1)
            {
                Sql = Sql + " AND NVL(A.RUHSATIPTAL,0) =1";
            }
            // YeniRuhsatNo and YeniRuhsatYil select the food record by its own code and year.
            if (gelenDegiskenler.YeniRuhsatNo > 0)
            {
                Sql = Sql + " AND T.KODU=" + gelenDegiskenler.YeniRuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YeniRuhsatYil > 0)
            {
                Sql = Sql + " AND T.YILI=" + gelenDegiskenler.YeniRuhsatYil.SqlKolonEkle();
            }
            if (gelenDegiskenler.YeniRuhsatVerilisTarihi1 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH>=" + gelenDegiskenler.YeniRuhsatVerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.YeniRuhsatVerilisTarihi2 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH<=" + gelenDegiskenler.YeniRuhsatVerilisTarihi2.SqlKolonEkle();
            }

            if (gelenDegiskenler.IsyeriUnvani != "")
            {
                Sql = Sql + " AND A.ADI LIKE '%" + gelenDegiskenler.IsyeriUnvani.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VerilisTarihi1 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH>=" + gelenDegiskenler.VerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi2 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH<=" + gelenDegiskenler.VerilisTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.RuhsatNo > 0)
            {
                Sql = Sql + " AND A.KODU=" + gelenDegiskenler.RuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND A.YILI=" + gelenDegiskenler.Yil.SqlKolonEkle();
            }
            if (gelenDegiskenler.TcKimlikNo > 0)
            {
                Sql = Sql + " AND B.TCKIMLIKNO=" + gelenDegiskenler.TcKimlikNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YetkiliAdi != "")
            {
                Sql = Sql + " AND DECODE(B.MUKELLEFTIPI,1,B.ADI||' '||B.SOYADI,2,B.YETKILISI) LIKE '%" + gelenDegiskenler.YetkiliAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VergiNo != "")
            {
                Sql = Sql + " AND B.VERGINO=" + gelenDegiskenler.VergiNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.SbtFaliyetKonusuID > 0)
            {
                Sql = Sql + " AND A.SBTFAALIYETTURUID=" + gelenDegiskenler.SbtFaliyetKonusuID.SqlKolonEkle();
            }
            if (gelenDegiskenler.RhVerilisNedeniID > 0)
            {
                Sql = Sql + " AND A.RHVERILISNEDENID=" + gelenDegiskenler.RhVerilisNedeniID.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalDurumu > 0)
            {
                Sql = Sql + " AND A.RUHSATIPTAL=" + gelenDegiskenler.IptalDurumu.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi1 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI>=" + gelenDegiskenler.IptalTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi2 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI<=" + gelenDegiskenler.IptalTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.UmumiAcikMi > 0)
            {
                Sql = Sql + " AND A.UMUMAACIK=" + gelenDegiskenler.UmumiAcikMi.SqlKolonEkle();
            }

            // The list is sorted by the food record's year and code.
            Sql = Sql + " ORDER BY T.YILI,T.KODU";
            baglan1.Close();
            DataTable veriTablosu = new DataTable("RHGIDASICIL");
            veriTablosu = VtIslem.ExecuteReader(Sql);
            veriTablosu.TableName = "RHGIDASICIL";
            return veriTablosu;

        }

        /// <summary>
        /// Lists responsible-manager records (RHMESULMUDUR) joined to their licence, with the same
        /// criteria split as the live-music list. The manager's name comes from a subquery on
        /// T.BVKSICILID, which is separate from B, the licence holder.
        /// </summary>
        public static DataTable MesulMudurListesi(IsyeriAcmaRuhsatiSorguKriteri gelenDegiskenler)
        {
            VtBaglan baglan1 = new VtBaglan();
            baglan1.Open();
            // MESULMUDURADI joins first and last name without regard to holder type, and is null
            // when T.BVKSICILID matches no registry row.
            string Sql = "SELECT T.ID,T.KODU AS MESULRUHSATKODU,T.VERILISTARIH AS MESULVERILISTARIH,(SELECT ADI||' '||SOYADI FROM BVKSICIL WHERE ID=T.BVKSICILID) AS MESULMUDURADI,T.YILI AS MESULRUHSATYILI,A.KODU,A.YILI,DECODE(B.MUKELLEFTIPI,1,B.TCKIMLIKNO,2,B.VERGINO) AS TCKIMLIKNO,A.ISYERIYETKILISI,A.ADI,C.ADI AS FALIYETADI,RH.ADI as RUHSATTUR,B.VERGINO,A.RHTURID AS TUR,A.ISYERIADRES,A.VERILISTARIH\r\n            FROM RHISYERI A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D,RHMESULMUDUR T,RHTUR RH\r\n             WHERE T.RHISYERIID=A.ID AND A.BVKSICILID=B.ID(+) AND A.BAGIMSIZBOLUMID=D.ID(+) AND A.SBTFAALIYETTURUID=C.ID(+) AND A.RHTURID=RH.ID";
            baglan1.CmdIslem.CommandText = Sql;
            if (Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu) == 0)
            {
                Sql = Sql + " AND NVL(A.RUHSATIPTAL,0) !=1";
            }
            if (Kent.Common.ObjeDonustur.KentInt(gelenDegiskenler.RuhsatDurumu) == 1)
            {
                Sql = Sql + " AND NVL(A.RUHSATIPTAL,0) =1";
            }
            if (gelenDegiskenler.YeniRuhsatNo > 0)
            {
                Sql = Sql + " AND T.KODU=" + gelenDegiskenler.YeniRuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YeniRuhsatYil > 0)
            {
                Sql = Sql + " AND T.YILI=" + gelenDegiskenler.YeniRuhsatYil.SqlKolonEkle();
            }
            if (gelenDegiskenler.YeniRuhsatVerilisTarihi1 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH>=" + gelenDegiskenler.YeniRuhsatVerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.YeniRuhsatVerilisTarihi2 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH<=" + gelenDegiskenler.YeniRuhsatVerilisTarihi2.SqlKolonEkle();
            }

            if (gelenDegiskenler.IsyeriUnvani != "")
            {
                Sql = Sql + " AND A.ADI LIKE '%" + gelenDegiskenler.IsyeriUnvani.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VerilisTarihi1 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH>=" + gelenDegiskenler.VerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi2 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH<=" + gelenDegiskenler.VerilisTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.RuhsatNo > 0)
            {
                Sql = Sql + " AND A.KODU=" + gelenDegiskenler.RuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND A.YILI=" + gelenDegiskenler.Yil.SqlKolonEkle();
            }
            // TcKimlikNo, YetkiliAdi and VergiNo match the licence holder in B, not the manager
            // named in MESULMUDURADI.
            if (gelenDegiskenler.TcKimlikNo > 0)
            {
                Sql = Sql + " AND B.TCKIMLIKNO=" + gelenDegiskenler.TcKimlikNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YetkiliAdi != "")
            {
                Sql = Sql + " AND DECODE(B.MUKELLEFTIPI,1,B.ADI||' '||B.SOYADI,2,B.YETKILISI) LIKE '%" + gelenDegiskenler.YetkiliAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VergiNo != "")
            {
                Sql = Sql + " AND B.VERGINO=" + gelenDegiskenler.VergiNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.SbtFaliyetKonusuID > 0)
            {
                Sql = Sql + " AND A.SBTFAALIYETTURUID=" + gelenDegiskenler.SbtFaliyetKonusuID.SqlKolonEkle();
            }
            if (gelenDegiskenler.RhVerilisNedeniID > 0)
            {
                Sql = Sql + " AND A.RHVERILISNEDENID=" + gelenDegiskenler.RhVerilisNedeniID.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalDurumu > 0)
            {
                Sql = Sql + " AND A.RUHSATIPTAL=" + gelenDegiskenler.IptalDurumu.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi1 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI>=" + gelenDegiskenler.IptalTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi2 != null)
            {
                Sql = Sql + " AND A.KARARTARIHI<=" + gelenDegiskenler.IptalTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.UmumiAcikMi > 0)
            {
                Sql = Sql + " AND A.UMUMAACIK=" + gelenDegiskenler.UmumiAcikMi.SqlKolonEkle();
            }

            // The list is sorted by the manager record's year and code.
            Sql = Sql + " ORDER BY T.YILI,T.KODU";
            baglan1.Close();
            DataTable veriTablosu = new DataTable("RHMESULMUDUR");
            veriTablosu = VtIslem.ExecuteReader(Sql);
            veriTablosu.TableName = "RHMESULMUDUR";
            return veriTablosu;

        }

        /// <summary>
        /// Lists vehicle route permits (RHGUZERGAH) using GuzergahSorguKriteri. B is inner-joined
        /// here, so a permit with no registry row never appears. The issuing-reason table is
        /// outer-joined, so a missing reason only leaves VERILISNEDENI null. The list is sorted by
        /// permit name.
        /// </summary>
        public static DataTable GuzergahListesi(GuzergahSorguKriteri gelenDegiskenler)
        {
            VtBaglan baglan1 = new VtBaglan();
            baglan1.Open();
            // KULLANIMTURU is mapped to display labels for 1, 2 and 3; any other value gives a
            // null RUHSATTUR. ADISOYADI joins first and last name whatever the holder type.
            string Sql = "SELECT T.ID,T.KODU,T.VERILISTARIH,T.YILI,T.ADI,DECODE(B.MUKELLEFTIPI,1,B.TCKIMLIKNO,2,B.VERGINO) AS TCKIMLIKNO,B.ADI||' '||B.SOYADI AS ADISOYADI,B.BABAADI,T.PLAKASI,T.MARKASI,B.VERGINO,DECODE(T.KULLANIMTURU,1,'Servis Aracı',2,'Okul Aracı',3,'Şehir İçi Minübüs' ) AS RUHSATTUR,T.ACIKADRES,V.ADI AS VERILISNEDENI\r\n            FROM BVKSICIL B,RHGUZERGAH T,RHVERILISNEDEN V\r\n            WHERE T.BVKSICILID=B.ID AND T.RHVERILISNEDENID=V.ID(+)";
            baglan1.CmdIslem.CommandText = Sql;
            // RuhsatTur here compares the usage code KULLANIMTURU, not a kind key as in the
            // licence lists.
            if (gelenDegiskenler.RuhsatTur > 0)
            {
                Sql = Sql + " AND T.KULLANIMTURU=" + gelenDegiskenler.RuhsatTur.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi1 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH>=" + gelenDegiskenler.VerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi2 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH<=" + gelenDegiskenler.VerilisTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.RuhsatNo > 0)
            {
                Sql = Sql + " AND T.KODU=" + gelenDegiskenler.RuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND T.YILI=" + gelenDegiskenler.Yil.SqlKolonEkle();
            }
            // Plate and make are matched exactly rather than with LIKE, and only "" skips them.
            if (gelenDegiskenler.Plaka != "")
            {
                Sql = Sql + " AND T.PLAKASI=" + gelenDegiskenler.Plaka.SqlKolonEkle();
            }
            if (gelenDegiskenler.Marka != "")
            {
                Sql = Sql + " AND T.MARKASI=" + gelenDegiskenler.Marka.SqlKolonEkle();
            }
            if (gelenDegiskenler.TcKimlikNo > 0)
            {
                Sql = Sql + " AND B.TCKIMLIKNO=" + gelenDegiskenler.TcKimlikNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YetkiliAdi != "")
            {
                Sql = Sql + " AND DECODE(B.MUKELLEFTIPI,1,B.ADI||' '||B.SOYADI,2,B.YETKILISI) LIKE '%" + gelenDegiskenler.YetkiliAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VergiNo != "")
            {
                Sql = Sql + " AND B.VERGINO=" + gelenDegiskenler.VergiNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.RhVerilisNedeniID > 0)
            {
                Sql = Sql + " AND T.RHVERILISNEDENID=" + gelenDegiskenler.RhVerilisNedeniID.SqlKolonEkle();
            }
            // This list has no RuhsatDurumu filter, so cancelled permits are included unless
            // IptalDurumu is set. That comparison is exact, so a null flag never matches.
            if (gelenDegiskenler.IptalDurumu > 0)
            {
                Sql = Sql + " AND T.RUHSATIPTAL=" + gelenDegiskenler.IptalDurumu.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi1 != null)
            {
                Sql = Sql + " AND T.KARARTARIHI>=" + gelenDegiskenler.IptalTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi2 != null)
            {
                Sql = Sql + " AND T.KARARTARIHI<=" + gelenDegiskenler.IptalTarihi2.SqlKolonEkle();
            }
            // The list is sorted by permit name only, so permits with the same name come back in
            // no fixed order.
            Sql = Sql + " ORDER BY T.ADI";
            baglan1.Close();
            DataTable veriTablosu = new DataTable("RHGUZERGAH");
            veriTablosu = VtIslem.ExecuteReader(Sql);
            veriTablosu.TableName = "RHGUZERGAH";
            return veriTablosu;

        }

        /// <summary>
        /// Lists vehicle suitability records (RHARACUYGUNLUK) with the same joins and criteria as
        /// the route list, minus the usage-type filter and label. B is again inner-joined, so
        /// records without a registry row are left out.
        /// </summary>
        public static DataTable AracUygunlukListesi(AracUygunlukSorguKriteri gelenDegiskenler)
        {
            VtBaglan baglan1 = new VtBaglan();
            baglan1.Open();
            string Sql = "SELECT T.ID,T.KODU,T.VERILISTARIH,T.YILI,T.ADI,DECODE(B.MUKELLEFTIPI,1,B.TCKIMLIKNO,2,B.VERGINO) AS TCKIMLIKNO,B.ADI||' '||B.SOYADI AS ADISOYADI,B.BABAADI,T.PLAKASI,T.MARKASI,B.VERGINO,T.ACIKADRES,V.ADI AS VERILISNEDENI\r\n            FROM BVKSICIL B,RHARACUYGUNLUK T,RHVERILISNEDEN V\r\n            WHERE T.BVKSICILID=B.ID AND T.RHVERILISNEDENID=V.ID(+)";
            baglan1.CmdIslem.CommandText = Sql;
            if (gelenDegiskenler.VerilisTarihi1 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH>=" + gelenDegiskenler.VerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi2 != null)
            {
                Sql = Sql + " AND T.VERILISTARIH<=" + gelenDegiskenler.VerilisTarihi2.SqlKolonEkle();
            }
            if (gelenDegiskenler.RuhsatNo > 0)
            {
                Sql = Sql + " AND T.KODU=" + gelenDegiskenler.RuhsatNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND T.YILI=" + gelenDegiskenler.Yil.SqlKolonEkle();
            }
            // Exact match on plate; "" leaves the filter off.
            if (gelenDegiskenler.Plaka != "")
            {
                Sql = Sql + " AND T.PLAKASI=" + gelenDegiskenler.Plaka.SqlKolonEkle();
            }
            if (gelenDegiskenler.Marka != "")
            {
                Sql = Sql + " AND T.MARKASI=" + gelenDegiskenler.Marka.SqlKolonEkle();
            }
            if (gelenDegiskenler.TcKimlikNo > 0)
            {
                Sql = Sql + " AND B.TCKIMLIKNO=" + gelenDegiskenler.TcKimlikNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YetkiliAdi != "")
            {
                Sql = Sql + " AND DECODE(B.MUKELLEFTIPI,1,B.ADI||' '||B.SOYADI,2,B.YETKILISI) LIKE '%" + gelenDegiskenler.YetkiliAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VergiNo != "")
            {
                Sql = Sql + " AND B.VERGINO=" + gelenDegiskenler.VergiNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.RhVerilisNedeniID > 0)
            {
                Sql = Sql + " AND T.RHVERILISNEDENID=" + gelenDegiskenler.RhVerilisNedeniID.SqlKolonEkle();
            }
            // IptalDurumu is the only cancellation switch here; the decision-date bounds below add
            // to it.
            if (gelenDegiskenler.IptalDurumu > 0)
            {
                Sql = Sql + " AND T.RUHSATIPTAL=" + gelenDegiskenler.IptalDurumu.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi1 != null)
            {
                Sql = Sql + " AND T.KARARTARIHI>=" + gelenDegiskenler.IptalTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.IptalTarihi2 != null)
            {
                Sql = Sql + " AND T.KARARTARIHI<=" + gelenDegiskenler.IptalTarihi2.SqlKolonEkle();
            }
            // The list is sorted by record name.
            Sql = Sql + " ORDER BY T.ADI";
            baglan1.Close();
            DataTable veriTablosu = new DataTable("RHARACUYGUNLUK");
            veriTablosu = VtIslem.ExecuteReader(Sql);
            veriTablosu.TableName = "RHARACUYGUNLUK";
            return veriTablosu;

        }

        /// <summary>
        /// Lists penalty, report and warning records (ZABITACEZA) using ZabitaCezaSorguKriteri. A.*
        /// returns every column of the record, followed by holder and activity fields. The numeric
        /// TUR is turned into a label by DECODE, and any value other than 1, 2 or 3 gives null. The
        /// Tur criterion still compares the numeric A.TUR.
        /// </summary>
        public static DataTable ZabitaCezaListesi(ZabitaCezaSorguKriteri gelenDegiskenler)
        {
            VtBaglan baglan1 = new VtBaglan();
            baglan1.Open();
            // YETKILI is taken straight from B.YETKILISI. The name filter below uses the DECODE
            // form instead, so for type 1 holders it matches first and last name rather than the
            // shown column.
            string Sql = "SELECT A.*,DECODE(B.MUKELLEFTIPI,1,B.TCKIMLIKNO,2,B.VERGINO) AS TCKIMLIKNO,B.VERGINO,B.YETKILISI AS YETKILI,B.BABAADI,C.ADI AS FALIYETADI,DECODE(A.TUR,1,'Ceza',2,'Tutanak',3,'İhtar')  as TUR,A.SUCADRES     \r\n            FROM ZABITACEZA A,BVKSICIL B,SBTFAALIYETTURU C,NUMBAGIMSIZBOLUM D\r\n            WHERE A.BVKSICILID=B.ID(+) \r\n             AND A.SBTFAALIYETTURUID=C.ID(+)\r\n            AND A.NUMBAGIMSIZBOLUMID = D.ID (+)";
            baglan1.CmdIslem.CommandText = Sql;
            // Tur above zero keeps one record kind, using the same codes the DECODE labels.
            if (gelenDegiskenler.Tur > 0)
            {
                Sql = Sql + " AND A.TUR =" + gelenDegiskenler.Tur.SqlKolonEkle();
            }
            if (gelenDegiskenler.IsyeriUnvani != "")
            {
                Sql = Sql + " AND A.ADI LIKE '%" + gelenDegiskenler.IsyeriUnvani.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VerilisTarihi1 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH>=" + gelenDegiskenler.VerilisTarihi1.SqlKolonEkle();
            }
            if (gelenDegiskenler.VerilisTarihi2 != null)
            {
                Sql = Sql + " AND A.VERILISTARIH<=" + gelenDegiskenler.VerilisTarihi2.SqlKolonEkle();
            }
            // KayitNo is matched against the record code KODU, playing the role RuhsatNo plays in
            // the licence lists.
            if (gelenDegiskenler.KayitNo > 0)
            {
                Sql = Sql + " AND A.KODU=" + gelenDegiskenler.KayitNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.Yil > 0)
            {
                Sql = Sql + " AND A.YILI=" + gelenDegiskenler.Yil.SqlKolonEkle();
            }
            if (gelenDegiskenler.TcKimlikNo > 0)
            {
                Sql = Sql + " AND B.TCKIMLIKNO=" + gelenDegiskenler.TcKimlikNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.YetkiliAdi != "")
            {
                Sql = Sql + " AND DECODE(B.MUKELLEFTIPI,1,B.ADI||' '||B.SOYADI,2,B.YETKILISI) LIKE '%" + gelenDegiskenler.YetkiliAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.VergiNo != "")
            {
                Sql = Sql + " AND B.VERGINO=" + gelenDegiskenler.VergiNo.SqlKolonEkle();
            }
            if (gelenDegiskenler.SbtFaliyetKonusuID > 0)
            {
                Sql = Sql + " AND A.SBTFAALIYETTURUID=" + gelenDegiskenler.SbtFaliyetKonusuID.SqlKolonEkle();
            }
            // SbtCezaTurID is compared with SBTCEZAMADDEID on the penalty record.
            if (gelenDegiskenler.SbtCezaTurID > 0)
            {
                Sql = Sql + " AND A.SBTCEZAMADDEID=" + gelenDegiskenler.SbtCezaTurID.SqlKolonEkle();
            }
            
            // The list is sorted by record year and code, the same way as the opening-licence
            // list.
            Sql = Sql + " ORDER BY A.YILI,A.KODU" ;
            baglan1.Close();
            // The result is named CEZA, unlike the other lists, which use their source table's
            // name.
            DataTable veriTablosu = new DataTable("CEZA");
            veriTablosu = VtIslem.ExecuteReader(Sql);
            veriTablosu.TableName = "CEZA";
            return veriTablosu;

        }

    }
}

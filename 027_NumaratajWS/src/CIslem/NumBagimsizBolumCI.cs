/*
 * Reads, lists, saves and deletes rows of the NUMBAGIMSIZBOLUM table by building Oracle SQL text
 * and running it through VtIslem. The list methods start from a fixed join and add a WHERE
 * condition only for each filter argument that is set, then return a DataTable named after the
 * table. The single-record readers find matching IDs and load each one through OkuId. OkuId maps
 * the row onto NumBagimsizBolumCL and also loads the related building, lookup records and
 * declaration count. The save methods stamp request data onto the caller's object, insert a new
 * row through VtDorlezaId when needed, then run the UPDATE produced by GetUpdate. Iptal stamps and
 * deletes a row inside a TransactionScope, and KayitKonumlan steps through KPSKODU values.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using Numarataj.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Transactions;

namespace Numarataj.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so each call builds its own query and result objects and keeps no state
    /// between calls.
    /// </summary>
    public class NumBagimsizBolumCI
    {
        #region "DOLDURMA TABLOLARI"
        /// <summary>
        /// LIST NUM_BAGIMSIZBOLUM DOLDURMA TABLOSU
        /// </summary>
        public DataTable BagimsizBolumListesi(RaporNumType gelenDegiskenler)
        {
            // The query is built in three stages: the fixed column list, then a BOSARSAALANI
            // column chosen by Emlakvarmi, then the FROM/WHERE block with optional filters, ending
            // with ORDER BY.
            string sqlSorgu;
            DataTable dtbl;
            // DECODE turns CSBM TIPI values 1 to 6 into a type label and yields null for any other
            // value. The FN_NUM* database functions add label columns beside the raw code columns.
            // nvl turns missing area values into 0, so the caller gets a number in every row.
            sqlSorgu = @"SELECT A.*,DECODE(A.TIPI,1,'MEYDAN',2,'BULVAR',3,'CADDE',4,'SOKAK',5,'KÜME EVLER',6,'KÖY SOKAĞI') AS CSBMTIPADI,A.ADI AS CSBMADI,M.ADI AS MAHALLEADI ,K.ADI AS KOYADI ,B.ADI AS BUCAKADI,I.ADI AS ILCEADI,IL.ADI AS ILADI,
            BN.DISKAPINO,BN.ADA,BN.PARSEL,BN.PAFTA,BN.ID AS BINAID,BN.SITEADI,BN.BLOKADI,BN.KPSKODU AS BINAKPSKODU,BB.ADRESNO,BB.ICKAPINO,BB.ID AS BBID,FN_NUMBINADURUMU(BN.BINADURUMU) AS BINADURUMU1,
            FN_NUMBINAYAPITIPI(BN.BINAYAPITIPI) AS BINAYAPITIPI1,FN_NUMBINAYAPITIPI(BN.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI1,FN_NUMBAGIMSIZBOLUMDURUMU(BB.BAGIMSIZBOLUMDURUM) AS BAGIMSIZBOLUMDURUM1,
            FN_NUMBAGIMSIZBOLUMYAPIKULAMAC(BB.YAPIKULLANIMAMACI) AS YAPIKULLANIMAMACI1,BB.TAPUBAGIMSIZBOLUMNO, nvl(BB.BAGIMSIZBOLUMARSAALANI,0) BAGIMSIZBOLUMARSAALANI
            ,nvl(BN.ARSAALANI,0) BINAARSAALANI ";

            // Both branches add a column named BOSARSAALANI, so the result has the same shape
            // whether or not Emlakvarmi is set; only the source of the value changes.
            if (gelenDegiskenler.raporDegisken.Emlakvarmi)
            {
                sqlSorgu = sqlSorgu + ", FN_EMLAKBEYANBOSALAN( BB.NUMBINAID,BB.ID) BOSARSAALANI  ";
            }
            else
            {
                sqlSorgu = sqlSorgu + ",0 BOSARSAALANI  ";
            }

            // (+) marks the optional side of each Oracle outer join, so missing mahalle, village,
            // bucak, district or province rows do not drop a CSBM. BN.ID=BB.NUMBINAID has no (+),
            // so only buildings with at least one NUMBAGIMSIZBOLUM row appear. Each result row is
            // one unit.
            sqlSorgu = sqlSorgu + @"
            FROM NUMCSBM A,NUMMAHALLE M, NUMKOY K,NUMBUCAK B,NUMILCE I,NUMIL IL,NUMBINA BN,NUMBAGIMSIZBOLUM BB
            WHERE  A.NUMMAHALLEID=M.ID(+)
            AND M.NUMKOYID=K.ID(+) 
            AND K.NUMBUCAKID=B.ID(+)
            AND I.NUMILID=IL.ID(+)
            AND B.NUMILCEID=I.ID(+)
            AND A.ID=BN.NUMCSBMID(+)
            AND BN.ID=BB.NUMBINAID";

            // An empty name filter adds nothing. A non-empty one becomes a contains-match, LIKE
            // '%value%', after each single quote is doubled so the text stays inside the literal.
            // The fields must be non-null, because a null passes the != "" test and then reaches
            // ToString.
            if (gelenDegiskenler.raporDegisken.IlAdi != "")
            {
                sqlSorgu = sqlSorgu + " AND IL.ADI LIKE '%" + gelenDegiskenler.raporDegisken.IlAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.IlceAdi != "")
            {
                sqlSorgu = sqlSorgu + " AND I.ADI LIKE '%" + gelenDegiskenler.raporDegisken.IlceAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.BucakAdi != "")
            {
                sqlSorgu = sqlSorgu + " AND B.ADI LIKE '%" + gelenDegiskenler.raporDegisken.BucakAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.KoyAdi != "")
            {
                sqlSorgu = sqlSorgu + " AND K.ADI LIKE '%" + gelenDegiskenler.raporDegisken.KoyAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.MahalleAdi != "")
            {
                sqlSorgu = sqlSorgu + " AND M.ADI LIKE '%" + gelenDegiskenler.raporDegisken.MahalleAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.CsbmAdi != "")
            {
                sqlSorgu = sqlSorgu + " AND A.ADI LIKE '%" + gelenDegiskenler.raporDegisken.CsbmAdi.ToString().Replace("'", "''") + "%'";
            }
            // IckapiNo and DiskapiNo are exact comparisons with values formatted by SqlKolonEkle.
            // They are not partial LIKE matches like the name fields.
            if (gelenDegiskenler.raporDegisken.IckapiNo != "")
            {
                sqlSorgu = sqlSorgu + " AND BB.ICKAPINO=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.IckapiNo) + "";
            }
            if (gelenDegiskenler.raporDegisken.SiteAdi != "")
            {
                sqlSorgu = sqlSorgu + " AND BN.SITEADI LIKE '%" + gelenDegiskenler.raporDegisken.SiteAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.BlokAdi != "")
            {
                sqlSorgu = sqlSorgu + " AND BN.BLOKADI LIKE '%" + gelenDegiskenler.raporDegisken.BlokAdi.ToString().Replace("'", "''") + "%'";
            }
            if (gelenDegiskenler.raporDegisken.DiskapiNo != "")
            {
                sqlSorgu = sqlSorgu + " AND BN.DISKAPINO=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.DiskapiNo) + "";
            }
            if (gelenDegiskenler.raporDegisken.Pafta != "")
            {
                sqlSorgu = sqlSorgu + " AND BN.PAFTA LIKE '%" + gelenDegiskenler.raporDegisken.Pafta.ToString().Replace("'", "''") + "%'";
            }
            // Ada is numeric and is applied only when it is positive, so 0 means no filter. It is
            // compared as a quoted string literal, so Ada 15 adds BN.ADA='15'.
            if (gelenDegiskenler.raporDegisken.Ada > 0)
            {
                sqlSorgu = sqlSorgu + " AND BN.ADA='" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.Ada) + "'";
            }
            // Parsel and Bbagimsizbolumno are tested with Length > 0 instead of != "". The effect
            // is the same for non-null strings, and both use exact matching through SqlKolonEkle.
            if (gelenDegiskenler.raporDegisken.Parsel.Length > 0)
            {
                sqlSorgu = sqlSorgu + " AND BN.PARSEL=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Parsel) + "";
            }
            // AdresNo, BeyanTipi and BinaNo filters are skipped when the value is zero or
            // negative. BeyanTipi is read from gelenDegiskenler itself, not from raporDegisken.
            if (gelenDegiskenler.raporDegisken.AdresNo > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.ADRESNO=" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.AdresNo);
            }
            if (gelenDegiskenler.BeyanTipi > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.EMLAKBEYANTIPI=" + ObjeDonustur.KentString(gelenDegiskenler.BeyanTipi);
            }
            if (gelenDegiskenler.raporDegisken.BinaNo > 0)
            {
                sqlSorgu = sqlSorgu + " AND BN.BINANO=" + ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.BinaNo);
            }
            if (gelenDegiskenler.raporDegisken.Bbagimsizbolumno.Length > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.TAPUBAGIMSIZBOLUMNO=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(gelenDegiskenler.raporDegisken.Bbagimsizbolumno) + "";
            }
            // ORDER BY must come after every WHERE condition, so it is appended only after all
            // filters.
            sqlSorgu += " ORDER BY BB.ADRESNO";
            dtbl = VtIslem.ExecuteReader(sqlSorgu);
            // Every fill method here gives its result the same TabloAd name, so callers see one
            // table name whichever query produced it.
            dtbl.TableName = Lib.Enum.TabloAd.NUMBAGIMSIZBOLUM.ToString();
            return dtbl;
        }

        /// <summary>
        /// DOLDURMA TABLOSUM
        /// </summary>
        public DataTable UavtAktarimBBDoldur(long paramKpsKodu, string paramAdi, long paramBinaId, string paramBinaIdler)
        {
            // boyut receives the length of paramAdi and limits the SUBSTR in the name filter.
            string sqlSorgu;
            int boyut = 0;
            DataTable dtbl;
            // SEC and TAMAM are constant '0' text columns, and GELEN is a numeric 0. All three
            // appear in every returned row. A.ID=BB.NUMBINAID(+) makes the unit side optional, but
            // any filter on a BB column discards buildings with no units. With no BB filter, such
            // buildings appear once with null BB columns.
            sqlSorgu = @"SELECT BB.*,'0' AS SEC,'0' AS TAMAM, TO_NUMBER('0','999999') AS GELEN,B.ADI AS ILCEADI 
             FROM NUMBINA A, NUMCSBM B,NUMBAGIMSIZBOLUM BB
             WHERE  A.NUMCSBMID=B.ID(+) 
             AND A.ID=BB.NUMBINAID(+)
            AND  A.ID>0 ";


            // Each numeric filter is added only when positive, so passing 0 for every argument and
            // an empty paramAdi and paramBinaIdler returns every building with ID > 0.
            if (paramBinaId > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.NUMBINAID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBinaId);
            }
            if (paramKpsKodu > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.KPSKODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            // Prefix match on the NUMCSBM name: the first boyut characters of B.ADI are compared
            // with the upper-cased input plus %. For example, "ata" gives boyut 3 and
            // SubStr(B.ADI,0,3) LIKE 'ATA%'. Oracle treats start position 0 as 1. Only the input
            // is upper-cased, so stored names must be upper case to match. ToUpper follows the
            // current culture, so under Turkish culture 'i' becomes 'İ'.
            if (paramAdi.Length > 0)
            {
                boyut = paramAdi.Length;
                sqlSorgu = sqlSorgu + " AND SubStr ( B.ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(boyut) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }

            // The regex removes every character except digits and commas, so "12, 15;x" becomes
            // "12,15". The caller must leave at least one digit, or the IN list ends up empty.
            if (paramBinaIdler != "")
            {
                sqlSorgu = sqlSorgu + " AND BB.NUMBINAID IN(" + Regex.Replace(ObjeDonustur.KentString(paramBinaIdler), "[^0-9,]", "") + ")";
            }
            // Ordered by the building's KPSKODU, not the unit's.
            sqlSorgu += " ORDER BY A.KPSKODU";
            dtbl = VtIslem.ExecuteReader(sqlSorgu);
            dtbl.TableName = Lib.Enum.TabloAd.NUMBAGIMSIZBOLUM.ToString();
            return dtbl;
        }

        /// <summary>
        /// Uses the same filter pattern as UavtAktarimBBDoldur, adds an EMLAKBEYANTIPI filter,
        /// returns label columns instead of the constant SEC/TAMAM/GELEN columns, and sorts by
        /// inner door number.
        /// </summary>
        public DataTable BBDoldur(long paramKpsKodu, string paramAdi, long paramBinaId, string paramBinaIdler, int paramBeyanTipi)
        {
            string sqlSorgu;
            int boyut = 0;
            DataTable dtbl;
            // The unit area alias here is BAGIMSIZARSAALANI, not BAGIMSIZBOLUMARSAALANI as in
            // BagimsizBolumListesi. Code that reads the column must use the alias of the method it
            // called.
            sqlSorgu = @"SELECT BB.*,FN_NUMBINADURUMU(A.BINADURUMU) AS BINADURUMU1,FN_NUMBINAYAPITIPI(A.BINAYAPITIPI) AS BINAYAPITIPI1,
                            FN_NUMBINAYAPITIPI(A.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI1,FN_NUMBAGIMSIZBOLUMDURUMU(BB.BAGIMSIZBOLUMDURUM) AS BAGIMSIZBOLUMDURUM1,
                            FN_NUMBAGIMSIZBOLUMYAPIKULAMAC(BB.YAPIKULLANIMAMACI) AS YAPIKULLANIMAMACI1,
                           nvl(BB.BAGIMSIZBOLUMARSAALANI,0) BAGIMSIZARSAALANI
                       FROM NUMBINA A, NUMCSBM B,NUMBAGIMSIZBOLUM BB
                        WHERE  A.NUMCSBMID=B.ID(+) 
                      AND A.ID=BB.NUMBINAID(+)
                           AND  A.ID>0 ";


            if (paramBinaId > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.NUMBINAID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBinaId);
            }
            // A paramBeyanTipi of 0 or below applies no declaration-type filter.
            if (paramBeyanTipi > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.EMLAKBEYANTIPI= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            }
            if (paramKpsKodu > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.KPSKODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            // Same upper-cased prefix match on the NUMCSBM name as in UavtAktarimBBDoldur.
            if (paramAdi.Length > 0)
            {
                boyut = paramAdi.Length;
                sqlSorgu = sqlSorgu + " AND SubStr ( B.ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(boyut) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }

            if (paramBinaIdler != "")
            {
                // Non-digit, non-comma characters are removed before the list is placed inside
                // IN(...).
                sqlSorgu = sqlSorgu + " AND BB.NUMBINAID IN(" + Regex.Replace(ObjeDonustur.KentString(paramBinaIdler), "[^0-9,]", "") + ")";
            }
            sqlSorgu += " ORDER BY BB.ICKAPINO";
            dtbl = VtIslem.ExecuteReader(sqlSorgu);
            dtbl.TableName = Lib.Enum.TabloAd.NUMBAGIMSIZBOLUM.ToString();
            return dtbl;
        }

        /// <summary>
        /// Identical to BBDoldur except for the extra BOSARSAALANI column. The NVL wrapper turns a
        /// null function result into 0, whereas BagimsizBolumListesi returns the function value
        /// unwrapped.
        /// </summary>
        public DataTable BBEmlakDoldur(long paramKpsKodu, string paramAdi, long paramBinaId, string paramBinaIdler, int paramBeyanTipi)
        {
            string sqlSorgu;
            int boyut = 0;
            DataTable dtbl;
            sqlSorgu = @"SELECT BB.*,FN_NUMBINADURUMU(A.BINADURUMU) AS BINADURUMU1,FN_NUMBINAYAPITIPI(A.BINAYAPITIPI) AS BINAYAPITIPI1,
                            FN_NUMBINAYAPITIPI(A.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI1,FN_NUMBAGIMSIZBOLUMDURUMU(BB.BAGIMSIZBOLUMDURUM) AS BAGIMSIZBOLUMDURUM1,
                            FN_NUMBAGIMSIZBOLUMYAPIKULAMAC(BB.YAPIKULLANIMAMACI) AS YAPIKULLANIMAMACI1,
                           nvl(BB.BAGIMSIZBOLUMARSAALANI,0) BAGIMSIZARSAALANI, NVL(FN_EMLAKBEYANBOSALAN(BB.NUMBINAID, BB.ID),0) BOSARSAALANI 
                       FROM NUMBINA A, NUMCSBM B,NUMBAGIMSIZBOLUM BB
                        WHERE  A.NUMCSBMID=B.ID(+) 
                      AND A.ID=BB.NUMBINAID(+)
                           AND  A.ID>0 ";


            // The filters below follow BBDoldur exactly: each is skipped for zero or an empty
            // string.
            if (paramBinaId > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.NUMBINAID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBinaId);
            }
            if (paramBeyanTipi > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.EMLAKBEYANTIPI= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            }
            if (paramKpsKodu > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.KPSKODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKpsKodu);
            }
            if (paramAdi.Length > 0)
            {
                boyut = paramAdi.Length;
                sqlSorgu = sqlSorgu + " AND SubStr ( B.ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(boyut) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' ";
            }

            if (paramBinaIdler != "")
            {
                sqlSorgu = sqlSorgu + " AND BB.NUMBINAID IN(" + Regex.Replace(ObjeDonustur.KentString(paramBinaIdler), "[^0-9,]", "") + ")";
            }
            sqlSorgu += " ORDER BY BB.ICKAPINO";
            dtbl = VtIslem.ExecuteReader(sqlSorgu);
            dtbl.TableName = Lib.Enum.TabloAd.NUMBAGIMSIZBOLUM.ToString();
            return dtbl;
        }

        /// <summary>
        /// Returns only ID and a display text ADI, made by joining the inner door number, the
        /// FN_NUMBAGIMSIZBOLUMYAPIKULAMAC label and the KPSKODU in parentheses. For example, door 3
        /// and code 1234 give "İç Kapı:3 &lt;label&gt; (1234)".
        /// </summary>
        public DataTable MobilBagimsizDoldur(long paramBinaId)
        {
            string sqlSorgu;
            DataTable dtbl;
            sqlSorgu = @"SELECT BB. ID,'İç Kapı:' || NVL (BB.ICKAPINO, '') ||  ' ' || FN_NUMBAGIMSIZBOLUMYAPIKULAMAC (BB.YAPIKULLANIMAMACI) ||' (' || BB.KPSKODU ||')'  ADI
                       FROM NUMBAGIMSIZBOLUM BB WHERE   BB.ID>0  ";


            // Without a positive paramBinaId, no building filter is added and every unit with ID >
            // 0 is returned.
            if (paramBinaId > 0)
            {
                sqlSorgu = sqlSorgu + " AND BB.NUMBINAID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBinaId);
            }
            sqlSorgu += " ORDER BY BB.ICKAPINO";
            dtbl = VtIslem.ExecuteReader(sqlSorgu);
            dtbl.TableName = Lib.Enum.TabloAd.NUMBAGIMSIZBOLUM.ToString();
            return dtbl;
        }

        /// <summary>
        /// paramAramaKodu selects the filter mode. Any value other than 1 or 2 adds no filter and
        /// returns every building.
        /// </summary>
        public DataTable BinayaBagliBBDoldur(long paramAramaKodu, long paramBagimsizBolumID, long paramBinaId)
        {
            string sqlSorgu;
            DataTable dtbl;
            sqlSorgu = @"SELECT BB.*,'0' AS SEC,FN_NUMBINADURUMU(A.BINADURUMU) AS BINADURUMU1,FN_NUMBINAYAPITIPI(A.BINAYAPITIPI) AS BINAYAPITIPI1,FN_NUMBINAYAPITIPI(A.BINANUMARATAJTIPI) AS BINANUMARATAJTIPI1,FN_NUMBAGIMSIZBOLUMDURUMU(BB.BAGIMSIZBOLUMDURUM) AS BAGIMSIZBOLUMDURUM1,FN_NUMBAGIMSIZBOLUMYAPIKULAMAC(BB.YAPIKULLANIMAMACI) AS YAPIKULLANIMAMACI1
                         FROM NUMBINA A, NUMCSBM B,NUMBAGIMSIZBOLUM BB   WHERE  A.NUMCSBMID=B.ID(+)  AND A.ID=BB.NUMBINAID(+)  AND  A.ID>0 ";

            // Mode 1 narrows by unit ID and/or building ID, applying each only when positive.
            if (paramAramaKodu == 1)
            {
                if (paramBagimsizBolumID > 0)
                {
                    sqlSorgu = sqlSorgu + " AND BB.ID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBagimsizBolumID);
                }
                if (paramBinaId > 0)
                {
                    sqlSorgu = sqlSorgu + " AND BB.NUMBINAID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBinaId);
                }
            }

            // Mode 2 returns the other units of the same building. Both conditions are always
            // added, even for 0. For example, unit 7 and building 3 return every unit of building
            // 3 except unit 7.
            if (paramAramaKodu == 2)
            {
                sqlSorgu = sqlSorgu + " AND BB.ID!= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBagimsizBolumID);
                sqlSorgu = sqlSorgu + " AND BB.NUMBINAID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBinaId);
            }

            sqlSorgu += " ORDER BY BB.ICKAPINO";
            dtbl = VtIslem.ExecuteReader(sqlSorgu);
            dtbl.TableName = Lib.Enum.TabloAd.NUMBAGIMSIZBOLUM.ToString();
            return dtbl;
        }

        /// <summary>
        /// Counts V_BVKBEYAN rows that belong to one unit and have the given declaration type.
        /// ExecuteScalar's value is converted with KentInt. OkuId calls this with the record's
        /// EmlakBeyanTipi.
        /// </summary>
        public int BeyanSayisi(long paramBeyanTipi, long paramBagimsizBolumId)
        {
            string sqlSorgu;
            int sayi;
            sqlSorgu = @"SELECT COUNT(*) AS BEYANSAYISI FROM V_BVKBEYAN WHERE NUMBAGIMSIZBOLUMID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBagimsizBolumId);
            sqlSorgu = sqlSorgu + " AND BEYANTIPI= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBeyanTipi);
            sayi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sqlSorgu));
            return sayi;
        }
        #endregion
        #region "DOLDURMA KAYIT"
        /// <summary>
        /// KAYIT DOLDURMA
        /// </summary>
        public NumBagimsizBolumCL OkuId(long id)
        {
            // A blank object is returned when nothing matches, and KayitVarmi is set true only
            // inside the loop, so callers test KayitVarmi to tell found from not found.
            NumBagimsizBolumCL numBagimsizBolum = new NumBagimsizBolumCL();
            string sqlSorgu;
            // Requires KPSKODU > 0 as well as the ID, so a row whose code is zero or negative is
            // not loaded even though OkuIdVarMi reports it as present.
            sqlSorgu = @"Select A.*,DECODE(NVL(A.PASIFMI,0),1,'Kapalı',0,'Açık') AS DURUMU FROM  NUMBAGIMSIZBOLUM A WHERE ID > 0 AND KPSKODU > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            DataTable dtbl;
            dtbl = null; dtbl = VtIslem.ExecuteReader(sqlSorgu);
            if (dtbl.Rows.Count > 0)
            {
                // If more than one row matched, each later row would overwrite the values set from
                // the earlier one.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    numBagimsizBolum.KayitVarmi = true;
                    // Each assignment expression sets the property first, and its value is then
                    // passed to SetDegisenler.
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.Id = ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.AdresNo = ObjeDonustur.KentLong(dtbl.Rows[i]["ADRESNO"]));
                    // The building is loaded with a nested OkuId call. A null result is replaced
                    // with an empty NumBinaCL so that code such as Kayit can read BinaBilgi
                    // members without a null check.
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.BinaBilgi = new NumBinaCI().OkuId(ObjeDonustur.KentDbLong(dtbl.Rows[i]["NUMBINAID"])));
                    if (numBagimsizBolum.BinaBilgi == null)
                    {
                        numBagimsizBolum.BinaBilgi = new NumBinaCL();
                    }
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.BagimsizBolumDurum = ObjeDonustur.KentInt(dtbl.Rows[i]["BAGIMSIZBOLUMDURUM"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.BagimsizBolumTipi = ObjeDonustur.KentInt(dtbl.Rows[i]["BAGIMSIZBOLUMTIPI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.YapiKullanimAmac = ObjeDonustur.KentInt(dtbl.Rows[i]["YAPIKULLANIMAMACI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.TapuBagimsizBolumNo = ObjeDonustur.KentString(dtbl.Rows[i]["TAPUBAGIMSIZBOLUMNO"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.NumBinaid = ObjeDonustur.KentLong(dtbl.Rows[i]["NUMBINAID"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.KpsKodu = ObjeDonustur.KentLong(dtbl.Rows[i]["KPSKODU"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.IckapiNo = ObjeDonustur.KentString(dtbl.Rows[i]["ICKAPINO"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.Nitelik = ObjeDonustur.KentLong(dtbl.Rows[i]["NITELIK"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.NitelikTur = ObjeDonustur.KentLong(dtbl.Rows[i]["NITELIKTUR"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.BinaBitisTarihi = ObjeDonustur.KentDate(dtbl.Rows[i]["BINABITISTARIHI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.BinaMuafBitisTarihi = ObjeDonustur.KentDate(dtbl.Rows[i]["BINAMUAFBITISTARIHI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.BagimsizBolumArsaPay = ObjeDonustur.KentDbLong(dtbl.Rows[i]["BAGIMSIZBOLUMARSAPAY"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.BagimsizBolumArsaPayda = ObjeDonustur.KentDbLong(dtbl.Rows[i]["BAGIMSIZBOLUMARSAPAYDA"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.BagimsizBolumArsaAlani = ObjeDonustur.KentDecimal(dtbl.Rows[i]["BAGIMSIZBOLUMARSAALANI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.DistanDisaAlan = ObjeDonustur.KentDecimal(dtbl.Rows[i]["DISTANDISAALAN"]));
                    // Each lookup object is loaded only when its ID is positive. Otherwise an
                    // empty instance is stored, so the property is never left null by this method.
                    if (ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTKULLANIMTURUID"]) > 0)
                    {
                        numBagimsizBolum.SetDegisenler(numBagimsizBolum.KullanimTuruBilgi = new SbtKullanimTuruCI().OkuId(ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTKULLANIMTURUID"])));
                    }
                    else
                    {
                        numBagimsizBolum.KullanimTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtKullanimTuruCL();
                    }
                    if (ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTINSAATTURUID"]) > 0)
                    {
                        numBagimsizBolum.SetDegisenler(numBagimsizBolum.InsaatTuruBilgi = new SbtInsaatTuruCI().OkuId(ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTINSAATTURUID"])));
                    }
                    else
                    {
                        numBagimsizBolum.InsaatTuruBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatTuruCL();
                    }
                    if (ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTINSAATSINIFIID"]) > 0)
                    {
                        numBagimsizBolum.SetDegisenler(numBagimsizBolum.InsaatSinifiBilgi = new SbtInsaatSinifiCI().OkuId(ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTINSAATSINIFIID"])));
                    }
                    else
                    {
                        numBagimsizBolum.InsaatSinifiBilgi = new SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL();
                    }
                    // The raw lookup IDs are stored as well as the lookup objects, and Kayit later
                    // tests these IDs for zero.
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.SbtKullanimTuruId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTKULLANIMTURUID"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.SbtInsaatTuruId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTINSAATTURUID"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.SbtInsaatSinifiId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SBTINSAATSINIFIID"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.KaloroferVarmi = ObjeDonustur.KentInt(dtbl.Rows[i]["KALORIFERVARMI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.AsansorVarmi = ObjeDonustur.KentInt(dtbl.Rows[i]["ASANSORVARMI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.KatNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["KATNO"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.EmlakBeyanTipi = ObjeDonustur.KentInt(dtbl.Rows[i]["EMLAKBEYANTIPI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.EmlakBeyanTuru = ObjeDonustur.KentInt(dtbl.Rows[i]["EMLAKBEYANTURU"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.PasifMi = ObjeDonustur.KentDbLong(dtbl.Rows[i]["PASIFMI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.PasiflestirmeTarihi = ObjeDonustur.KentDate(dtbl.Rows[i]["PASIFLESMETARIHI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.PasiflestirmeNedeni = ObjeDonustur.KentDbLong(dtbl.Rows[i]["PASIFLESMENEDENI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.PasiflestirmeNedeniDiger = ObjeDonustur.KentDbString(dtbl.Rows[i]["PASIFLESMENEDENIDIGERACK"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.TanitimSekli = ObjeDonustur.KentLong(dtbl.Rows[i]["TANITIMSEKLI"]));
                    // This runs an extra COUNT query for every record read. It must come after Id
                    // and EmlakBeyanTipi are set, because it uses both.
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.BeyanSayisi = BeyanSayisi(numBagimsizBolum.EmlakBeyanTipi, numBagimsizBolum.Id));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.LogIslemNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["LOGISLEMNO"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.IlkKayitKullaniciId = ObjeDonustur.KentLong(dtbl.Rows[i]["ILKKAYITKULLANICIID"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.SonKayitKullaniciId = ObjeDonustur.KentLong(dtbl.Rows[i]["SONKAYITKULLANICIID"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.IlkKayitTarihi = ObjeDonustur.KentDate(dtbl.Rows[i]["ILKKAYITTARIHI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.SonKayitTarihi = ObjeDonustur.KentDate(dtbl.Rows[i]["SONKAYITTARIHI"]));
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.LinkId = ObjeDonustur.KentLong(dtbl.Rows[i]["LINKID"]));
                    // Log is taken from GetLog only after every field has been assigned.
                    numBagimsizBolum.Log = numBagimsizBolum.GetLog();
                }
            }
            // Returns either the filled object or the blank one created at the start.
            return numBagimsizBolum;
        }
        /// <summary>
        /// KAYIT DOLDURMA
        /// </summary>
        public NumBagimsizBolumCL OkuKey(long kpsKodu)
        {
            // Finds IDs by KPSKODU and loads each one fully with OkuId. If several rows share the
            // code, the last one returned wins. If none match, the blank object is returned.
            NumBagimsizBolumCL numBagimsizBolum = new NumBagimsizBolumCL();
            string sqlSorgu;
            sqlSorgu = @"Select * FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND KPSKODU > 0 AND KPSKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kpsKodu);
            DataTable dtbl;
            dtbl = VtIslem.ExecuteReader(sqlSorgu);
            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // Each OkuId call runs its own queries, so one OkuKey costs the lookup query
                    // plus the full read.
                    numBagimsizBolum = OkuId(ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                }
            }

            return numBagimsizBolum;
        }

        /// <summary>
        /// Works like OkuKey but matches on ADRESNO, with the same last-row-wins and blank-object
        /// rules.
        /// </summary>
        public NumBagimsizBolumCL AdresNoOku(long paramAdresNo)
        {
            NumBagimsizBolumCL numBagimsizBolum = new NumBagimsizBolumCL();
            string sqlSorgu;
            sqlSorgu = @"Select * FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND ADRESNO > 0 AND ADRESNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdresNo);
            DataTable dtbl;
            dtbl = null; dtbl = VtIslem.ExecuteReader(sqlSorgu);
            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    numBagimsizBolum = OkuId(ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                }
            }
            return numBagimsizBolum;
        }

        /// <summary>
        /// Returns the ID of the first row with this ADRESNO, or 0 when there is none, rather than
        /// a boolean.
        /// </summary>
        public long AdresNoVarmi(long paramAdresNo)
        {
            NumBagimsizBolumCL numBagimsizBolum = new NumBagimsizBolumCL();
            long sayi = 0;
            string sqlSorgu;
            sqlSorgu = @"Select * FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND ADRESNO > 0 AND ADRESNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramAdresNo);
            DataTable dtbl;
            dtbl = null; dtbl = VtIslem.ExecuteReader(sqlSorgu);
            if (dtbl.Rows.Count > 0)
            {
                sayi = ObjeDonustur.KentLong(dtbl.Rows[0]["ID"]);

            }
            return sayi;
        }

        /// <summary>
        /// Checks existence by ID only, without the KPSKODU &gt; 0 condition that OkuId uses.
        /// </summary>
        public bool OkuIdVarMi(long paramId)
        {
            NumBagimsizBolumCL numBagimsizBolum = new NumBagimsizBolumCL();
            string sqlSorgu;
            sqlSorgu = @"Select * FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramId);
            DataTable dtbl;
            dtbl = null; dtbl = VtIslem.ExecuteReader(sqlSorgu);
            if (dtbl.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the highest positive KPSKODU plus one; for example, 1500 gives 1501. With no
        /// qualifying rows, MAX is NULL, NULL + 1 stays NULL, and the result is whatever KentLong
        /// makes of that.
        /// </summary>
        public long OkuSonKod()
        {
            long sonKod = 0;
            string sqlSorgu;
            sqlSorgu = @"Select MAX(KPSKODU)+1 AS SONKODU FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND KPSKODU > 0";
            sonKod = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlSorgu));
            return sonKod;
        }
        #endregion
        #region "DOLDURMA KAYIT SIL"
        /// <summary>
        /// Saves a unit entered by a user. It derives two declaration codes from the building and
        /// usage type, inserts a row when the unit is new, then writes the object with GetUpdate.
        /// The caller's object is modified and returned.
        /// </summary>
        public NumBagimsizBolumCL Kayit(NumBagimsizBolumCL paramBinaBagimsizBolum, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlSorgu;
            // All three inputs to the declaration codes stay 0 unless one of the branches below
            // sets them.
            int binaEmlakTypeId = 0, koyMerkez = 0, sbmKullanimSekliKodu = 0;
            NumBinaCL binaBilgi = new NumBinaCL();
            sqlSorgu = "";
            NumBagimsizBolumCL numBagimsizBolum = new NumBagimsizBolumCL();
            // For a stored record, the building's EmlakTuru and the village MerkezKoy flag come
            // from the reloaded record. This requires the whole
            // BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi chain to be non-null. The usage code comes
            // from the incoming SbtKullanimTuruId, not from the stored one.
            if (paramBinaBagimsizBolum.KayitVarmi && paramBinaBagimsizBolum.Id > 0)
            {
                numBagimsizBolum = OkuId(paramBinaBagimsizBolum.Id);
                binaEmlakTypeId = ObjeDonustur.KentInt(numBagimsizBolum.BinaBilgi.EmlakTuru);
                koyMerkez = ObjeDonustur.KentInt(numBagimsizBolum.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.MerkezKoy);
                SabitTanitimlar.Lib.CLib.SbtKullanimTuruCL kullanimTuru = new SabitTanitimlar.Lib.CLib.SbtKullanimTuruCL();
                kullanimTuru = new SbtKullanimTuruCI().OkuId(paramBinaBagimsizBolum.SbtKullanimTuruId);
                sbmKullanimSekliKodu = ObjeDonustur.KentInt(kullanimTuru.KullanimSekliKodu);
            }
            // For a new record, the same two building values are read from the V_NUMBINA view, and
            // at least one row must exist for NumBinaid. sbmKullanimSekliKodu stays 0 on this
            // path. A record with Id > 0 but KayitVarmi false takes neither branch, and all three
            // inputs stay 0.
            if (paramBinaBagimsizBolum.Id == 0)
            {
                sqlSorgu = @"SELECT BINAEMLAKTURU,KOYMERKEZKOY FROM V_NUMBINA B WHERE BINAID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(paramBinaBagimsizBolum.NumBinaid));
                DataTable dtblBinaDetay;
                dtblBinaDetay = null; dtblBinaDetay = VtIslem.ExecuteReader(sqlSorgu);
                binaEmlakTypeId = ObjeDonustur.KentInt(dtblBinaDetay.Rows[0]["BINAEMLAKTURU"]);
                koyMerkez = ObjeDonustur.KentInt(dtblBinaDetay.Rows[0]["KOYMERKEZKOY"]);
            }

            // The new instance is replaced at once by the caller's object, so every change below
            // is made on the caller's object.
            numBagimsizBolum = new NumBagimsizBolumCL();
            numBagimsizBolum = paramBinaBagimsizBolum;
            // Audit fields are overwritten from the request. The first-record columns are passed
            // to SetDegisenlerBosalt by name and are written only by the insert below.
            numBagimsizBolum.SetDegisenler(numBagimsizBolum.LogIslemNo = paramBinaBagimsizBolum.LogIslemNo);
            numBagimsizBolum.SetDegisenler(numBagimsizBolum.LinkId = paramIstek.LinkNo);
            numBagimsizBolum.SetDegisenler(numBagimsizBolum.SonKayitKullaniciId = paramIstek.KullaniciId);
            numBagimsizBolum.SetDegisenler(numBagimsizBolum.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            numBagimsizBolum.SetDegisenler(numBagimsizBolum.LinkId = paramIstek.LinkNo);
            numBagimsizBolum.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            numBagimsizBolum.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Lookup IDs of 0 are passed to SetDegisenlerBosalt by column name, in the same way as
            // the first-record columns.
            if (numBagimsizBolum.SbtKullanimTuruId == 0)
            {
                numBagimsizBolum.SetDegisenlerBosalt("SBTKULLANIMTURUID");
            }
            if (numBagimsizBolum.SbtInsaatTuruId == 0)
            {
                numBagimsizBolum.SetDegisenlerBosalt("SBTINSAATTURUID");
            }
            if (numBagimsizBolum.SbtInsaatSinifiId == 0)
            {
                numBagimsizBolum.SetDegisenlerBosalt("SBTINSAATSINIFIID");
            }
            // Building code: EmlakTuru 1, 2 or 3 with MerkezKoy 1 gives 1, 2 or 3, and with
            // MerkezKoy 0 gives 4, 5 or 6. Any other combination leaves 0. For example, EmlakTuru
            // 2 with MerkezKoy 0 gives 5.
            int binaBeyanTipi=0;
            int bagimsizBeyanTipi = 0;
            if (binaEmlakTypeId == 1 && koyMerkez == 1)
                binaBeyanTipi = 1;
            if (binaEmlakTypeId == 2 && koyMerkez == 1)
                binaBeyanTipi = 2;
            if (binaEmlakTypeId == 3 && koyMerkez == 1)
                binaBeyanTipi = 3;
            if (binaEmlakTypeId == 1 && koyMerkez == 0)
                binaBeyanTipi = 4;
            if (binaEmlakTypeId == 2 && koyMerkez == 0)
                binaBeyanTipi = 5;
            if (binaEmlakTypeId == 3 && koyMerkez == 0)
                binaBeyanTipi = 6;

            // Unit code: EmlakTuru 1 gives 11 or 12 depending on usage code 1 or 2, EmlakTuru 2
            // gives 21, and EmlakTuru 3 gives 31. EmlakTuru 1 with any other usage code, such as
            // the 0 left on the new-record path, stays 0.
            if (binaEmlakTypeId == 1 && sbmKullanimSekliKodu == 1)
                bagimsizBeyanTipi = 11;
            if (binaEmlakTypeId == 1 && sbmKullanimSekliKodu == 2)
                bagimsizBeyanTipi = 12;
            if (binaEmlakTypeId == 2)
                bagimsizBeyanTipi = 21;
            if (binaEmlakTypeId == 3)
                bagimsizBeyanTipi = 31;

            // The building-based code goes into EmlakBeyanTipi, which OkuId's BeyanSayisi filters
            // on. The unit-based code goes into EmlakBeyanTuru.
            numBagimsizBolum.SetDegisenler(numBagimsizBolum.EmlakBeyanTipi = binaBeyanTipi);
            numBagimsizBolum.SetDegisenler(numBagimsizBolum.EmlakBeyanTuru = bagimsizBeyanTipi);
            // KayitEdildimi becomes true only after the final UPDATE returns without an exception.
            numBagimsizBolum.KayitEdildimi = false;
            binaBilgi = new NumBinaCI().OkuId(numBagimsizBolum.NumBinaid);

            // A row is inserted only when the object is both not yet stored and has Id 0.
            if (!paramBinaBagimsizBolum.KayitVarmi && ObjeDonustur.KentLong(paramBinaBagimsizBolum.Id) == 0)
            {
                // If the incoming KPSKODU already exists, the table-wide MAX(KPSKODU)+1 replaces
                // it for both KpsKodu and AdresNo. For example, incoming 500 already used with a
                // maximum of 1200 gives 1201. Otherwise the incoming code and AdresNo are kept.
                long kpsKodu = numBagimsizBolum.KpsKodu;
                sqlSorgu = @"SELECT KPSKODU FROM NUMBAGIMSIZBOLUM WHERE KPSKODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kpsKodu) + "";
                DataTable dtbl;
                dtbl = VtIslem.ExecuteReader(sqlSorgu);
                if (dtbl.Rows.Count != 0)
                {
                    sqlSorgu = @"SELECT max(KPSKODU) FROM NUMBAGIMSIZBOLUM";
                    DataTable dtblMax = VtIslem.ExecuteReader(sqlSorgu);
                    kpsKodu = ObjeDonustur.KentLong(dtblMax.Rows[0][0]) + 1;
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.KpsKodu = kpsKodu);
                    numBagimsizBolum.SetDegisenler(numBagimsizBolum.AdresNo = kpsKodu);
                }

                // Inserts the skeleton row with KPSKODU as the key column, ADRESNO equal to the
                // prepared code, TANITIMSEKLI 2, and audit columns from the request.
                KentIdReturn result = VtIslem.VtDorlezaId(nameof(Lib.Enum.TabloAd.NUMBAGIMSIZBOLUM), new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new System.Collections.Generic.List<KentColumn>
                {
                    new KentColumn {ColAd = "KPSKODU",ColValue = numBagimsizBolum.KpsKodu}
                }, new System.Collections.Generic.List<KentColumn>
                {
                     new KentColumn(){ColAd = "ADRESNO",ColValue = numBagimsizBolum.KpsKodu},
                     new KentColumn() {ColAd = "NUMBINAID", ColValue = numBagimsizBolum.NumBinaid},
                    new KentColumn() {ColAd = "TANITIMSEKLI",ColValue = 2},
                    new KentColumn() {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn() {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn() {ColAd = "LOGISLEMNO",ColValue =paramBinaBagimsizBolum.LogIslemNo}
                });
                // The generated ID and the KPSKODU returned in UiValue replace the object's
                // values, so the saved code is the one VtDorlezaId reports. It may differ from the
                // code prepared above, while ADRESNO keeps the earlier value.
                numBagimsizBolum.SetDegisenler(numBagimsizBolum.Id = result.PkValue);
                numBagimsizBolum.SetDegisenler(numBagimsizBolum.KpsKodu = ObjeDonustur.KentLong(result.UiValue));
            }
            // The UPDATE runs for both new and existing records, writing the object's values over
            // the row found by its Id.
            sqlSorgu = numBagimsizBolum.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlSorgu);
            numBagimsizBolum.KayitEdildimi = true;
            return numBagimsizBolum;
        }

        /// <summary>
        /// Saves a unit keyed by KPSKODU. If a row with that code exists, its ID is reused;
        /// otherwise a row is inserted with the caller's code unchanged.
        /// </summary>
        public NumBagimsizBolumCL KpsKayit(NumBagimsizBolumCL paramBagimsizBolum, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            NumBagimsizBolumCL result = new NumBagimsizBolumCL();
            NumBagimsizBolumCL numBagimsizBolum = new NumBagimsizBolumCL();
            string sqlSorgu;
            sqlSorgu = "";
            long eskiId = 0;
            // A KpsKodu of 0 or below skips the lookup, so eskiId stays 0 and the record is
            // treated as new.
            if (paramBagimsizBolum.KpsKodu > 0)
            {
                numBagimsizBolum = OkuKey(paramBagimsizBolum.KpsKodu);
                eskiId = numBagimsizBolum.Id;
            }

            result = paramBagimsizBolum;
            if (eskiId > 0)
            {
                // The stored deed unit number is kept when the incoming one is shorter than two
                // characters. For example, "" or "5" keeps the old value, while "12" replaces it.
                if (!(ObjeDonustur.KentString(result.TapuBagimsizBolumNo).Length > 1))
                {
                    result.SetDegisenler(result.TapuBagimsizBolumNo = numBagimsizBolum.TapuBagimsizBolumNo);
                }
            }
            // Id is always overwritten with eskiId, so any Id the caller sent is discarded.
            result.SetDegisenler(result.Id = eskiId);
            result.SetDegisenler(result.LogIslemNo = paramBagimsizBolum.LogIslemNo);
            result.SetDegisenler(result.LinkId = paramIstek.LinkNo);
            result.SetDegisenler(result.SonKayitKullaniciId = paramIstek.KullaniciId);
            result.SetDegisenler(result.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            result.SetDegisenler(result.LinkId = paramIstek.LinkNo);
            result.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            result.SetDegisenlerBosalt("ILKKAYITTARIHI");

            NumBinaCL binaBilgi = new NumBinaCL();
            binaBilgi = new NumBinaCI().OkuId(result.NumBinaid);
            result.KayitEdildimi = false;
            // Unlike Kayit and KpsKayitBagimsizBolumYoksa, this insert passes the default
            // operation type and no key list. It writes the caller's KPSKODU and ADRESNO with
            // TANITIMSEKLI 1 and reads back only PkValue.
            if (!result.KayitVarmi && ObjeDonustur.KentLong(result.Id) == 0)
            {
                KentIdReturn upresult = VtIslem.VtDorlezaId(nameof(Lib.Enum.TabloAd.NUMBAGIMSIZBOLUM), new KentColumn { ColAd = "ID", ColValue = 0 }, default(KentIdIslemTuru), null, new System.Collections.Generic.List<KentColumn>
                {
                    new KentColumn {ColAd = "KPSKODU",ColValue = result.KpsKodu},
                     new KentColumn(){ColAd = "ADRESNO",ColValue = result.AdresNo},
                   new KentColumn() { ColAd="TANITIMSEKLI",ColValue=1},
                   new KentColumn() { ColAd="NUMBINAID",ColValue=result.NumBinaid},
                      new KentColumn() {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn() {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn() {ColAd = "LOGISLEMNO",ColValue =paramBagimsizBolum.LogIslemNo}
                });
                result.SetDegisenler(result.Id = upresult.PkValue);

            }

            // The UPDATE writes the merged object over the row found by the reused or new ID.
            sqlSorgu = result.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlSorgu);
            result.KayitEdildimi = true;
            return result;
        }

        /// <summary>
        /// Saves a unit without deriving declaration codes or checking for a duplicate KPSKODU. It
        /// inserts when the object is new, reading the ID and KPSKODU back from VtDorlezaId, and
        /// then runs the UPDATE.
        /// </summary>
        public NumBagimsizBolumCL KpsKayitBagimsizBolumYoksa(NumBagimsizBolumCL paramBagimsizBolum, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlSorgu = "";
            NumBagimsizBolumCL result = new NumBagimsizBolumCL();

            result = new NumBagimsizBolumCL();
            // result and paramBagimsizBolum refer to the same object from here on, so the later
            // test on paramBagimsizBolum sees these changes.
            result = paramBagimsizBolum;
            result.SetDegisenler(result.LogIslemNo = paramBagimsizBolum.LogIslemNo);
            result.SetDegisenler(result.LinkId = paramIstek.LinkNo);
            result.SetDegisenler(result.SonKayitKullaniciId = paramIstek.KullaniciId);
            result.SetDegisenler(result.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            result.SetDegisenler(result.LinkId = paramIstek.LinkNo);
            result.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            result.SetDegisenlerBosalt("ILKKAYITTARIHI");


            NumBinaCL binaBilgi = new NumBinaCL();
            result.KayitEdildimi = false;
            binaBilgi = new NumBinaCI().OkuId(result.NumBinaid);
            result.KayitEdildimi = false;
            // The insert uses the same key-column form as Kayit and TANITIMSEKLI 2. ADRESNO is
            // taken from the object as given, not from KPSKODU.
            if (!paramBagimsizBolum.KayitVarmi && ObjeDonustur.KentLong(paramBagimsizBolum.Id) == 0)
            {
                KentIdReturn upresult = VtIslem.VtDorlezaId(nameof(Lib.Enum.TabloAd.NUMBAGIMSIZBOLUM), new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new System.Collections.Generic.List<KentColumn>
                {
                    new KentColumn {ColAd = "KPSKODU",ColValue = result.KpsKodu}
                }, new System.Collections.Generic.List<KentColumn>
                {
                     new KentColumn(){ColAd = "ADRESNO",ColValue = result.AdresNo},
                   new KentColumn() { ColAd="NUMBINAID",ColValue=result.NumBinaid},
                   new KentColumn() { ColAd="TANITIMSEKLI",ColValue=2},
                   new KentColumn() {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn() {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                    new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                    new KentColumn() {ColAd = "LOGISLEMNO",ColValue =paramBagimsizBolum.LogIslemNo}
                });
                result.SetDegisenler(result.Id = upresult.PkValue);
                // KpsKodu is replaced by the value reported in UiValue, so the caller gets back
                // the code actually stored.
                result.SetDegisenler(result.KpsKodu = ObjeDonustur.KentLong(upresult.UiValue));

            }

            sqlSorgu = result.GetUpdate();
            VtIslem.ExecuteNonQuery(sqlSorgu);
            result.KayitEdildimi = true;
            return result;
        }
        /// <summary>
        /// Deletes a unit by ID in two steps inside one TransactionScope. First an UPDATE stamps
        /// LOGISLEMNO, user and date, then a DELETE removes the row, so the row carries the
        /// caller's stamp when it is deleted. An Id of 0 or below returns a blank object without
        /// touching the database.
        /// </summary>
        public NumBagimsizBolumCL Iptal(NumBagimsizBolumCL paramBagimsizBolum, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlSorgu;
            sqlSorgu = "";
            NumBagimsizBolumCL numBagimsizBolum = new NumBagimsizBolumCL();
            if (ObjeDonustur.KentLong(paramBagimsizBolum.Id) > 0)
            {
                // The stored record is loaded first so that an error path can return it with
                // SonucAciklama filled.
                numBagimsizBolum = OkuId(paramBagimsizBolum.Id);
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        // The {0} to {2} placeholders receive SqlKolonEkle-formatted values. The
                        // ID is joined into the format text itself, which works for a number
                        // because its text contains no braces.
                        sqlSorgu = string.Format(@"UPDATE NUMBAGIMSIZBOLUM
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBagimsizBolum.Id) + "",
                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBagimsizBolum.LogIslemNo),
                        BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                           BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(sqlSorgu);
                    }
                    catch (Oracle.DataAccess.Client.OracleException sqlex)
                    {
                        numBagimsizBolum.SonucAciklama = sqlex.Message;
                        // Leaving the scope without Complete rolls back the transaction. Only
                        // OracleException is caught here; other exceptions propagate.
                        ts.Dispose(); return numBagimsizBolum;
                    }
                    try
                    {
                        sqlSorgu = @"Delete FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramBagimsizBolum.Id);
                        VtIslem.ExecuteNonQuery(sqlSorgu);
                    }
                    catch (Oracle.DataAccess.Client.OracleException sqlex)
                    {
                        // The delete error text comes from KentHata for the Oracle error number,
                        // with the fixed Turkish message used when GetHata returns null.
                        numBagimsizBolum.SonucAciklama = Kent.Common.KentHata.GetHata(sqlex.Number) ?? "İptal edilemiyor";
                        ts.Dispose(); return numBagimsizBolum;
                    }
                    // Complete is reached only when both statements succeed, so the stamp and the
                    // delete commit together.
                    ts.Complete();
                }
                // On success, the loaded data is discarded and a fresh object reports only
                // IptalEdildimi = true.
                numBagimsizBolum = new NumBagimsizBolumCL();
                numBagimsizBolum.IptalEdildimi = true;

            }
            return numBagimsizBolum;
        }
        #endregion

        #region "KONUMLAN"
        /// <summary>
        /// KONUMLAN
        /// </summary>
        public NumBagimsizBolumCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            // Returns a record position for navigation. paramIslemTuru is compared with the names
            // of the KentDbKomut values and selects first, previous, next or last by KPSKODU. Only
            // KpsKodu and KayitVarmi are filled, and the full record can be loaded with OkuKey.
            NumBagimsizBolumCL numBagimsizBolum = new NumBagimsizBolumCL();
            string sqlSorgu;
            sqlSorgu = "";

            if (paramIslemTuru == Kent.Common.KentDbKomut.KAYITILK.ToString()) sqlSorgu = @"Select MIN(KPSKODU) AS KPSKODU FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND KPSKODU > 0 ";
            // Previous and next are relative to paramKodu. For example, with codes 118, 120 and
            // 125 and paramKodu 120, KAYITONCEKI gives 118 and KAYITSONRAKI gives 125.
            if (paramIslemTuru == Kent.Common.KentDbKomut.KAYITONCEKI.ToString()) sqlSorgu = @"Select MAX(KPSKODU) AS KPSKODU FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND KPSKODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu) + "";
            if (paramIslemTuru == Kent.Common.KentDbKomut.KAYITSONRAKI.ToString()) sqlSorgu = @"Select MIN(KPSKODU) AS KPSKODU FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND KPSKODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu) + "";
            if (paramIslemTuru == Kent.Common.KentDbKomut.KAYITSON.ToString()) sqlSorgu = @"Select MAX(KPSKODU) AS KPSKODU FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND KPSKODU > 0 ";
            // MIN or MAX is NULL when no row qualifies, as when stepping past either end.
            // KayitVarmi is then set only for a positive code, which is how callers detect the
            // end.
            numBagimsizBolum.KpsKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlSorgu));
            if (numBagimsizBolum.KpsKodu > 0) numBagimsizBolum.KayitVarmi = true;
            return numBagimsizBolum;
        }

        #endregion
    }
}

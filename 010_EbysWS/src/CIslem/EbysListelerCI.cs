/*
 * Supplies pick-list data as DataSets, each holding one table named after its source table. Four
 * methods return the distinct explanation texts a given user has stored. These come from the
 * closing or return columns of EBYSEVRAKHAVALEBIRIM and EBYSEVRAKZIMMETPERSONEL and the acceptance
 * column of EBYSEVRAKKONTROL. Only texts longer than three characters are kept, and they are
 * sorted. The fifth method lists personnel by first name. Every method builds its SQL, runs it
 * through VtIslem.ExecuteReader and wraps the result, and the class keeps no state.
 */
using System;
using System.Data;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;

using BelmeRo.Lib;
using BelmeRo.WS;
using BelmeRo.WS.CIslem;

using Ebys.Lib;

namespace Ebys.WS.CIslem
{
    public class EbysListelerCI
    {
        #region "EBYSHAVALE"
        /// <summary>
        /// Closing texts written by paramKullaniciID, matched on KAPAMAKULLANICIID. LENGTH&gt;3
        /// drops texts of three characters or fewer and, since LENGTH of NULL is NULL in Oracle,
        /// rows with no text. For example 'abcd' stays and 'abc' is dropped. GROUP BY collapses
        /// repeats, so a text entered ten times appears once.
        /// </summary>
        public DataSet HavaleKapamaAciklamaListesi(Int64 paramKullaniciID)
        {
            DataSet dstHavaleKapamaAciklamaListesi = new DataSet();
            string stringSql = "SELECT  KAPAMAACIKLAMASI AS ACIKLAMA";
            stringSql += " FROM EBYSEVRAKHAVALEBIRIM WHERE LENGTH(KAPAMAACIKLAMASI)>3";
            stringSql = stringSql + " AND KAPAMAKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            stringSql += " GROUP BY KAPAMAACIKLAMASI";
            stringSql += " ORDER BY KAPAMAACIKLAMASI"; ;

            // The table created here is replaced by the one ExecuteReader returns, which is why
            // TableName is set again afterwards.
            DataTable dtHavaleKapamaAciklamaListesi = new DataTable("EBYSEVRAKHAVALEBIRIM");
            dtHavaleKapamaAciklamaListesi = VtIslem.ExecuteReader(stringSql);
            dtHavaleKapamaAciklamaListesi.TableName = "EBYSEVRAKHAVALEBIRIM";
            dstHavaleKapamaAciklamaListesi.Tables.Add(dtHavaleKapamaAciklamaListesi);

            return dstHavaleKapamaAciklamaListesi;
        }
        #endregion
        #region "EBYSZIMMET"
        /// <summary>
        /// Same filtering, grouping and sorting as the closing list above, but read from
        /// EBYSEVRAKZIMMETPERSONEL.
        /// </summary>
        public DataSet ZimmetKapamaAciklamaListesi(Int64 paramKullaniciID)
        {
            DataSet dstZimmetKapamaAciklamaListesi = new DataSet();
            string stringSql = "SELECT  KAPAMAACIKLAMASI AS ACIKLAMA";
            stringSql += " FROM EBYSEVRAKZIMMETPERSONEL WHERE LENGTH(KAPAMAACIKLAMASI)>3";
            stringSql = stringSql + " AND KAPAMAKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            stringSql += " GROUP BY KAPAMAACIKLAMASI";
            stringSql += " ORDER BY KAPAMAACIKLAMASI"; ;

            DataTable dtZimmetKapamaAciklamaListesi = new DataTable("EBYSEVRAKZIMMETPERSONEL");
            dtZimmetKapamaAciklamaListesi = VtIslem.ExecuteReader(stringSql);
            dtZimmetKapamaAciklamaListesi.TableName = "EBYSEVRAKZIMMETPERSONEL";
            dstZimmetKapamaAciklamaListesi.Tables.Add(dtZimmetKapamaAciklamaListesi);

            return dstZimmetKapamaAciklamaListesi;
        }
        #endregion
        #region "EBYSIADE"
        /// <summary>
        /// Return texts differ from closing texts in the user column: the filter is on
        /// DURUMUKULLANICIID, not KAPAMAKULLANICIID.
        /// </summary>
        public DataSet HavaleIadeAciklamaListesi(Int64 paramKullaniciID)
        {
            DataSet dstHavaleIadeAciklamaListesi = new DataSet();
            string stringSql = "SELECT  IADEACIKLAMASI AS ACIKLAMA";
            stringSql += " FROM EBYSEVRAKHAVALEBIRIM WHERE LENGTH(IADEACIKLAMASI)>3";
            stringSql = stringSql + " AND DURUMUKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            stringSql += " GROUP BY IADEACIKLAMASI";
            stringSql += " ORDER BY IADEACIKLAMASI"; ;

            DataTable dtHavaleIadeAciklamaListesi = new DataTable("EBYSEVRAKHAVALEBIRIM");
            dtHavaleIadeAciklamaListesi = VtIslem.ExecuteReader(stringSql);
            dtHavaleIadeAciklamaListesi.TableName = "EBYSEVRAKHAVALEBIRIM";
            dstHavaleIadeAciklamaListesi.Tables.Add(dtHavaleIadeAciklamaListesi);

            return dstHavaleIadeAciklamaListesi;
        }
        /// <summary>
        /// Return texts from EBYSEVRAKZIMMETPERSONEL, also filtered on DURUMUKULLANICIID.
        /// </summary>
        public DataSet ZimmetIadeAciklamaListesi(Int64 paramKullaniciID)  //iade
        {
            DataSet dstZimmetIadeAciklamaListesi = new DataSet();
            string stringSql = "SELECT  IADEACIKLAMASI AS ACIKLAMA";
            stringSql += " FROM EBYSEVRAKZIMMETPERSONEL WHERE LENGTH(IADEACIKLAMASI)>3";
            stringSql = stringSql + " AND DURUMUKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            stringSql += " GROUP BY IADEACIKLAMASI";
            stringSql += " ORDER BY IADEACIKLAMASI"; ;

            DataTable dtZimmetIadeAciklamaListesi = new DataTable("EBYSEVRAKZIMMETPERSONEL");
            dtZimmetIadeAciklamaListesi = VtIslem.ExecuteReader(stringSql);
            dtZimmetIadeAciklamaListesi.TableName = "EBYSEVRAKZIMMETPERSONEL";
            dstZimmetIadeAciklamaListesi.Tables.Add(dtZimmetIadeAciklamaListesi);

            return dstZimmetIadeAciklamaListesi;
        }
        #endregion
        #region "EBYSKONTROL"
        /// <summary>
        /// Acceptance texts from EBYSEVRAKKONTROL, filtered on KONTROLKABULKULLANICIID, under the
        /// same length and distinct rules.
        /// </summary>
        public DataSet KontrolIadeAciklamaListesi(Int64 paramKullaniciID)
        {
            DataSet dstKontrolIadeAciklamaListesi = new DataSet();
            string stringSql = "SELECT  KONTROLKABULACIKLAMASI AS ACIKLAMA";
            stringSql += " FROM EBYSEVRAKKONTROL WHERE LENGTH(KONTROLKABULACIKLAMASI)>3";
            stringSql = stringSql + " AND KONTROLKABULKULLANICIID=" + SqlVtIslem.SqlKolonEkle(paramKullaniciID);
            stringSql += " GROUP BY KONTROLKABULACIKLAMASI";
            stringSql += " ORDER BY KONTROLKABULACIKLAMASI"; ;

            DataTable dtKontrolIadeAciklamaListesi = new DataTable("EBYSEVRAKKONTROL");
            dtKontrolIadeAciklamaListesi = VtIslem.ExecuteReader(stringSql);
            dtKontrolIadeAciklamaListesi.TableName = "EBYSEVRAKKONTROL";
            dstKontrolIadeAciklamaListesi.Tables.Add(dtKontrolIadeAciklamaListesi);

            return dstKontrolIadeAciklamaListesi;
        }
        #endregion
        #region "EBYSPERSONEL"
        /// <summary>
        /// The only filter is ID&gt;0, so rows with zero or negative ids are left out. Only ID, ADI
        /// and SOYADI are returned.
        /// </summary>
        public DataSet PersonelListesi()
        {
            DataSet dstPersonelListesi = new DataSet();
            string stringSql = "SELECT  ID,ADI,SOYADI";
            stringSql += " FROM EBYSPERSONEL WHERE ID>0";
            stringSql += " ORDER BY ADI"; ;

            DataTable dtPersonelListesi = new DataTable("EBYSPERSONEL");
            dtPersonelListesi = VtIslem.ExecuteReader(stringSql);
            dtPersonelListesi.TableName = "EBYSPERSONEL";
            dstPersonelListesi.Tables.Add(dtPersonelListesi);

            return dstPersonelListesi;
        }
        #endregion
    }
}

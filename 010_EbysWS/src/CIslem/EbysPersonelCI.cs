/*
 * Reads and writes personnel records and their links to units, groups, roles, parametric roles,
 * document access levels, SDP entries and archive locations in an Oracle database. Each read
 * method builds SQL text by appending AND clauses to a base SELECT whose WHERE already holds a
 * condition, runs it through VtIslem.ExecuteReader, and returns the table inside a DataSet under a
 * fixed table name. Each save method stamps the bean with the request's link number, user and
 * system time. When the bean has no ID yet, it reserves one through VtIslem.VtDorlezaId and writes
 * an EbysLogCI entry, then runs the SQL the bean's GetUpdate produces. The delete methods write an
 * EbysLogCI entry before deleting by ID, and they turn an OracleException into a message on a
 * fresh bean.
 */
using System;
using System.Data;
using BelmeRo.Lib;
using BelmeRo.WS;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using Kent;
using Kent.Common;
using Ebys.Lib;
using Ebys.Lib.CLib;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Has no fields, so every method works only from its arguments and the database. OkuId creates
    /// new instances of this class to load a person's related data.
    /// </summary>
    public class EbysPersonelCI
    {
        /// <param name="paramDurumu">0-Hepsi/1-Aktif/2-Pasif</param>
        /// <param name="paramPersonelTuru">0-Hepsi/1-Yönetici/2-Çalışan</param> 
        public DataSet PersonelTanımListesi(int paramDurumu, int paramPersonelTuru)
        {
            // Returns one table named EBYSPERSONEL with every person whose ID is above 0, narrowed
            // by the two optional filters below, plus three display columns computed in SQL.
            DataSet Ds = new DataSet();
            // DURUMU reads a null AKTIF as 0, so a person with no AKTIF value is shown as 'Pasif'.
            // A PERSONELTUR other than 1 or 2 gives a null PERSONELTURU. PERSONELADI joins ADI and
            // SOYADI with one space. Because the WHERE already holds A.ID>0, every added filter
            // can start with AND.
            string Sorgu = @"SELECT  A.ID,
                                    A.PASIF,
                                    A.PERSONELTUR,
                                    A.TCKIMLIKNO,
                                    A.ADI,
                                    A.SOYADI,
                                    A.UNVANI,
                                    A.PARAFUNVANI,
                                    A.EBYSUNVANID,
                                    A.EVTEL,
                                    A.ISTEL,
                                    A.ISTELDAHILINO,
                                    A.CEPTEL,
                                    A.FAKS,
                                    A.EPOSTA,
                                    A.ADRES,
                                    A.MENUYENILEMESURESI,
                                    A.USTYAZIALTBILGI,
                                    A.AKTIF,
                                    A.HAVALEBEKLEYENLER,
                                    A.VEKALETALABILIR,
                                    A.VEKALETVEREBILIR,
                                    A.ILKKAYITKULLANICIID,
                                    A.ILKKAYITTARIHI,
                                    A.SONKAYITKULLANICIID,
                                    A.SONKAYITTARIHI,
                                    A.LINKID,
                                    A.DUZENLEMEYAPABILSIN,
                                    A.PARAFADI,
                                    A.POSTAYAGONDERIM,
                                    A.KEPGELEN,
                                    A.LOGISLEMNO,
                                    A.EIMZAKARTSERINO,
                                    A.KONTROLEGONDERME,
                                    A.YONETICIYEGELENHAVALEYIGORSUN,
                                    DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,
                                    A.GOSTERILECEKEVRAKTURU,DECODE(A.PERSONELTUR,1,'Yönetici',2,'Çalışan') AS PERSONELTURU,A.ADI||' '||A.SOYADI AS PERSONELADI FROM EBYSPERSONEL A WHERE A.ID>0 ";

            // 0 adds no status filter, and so does any value other than 1 or 2. For example,
            // paramDurumu 2 appends nvl(A.AKTIF,0)=0, which returns both rows with AKTIF 0 and
            // rows with a null AKTIF.
            if (paramDurumu > 0)
            {
                if (paramDurumu == 1)
                {
                    Sorgu += " AND  A.AKTIF=1";
                }
                if (paramDurumu == 2)
                {
                    // The same nvl rule as the DURUMU column is used, so every row this filter
                    // returns is labelled 'Pasif'.
                    Sorgu += " AND  nvl(A.AKTIF,0)=0";
                }
            }

            // The type filter is ANDed with the status filter. For example, (1, 2) returns only
            // active people whose PERSONELTUR is 2, and (0, 0) returns everyone.
            if (paramPersonelTuru > 0)
            {
                if (paramPersonelTuru == 1)
                {
                    Sorgu += " AND  A.PERSONELTUR=1";
                }
                if (paramPersonelTuru == 2)
                {
                    Sorgu += " AND  A.PERSONELTUR=2";
                }
            }


            // ExecuteReader returns its own table, which replaces the one created here. The name
            // is therefore set again on the returned object so callers find it as EBYSPERSONEL.
            DataTable DtPersonel = new DataTable("EBYSPERSONEL");
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            DtPersonel.TableName = "EBYSPERSONEL";
            Ds.Tables.Add(DtPersonel);
            return Ds;
        }

        /// <summary>
        /// Fills a personnel grid. It uses the same column list as the definition list, with an
        /// optional picture column, an optional active filter, and a search mode 3 that narrows the
        /// list to people who can take over for the person in paramKodu.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, int paramResimGoster, long paramKodu, string paramAdi,int paramAktif)
        {
            // The picture column is included when paramResimGoster is anything but 1. For example,
            // 0 adds A.RESIM and 1 leaves it out. The trailing comma in the fragment lets the next
            // DECODE column follow it directly.
            string MevcutResim = "";
            if (paramResimGoster != 1)
            {
                MevcutResim = @" A.RESIM,";
            }
            DataSet Ds = new DataSet();
            string Sorgu = @"SELECT  A.ID,
                                    A.PASIF,
                                    A.PERSONELTUR,
                                    A.TCKIMLIKNO,
                                    A.ADI,
                                    A.SOYADI,
                                    A.UNVANI,
                                    A.PARAFUNVANI,
                                    A.EBYSUNVANID,
                                    A.EVTEL,
                                    A.ISTEL,
                                    A.ISTELDAHILINO,
                                    A.CEPTEL,
                                    A.FAKS,
                                    A.EPOSTA,
                                    A.ADRES,
                                    A.MENUYENILEMESURESI,
                                    A.USTYAZIALTBILGI,
                                    A.AKTIF,
                                    A.HAVALEBEKLEYENLER,
                                    A.VEKALETALABILIR,
                                    A.VEKALETVEREBILIR,
                                    A.ILKKAYITKULLANICIID,
                                    A.ILKKAYITTARIHI,
                                    A.SONKAYITKULLANICIID,
                                    A.SONKAYITTARIHI,
                                    A.LINKID,
                                    A.DUZENLEMEYAPABILSIN,
                                    A.PARAFADI,
                                    A.POSTAYAGONDERIM,
                                    A.KEPGELEN,
                                    A.LOGISLEMNO,
                                    A.EIMZAKARTSERINO,
                                    A.KONTROLEGONDERME,
                                    A.YONETICIYEGELENHAVALEYIGORSUN,
                                    DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,
                                    A.GOSTERILECEKEVRAKTURU," + MevcutResim + @"DECODE(A.PERSONELTUR,1,'Yönetici',2,'Çalışan') AS PERSONELTURU,A.ADI||' '||A.SOYADI AS PERSONELADI FROM EBYSPERSONEL A WHERE A.ID>0 ";

            // Only 1 restricts the list to AKTIF=1. Any other value returns active and passive
            // rows alike.
            if (paramAktif == 1)
            {
                Sorgu += " AND  A.AKTIF=1";
            }


            // Mode 3 always demands AKTIF=1 and VEKALETALABILIR=1, even when paramAktif also added
            // AKTIF=1. Repeating that condition does not change the result.
            if (paramAramaTuru == 3)
            {
                Sorgu += " AND  A.AKTIF=1";
                // The exclusions apply only when a positive person ID is given. With paramKodu 0
                // the list is every active person whose VEKALETALABILIR is 1.
                if (ObjeDonustur.KentLong(paramKodu) > 0)
                {
                    // Removes the given person from the list.
                    Sorgu += " AND  A.ID!=" + paramKodu.SqlKolonEkle();
                    // Also drops anyone who is the giving person (VERENPERSONELID) on an
                    // EBYSVEKALET row with a null IPTALTARIHI and a BITISTARIHI of today or later.
                    // TRUNC on both sides compares whole days, so a row ending today still
                    // excludes that person.
                    Sorgu += " AND NOT EXISTS(SELECT * FROM EBYSVEKALET V WHERE V.IPTALTARIHI IS NULL AND TRUNC(V.BITISTARIHI)>=TRUNC(SYSDATE)" +
                                                       " AND V.VERENPERSONELID=A.ID)";
                }
                Sorgu += " AND  A.VEKALETALABILIR=1";
            }
            // The table object is replaced by the query result, so the name is applied again after
            // the call.
            DataTable DtPersonel = new DataTable("EBYSPERSONEL");
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            DtPersonel.TableName = "EBYSPERSONEL";
            Ds.Tables.Add(DtPersonel);
            return Ds;
        }

        /// <summary>
        /// Returns ID, ADI and SOYADI of every person with ID above 0, ordered by first name. No
        /// active or type filter is applied.
        /// </summary>
        public DataSet PersonelListesi()
        {
            int Yetki = 0;
            DataSet Ds = new DataSet();
            string Sorgu = @"SELECT  ID,ADI,SOYADI
            FROM EBYSPERSONEL WHERE ID>0";
            Sorgu += " ORDER BY ADI";

            DataTable DtPersonel = new DataTable("EBYSPERSONEL");
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            DtPersonel.TableName = "EBYSPERSONEL";
            Ds.Tables.Add(DtPersonel);
            return Ds;
        }

        /// <summary>
        /// Returns five audit tables from the BELSOFTLOG schema, in this order: PERSONELLOG,
        /// PERSONELBIRIMLOG, PERSONELGRUPLOG, PERSONELROLLOG and PERSONELBELGEERISIM. The same four
        /// optional filters are applied to each: the person, a date range on the log time, and the
        /// user who caused the entry.
        /// </summary>
        public DataSet PersonelLog(long paramID, DateTime? paramTarih1, DateTime? paramTarih2, long paramKullaniciID)
        {
            int Yetki = 0;
            DataSet Ds = new DataSet();
            string Sorgu = "";

            // The log type is decoded to text, the user's name comes from a scalar subquery on
            // SERVISKULLANICI, and the log time is also formatted as DD-MM-YYYY HH24:MI:SS text.
            // A.* follows, so the raw log columns are in the result as well.
            Sorgu = @"SELECT  A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
            A.*,DECODE(nvl(A.AKTIF,0),1,'Aktif',0,'Pasif') AS DURUMU,
            DECODE(A.PERSONELTUR,1,'Yönetici',2,'Çalışan') AS PERSONELTURU 
            FROM BELSOFTLOG.EBYSPERSONEL A WHERE A.ID>0";

            // In this table the person filter is on A.ID, while the linked log tables below filter
            // on A.EBYSPERSONELID. One paramID therefore selects the same person's rows in all
            // five tables.
            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                Sorgu += " AND A.ID=" + paramID.SqlKolonEkle();
            }

            // Both date bounds compare the log time with its time of day dropped. Giving the same
            // day as the start and the end returns every entry of that day. A null date skips its
            // bound.
            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                Sorgu += " AND TRUNC(A.LOGISLEMTARIHI)>=" + paramTarih1.SqlKolonEkle();
            }
            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                Sorgu += " AND TRUNC(A.LOGISLEMTARIHI)<=" + paramTarih2.SqlKolonEkle();
            }
            // Filters on LOGKULLANICIID, the user who produced the log entry, not on the person
            // being logged.
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                Sorgu += " AND A.LOGKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
            }
            // Sorting uses the raw date column, not the formatted text, so entries come out in
            // time order rather than day-first string order.
            Sorgu += " ORDER BY A.LOGISLEMTARIHI";



            DataTable DtPersonel = new DataTable("PERSONELLOG");
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            DtPersonel.TableName = "PERSONELLOG";
            Ds.Tables.Add(DtPersonel);

            // The unit log is inner-joined to the live EBYSPERSONEL and EBYSBIRIM tables. A log
            // row whose person or unit no longer exists there is left out. G.ADI supplies the unit
            // name.
            string Sorgu2 = @"SELECT  A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,P.ADI||' '||P.SOYADI AS ADISOYADI,G.ADI
            FROM BELSOFTLOG.EBYSPERSONELBIRIM A,EBYSPERSONEL P,EBYSBIRIM G WHERE  A.EBYSBIRIMID=G.ID AND  A.EBYSPERSONELID=P.ID AND A.ID>0";

            // Same filters as the personnel log, with the person matched through EBYSPERSONELID.
            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                Sorgu2 += " AND A.EBYSPERSONELID=" + paramID.SqlKolonEkle();
            }

            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                Sorgu2 += " AND TRUNC(A.LOGISLEMTARIHI)>=" + paramTarih1.SqlKolonEkle();
            }
            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                Sorgu2 += " AND TRUNC(A.LOGISLEMTARIHI)<=" + paramTarih2.SqlKolonEkle();
            }
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                Sorgu2 += " AND A.LOGKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
            }
            Sorgu2 += " ORDER BY A.LOGISLEMTARIHI";


            DataTable DtPersonelBirim = new DataTable("PERSONELBIRIMLOG");
            DtPersonelBirim = VtIslem.ExecuteReader(Sorgu2);
            DtPersonelBirim.TableName = "PERSONELBIRIMLOG";
            Ds.Tables.Add(DtPersonelBirim);

            // Group log, inner-joined to the live person and EBYSKULLANICIGRUP tables, so rows for
            // removed groups or people are left out.
            string Sorgu3 = @"SELECT  A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,P.ADI||' '||P.SOYADI AS ADISOYADI,G.ADI
            FROM BELSOFTLOG.EBYSPERSONELGRUP A,EBYSPERSONEL P,EBYSKULLANICIGRUP G WHERE  A.EBYSKULLANICIGRUPID=G.ID AND  A.EBYSPERSONELID=P.ID AND A.ID>0";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                Sorgu3 += " AND A.EBYSPERSONELID=" + paramID.SqlKolonEkle();
            }

            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                Sorgu3 += " AND TRUNC(A.LOGISLEMTARIHI)>=" + paramTarih1.SqlKolonEkle();
            }
            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                Sorgu3 += " AND TRUNC(A.LOGISLEMTARIHI)<=" + paramTarih2.SqlKolonEkle();
            }
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                Sorgu3 += " AND A.LOGKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
            }
            Sorgu3 += " ORDER BY A.LOGISLEMTARIHI";


            DataTable DtPersonelGrup = new DataTable("PERSONELGRUPLOG");
            DtPersonelGrup = VtIslem.ExecuteReader(Sorgu3);
            DtPersonelGrup.TableName = "PERSONELGRUPLOG";
            Ds.Tables.Add(DtPersonelGrup);

            // The role table combines plain role logs and parametric role logs with UNION ALL.
            // Column names come from the first branch, so the first column is named EBYSPERSONELID
            // for both branches. No ORDER BY is appended here, so row order is left to the
            // database.
            string Sorgu4 = @"  SELECT  A.EBYSPERSONELID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,P.ADI||' '||P.SOYADI AS ADISOYADI,G.ADI
            FROM BELSOFTLOG.EBYSPERSONELROL A,EBYSPERSONEL P,EBYSKULLANICIROL G WHERE  A.EBYSKULLANICIROLID=G.ID AND  A.EBYSPERSONELID=P.ID AND A.ID>0";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                Sorgu4 += " AND A.EBYSPERSONELID=" + paramID.SqlKolonEkle();
            }

            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                Sorgu4 += " AND TRUNC(A.LOGISLEMTARIHI)>=" + paramTarih1.SqlKolonEkle();
            }
            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                Sorgu4 += " AND TRUNC(A.LOGISLEMTARIHI)<=" + paramTarih2.SqlKolonEkle();
            }
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                Sorgu4 += " AND A.LOGKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
            }

            // Each branch carries its own copy of the filters because a WHERE clause binds only to
            // its own SELECT. Without the copies below, the parametric rows would not be filtered.
            Sorgu4 += @" UNION ALL ";

            // Second branch: parametric role logs joined to EBYSKULLANICIROLPARAMETRE for the
            // name.
            Sorgu4 += @" SELECT  A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,P.ADI||' '||P.SOYADI AS ADISOYADI,G.ADI
            FROM BELSOFTLOG.EBYSPERSONELPARAMETRIKROL A,EBYSPERSONEL P,EBYSKULLANICIROLPARAMETRE G WHERE  A.EBYSKULLANICIROLPARAMETREID=G.ID AND  A.EBYSPERSONELID=P.ID AND A.ID>0";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                Sorgu4 += " AND A.EBYSPERSONELID=" + paramID.SqlKolonEkle();
            }

            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                Sorgu4 += " AND TRUNC(A.LOGISLEMTARIHI)>=" + paramTarih1.SqlKolonEkle();
            }
            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                Sorgu4 += " AND TRUNC(A.LOGISLEMTARIHI)<=" + paramTarih2.SqlKolonEkle();
            }
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                Sorgu4 += " AND A.LOGKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
            }

            DataTable DtPersonelRol = new DataTable("PERSONELROLLOG");
            DtPersonelRol = VtIslem.ExecuteReader(Sorgu4);
            DtPersonelRol.TableName = "PERSONELROLLOG";
            Ds.Tables.Add(DtPersonelRol);

            // Document access log. The GIZLILIK level is decoded to its name under the alias ADI,
            // so this table shows the level where the other tables show a unit or group name.
            string Sorgu5 = @"SELECT  A.ID,DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,
            TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,A.*,P.ADI||' '||P.SOYADI AS ADISOYADI,DECODE(A.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS ADI
            FROM BELSOFTLOG.EBYSPERSONELBELGEERISIM A,EBYSPERSONEL P WHERE  A.EBYSPERSONELID=P.ID AND A.ID>0";

            if (ObjeDonustur.KentLong(paramID) > 0)
            {
                Sorgu5 += " AND A.EBYSPERSONELID=" + paramID.SqlKolonEkle();
            }

            if (ObjeDonustur.KentDate(paramTarih1) != null)
            {
                Sorgu5 += " AND TRUNC(A.LOGISLEMTARIHI)>=" + paramTarih1.SqlKolonEkle();
            }
            if (ObjeDonustur.KentDate(paramTarih2) != null)
            {
                Sorgu5 += " AND TRUNC(A.LOGISLEMTARIHI)<=" + paramTarih2.SqlKolonEkle();
            }
            if (ObjeDonustur.KentLong(paramKullaniciID) > 0)
            {
                Sorgu5 += " AND A.LOGKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
            }
            Sorgu5 += " ORDER BY A.LOGISLEMTARIHI";


            DataTable DtPersonelBelgeErisim = new DataTable("PERSONELBELGEERISIM");
            DtPersonelBelgeErisim = VtIslem.ExecuteReader(Sorgu5);
            DtPersonelBelgeErisim.TableName = "PERSONELBELGEERISIM";
            Ds.Tables.Add(DtPersonelBelgeErisim);

            // When no rows match, the DataSet still holds all five tables, some of them empty.
            return Ds;
        }

        /// <summary>
        /// Lists units from EBYSBIRIM. With a positive paramKodu it leaves out units already linked
        /// to that person in EBYSPERSONELBIRIM, so only units that can still be added appear.
        /// </summary>
        public DataSet BirimDoldur(int paramAramaTuru, long paramKodu, string paramAdi,int paramAktif)
        {
            DataSet Ds = new DataSet();
            string Sorgu = @"SELECT  * FROM EBYSBIRIM WHERE ID>0 ";
            if (paramKodu > 0)
            {
                Sorgu += " AND  ID NOT IN(SELECT EBYSBIRIMID FROM EBYSPERSONELBIRIM WHERE EBYSPERSONELID=" + paramKodu.SqlKolonEkle() + ")";
            }

            // 1 keeps only units with AKTIF=1. Other values apply no status filter.
            if (paramAktif == 1)
            {
                Sorgu += " AND  AKTIF=1";
            }

            DataTable DtBirim = new DataTable("EBYSBIRIM");
            DtBirim = VtIslem.ExecuteReader(Sorgu);
            DtBirim.TableName = "EBYSBIRIM";
            Ds.Tables.Add(DtBirim);
            return Ds;
        }

        /// <summary>
        /// Lists user groups. With a positive paramKodu it leaves out groups the person already
        /// belongs to, and it can also drop groups whose validity date has passed.
        /// </summary>
        public DataSet GrupDoldur(int paramGecerlilikTarihKontrol, int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet Ds = new DataSet();
            string Sorgu = @"SELECT  * FROM EBYSKULLANICIGRUP WHERE ID>0 ";

            if (paramKodu > 0)
            {
                Sorgu += " AND  ID NOT IN(SELECT EBYSKULLANICIGRUPID FROM EBYSPERSONELGRUP WHERE EBYSPERSONELID=" + paramKodu.SqlKolonEkle() + ")";
            }

            if (paramGecerlilikTarihKontrol == 1)
            {
                // NVL turns a missing validity date into today, so such groups always pass. For
                // example, a group valid until yesterday is dropped, and one valid until today is
                // kept.
                Sorgu += " AND TRUNC(NVL(GECERLILIKTARIHI,SYSDATE))>=TRUNC(SYSDATE)";
            }

            DataTable DtGrup = new DataTable("EBYSKULLANICIGRUP");
            DtGrup = VtIslem.ExecuteReader(Sorgu);
            DtGrup.TableName = "EBYSKULLANICIGRUP";
            Ds.Tables.Add(DtGrup);
            return Ds;
        }


        #region Personel Birim Doldur
        /// <summary>
        /// Returns the person's unit links joined with the unit record, adding the unit name, its
        /// ID as BIRIMID and YAZIISLERI as YAZIISLERIMI, ordered by link ID. The table is named
        /// EBYSPERSONEL even though it holds link rows. OkuId reads it as Tables[0].
        /// </summary>
        public DataSet PersonelBirimDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet Ds = new DataSet();
            string Sorgu = @"SELECT A.*,B.ADI,B.ID AS BIRIMID,B.YAZIISLERI AS YAZIISLERIMI,A.GECERLILIKTARIHI 
            FROM EBYSPERSONELBIRIM A,EBYSBIRIM B WHERE A.EBYSBIRIMID=B.ID AND A.EBYSPERSONELID=" + paramKodu.SqlKolonEkle();
            Sorgu += " ORDER BY A.ID";

            DataTable DtPersonel = new DataTable("EBYSPERSONEL");
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            DtPersonel.TableName = "EBYSPERSONEL";
            Ds.Tables.Add(DtPersonel);
            return Ds;
        }
        #endregion

        #region Personel Rol Doldur
        /// <summary>
        /// Builds one list of a person's role assignments. Parametric roles keep their own ID,
        /// PARENTID, TUR and order number. Plain roles get made-up values, so both kinds fit the
        /// same columns. KAYITID carries the link row ID in both branches.
        /// </summary>
        public DataSet PersonelRolDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            string Sorgu = "";
            DataSet Ds = new DataSet();

            // Parametric roles come through EBYSPERSONELPARAMETRIKROL. Their GECERLILIKTARIHI is
            // the link's own validity date.
            Sorgu += @" SELECT * FROM(SELECT  A.ID,A.PARENTID,A.ADI,A.ACIKLAMA,A.TUR,B.ID AS KAYITID,A.SIRALAMANO,B.GECERLILIKTARIHI
            FROM EBYSKULLANICIROLPARAMETRE A,EBYSPERSONELPARAMETRIKROL B WHERE A.ID>0 AND A.ID=B.EBYSKULLANICIROLPARAMETREID";
            Sorgu += " AND B.EBYSPERSONELID=" + paramKodu.SqlKolonEkle();

            Sorgu += @" UNION ALL ";

            // Plain roles get ID 9999999 plus ROWNUM, a null PARENTID, TUR 99 and SIRALAMANO 0.
            // For example, a person with two plain roles gets IDs 10000000 and 10000001.
            Sorgu += @" SELECT  9999999+ROWNUM,NULL AS PARENTID,ADI,NULL AS ACIKLAMA,99 AS TUR,B.ID AS KAYITID,0 AS SIRALAMANO,B.GECERLILIKTARIHI
            FROM EBYSKULLANICIROL A,EBYSPERSONELROL B WHERE A.ID>0 AND A.ID=B.EBYSKULLANICIROLID";
            Sorgu += " AND B.EBYSPERSONELID=" + paramKodu.SqlKolonEkle();

            // The UNION is wrapped in an outer SELECT so the ORDER BY sorts the combined rows.
            // Plain roles, with SIRALAMANO 0, sort ahead of parametric entries that have higher
            // order numbers.
            Sorgu += ") A  ORDER BY SIRALAMANO ";

            DataTable DtPersonel = new DataTable("EBYSKULLANICIROLPARAMETRE");
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            DtPersonel.TableName = "EBYSKULLANICIROLPARAMETRE";
            Ds.Tables.Add(DtPersonel);
            return Ds;
        }
        #endregion

        #region Personel Menü İçin Rol Doldur
        /// <summary>
        /// Collects the menu data for one person in three tables: GIDEN holds EBYSBELGETUR rows
        /// with TUR 2, OLUR holds those with TUR 3, and ROLYETKI holds the person's still-valid
        /// permission IDs with their dates. The first two are limited to MENUIDs that appear among
        /// the person's permissions.
        /// </summary>
        public DataSet MenuIcinRolDoldur(long paramPersonelID)
        {
            int Yetki = 0;
            DataSet Ds = new DataSet();
            string Sorgu = @" SELECT  BLG.ID,BLG.KODU,BLG.ADI,BLG.TUR,BLG.YAZITIPI,BLG.KURUMICIDISI,BLG.ICERIK,BLG.MENUID FROM EBYSBELGETUR BLG WHERE BLG.TUR=2";
            // The permission set is the union of two paths: role parameters granted to the
            // person's plain roles through EBYSKULLANICIROLYETKI, and parametric roles linked
            // directly to the person. The union's column takes the name ID from the first branch,
            // which the GROUP BY below relies on.
            Sorgu += @" AND BLG.MENUID IN(SELECT * FROM (SELECT  PR.ID
            FROM EBYSKULLANICIROL A,EBYSPERSONELROL P,EBYSKULLANICIROLYETKI R,EBYSKULLANICIROLPARAMETRE PR
            WHERE A.ID=P.EBYSKULLANICIROLID AND P.EBYSKULLANICIROLID=R.EBYSKULLANICIROLID AND R.EBYSKULLANICIPARAMETREROLID=PR.ID 
            AND P.EBYSPERSONELID=" + paramPersonelID.SqlKolonEkle();

            Sorgu += @" UNION ALL";

            Sorgu += @" SELECT  A.EBYSKULLANICIROLPARAMETREID
            FROM EBYSPERSONELPARAMETRIKROL A
            WHERE A.EBYSPERSONELID=" + paramPersonelID.SqlKolonEkle();

            // GROUP BY ID turns a permission reached by both paths into one value. Validity dates
            // are not checked in this part.
            Sorgu += " ) A GROUP BY ID)";

            Sorgu += "ORDER BY BLG.ADI";

            DataTable DtPersonelMenuRol1 = new DataTable("GIDEN");
            DtPersonelMenuRol1 = VtIslem.ExecuteReader(Sorgu);
            DtPersonelMenuRol1.TableName = "GIDEN";


            // Same query as above, run again with TUR 3 for the second table. Sorgu is reassigned
            // here, not appended to.
            Sorgu = @" SELECT  BLG.ID,BLG.KODU,BLG.ADI,BLG.TUR,BLG.YAZITIPI,BLG.KURUMICIDISI,BLG.ICERIK,BLG.MENUID FROM EBYSBELGETUR BLG WHERE BLG.TUR=3";
            Sorgu += @" AND BLG.MENUID IN(SELECT * FROM (SELECT  PR.ID
            FROM EBYSKULLANICIROL A,EBYSPERSONELROL P,EBYSKULLANICIROLYETKI R,EBYSKULLANICIROLPARAMETRE PR
            WHERE A.ID=P.EBYSKULLANICIROLID AND P.EBYSKULLANICIROLID=R.EBYSKULLANICIROLID AND R.EBYSKULLANICIPARAMETREROLID=PR.ID 
            AND P.EBYSPERSONELID=" + paramPersonelID.SqlKolonEkle();


            Sorgu += @" UNION ALL";

            Sorgu += @" SELECT  A.EBYSKULLANICIROLPARAMETREID
            FROM EBYSPERSONELPARAMETRIKROL A
            WHERE A.EBYSPERSONELID=" + paramPersonelID.SqlKolonEkle();

            Sorgu += " ) A GROUP BY ID)";

            Sorgu += "ORDER BY BLG.ADI";


            DataTable DtPersonelMenuRol2 = new DataTable("OLUR");
            DtPersonelMenuRol2 = VtIslem.ExecuteReader(Sorgu);
            DtPersonelMenuRol2.TableName = "OLUR";

            // ROLYETKI, unlike the two tables above, applies validity dates. A permission that
            // comes through a role counts only while the role, the role-permission link and the
            // person-role link are all still valid. The date reported is the person-role link's
            // date.
            Sorgu = " SELECT * FROM (SELECT  PR.ID,P.GECERLILIKTARIHI\r\n            FROM EBYSKULLANICIROL A,EBYSPERSONELROL P,EBYSKULLANICIROLYETKI R,EBYSKULLANICIROLPARAMETRE PR\r\n            WHERE A.ID=P.EBYSKULLANICIROLID AND P.EBYSKULLANICIROLID=R.EBYSKULLANICIROLID AND R.EBYSKULLANICIPARAMETREROLID=PR.ID \r\n            AND P.EBYSPERSONELID=" + paramPersonelID.SqlKolonEkle();

            // A null validity date counts as valid, because NVL replaces it with today.
            Sorgu += "  AND TRUNC(NVL(A.GECERLILIKTARIHI,SYSDATE))>=TRUNC(SYSDATE)";

            Sorgu += "  AND TRUNC(NVL(R.GECERLILIKTARIHI,SYSDATE))>=TRUNC(SYSDATE)";

            Sorgu += "  AND TRUNC(NVL(P.GECERLILIKTARIHI,SYSDATE))>=TRUNC(SYSDATE)";

            Sorgu += @" UNION ALL";

            // A direct parametric role only needs its own link to be valid.
            Sorgu += @" SELECT  A.EBYSKULLANICIROLPARAMETREID,A.GECERLILIKTARIHI
            FROM EBYSPERSONELPARAMETRIKROL A
            WHERE A.EBYSPERSONELID=" + paramPersonelID.SqlKolonEkle();

            Sorgu += "  AND TRUNC(NVL(A.GECERLILIKTARIHI,SYSDATE))>=TRUNC(SYSDATE)";

            // Grouping on both ID and date removes only exact duplicates. For example, permission
            // 5 reached through a role with no date and directly with a set date yields two rows.
            Sorgu += " ) A GROUP BY ID,GECERLILIKTARIHI";


            DataTable DtMenuIcinRolYetki = new DataTable("ROLYETKI");
            DtMenuIcinRolYetki = VtIslem.ExecuteReader(Sorgu);
            DtMenuIcinRolYetki.TableName = "ROLYETKI";

            // The tables are added in this order, so callers can also reach them by position:
            // GIDEN, OLUR, ROLYETKI.
            Ds.Tables.Add(DtPersonelMenuRol1);
            Ds.Tables.Add(DtPersonelMenuRol2);
            Ds.Tables.Add(DtMenuIcinRolYetki);

            return Ds;
        }
        #endregion

        #region Personel Grup Doldur
        /// <summary>
        /// Returns the person's group links with the group's name and its ID as GRUPID, ordered by
        /// link ID.
        /// </summary>
        public DataSet PersonelGrupDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet Ds = new DataSet();
            string Sorgu = @"SELECT A.*,B.ADI,B.ID AS GRUPID FROM EBYSPERSONELGRUP A,EBYSKULLANICIGRUP B WHERE A.EBYSKULLANICIGRUPID=B.ID AND A.EBYSPERSONELID=" + paramKodu.SqlKolonEkle();
            Sorgu += " ORDER BY A.ID";

            DataTable DtPersonelGrupDoldur = new DataTable("EBYSPERSONELGRUP");
            DtPersonelGrupDoldur = VtIslem.ExecuteReader(Sorgu);
            DtPersonelGrupDoldur.TableName = "EBYSPERSONELGRUP";
            Ds.Tables.Add(DtPersonelGrupDoldur);
            return Ds;
        }
        #endregion

        #region Personel Belge Erisim Doldur
        /// <summary>
        /// Returns the person's document access rows with the level name in GIZLILIKADI. The table
        /// is named EBYSPERSONELGRUP, and callers find it under that name.
        /// </summary>
        public DataSet PersonelBelgeErisimDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet Ds = new DataSet();
            string Sorgu = @"SELECT A.*,DECODE(A.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI
            FROM EBYSPERSONELBELGEERISIM A 
            WHERE A.EBYSPERSONELID=" + paramKodu.SqlKolonEkle();
            Sorgu += " ORDER BY A.ID";

            DataTable DtPersonelGrupDoldur = new DataTable("EBYSPERSONELGRUP");
            DtPersonelGrupDoldur = VtIslem.ExecuteReader(Sorgu);
            DtPersonelGrupDoldur.TableName = "EBYSPERSONELGRUP";
            Ds.Tables.Add(DtPersonelGrupDoldur);
            return Ds;
        }
        #endregion

        #region SDP Doldur
        /// <summary>
        /// Lists SDP entries that the person does not hold with KAYITTIP 2, ordered by full code.
        /// Entries held with KAYITTIP 1 still appear, so one that was set to 1 can be picked again,
        /// and KayitPersonelSdpYetki then reuses that row. TAMADIKODU is shown as "code - name",
        /// and SEC is the constant '0' on every row.
        /// </summary>
        public DataSet SdpDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet Ds = new DataSet();
            string Sorgu = @"SELECT  S.ID, S.PARENTID,S.KODU,S.ADI,S.SEVIYEKODU,S.ISLEMKODU,S.TAMKODU,S.TAMKODU||' - '||S.ADI AS TAMADIKODU,'0' AS SEC FROM EBYSSDP S WHERE S.ID>0";
            Sorgu += "AND NOT  EXISTS(SELECT * FROM EBYSPERSONELSDPYETKI T  WHERE T.EBYSSDPID=S.ID AND T.KAYITTIP=2 AND T.EBYSPERSONELID=" + paramKodu.SqlKolonEkle() + ")";
            Sorgu += "ORDER BY TAMKODU";

            DataTable DtPersonelBelgeErisimDoldur = new DataTable("EBYSSDP");
            DtPersonelBelgeErisimDoldur = VtIslem.ExecuteReader(Sorgu);
            DtPersonelBelgeErisimDoldur.TableName = "EBYSSDP";
            Ds.Tables.Add(DtPersonelBelgeErisimDoldur);
            return Ds;
        }
        #endregion

        #region Personel SdpYetki Doldur
        /// <summary>
        /// Returns every SDP entry linked to the person, whatever its KAYITTIP, with the link row
        /// ID as YETKIID so a row can be addressed for removal.
        /// </summary>
        public DataSet PersonelSdpYetkiDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet Ds = new DataSet();
            string Sorgu = @"SELECT  S.ID, S.PARENTID,S.KODU,S.ADI,S.SEVIYEKODU,S.ISLEMKODU,S.TAMKODU,S.TAMKODU||' - '||S.ADI AS TAMADIKODU,S.ANAISLEM,'0' AS SEC,Y.ID AS YETKIID
            FROM EBYSSDP S,EBYSPERSONELSDPYETKI Y WHERE S.ID=Y.EBYSSDPID  AND Y.EBYSPERSONELID=" + paramKodu.SqlKolonEkle();
            Sorgu += "ORDER BY S.TAMKODU";

            DataTable DtPersonelBelgeErisimDoldur = new DataTable("EBYSPERSONELSDPYETKI");
            DtPersonelBelgeErisimDoldur = VtIslem.ExecuteReader(Sorgu);
            DtPersonelBelgeErisimDoldur.TableName = "EBYSPERSONELSDPYETKI";
            Ds.Tables.Add(DtPersonelBelgeErisimDoldur);
            return Ds;
        }
        #endregion
        /// <summary>
        /// Loads one person into a bean. When no row matches, the returned bean has KayitVarmi
        /// false and no DtEbysPersonel. If more than one row came back, the last row's values would
        /// win.
        /// </summary>
        public EbysPersonelBean OkuId(long id)
        {
            EbysPersonelBean OkunanBean = new EbysPersonelBean();
            string Sorgu = "";
            Sorgu = "SELECT * FROM EBYSPERSONEL  WHERE ID>0 AND ID= " + id.SqlKolonEkle();
            DataTable DtPersonel = null;
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            if (DtPersonel.Rows.Count > 0)
            {
                for (int i = 0; i < DtPersonel.Rows.Count; i++)
                {
                    OkunanBean.KayitVarmi = true;
                    // Each value is set inside a SetDegisenler call, the same way the save methods
                    // set the values they change.
                    OkunanBean.SetDegisenler(OkunanBean.Id = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["ID"]));
                    OkunanBean.SetDegisenler(OkunanBean.PersonelTur = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["PERSONELTUR"]));
                    OkunanBean.SetDegisenler(OkunanBean.TcKimlikNo = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["TCKIMLIKNO"]));
                    OkunanBean.SetDegisenler(OkunanBean.Adi = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["ADI"]));
                    OkunanBean.SetDegisenler(OkunanBean.Soyadi = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["SOYADI"]));
                    OkunanBean.SetDegisenler(OkunanBean.EbysUnvanId = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["EBYSUNVANID"]));
                    OkunanBean.SetDegisenler(OkunanBean.ParafUnvani = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["PARAFUNVANI"]));
                    OkunanBean.SetDegisenler(OkunanBean.ParafAdi = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["PARAFADI"]));
                    OkunanBean.SetDegisenler(OkunanBean.EvTelefonu = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["EVTEL"]));
                    OkunanBean.SetDegisenler(OkunanBean.IsTelefonu = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["ISTEL"]));
                    OkunanBean.SetDegisenler(OkunanBean.CepTelefonu = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["CEPTEL"]));
                    OkunanBean.SetDegisenler(OkunanBean.Faxs = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["FAKS"]));
                    OkunanBean.SetDegisenler(OkunanBean.EPosta = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["EPOSTA"]));
                    OkunanBean.SetDegisenler(OkunanBean.Adres = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["ADRES"]));
                    // Fills related data by calling PersonelBirimDoldur once and
                    // MenuIcinRolDoldur, which runs three queries. Reading one person therefore
                    // runs five queries in total.
                    OkunanBean.SetDegisenler(OkunanBean.DtEbysPersonelBirim = new EbysPersonelCI().PersonelBirimDoldur(0, ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["ID"]), "").Tables[0]);
                    OkunanBean.SetDegisenler(OkunanBean.DsMenuRolBilgisi = new EbysPersonelCI().MenuIcinRolDoldur(ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["ID"])));
                    // The DBNull check is needed because casting DBNull to byte[] throws
                    // InvalidCastException. A person without a picture gets a null Resim.
                    if (Convert.IsDBNull(DtPersonel.Rows[i]["RESIM"]) == false)
                        OkunanBean.SetDegisenler(OkunanBean.Resim = (byte[])DtPersonel.Rows[i]["RESIM"]);
                    else
                        OkunanBean.SetDegisenler(OkunanBean.Resim = null);
                    OkunanBean.SetDegisenler(OkunanBean.MenuYenilemeSuresi = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["MENUYENILEMESURESI"]));
                    OkunanBean.SetDegisenler(OkunanBean.HavaleBekleyenler = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["HAVALEBEKLEYENLER"]));
                    OkunanBean.SetDegisenler(OkunanBean.KepGelen = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["KEPGELEN"]));
                    OkunanBean.SetDegisenler(OkunanBean.PostayaGonderim = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["POSTAYAGONDERIM"]));
                    OkunanBean.SetDegisenler(OkunanBean.VekaletAlabilir = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["VEKALETALABILIR"]));
                    OkunanBean.SetDegisenler(OkunanBean.VekaletVerebilir = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["VEKALETVEREBILIR"]));
                    OkunanBean.SetDegisenler(OkunanBean.EimzaKartSeriNo = ObjeDonustur.KentString(DtPersonel.Rows[i]["EIMZAKARTSERINO"]));
                    OkunanBean.SetDegisenler(OkunanBean.Aktif = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["AKTIF"]));
                    // The row is indexed by column name, and the indexer throws ArgumentException
                    // for a missing column. GECERLILIKTARIHI, GIDENDIREKNUMARAALABILIR, KEPHESAB,
                    // KEPPAROLA, KEPSIFRE and WEBGIRISAKTIF must therefore exist in EBYSPERSONEL,
                    // since the query selects *.
                    OkunanBean.SetDegisenler(OkunanBean.GecerlilikTarihi = ObjeDonustur.KentDbDate(DtPersonel.Rows[i]["GECERLILIKTARIHI"]));
                    OkunanBean.SetDegisenler(OkunanBean.KontroleGonderme = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["KONTROLEGONDERME"]));
                    OkunanBean.SetDegisenler(OkunanBean.YoneticiyeGelenHavaleEvraklariGorsun = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["YONETICIYEGELENHAVALEYIGORSUN"]));
                    OkunanBean.SetDegisenler(OkunanBean.GosterilecekEvrakTurleri = ObjeDonustur.KentString(DtPersonel.Rows[i]["GOSTERILECEKEVRAKTURU"]));
                    OkunanBean.SetDegisenler(OkunanBean.GidenIcinDirekNumaraAlabilir = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["GIDENDIREKNUMARAALABILIR"]));
                    OkunanBean.SetDegisenler(OkunanBean.KepHesabi = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["KEPHESAB"]));
                    OkunanBean.SetDegisenler(OkunanBean.KepParola = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["KEPPAROLA"]));
                    OkunanBean.SetDegisenler(OkunanBean.KepSifer = ObjeDonustur.KentDbString(DtPersonel.Rows[i]["KEPSIFRE"]));
                    OkunanBean.SetDegisenler(OkunanBean.WebGirisAktif = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["WEBGIRISAKTIF"]));
                    OkunanBean.SetDegisenler(OkunanBean.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["ILKKAYITKULLANICIID"]));
                    OkunanBean.SetDegisenler(OkunanBean.SonKayitKullaniciId = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["SONKAYITKULLANICIID"]));
                    OkunanBean.SetDegisenler(OkunanBean.IlkKayitTarihi = ObjeDonustur.KentDbDate(DtPersonel.Rows[i]["ILKKAYITTARIHI"]));
                    OkunanBean.SetDegisenler(OkunanBean.SonKayitTarihi = ObjeDonustur.KentDbDate(DtPersonel.Rows[i]["SONKAYITTARIHI"]));
                    OkunanBean.SetDegisenler(OkunanBean.LinkId = ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["LINKID"]));
                }
                // The raw row table is kept on the bean next to the mapped fields.
                OkunanBean.DtEbysPersonel = DtPersonel;
            }
            return OkunanBean;
        }
        /// <summary>
        /// Finds a person by TCKIMLIKNO and then rereads them by ID through OkuId, so the full bean
        /// with related data is returned. A code of 0 or below never matches because of
        /// TCKIMLIKNO&gt;0. With no match, an empty bean is returned.
        /// </summary>
        public EbysPersonelBean OkuKey(long kodu)
        {
            EbysPersonelBean OkunanBean = new EbysPersonelBean();
            string Sorgu = "";
            Sorgu = "SELECT * FROM EBYSPERSONEL WHERE ID>0 AND TCKIMLIKNO>0 AND TCKIMLIKNO= " + kodu.SqlKolonEkle();
            DataTable DtPersonel = null;
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            if (DtPersonel.Rows.Count > 0)
            {
                for (int i = 0; i < DtPersonel.Rows.Count; i++)
                {
                    // Every matching row triggers a full OkuId read, and the last match is kept.
                    OkunanBean = OkuId(ObjeDonustur.KentDbLong(DtPersonel.Rows[i]["ID"]));

                }
            }
            return OkunanBean;
        }

        /// <summary>
        /// Proposes the next code. With "SONKOD", it reads the highest positive TCKIMLIKNO and adds
        /// one.
        /// </summary>
        public EbysPersonelBean OkuSonKod(string paramIslemTuru)
        {
            EbysPersonelBean OkunanBean = new EbysPersonelBean();
            VtBaglan Vt = new VtBaglan();
            Vt.Open();
            string SqlCumlecigi = "";
            if (paramIslemTuru == "SONKOD") SqlCumlecigi = "Select MAX(TCKIMLIKNO) AS KODU FROM EBYSPERSONEL WHERE ID > 0 AND TCKIMLIKNO > 0 ";
            Vt.CmdIslem.CommandText = SqlCumlecigi;
            OracleDataReader OraRead = Vt.CmdIslem.ExecuteReader();
            if (OraRead.HasRows && OraRead.Read())
            {
                // The proposal is returned in TcKimlikNo. For example, a highest code of 1500
                // gives 1501. KayitVarmi is set only when the result is above 0.
                OkunanBean.TcKimlikNo = (OraRead["KODU"].KentDbLong()) + 1;
                if (OkunanBean.TcKimlikNo > 0)
                    OkunanBean.KayitVarmi = true;
            }
            // The reader is released before Vt.Close ends the connection.
            OraRead.Dispose();
            OraRead.Close();
            Vt.Close();
            return OkunanBean;
        }

        /// <summary>
        /// Saves a person record. A new record first gets its ID and code reserved through
        /// VtDorlezaId, and then every record is written by the same update.
        /// </summary>
        public EbysPersonelBean Kayit(EbysPersonelBean paramDefter, ServisIstek paramIstek)
        {
            string LogOncesi = "";
            string LogSonrasi = "";
            EbysPersonelBean KayitBean = new EbysPersonelBean();

            //KAYIT YEDEKLEMEK*******************
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                // For an existing record, it reads the stored row through OkuId, which also runs
                // the related queries, and keeps its GetLog text in LogOncesi.
                KayitBean = OkuId(paramDefter.Id);
                LogOncesi = KayitBean.GetLog();
            }
            KayitBean = new EbysPersonelBean();
            // KayitBean is the caller's own object, so the stamps below change paramDefter as
            // well, and the same instance is returned.
            KayitBean = paramDefter;
            // The link number, last user and system time are stamped on every save, new or
            // existing.
            KayitBean.SetDegisenler(KayitBean.LinkId = paramIstek.LinkNo);
            KayitBean.SetDegisenler(KayitBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            KayitBean.SetDegisenler(KayitBean.SonKayitTarihi = paramIstek.SistemTarih);
            // For new rows, the first-record user and date are supplied by the ID reservation
            // below rather than by these stamps.
            KayitBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            KayitBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            KayitBean.KayitEdildimi = false;
            // A record counts as new only when KayitVarmi is false and Id is 0. A bean with an Id
            // but KayitVarmi false skips the reservation and goes straight to the update.
            if (KayitBean.KayitVarmi == false && KayitBean.Id.KentLong() == 0)
            {
                KentIdReturn IdBilgi = new KentIdReturn();
                KentColumn WhereBilgi = new KentColumn();
                // The reservation matches on ID 0 plus TCKIMLIKNO and inserts type, names and both
                // user and date pairs. IdArttirKeyArttir returns a new ID in PkValue and a code in
                // UiValue.
                WhereBilgi.ColAd = "ID";
                WhereBilgi.ColValue = 0;

                List<KentColumn> WhereEkBilgi = new List<KentColumn>();
                WhereEkBilgi.Add(new KentColumn() { ColAd = "TCKIMLIKNO", ColValue = KayitBean.TcKimlikNo });

                List<KentColumn> ColumnBilgi = new List<KentColumn>();
                ColumnBilgi.Add(new KentColumn() { ColAd = "PERSONELTUR", ColValue = KayitBean.PersonelTur });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ADI", ColValue = KayitBean.Adi });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SOYADI", ColValue = KayitBean.Soyadi });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                IdBilgi = VtIslem.VtDorlezaId("EBYSPERSONEL", WhereBilgi, KentIdIslemTuru.IdArttirKeyArttir, WhereEkBilgi, ColumnBilgi);
                KayitBean.SetDegisenler(KayitBean.Id = IdBilgi.PkValue);
                // The code from UiValue overwrites TcKimlikNo, so the code a caller supplied may
                // be replaced by the reserved one.
                KayitBean.SetDegisenler(KayitBean.TcKimlikNo = IdBilgi.UiValue.KentLong());
                // The log entry is written right after the reservation and before the update. If
                // the update then fails, the log entry has already been written.
                EbysLogCI.Kayit(1, 670, IdBilgi.PkValue, "EBYSPERSONEL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);

            }
            string Sorgu = "";
            // GetUpdate provides the SQL for the bean's values. The picture travels as the BLOB
            // parameter pRESIM and may be null.
            Sorgu = KayitBean.GetUpdate();
            List<OracleParameter> DepoParam = new List<OracleParameter>();
            OracleParameter DepoSifreParam1 = new OracleParameter();
            DepoSifreParam1.OracleDbType = OracleDbType.Blob;
            DepoSifreParam1.ParameterName = "pRESIM";
            DepoSifreParam1.Value = KayitBean.Resim;
            DepoParam.Add(DepoSifreParam1);
            VtIslem.ExecuteNonQuery(Sorgu, DepoParam);
            // This is set only after ExecuteNonQuery returns. A database error propagates to the
            // caller, and the flag stays false on the caller's bean.
            KayitBean.KayitEdildimi = true;
            return KayitBean;
        }

        /// <summary>
        /// Writes only the picture of one person. The command runs on its own OracleConnection
        /// built from Vt's connection string, with the bytes bound as a BLOB parameter.
        /// </summary>
        public static void ResimYaz(long TabloId, byte[] blob)
        {
            VtBaglan Vt = new VtBaglan();
            Vt.Open();
            string SqlCumlecigi = "";

            // The UPDATE text is built only for a positive ID. The ID is added as text, and the
            // image is bound by name.
            if (TabloId > 0)
            {
                SqlCumlecigi = "UPDATE EBYSPERSONEL SET RESIM =:BlobParameter";

                SqlCumlecigi += " WHERE ID=" + TabloId.ToString();
            }

            OracleParameter BlobParameter = new OracleParameter();
            BlobParameter.OracleDbType = OracleDbType.Blob;
            BlobParameter.ParameterName = "BlobParameter";
            BlobParameter.Value = blob;
            string Conn = Vt.ConnetionString;
            OracleConnection Con = new OracleConnection(Conn);
            OracleCommand Cmd = new OracleCommand(SqlCumlecigi, Con);
            Cmd.Parameters.Add(BlobParameter);

            Con.Open();
            Cmd.ExecuteNonQuery();
            Con.Close();
            Vt.Close();
        }
        /// <summary>
        /// Deletes a person in three steps: it stamps the last user and time on the row, writes a
        /// log entry, and then deletes the row. Nothing runs for an ID of 0 or below, and an empty
        /// bean is returned.
        /// </summary>
        public EbysPersonelBean Iptal(EbysPersonelBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            EbysPersonelBean OkunanBean = new EbysPersonelBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                try
                {
                    // String.Format fills {0} and {1} with the user ID and system time. The ID is
                    // concatenated into the format string before formatting.
                    Sorgu = string.Format(@"UPDATE EBYSPERSONEL
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + paramDefter.Id.SqlKolonEkle(),
                                         paramIstek.KullaniciId.SqlKolonEkle(), paramIstek.SistemTarih.SqlKolonEkle());
                    VtIslem.ExecuteNonQuery(Sorgu);
                }
                catch (OracleException EX)
                {
                    // If the stamping update fails, the caller's own bean is returned with the raw
                    // Oracle message, and no log entry or delete follows.
                    paramDefter.SonucAciklama = EX.Message;
                    return paramDefter;
                }
                try
                {
                    // The log entry is written before the DELETE, so it remains even if the delete
                    // fails.
                    EbysLogCI.Kayit(2, 670, paramDefter.Id, "EBYSPERSONEL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Tanımlama", paramIstek.KullaniciId, paramIstek.LinkNo);
                    Sorgu = "DELETE FROM EBYSPERSONEL WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vt.CmdIslem.CommandText = Sorgu;
                    Vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException Ex)
                {
                    // GetHata maps the Oracle error number to a message. When it returns null, the
                    // fixed fallback text is used.
                    OkunanBean.SonucAciklama = KentHata.GetHata(Ex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return OkunanBean;
                }
                // On success a fresh bean is returned, so none of the caller's values travel back,
                // only IptalEdildimi.
                OkunanBean = new EbysPersonelBean();
                OkunanBean.IptalEdildimi = true;
                Vt.Close();
            }
            return OkunanBean;
        }

        #region Personel Birim Ekle
        /// <summary>
        /// Saves one person-unit link. No duplicate check is made here. BirimDoldur is what keeps
        /// already linked units out of the choice list.
        /// </summary>
        public EbysPersonelBirimiBean KayitBirim(EbysPersonelBirimiBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            string LogSonrasi = "";
            EbysPersonelBirimiBean KayitBean = new EbysPersonelBirimiBean();
            int KayitVarmi = 2;

            KayitBean = new EbysPersonelBirimiBean();
            KayitBean = paramDefter;
            KayitBean.SetDegisenler(KayitBean.LinkId = paramIstek.LinkNo);
            KayitBean.SetDegisenler(KayitBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            KayitBean.SetDegisenler(KayitBean.SonKayitTarihi = paramIstek.SistemTarih);
            KayitBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            KayitBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            KayitBean.KayitEdildimi = false;
            VtBaglan Vt = new VtBaglan();
            Vt.Open();
            // Only a bean without an ID and with KayitVarmi false gets a new row. Others are
            // updated in place by ID.
            if (KayitBean.KayitVarmi == false && KayitBean.Id.KentLong() == 0)
            {
                KentIdReturn IdBilgi = new KentIdReturn();
                KentColumn WhereBilgi = new KentColumn();
                WhereBilgi.ColAd = "ID";
                WhereBilgi.ColValue = 0;

                List<KentColumn> ColumnBilgi = new List<KentColumn>();
                ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSPERSONELID", ColValue = KayitBean.EbysPersonelId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSBIRIMID", ColValue = KayitBean.EbysBirimId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                // IdArttirKeyYok only reserves an ID with the given columns. The rest of the bean's fields
                // are written by the update that follows.
                IdBilgi = VtIslem.VtDorlezaId("EBYSPERSONELBIRIM", WhereBilgi, KentIdIslemTuru.IdArttirKeyYok, null, ColumnBilgi);
                KayitBean.SetDegisenler(KayitBean.Id = IdBilgi.PkValue);
                // The log entry is written as soon as the ID is reserved, before the update runs.
                EbysLogCI.Kayit(1, 690, IdBilgi.PkValue, "EBYSPERSONELBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Birim", paramIstek.KullaniciId, paramIstek.LinkNo);
            }

            // The update runs on the connection opened above. An error propagates to the caller
            // without closing it.
            Sorgu = KayitBean.GetUpdate();
            Vt.CmdIslem.CommandText = Sorgu;
            Vt.CmdIslem.ExecuteNonQuery();
            KayitBean.KayitEdildimi = true;
            Vt.Close();
            return KayitBean;
        }
        /// <summary>
        /// Deletes a unit link by ID after writing a log entry. An ID of 0 or below does nothing
        /// and returns an empty bean.
        /// </summary>
        public EbysPersonelBirimiBean IptalBirim(EbysPersonelBirimiBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            EbysPersonelBirimiBean OkunanBean = new EbysPersonelBirimiBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                try
                {
                    EbysLogCI.Kayit(2, 690, paramDefter.Id, "EBYSPERSONELBIRIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Birim", paramIstek.KullaniciId, paramIstek.LinkNo);
                    Sorgu = "DELETE FROM EBYSPERSONELBIRIM WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vt.CmdIslem.CommandText = Sorgu;
                    Vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException Ex)
                {
                    // On an Oracle error, the connection is closed and a bean carrying the mapped
                    // or fallback message is returned.
                    OkunanBean.SonucAciklama = KentHata.GetHata(Ex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return OkunanBean;
                }
                OkunanBean = new EbysPersonelBirimiBean();
                OkunanBean.IptalEdildimi = true;
                Vt.Close();
            }
            return OkunanBean;
        }
        #endregion

        /// <summary>
        /// Steps through persons in ID order. KAYITILK and KAYITSON give the lowest and highest ID,
        /// KAYITONCEKI the next lower ID than paramKodu, and KAYITSONRAKI the next higher. For
        /// example, with IDs 3, 7 and 12 and paramKodu 7, the previous ID is 3 and the next is 12.
        /// </summary>
        public EbysPersonelBean KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            EbysPersonelBean OkunanBean = new EbysPersonelBean();
            VtBaglan Vt = new VtBaglan();
            Vt.Open();
            string SqlCumlecigi = "";
            if (paramIslemTuru == "KAYITILK") SqlCumlecigi = "Select MIN(ID) AS KODU FROM EBYSPERSONEL WHERE ID > 0 AND ID > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") SqlCumlecigi = "Select MAX(ID) AS KODU FROM EBYSPERSONEL WHERE ID > 0 AND ID < " + paramKodu.SqlKolonEkle();
            if (paramIslemTuru == "KAYITSONRAKI") SqlCumlecigi = "Select MIN(ID) AS KODU FROM EBYSPERSONEL WHERE ID > 0 AND ID > " + paramKodu.SqlKolonEkle();
            if (paramIslemTuru == "KAYITSON") SqlCumlecigi = "Select MAX(ID) AS KODU FROM EBYSPERSONEL WHERE ID > 0 AND ID > 0 ";
            Vt.CmdIslem.CommandText = SqlCumlecigi;
            OracleDataReader OraRead = Vt.CmdIslem.ExecuteReader();
            if (OraRead.HasRows && OraRead.Read())
            {
                // The ID that was found is returned in TcKimlikNo, not in Id. KayitVarmi is set
                // only when it is above 0.
                OkunanBean.TcKimlikNo = OraRead["KODU"].KentDbLong();
                if (OkunanBean.TcKimlikNo > 0)
                    OkunanBean.KayitVarmi = true;
            }
            OraRead.Dispose();
            OraRead.Close();
            Vt.Close();
            return OkunanBean;
        }

        /// <summary>
        /// Counts the links between one plain role and one person. KayitPersonelRol writes only
        /// when the count is 0.
        /// </summary>
        public int OkuRolIdKayitVarmi(long ebysRolID, long paramEbysPersonelID)
        {
            string Sorgu = "";
            Sorgu = "SELECT * FROM EBYSPERSONELROL  WHERE ID>0 AND  EBYSKULLANICIROLID= " + ebysRolID.SqlKolonEkle();
            Sorgu += " AND EBYSPERSONELID= " + paramEbysPersonelID.SqlKolonEkle();
            DataTable DtPersonel = null;
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            return DtPersonel.Rows.Count;
        }

        #region Personel Rol Ekle
        public EbysPersonelRolBean KayitPersonelRol(EbysPersonelRolBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            string LogSonrasi = "";
            EbysPersonelRolBean KayitBean = new EbysPersonelRolBean();
            int KayitVarmi = 2;
            // The duplicate check also counts the row being edited. A bean for an existing link
            // with the same role and person is therefore returned unsaved.
            if (OkuRolIdKayitVarmi(paramDefter.EbysKullaniciRolId, paramDefter.EbysPersonelId) == 0)
            {
                // When the check passes, the caller's bean is stamped and saved. Otherwise a fresh
                // bean with nothing written is returned.
                KayitBean = new EbysPersonelRolBean();
                KayitBean = paramDefter;
                KayitBean.SetDegisenler(KayitBean.LinkId = paramIstek.LinkNo);
                KayitBean.SetDegisenler(KayitBean.SonKayitKullaniciId = paramIstek.KullaniciId);
                KayitBean.SetDegisenler(KayitBean.SonKayitTarihi = paramIstek.SistemTarih);
                KayitBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                KayitBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
                KayitBean.KayitEdildimi = false;
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                if (KayitBean.KayitVarmi == false && KayitBean.Id.KentLong() == 0)
                {
                    KentIdReturn IdBilgi = new KentIdReturn();
                    KentColumn WhereBilgi = new KentColumn();
                    WhereBilgi.ColAd = "ID";
                    WhereBilgi.ColValue = 0;

                    List<KentColumn> ColumnBilgi = new List<KentColumn>();
                    ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSPERSONELID", ColValue = KayitBean.EbysPersonelId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSKULLANICIROLID", ColValue = KayitBean.EbysKullaniciRolId });
                    // The validity date is inserted with the reserved row, so a new link carries
                    // it from the start.
                    ColumnBilgi.Add(new KentColumn() { ColAd = "GECERLILIKTARIHI", ColValue = KayitBean.GecerlilikTarihi });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                    IdBilgi = VtIslem.VtDorlezaId("EBYSPERSONELROL", WhereBilgi, KentIdIslemTuru.IdArttirKeyYok, null, ColumnBilgi);
                    KayitBean.SetDegisenler(KayitBean.Id = IdBilgi.PkValue);
                    EbysLogCI.Kayit(1, 720, IdBilgi.PkValue, "EBYSPERSONELROL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Rol", paramIstek.KullaniciId, paramIstek.LinkNo);
                }

                Sorgu = KayitBean.GetUpdate();
                Vt.CmdIslem.CommandText = Sorgu;
                Vt.CmdIslem.ExecuteNonQuery();
                KayitBean.KayitEdildimi = true;

                Vt.Close();
            }

            return KayitBean;
        }
        /// <summary>
        /// Deletes a person-role link by ID after writing a log entry. Oracle errors become a
        /// message on a fresh bean.
        /// </summary>
        public EbysPersonelRolBean IptalPersonelRol(EbysPersonelRolBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            EbysPersonelRolBean OkunanBean = new EbysPersonelRolBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                try
                {
                    EbysLogCI.Kayit(2, 720, paramDefter.Id, "EBYSPERSONELROL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Rol", paramIstek.KullaniciId, paramIstek.LinkNo);
                    Sorgu = "DELETE FROM EBYSPERSONELROL WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vt.CmdIslem.CommandText = Sorgu;
                    Vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException Ex)
                {
                    OkunanBean.SonucAciklama = KentHata.GetHata(Ex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return OkunanBean;
                }
                OkunanBean = new EbysPersonelRolBean();
                OkunanBean.IptalEdildimi = true;
                Vt.Close();
            }
            return OkunanBean;
        }
        #endregion
        /// <summary>
        /// Counts the links between one parametric role and one person. It guards
        /// KayitPersonelParametrikRol the same way the plain role count guards KayitPersonelRol.
        /// </summary>
        public int OkuParametrikRolIdKayitVarmi(long ebysRolID, long paramEbysPersonelID)
        {
            string Sorgu = "";
            Sorgu = "SELECT * FROM EBYSPERSONELPARAMETRIKROL  WHERE ID>0 AND  EBYSKULLANICIROLPARAMETREID= " + ebysRolID.SqlKolonEkle();
            Sorgu += " AND EBYSPERSONELID= " + paramEbysPersonelID.SqlKolonEkle();
            DataTable DtPersonel = null;
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            return DtPersonel.Rows.Count;
        }

        #region Personel Parametrik Rol Ekle
        public EbysPersonelParametrikRolBean KayitPersonelParametrikRol(EbysPersonelParametrikRolBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            string LogSonrasi = "";
            EbysPersonelParametrikRolBean KayitBean = new EbysPersonelParametrikRolBean();
            int KayitVarmi = 2;
            // As with plain roles, an existing link for the same pair blocks both inserting and
            // re-saving it.
            if (OkuParametrikRolIdKayitVarmi(paramDefter.EbysParametrikRolId, paramDefter.EbysPersonelId) == 0)
            {
                KayitBean = new EbysPersonelParametrikRolBean();
                KayitBean = paramDefter;
                KayitBean.SetDegisenler(KayitBean.LinkId = paramIstek.LinkNo);
                KayitBean.SetDegisenler(KayitBean.SonKayitKullaniciId = paramIstek.KullaniciId);
                KayitBean.SetDegisenler(KayitBean.SonKayitTarihi = paramIstek.SistemTarih);
                KayitBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                KayitBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
                KayitBean.KayitEdildimi = false;
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                if (KayitBean.KayitVarmi == false && KayitBean.Id.KentLong() == 0)
                {
                    KentIdReturn IdBilgi = new KentIdReturn();
                    KentColumn WhereBilgi = new KentColumn();
                    WhereBilgi.ColAd = "ID";
                    WhereBilgi.ColValue = 0;

                    List<KentColumn> ColumnBilgi = new List<KentColumn>();
                    ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSPERSONELID", ColValue = KayitBean.EbysPersonelId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSKULLANICIROLPARAMETREID", ColValue = KayitBean.EbysParametrikRolId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "GECERLILIKTARIHI", ColValue = KayitBean.GecerlilikTarihi });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                    // IdArttirKeyYok reserves only an ID. The person, parametric role and validity
                    // date are written with it, and the remaining fields are written by the
                    // update.
                    IdBilgi = VtIslem.VtDorlezaId("EBYSPERSONELPARAMETRIKROL", WhereBilgi, KentIdIslemTuru.IdArttirKeyYok, null, ColumnBilgi);
                    KayitBean.SetDegisenler(KayitBean.Id = IdBilgi.PkValue);
                    EbysLogCI.Kayit(1, 710, IdBilgi.PkValue, "EBYSPERSONELPARAMETRIKROL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Parametrik Rol", paramIstek.KullaniciId, paramIstek.LinkNo);
                }

                Sorgu = KayitBean.GetUpdate();
                Vt.CmdIslem.CommandText = Sorgu;
                Vt.CmdIslem.ExecuteNonQuery();

                LogSonrasi = KayitBean.GetLog();

                KayitBean.KayitEdildimi = true;

                Vt.Close();
            }

            return KayitBean;
        }
        /// <summary>
        /// Deletes a parametric role link by ID after writing a log entry. An ID of 0 or below
        /// returns an empty bean.
        /// </summary>
        public EbysPersonelParametrikRolBean IptalPersonelParametrikRol(EbysPersonelParametrikRolBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            EbysPersonelParametrikRolBean OkunanBean = new EbysPersonelParametrikRolBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                try
                {
                    EbysLogCI.Kayit(2, 710, paramDefter.Id, "EBYSPERSONELPARAMETRIKROL", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Parametrik  Rol", paramIstek.KullaniciId, paramIstek.LinkNo);
                    Sorgu = "DELETE FROM EBYSPERSONELPARAMETRIKROL WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vt.CmdIslem.CommandText = Sorgu;
                    Vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException Ex)
                {
                    OkunanBean.SonucAciklama = KentHata.GetHata(Ex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return OkunanBean;
                }
                OkunanBean = new EbysPersonelParametrikRolBean();
                OkunanBean.IptalEdildimi = true;
                Vt.Close();
            }
            return OkunanBean;
        }
        #endregion

        #region Personel Grup Ekle
        /// <summary>
        /// Saves a person-group link without a duplicate check. GrupDoldur is what offers only
        /// groups the person does not yet belong to.
        /// </summary>
        public EbysPersonelGrupBean KayitPersonelGrup(EbysPersonelGrupBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            string LogSonrasi = "";
            EbysPersonelGrupBean KayitBean = new EbysPersonelGrupBean();
            int KayitVarmi = 2;

            KayitBean = new EbysPersonelGrupBean();
            KayitBean = paramDefter;
            KayitBean.SetDegisenler(KayitBean.LinkId = paramIstek.LinkNo);
            KayitBean.SetDegisenler(KayitBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            KayitBean.SetDegisenler(KayitBean.SonKayitTarihi = paramIstek.SistemTarih);
            KayitBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            KayitBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            KayitBean.KayitEdildimi = false;
            VtBaglan Vt = new VtBaglan();
            Vt.Open();
            if (KayitBean.KayitVarmi == false && KayitBean.Id.KentLong() == 0)
            {
                KentIdReturn IdBilgi = new KentIdReturn();
                KentColumn WhereBilgi = new KentColumn();
                WhereBilgi.ColAd = "ID";
                WhereBilgi.ColValue = 0;

                List<KentColumn> ColumnBilgi = new List<KentColumn>();
                ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSPERSONELID", ColValue = KayitBean.EbysPersonelId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSKULLANICIGRUPID", ColValue = KayitBean.EbysKullaniciGrupId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "GECERLILIKTARIHI", ColValue = KayitBean.GecerlilikTarihi });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                IdBilgi = VtIslem.VtDorlezaId("EBYSPERSONELGRUP", WhereBilgi, KentIdIslemTuru.IdArttirKeyYok, null, ColumnBilgi);
                KayitBean.SetDegisenler(KayitBean.Id = IdBilgi.PkValue);
                EbysLogCI.Kayit(1, 700, IdBilgi.PkValue, "EBYSPERSONELGRUP", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Grup", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            // The update runs for both new and existing links. For a new link, the reserved ID is
            // what the update is built on.
            Sorgu = KayitBean.GetUpdate();
            Vt.CmdIslem.CommandText = Sorgu;
            Vt.CmdIslem.ExecuteNonQuery();

            LogSonrasi = KayitBean.GetLog();

            KayitBean.KayitEdildimi = true;

            Vt.Close();
            return KayitBean;
        }
        /// <summary>
        /// Deletes a group link by ID after writing a log entry. Oracle errors are reported on a
        /// fresh bean.
        /// </summary>
        public EbysPersonelGrupBean IptalPersonelGrup(EbysPersonelGrupBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            EbysPersonelGrupBean OkunanBean = new EbysPersonelGrupBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                try
                {
                    EbysLogCI.Kayit(2, 700, paramDefter.Id, "EBYSPERSONELGRUP", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Grup", paramIstek.KullaniciId, paramIstek.LinkNo);
                    Sorgu = "DELETE FROM EBYSPERSONELGRUP WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vt.CmdIslem.CommandText = Sorgu;
                    Vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException Ex)
                {
                    OkunanBean.SonucAciklama = KentHata.GetHata(Ex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return OkunanBean;
                }
                OkunanBean = new EbysPersonelGrupBean();
                OkunanBean.IptalEdildimi = true;
                Vt.Close();
            }
            return OkunanBean;
        }
        #endregion

        #region Personel Belge Erisimi Ekle
        /// <summary>
        /// Saves one document access level for a person. No duplicate check is made, so the same
        /// level can be stored more than once.
        /// </summary>
        public EbysPersonelBelgeErsimiBean KayitPersonelBelgeErsimi(EbysPersonelBelgeErsimiBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            string LogSonrasi = "";
            EbysPersonelBelgeErsimiBean KayitBean = new EbysPersonelBelgeErsimiBean();
            int KayitVarmi = 2;

            KayitBean = new EbysPersonelBelgeErsimiBean();
            KayitBean = paramDefter;
            KayitBean.SetDegisenler(KayitBean.LinkId = paramIstek.LinkNo);
            KayitBean.SetDegisenler(KayitBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            KayitBean.SetDegisenler(KayitBean.SonKayitTarihi = paramIstek.SistemTarih);
            KayitBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            KayitBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            KayitBean.KayitEdildimi = false;
            VtBaglan Vt = new VtBaglan();
            Vt.Open();
            if (KayitBean.KayitVarmi == false && KayitBean.Id.KentLong() == 0)
            {
                KentIdReturn IdBilgi = new KentIdReturn();
                KentColumn WhereBilgi = new KentColumn();
                WhereBilgi.ColAd = "ID";
                WhereBilgi.ColValue = 0;

                List<KentColumn> ColumnBilgi = new List<KentColumn>();
                ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSPERSONELID", ColValue = KayitBean.EbysPersonelId });
                // The access level is stored in the GIZLILIK column, which
                // PersonelBelgeErisimDoldur decodes to its name.
                ColumnBilgi.Add(new KentColumn() { ColAd = "GIZLILIK", ColValue = KayitBean.GizlilikDerecesi });
                ColumnBilgi.Add(new KentColumn() { ColAd = "GECERLILIKTARIHI", ColValue = KayitBean.GecerlilikTarihi });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                IdBilgi = VtIslem.VtDorlezaId("EBYSPERSONELBELGEERISIM", WhereBilgi, KentIdIslemTuru.IdArttirKeyYok, null, ColumnBilgi);
                KayitBean.SetDegisenler(KayitBean.Id = IdBilgi.PkValue);
                EbysLogCI.Kayit(1, 680, IdBilgi.PkValue, "EBYSPERSONELBELGEERISIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Erişim", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            Sorgu = KayitBean.GetUpdate();
            Vt.CmdIslem.CommandText = Sorgu;
            Vt.CmdIslem.ExecuteNonQuery();

            LogSonrasi = KayitBean.GetLog();

            KayitBean.KayitEdildimi = true;

            Vt.Close();
            return KayitBean;
        }
        /// <summary>
        /// Deletes an access row by ID after writing a log entry.
        /// </summary>
        public EbysPersonelBelgeErsimiBean IptalPersonelBelgeErsimi(EbysPersonelBelgeErsimiBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            EbysPersonelBelgeErsimiBean OkunanBean = new EbysPersonelBelgeErsimiBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                try
                {
                    EbysLogCI.Kayit(2, 680, paramDefter.Id, "EBYSPERSONELBELGEERISIM", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Erişim", paramIstek.KullaniciId, paramIstek.LinkNo);
                    Sorgu = "DELETE FROM EBYSPERSONELBELGEERISIM WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vt.CmdIslem.CommandText = Sorgu;
                    Vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException Ex)
                {
                    OkunanBean.SonucAciklama = KentHata.GetHata(Ex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return OkunanBean;
                }
                OkunanBean = new EbysPersonelBelgeErsimiBean();
                OkunanBean.IptalEdildimi = true;
                Vt.Close();
            }
            return OkunanBean;
        }
        #endregion

        #region Personel Sdp Yetki Ekle
        /// <summary>
        /// Saves an SDP permission. For KayitTip 2, an existing row for the same SDP and person is
        /// reused instead of a second row being added.
        /// </summary>
        public EbysPersonelSdpYetkiBean KayitPersonelSdpYetki(EbysPersonelSdpYetkiBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            EbysPersonelSdpYetkiBean KayitBean = new EbysPersonelSdpYetkiBean();

            KayitBean = paramDefter;
            if (paramDefter.KayitTip == 2) //yeni kayıt
            {
                // When Kontrol finds a row, the bean it read replaces the caller's, so none of the
                // caller's other values are saved, and KayitTip is set to 2. For example, a row
                // set to KAYITTIP 1 earlier is updated back to 2 under its old ID.
                KayitBean = Kontrol(paramDefter.EbysSdpId, paramDefter.EbysPersonelId);

                if (KayitBean.Id > 0)
                {
                    KayitBean.KayitTip = 2;//aktif
                }
                else
                {
                    KayitBean = paramDefter;
                }
            }
            KayitBean.SetDegisenler(KayitBean.LinkId = paramIstek.LinkNo);
            KayitBean.SetDegisenler(KayitBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            KayitBean.SetDegisenler(KayitBean.SonKayitTarihi = paramIstek.SistemTarih);
            KayitBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            KayitBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            KayitBean.KayitEdildimi = false;
            VtBaglan Vt = new VtBaglan();
            Vt.Open();
            // A row found by Kontrol has KayitVarmi true, so no new ID is reserved and the update
            // runs against the stored row's ID.
            if (KayitBean.KayitVarmi == false && KayitBean.Id.KentLong() == 0)
            {
                KentIdReturn IdBilgi = new KentIdReturn();
                KentColumn WhereBilgi = new KentColumn();
                WhereBilgi.ColAd = "ID";
                WhereBilgi.ColValue = 0;

                List<KentColumn> WhereEkBilgi = new List<KentColumn>();
                WhereEkBilgi.Add(new KentColumn() { ColAd = "EBYSPERSONELID", ColValue = KayitBean.EbysPersonelId });
                WhereEkBilgi.Add(new KentColumn() { ColAd = "EBYSSDPID", ColValue = KayitBean.EbysSdpId });

                List<KentColumn> ColumnBilgi = new List<KentColumn>();
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                // IdArttirKeySabit is given the person and SDP as extra match columns, unlike the
                // other link tables, which pass none.
                IdBilgi = VtIslem.VtDorlezaId("EBYSPERSONELSDPYETKI", WhereBilgi, KentIdIslemTuru.IdArttirKeySabit, WhereEkBilgi, ColumnBilgi);
                KayitBean.SetDegisenler(KayitBean.Id = IdBilgi.PkValue);
                EbysLogCI.Kayit(1, 730, IdBilgi.PkValue, "EBYSPERSONELSDPYETKI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Sdp", paramIstek.KullaniciId, paramIstek.LinkNo);
            }
            Sorgu = KayitBean.GetUpdate();
            Vt.CmdIslem.CommandText = Sorgu;
            Vt.CmdIslem.ExecuteNonQuery();
            KayitBean.KayitEdildimi = true;
            Vt.Close();
            return KayitBean;
        }
        /// <summary>
        /// Reads the permission row for one SDP and person pair. KayitVarmi is true only when a row
        /// exists. KayitTip is always set to 2 on the read bean, whatever the stored value.
        /// </summary>
        public EbysPersonelSdpYetkiBean Kontrol(long paramSdpId, long paramPersonelId)
        {
            EbysPersonelSdpYetkiBean OkunanBean = new EbysPersonelSdpYetkiBean();
            string Sorgu = "";
            Sorgu = "SELECT * FROM EBYSPERSONELSDPYETKI  WHERE ID>0 AND  EBYSSDPID= " + paramSdpId.SqlKolonEkle();
            Sorgu += " AND EBYSPERSONELID=" + paramPersonelId.SqlKolonEkle();
            DataTable DtPersonelSdpYetki = null;
            DtPersonelSdpYetki = VtIslem.ExecuteReader(Sorgu);
            if (DtPersonelSdpYetki.Rows.Count > 0)
            {
                for (int i = 0; i < DtPersonelSdpYetki.Rows.Count; i++)
                {
                    OkunanBean.KayitVarmi = true;
                    OkunanBean.SetDegisenler(OkunanBean.Id = ObjeDonustur.KentDbLong(DtPersonelSdpYetki.Rows[i]["ID"]));
                    OkunanBean.SetDegisenler(OkunanBean.EbysPersonelId = ObjeDonustur.KentDbLong(DtPersonelSdpYetki.Rows[i]["EBYSPERSONELID"]));
                    OkunanBean.SetDegisenler(OkunanBean.EbysSdpId = ObjeDonustur.KentDbLong(DtPersonelSdpYetki.Rows[i]["EBYSSDPID"]));
                    OkunanBean.SetDegisenler(OkunanBean.KayitTip = 2);//aktif
                }
                OkunanBean.DtEbysPersonelSdpYetki = DtPersonelSdpYetki;
            }
            return OkunanBean;
        }
        /// <summary>
        /// Removes an SDP permission in one of two ways, chosen by KayitTip. Other values change
        /// nothing, but the method still reports IptalEdildimi true.
        /// </summary>
        public EbysPersonelSdpYetkiBean IptalKayitPersonelSdpYetki(EbysPersonelSdpYetkiBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            EbysPersonelSdpYetkiBean OkunanBean = new EbysPersonelSdpYetkiBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                try
                {
                    if (paramDefter.KayitTip == 2)//yeni kayıt
                    {
                        // Only the delete path writes a log entry. Setting KAYITTIP to 1 below
                        // leaves the row in place, so SdpDoldur offers that SDP again.
                        EbysLogCI.Kayit(2, 730, paramDefter.Id, "EBYSPERSONELSDPYETKI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Sdp", paramIstek.KullaniciId, paramIstek.LinkNo);
                        Sorgu = "DELETE FROM EBYSPERSONELSDPYETKI WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                        Vt.CmdIslem.CommandText = Sorgu;
                        Vt.CmdIslem.ExecuteNonQuery();
                    }

                    if (paramDefter.KayitTip == 1)//iptal işlemi
                    {
                        Sorgu = "UPDATE EBYSPERSONELSDPYETKI  SET KAYITTIP=1 WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                        Vt.CmdIslem.CommandText = Sorgu;
                        Vt.CmdIslem.ExecuteNonQuery();
                    }

                }
                catch (OracleException Ex)
                {
                    OkunanBean.SonucAciklama = KentHata.GetHata(Ex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return OkunanBean;
                }
                OkunanBean = new EbysPersonelSdpYetkiBean();
                OkunanBean.IptalEdildimi = true;
                Vt.Close();
            }
            return OkunanBean;
        }
        #endregion

        /// <summary>
        /// Counts archive location links for a person. Unquoted Oracle names are case-insensitive,
        /// so EBYSPERSONELKlASOR refers to the EBYSPERSONELKLASOR table.
        /// </summary>
        public int OkuPersonelKlasorIdKayitVarmi(long ebysArsivKonumID, long paramEbysPersonelID)
        {
            string Sorgu = "";
            Sorgu = "SELECT * FROM EBYSPERSONELKlASOR  WHERE ID>0 AND  EBYSARSIVKONUMID= " + ebysArsivKonumID.SqlKolonEkle();
            Sorgu += " AND EBYSPERSONELID= " + paramEbysPersonelID.SqlKolonEkle();
            DataTable DtPersonel = null;
            DtPersonel = VtIslem.ExecuteReader(Sorgu);
            return DtPersonel.Rows.Count;
        }

        #region Personel Klasor Ekle
        public EbysPersonelKlasorBean KayitPersonelKlasor(EbysPersonelKlasorBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            string LogSonrasi = "";
            EbysPersonelKlasorBean KayitBean = new EbysPersonelKlasorBean();
            int KayitVarmi = 2;
            // An existing link for the same location and person blocks both inserting and
            // re-saving it, and a fresh unsaved bean is returned.
            if (OkuPersonelKlasorIdKayitVarmi(paramDefter.EbysKlasorId, paramDefter.EbysPersonelId) == 0)
            {
                KayitBean = new EbysPersonelKlasorBean();
                KayitBean = paramDefter;
                KayitBean.SetDegisenler(KayitBean.LinkId = paramIstek.LinkNo);
                KayitBean.SetDegisenler(KayitBean.SonKayitKullaniciId = paramIstek.KullaniciId);
                KayitBean.SetDegisenler(KayitBean.SonKayitTarihi = paramIstek.SistemTarih);
                KayitBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                KayitBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
                KayitBean.KayitEdildimi = false;
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                if (KayitBean.KayitVarmi == false && KayitBean.Id.KentLong() == 0)
                {
                    KentIdReturn IdBilgi = new KentIdReturn();
                    KentColumn WhereBilgi = new KentColumn();
                    WhereBilgi.ColAd = "ID";
                    WhereBilgi.ColValue = 0;

                    List<KentColumn> ColumnBilgi = new List<KentColumn>();
                    ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSPERSONELID", ColValue = KayitBean.EbysPersonelId });
                    // The bean's EbysKlasorId is stored in the EBYSARSIVKONUMID column, the same
                    // column the duplicate count checks.
                    ColumnBilgi.Add(new KentColumn() { ColAd = "EBYSARSIVKONUMID", ColValue = KayitBean.EbysKlasorId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "GECERLILIKTARIHI", ColValue = KayitBean.GecerlilikTarihi });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId });
                    ColumnBilgi.Add(new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih });
                    IdBilgi = VtIslem.VtDorlezaId("EBYSPERSONELKlASOR", WhereBilgi, KentIdIslemTuru.IdArttirKeyYok, null, ColumnBilgi);
                    KayitBean.SetDegisenler(KayitBean.Id = IdBilgi.PkValue);
                    EbysLogCI.Kayit(1, 711, IdBilgi.PkValue, "EBYSPERSONELKlASOR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Klasör", paramIstek.KullaniciId, paramIstek.LinkNo);
                }

                Sorgu = KayitBean.GetUpdate();
                Vt.CmdIslem.CommandText = Sorgu;
                Vt.CmdIslem.ExecuteNonQuery();

                LogSonrasi = KayitBean.GetLog();

                KayitBean.KayitEdildimi = true;

                Vt.Close();
            }

            return KayitBean;
        }
        /// <summary>
        /// Deletes a folder link by ID after writing a log entry. Oracle errors become a message on
        /// a fresh bean.
        /// </summary>
        public EbysPersonelKlasorBean IptalPersonelKlasor(EbysPersonelKlasorBean paramDefter, ServisIstek paramIstek)
        {
            string Sorgu = "";
            string LogOncesi = "";
            EbysPersonelKlasorBean OkunanBean = new EbysPersonelKlasorBean();

            if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0)
            {
                VtBaglan Vt = new VtBaglan();
                Vt.Open();
                try
                {
                    EbysLogCI.Kayit(2, 711, paramDefter.Id, "EBYSPERSONELKlASOR", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Personel Klasör", paramIstek.KullaniciId, paramIstek.LinkNo);
                    Sorgu = "DELETE FROM EBYSPERSONELKlASOR WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vt.CmdIslem.CommandText = Sorgu;
                    Vt.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException Ex)
                {

                    OkunanBean.SonucAciklama = KentHata.GetHata(Ex.Number) ?? "İptal edilemiyor";
                    Vt.Close();
                    return OkunanBean;
                }
                OkunanBean = new EbysPersonelKlasorBean();
                OkunanBean.IptalEdildimi = true;
                Vt.Close();
            }
            return OkunanBean;
        }
        #endregion
    }
}

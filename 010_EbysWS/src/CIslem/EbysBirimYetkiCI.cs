/*
 * Reads and writes EBYSBIRIMYETKI rows, each of which ties a service user (KULLANICIID) to a staff
 * record (EBYSPERSONELID). gridDoldur, KullaniciDoldur and PersonelDoldur fill lists, and
 * BirimYetkiLog reads the history rows from DORLEZALOG.EBYSBIRIMYETKI. OkuId looks a row up by
 * user id, not by row id, and finds it only while the linked staff member is active and within the
 * validity window; Kayit reads back through it with paramDefter.KullaniciId. Kayit inserts when
 * needed and then runs the bean's UPDATE, and Iptal stamps, logs and deletes.
 */
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

namespace Ebys.WS.CIslem
{
    public class EbysBirimYetkiCI
    {
        /// <summary>
        /// Only AramaTuru 2 with a non-empty name narrows the list; any other search type, or an
        /// empty name, returns every row. With AramaTuru 2, Adi must not be null, because its
        /// Length is read. For example, "ank" becomes SubStr(ADI, 0, 3) LIKE 'ANK%', a
        /// case-sensitive prefix match on the upper-cased input; single quotes in the input are
        /// doubled.
        /// </summary>
        public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int AramaTuru = paramAramaTuru;
            long Kodu = paramKodu;
            string Adi = paramAdi;
            int AdiUzunluk = 0;
            DataSet DsSonuc = new DataSet();
            string SqlString = "SELECT  * FROM EBYSBIRIMYETKI WHERE 1=1 ";
            if (AramaTuru == 2) //Adı ile arama
            {
                if (Adi.Length > 0)
                {
                    AdiUzunluk = Adi.Length;
                    SqlString += " AND SubStr ( ADI, 0, " + AdiUzunluk.SqlKolonEkle() + ") LIKE '" + Adi.ToUpper().Replace("'", "''") + "%' ";
                }
            }
            // Both endings of the WHERE part, "1=1 " and "%' ", end in a space, so ORDER BY joins
            // cleanly.
            SqlString += "ORDER BY ADI";
            DataTable DtBirim = new DataTable("EBYSBIRIMYETKI");
            DtBirim = VtIslem.ExecuteReader(SqlString);
            DtBirim.TableName = "EBYSBIRIMYETKI";
            DsSonuc.Tables.Add(DtBirim);
            return DsSonuc;
        }

        /// <summary>
        /// Reads history rows from the DORLEZALOG schema. Each filter applies only when set: ID
        /// &gt; 0, start date, end date and log user &gt; 0. Operation codes 1, 2 and 3 are shown
        /// as insert, update and delete labels.
        /// </summary>
        public DataSet BirimYetkiLog(long paramID, System.DateTime? paramTarih1, System.DateTime? paramTarih2, long paramKullaniciID)
        {
            int Topla = 0;
            DataSet DsSonuc = new DataSet();
            // User and staff names are filled by scalar subqueries, so an id with no matching row
            // yields NULL in that column rather than dropping the history row.
            string SqlString = @"SELECT  DECODE(A.LOGISLEMTURU,1,'Yeni Kayıt',2,'Güncelleme',3,'Silme') AS TUR,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.LOGKULLANICIID) AS KULLANICI,TO_CHAR(A.LOGISLEMTARIHI,'DD-MM-YYYY HH24:MI:SS') AS LOGISLEMTARIHI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.KULLANICIID) AS KULLANICIADI,(SELECT ADI||' '||SOYADI FROM EBYSPERSONEL WHERE ID=A.EBYSPERSONELID) AS PERSONEL,A.* FROM DORLEZALOG.EBYSBIRIMYETKI A WHERE A.ID>0";
            if (paramID.KentLong() > 0)
            {
                SqlString += " AND A.ID=" + paramID.SqlKolonEkle();
            }
            if (paramTarih1.KentDate().HasValue)
            {
                // LOGISLEMTARIHI is passed through TRUNC, so both date
                // bounds compare whole days.
                SqlString += " AND TRUNC(A.LOGISLEMTARIHI)>=" + paramTarih1.SqlKolonEkle();
            }
            if (paramTarih2.KentDate().HasValue)
            {
                SqlString += " AND TRUNC(A.LOGISLEMTARIHI)<=" + paramTarih2.SqlKolonEkle();
            }

            if (paramKullaniciID.KentLong() > 0)
            {
                SqlString += " AND A.LOGKULLANICIID=" + paramKullaniciID.SqlKolonEkle();
            }
            // History rows come out oldest first.
            SqlString += " ORDER BY A.LOGISLEMTARIHI";

            DataTable DtBirim = new DataTable("LOG");
            DtBirim = VtIslem.ExecuteReader(SqlString);
            DtBirim.TableName = "LOG";
            DsSonuc.Tables.Add(DtBirim);
            return DsSonuc;
        }

        /// <summary>
        /// Returns every SERVISKULLANICI row in a table named SERVISKULLANICI, sorted by ADI. The
        /// OracleDataAdapter is built from the connection string, so Fill works on a connection of
        /// its own; Vb is only opened and closed around it.
        /// </summary>
        public DataSet KullaniciDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet DsSonuc = new DataSet();
            VtBaglan Vb = new VtBaglan();
            Vb.Open();
            string SqlString = "SELECT  * FROM SERVISKULLANICI ";
            SqlString += "ORDER BY ADI";
            Vb.CmdIslem.CommandText = SqlString;
            OracleDataAdapter DaObject = new OracleDataAdapter(SqlString, Vb.ConnetionString);
            DaObject.Fill(DsSonuc, "SERVISKULLANICI");
            Vb.Close();
            return DsSonuc;
        }

        /// <summary>
        /// Lists active staff (AKTIF=1), and the ADI column holds first name and surname joined by
        /// a space. ORDER BY A.ADI refers to the table column, so the list is sorted by first name
        /// only.
        /// </summary>
        public DataSet PersonelDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            DataSet DsSonuc = new DataSet();
            VtBaglan Vb = new VtBaglan();
            Vb.Open();
            string SqlString = "SELECT  A.ID,A.TCKIMLIKNO,A.ADI||' '||SOYADI AS ADI FROM EBYSPERSONEL A WHERE A.AKTIF=1 ";
            SqlString += "ORDER BY A.ADI";
            Vb.CmdIslem.CommandText = SqlString;
            OracleDataAdapter DaObject = new OracleDataAdapter(SqlString, Vb.ConnetionString);
            DaObject.Fill(DsSonuc, "EBYSPERSONEL");
            Vb.Close();
            return DsSonuc;
        }

        /// <summary>
        /// The id is matched against KULLANICIID. The join keeps a row only if its staff member has
        /// AKTIF=1 and a GECERLILIKTARIHI that is null or no earlier than yesterday. Example: a
        /// validity date on day D gives D+1 &gt;= today, which passes on days D and D+1 and fails
        /// from day D+2; a null date becomes SYSDATE and always passes.
        /// </summary>
        public EbysBirimYetkiBean OkuId(long id)
        {
            EbysBirimYetkiBean BNesne = new EbysBirimYetkiBean();
            string SqlString = @"SELECT A.* FROM EBYSBIRIMYETKI  A,EBYSPERSONEL P
            WHERE A.ID>0 "
            + " AND A.EBYSPERSONELID=P.ID AND P.AKTIF=1 AND TRUNC(NVL(P.GECERLILIKTARIHI,SYSDATE))+1>=TRUNC(SYSDATE) AND   A.KULLANICIID" +
            "= " + id.SqlKolonEkle();
            DataTable DtOku = null;
            DtOku = VtIslem.ExecuteReader(SqlString);
            if (DtOku.Rows.Count > 0)
            {
                for (int i = 0; i < DtOku.Rows.Count; i++)
                {
                    BNesne.KayitVarmi = true;
                    BNesne.SetDegisenler(BNesne.Id = DtOku.Rows[i]["ID"].KentDbLong());
                    BNesne.SetDegisenler(BNesne.EbysPersonelId = DtOku.Rows[i]["EBYSPERSONELID"].KentDbLong());
                    BNesne.SetDegisenler(BNesne.KullaniciId = DtOku.Rows[i]["KULLANICIID"].KentDbLong());
                    // Each row makes another database read through EbysPersonelCI.OkuId to attach
                    // the full staff record.
                    BNesne.SetDegisenler(BNesne.PersonelBilgisi = new EbysPersonelCI().OkuId(DtOku.Rows[i]["EBYSPERSONELID"].KentLong()));
                    BNesne.SetDegisenler(BNesne.IlkKayitKullaniciId = DtOku.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
                    BNesne.SetDegisenler(BNesne.SonKayitKullaniciId = DtOku.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
                    BNesne.SetDegisenler(BNesne.IlkKayitTarihi = DtOku.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
                    BNesne.SetDegisenler(BNesne.SonKayitTarihi = DtOku.Rows[i]["SONKAYITTARIHI"].KentDbDate());
                    BNesne.SetDegisenler(BNesne.LinkId = DtOku.Rows[i]["LINKID"].KentDbLong());
                }
                // Besides the copied fields, the bean also keeps the raw result table.
                BNesne.DtEbysBirimYetki = DtOku;
            }
            return BNesne;
        }

        /// <summary>
        /// Saves paramDefter. An existing bean (KayitVarmi true, Id &gt; 0) is read back by its
        /// KullaniciId, because OkuId keys on the user id. That read finds nothing when the staff
        /// member is inactive or past the validity window. A bean with KayitVarmi false and Id 0 is
        /// inserted first; every save then runs the bean's UPDATE.
        /// </summary>
        public EbysBirimYetkiBean Kayit(EbysBirimYetkiBean paramDefter, ServisIstek paramIstek)
        {
            string SqlString = "";
            string EskiLog = "";
            string YeniLog = "";
            EbysBirimYetkiBean BNesne = new EbysBirimYetkiBean();
            int LogTur = 2; //Log işlem türü 1:Yeni kayıt 2:Update 3:Delete
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                BNesne = OkuId(paramDefter.KullaniciId);
                EskiLog = BNesne.GetLog();
            }

            BNesne = new EbysBirimYetkiBean();
            BNesne = paramDefter;
            // Every save stamps the request's link number, user and system date as the
            // last-modification values. The ILKKAYIT columns are passed to SetDegisenlerBosalt,
            // and their values are written only by the insert step.
            BNesne.SetDegisenler(BNesne.LinkId = paramIstek.LinkNo);
            BNesne.SetDegisenler(BNesne.SonKayitKullaniciId = paramIstek.KullaniciId);
            BNesne.SetDegisenler(BNesne.SonKayitTarihi = paramIstek.SistemTarih);
            BNesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            BNesne.SetDegisenlerBosalt("ILKKAYITTARIHI");
            BNesne.KayitEdildimi = false;

            VtBaglan Vb = new VtBaglan();
            Vb.Open();
            // The insert runs only when both conditions hold. A bean with KayitVarmi false but a
            // non-zero Id skips the insert and goes straight to the UPDATE.
            if (!BNesne.KayitVarmi && BNesne.Id.KentLong() == 0)
            {
                KentIdReturn PkObj = new KentIdReturn();
                PkObj = VtIslem.VtDorlezaId("EBYSBIRIMYETKI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new System.Collections.Generic.List<KentColumn>() {
                new KentColumn(){ColAd="KULLANICIID",ColValue=BNesne.KullaniciId},
                new KentColumn(){ColAd="EBYSPERSONELID",ColValue=BNesne.EbysPersonelId},
                new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih},
                new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId},
                new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}});
                // The new key is stored in Id, so the GetUpdate below targets the new row.
                BNesne.SetDegisenler(BNesne.Id = PkObj.PkValue);
                EbysLogCI.Kayit(1, 140, PkObj.PkValue, "EBYSBIRIMYETKI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Yetki", paramIstek.KullaniciId, paramIstek.LinkNo);
                LogTur = 1;
            }
            SqlString = BNesne.GetUpdate();
            Vb.CmdIslem.CommandText = SqlString;
            Vb.CmdIslem.ExecuteNonQuery();
            // KayitEdildimi becomes true only once ExecuteNonQuery has returned.
            BNesne.KayitEdildimi = true;
            Vb.Close();
            return BNesne;
        }

        /// <summary>
        /// Removes the row whose ID is paramDefter.Id; an Id of 0 or less returns a fresh bean with
        /// IptalEdildimi false. No row is read back here, so a failure in the log or delete step
        /// returns a fresh bean carrying only SonucAciklama. A failure in the stamp puts the Oracle
        /// message on paramDefter and returns paramDefter.
        /// </summary>
        public EbysBirimYetkiBean Iptal(EbysBirimYetkiBean paramDefter, ServisIstek paramIstek)
        {
            string SqlString = "";
            string EskiLog = "";
            EbysBirimYetkiBean BNesne = new EbysBirimYetkiBean();
            if (paramDefter.Id.KentDbLong() > 0)
            {
                VtBaglan Vb = new VtBaglan();
                Vb.Open();
                try
                {
                    SqlString = string.Format(@"UPDATE EBYSBIRIMYETKI
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + paramDefter.Id.SqlKolonEkle(), paramIstek.KullaniciId.SqlKolonEkle(), paramIstek.SistemTarih.SqlKolonEkle());
                    // This statement goes through VtIslem.ExecuteNonQuery, while the DELETE below
                    // uses the command of Vb.
                    VtIslem.ExecuteNonQuery(SqlString);
                }
                catch (OracleException err)
                {
                    paramDefter.SonucAciklama = err.Message;
                    Vb.Close();
                    return paramDefter;
                }
                try
                {
                    // The log call runs before the DELETE, inside the same try block, so an
                    // OracleException from either of them lands in the error branch below.
                    EbysLogCI.Kayit(2, 140, paramDefter.Id, "EBYSBIRIMYETKI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId, "Birim Yetki", paramIstek.KullaniciId, paramIstek.LinkNo);
                    SqlString = @"DELETE FROM EBYSBIRIMYETKI WHERE ID= " + paramDefter.Id.SqlKolonEkle();
                    Vb.CmdIslem.CommandText = SqlString;
                    Vb.CmdIslem.ExecuteNonQuery();
                }
                catch (OracleException err2)
                {
                    // When KentHata.GetHata returns null for the error number, the fixed text
                    // "İptal edilemiyor" is used instead.
                    BNesne.SonucAciklama = KentHata.GetHata(err2.Number) ?? "İptal edilemiyor";
                    Vb.Close();
                    return BNesne;
                }
                BNesne = new EbysBirimYetkiBean();
                BNesne.IptalEdildimi = true;
                Vb.Close();
            }
            return BNesne;
        }
    }
}

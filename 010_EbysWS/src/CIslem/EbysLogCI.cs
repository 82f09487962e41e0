/*
 * Writes audit rows to the EBYSLOG table in two steps: an INSERT that takes a fresh id from the
 * SQEBYSLOG sequence and stores the caller's fields, then, for log types 1 and 2, an UPDATE that
 * fills LOGACIKLAMA with a text built from the record being logged. Each of the three public
 * writers (Kayit, BelgeTasimaKayit, ArsivKonumTasimaKayit) hands off to its own *IcinIDOku reader.
 * The reader picks a branch by action code and type and reads the target either through an
 * entity's OkuId or through an Oracle query, then returns the wording. Branches that query
 * EBYSEVRAK also leave the document id in the thread-static belgeID, which Kayit and
 * BelgeTasimaKayit copy into BELGEID. The query branches read the live row, so the log has to be
 * written while that row still exists; a query that finds nothing throws at Rows[0].
 */
using System;
using Ebys.Lib.CLib;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Ebys.WS.CIslem
{
    /// <summary>
    /// Every member is static, so callers never create an instance, and the only state carried from
    /// one call to the next is belgeID. Each public writer opens and closes its own connection for
    /// the INSERT. The follow-up SELECTs and the UPDATE go through the static VtIslem helpers
    /// instead.
    /// </summary>
    public class EbysLogCI
    {
        #region Tanimlamalar

        /// <summary>
        /// Set by every *IcinIDOku method and read right after by the Kayit methods, so each IDOku
        /// call has to come before the UPDATE that writes BELGEID. Being thread-static, it is one
        /// value per thread.
        /// </summary>
        [ThreadStatic]
        static long belgeID;

        #endregion Tanimlamalar

        #region Ortak Kodlar

        //Sql metnine eklenecek degerdeki tek tirnaklari cift tirnaga cevirir
        static string TirnakDuzelt(string deger)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal; for
            // example O'Neil becomes O''Neil, which Oracle reads back as O'Neil. A null argument
            // returns null through the ?. operator, and C# string concatenation treats null as
            // empty, so a null field ends up as '' in the statement.
            return deger?.Replace("'", "''");
        }

        //Log KaYDI EKLEr
        //Sistemdeki bütün işlemler için bu mekanizma işlecek
        //Diğer aksiyonlar için bunu yazmak zorundasınız
        //Ortak alanlar dışında özel bir işlem varsa ilgili nesnenize ait logAciklamaya log bilgisi eklemek zorundasınız
        public static void Kayit(long logTipi, long logAksiyon, long TabloId, string TabloAdi, long kentFormID, string IpADresi, string macAdres, string LogAciklama, long KullaniciID, long LinkNo)
        {
            string sqlString = "";
            long loid = 0;

            // This connection serves only the INSERT below and is closed right after it, so the
            // description step that follows never runs on it.
            VtBaglan vsBaglanti = new VtBaglan();
            vsBaglanti.Open();

            // The id is drawn from the sequence before the INSERT, so the same number can later
            // pick out this row in the UPDATE. An Oracle sequence gives each value out once, so
            // concurrent callers cannot collide on loid.
            DataTable gecici_Id = VtIslem.ExecuteReader("SELECT SQEBYSLOG.NEXTVAL FROM DUAL");
            // The SELECT from DUAL returns exactly one row with one column, so the first cell of
            // the first row is the new id.
            loid = ObjeDonustur.KentLong(gecici_Id.Rows[0].ItemArray[0]);

            // The column list and the VALUES list below must stay in the same order: the
            // LogAciklama argument goes to AKSIYONACIKLAMA, macAdres to MAXADRES, kentFormID to
            // FORMID and KullaniciID to ILKKAYITKULLANICIID, while LOGACIKLAMA itself is first
            // written as an empty literal and filled in later by the UPDATE.
            sqlString = "INSERT INTO EBYSLOG(ID,LOGTIP,AKSIYON,LOGTABLOID,LOGTABLO,FORMID,IPADRES,MAXADRES,AKSIYONACIKLAMA,ILKKAYITTARIHI,ILKKAYITKULLANICIID,LOGACIKLAMA,LINKNO)";
            // Numbers are written with ToString and text goes through TirnakDuzelt inside quotes.
            // For loid 57, logTipi 1, logAksiyon 30 and TabloId 12 the list starts VALUES
            // (57,1,30,12,'...'. SYSDATE stamps the server time. The '' for LOGACIKLAMA is stored
            // by Oracle as NULL, because Oracle treats an empty string as NULL.
            sqlString = sqlString + "VALUES (" + loid.ToString() + "," + logTipi.ToString() + "," + logAksiyon.ToString() + "," + TabloId.ToString() + "," + "'" + TirnakDuzelt(TabloAdi) + "'" + "," + kentFormID.ToString() + "," + "'" + TirnakDuzelt(IpADresi) + "'" + "," + "'" + TirnakDuzelt(macAdres) + "'" + "," + "'" + TirnakDuzelt(LogAciklama) + "'" + "," + "SYSDATE" + "," + KullaniciID + "," + "''" + "," + LinkNo + ")";

            // The INSERT runs before Close. The sequence read above and the UPDATE below use the
            // static VtIslem calls, not this command.
            vsBaglanti.CmdIslem.CommandText = (sqlString);
            vsBaglanti.CmdIslem.ExecuteNonQuery();
            vsBaglanti.Close();

            //Yeni bilgi tank kaydi oluyorsa log aciklamasini sonradan id bilgisini okuyarak ekliyorum

            if (logTipi == 1)
            {
                //logaciklama secimi icin ayri bir fonksiyon mevcut
                
                string logAciklamaSonra = LogIptalIcinIDOku(1, logAksiyon, TabloId);                
                // belgeID is read only after LogIptalIcinIDOku has returned on the line above, so
                // it holds the value set during that call. Branches that read through OkuId or
                // that query only permission tables leave it at the 0 the reader set, so BELGEID
                // becomes 0. For an EBYSEVRAK query branch it becomes E.ID, for example 900 when
                // the document row has id 900.
                string sqlStringiki = "UPDATE EBYSLOG SET LOGACIKLAMA='" + TirnakDuzelt(logAciklamaSonra) + "' ,BELGEID=" +belgeID.ToString();
                // loid is the id this call inserted above, so the UPDATE touches exactly the row
                // just written.
                sqlStringiki = sqlStringiki + " WHERE ID=" + SqlVtIslem.SqlKolonEkle(loid);
                // The UPDATE is sent through ExecuteReader, and the returned table is ignored. If
                // the reader above threw because its query found no row, this line is never
                // reached and the already inserted row keeps an empty LOGACIKLAMA.
                VtIslem.ExecuteReader(sqlStringiki);

            }
            // Type 2 follows the same path but passes 2, so the reader picks the second wording of
            // the branch (most of them end in silinmiştir). Any logTipi other than 1 or 2 skips
            // both blocks, which leaves LOGACIKLAMA empty and BELGEID untouched.
            if (logTipi == 2)
            {
                // Some action codes have a type 1 branch only (231, 232, 233, 235, 271, 272, 291
                // and others). For them this call returns an empty string, so the UPDATE writes an
                // empty description and BELGEID 0.
                string logAciklamaSonra = LogIptalIcinIDOku(2, logAksiyon, TabloId);
                string sqlStringiki = "UPDATE EBYSLOG SET LOGACIKLAMA='" + TirnakDuzelt(logAciklamaSonra) + "' ,BELGEID=" +belgeID.ToString();                
                sqlStringiki = sqlStringiki + " WHERE ID=" + SqlVtIslem.SqlKolonEkle(loid);
                VtIslem.ExecuteReader(sqlStringiki);
            }

        }
        /// <summary>
        /// Same insert-then-describe sequence as Kayit. YeniTasinacakID is not stored in the INSERT
        /// and is only handed to LogBelgeTasimaIcinIDOku, which uses it to name the destination
        /// folder in the text.
        /// </summary>
        public static void BelgeTasimaKayit(long logTipi, long logAksiyon, long TabloId, long YeniTasinacakID,string TabloAdi, long kentFormID, string IpADresi, string macAdres, string LogAciklama, long KullaniciID, long LinkNo)
        {
            string sqlString = "";
            long loid = 0;

            

            VtBaglan vsBaglanti = new VtBaglan();
            vsBaglanti.Open();

            // As in Kayit, the id comes from the sequence through VtIslem before the INSERT so
            // that the UPDATE can find the row again.
            DataTable gecici_Id = VtIslem.ExecuteReader("SELECT SQEBYSLOG.NEXTVAL FROM DUAL");
            loid = ObjeDonustur.KentLong(gecici_Id.Rows[0].ItemArray[0]);

            sqlString = "INSERT INTO EBYSLOG(ID,LOGTIP,AKSIYON,LOGTABLOID,LOGTABLO,FORMID,IPADRES,MAXADRES,AKSIYONACIKLAMA,ILKKAYITTARIHI,ILKKAYITKULLANICIID,LOGACIKLAMA,LINKNO)";
            // Same column mapping as in Kayit, so changing the column list means changing all
            // three copies of this statement together.
            sqlString = sqlString + "VALUES (" + loid.ToString() + "," + logTipi.ToString() + "," + logAksiyon.ToString() + "," + TabloId.ToString() + "," + "'" + TirnakDuzelt(TabloAdi) + "'" + "," + kentFormID.ToString() + "," + "'" + TirnakDuzelt(IpADresi) + "'" + "," + "'" + TirnakDuzelt(macAdres) + "'" + "," + "'" + TirnakDuzelt(LogAciklama) + "'" + "," + "SYSDATE" + "," + KullaniciID + "," + "''" + "," + LinkNo + ")";

            vsBaglanti.CmdIslem.CommandText = (sqlString);
            vsBaglanti.CmdIslem.ExecuteNonQuery();
            // The connection is closed before the reader runs. The reader and the UPDATE use the
            // static VtIslem calls.
            vsBaglanti.Close();

            //Yeni bilgi taşıma kaydi oluyorsa log aciklamasini sonradan id bilgisini okuyarak ekliyorum

            if (logTipi == 1)
            {
                // The reader handles only action 251 with type 1. Any other pair returns an empty
                // string with belgeID reset to 0, and that is what the UPDATE then writes.
                string logAciklamaSonra = LogBelgeTasimaIcinIDOku(1, logAksiyon, TabloId, YeniTasinacakID);
                // belgeID is taken after the reader has returned on the previous line. For 251 it
                // holds the EBYSEVRAK id of the archive link row given by TabloId.
                string sqlStringiki = "UPDATE EBYSLOG SET LOGACIKLAMA='" + TirnakDuzelt(logAciklamaSonra) + "' ,BELGEID=" +belgeID.ToString();
                sqlStringiki = sqlStringiki + " WHERE ID=" + SqlVtIslem.SqlKolonEkle(loid);
                VtIslem.ExecuteReader(sqlStringiki);
            }
            // Type 2 reaches the reader, but no branch there handles it, so this UPDATE always
            // writes an empty LOGACIKLAMA and BELGEID 0.
            if (logTipi == 2)
            {
                string logAciklamaSonra = LogBelgeTasimaIcinIDOku(2, logAksiyon, TabloId, YeniTasinacakID);
                string sqlStringiki = "UPDATE EBYSLOG SET LOGACIKLAMA='" + TirnakDuzelt(logAciklamaSonra) + "' ,BELGEID=" +belgeID.ToString();                
                sqlStringiki = sqlStringiki + " WHERE ID=" + SqlVtIslem.SqlKolonEkle(loid);
                VtIslem.ExecuteReader(sqlStringiki);
            }

        }
        /// <summary>
        /// Same insert-then-describe sequence, with two location ids. EskiTasinacakID and
        /// YeniTasinacakID are not stored in the INSERT; they only feed the old and new location
        /// names into the description.
        /// </summary>
        public static void ArsivKonumTasimaKayit(long logTipi, long logAksiyon, long TabloId,long YeniTasinacakID, long EskiTasinacakID, string TabloAdi, long kentFormID, string IpADresi, string macAdres, string LogAciklama, long KullaniciID, long LinkNo)
        {
            string sqlString = "";
            long loid = 0;
            
            VtBaglan vsBaglanti = new VtBaglan();
            vsBaglanti.Open();

            // The log id comes from the sequence first, so the UPDATE further down can target this
            // row by ID.
            DataTable gecici_Id = VtIslem.ExecuteReader("SELECT SQEBYSLOG.NEXTVAL FROM DUAL");
            loid = ObjeDonustur.KentLong(gecici_Id.Rows[0].ItemArray[0]);

            sqlString = "INSERT INTO EBYSLOG(ID,LOGTIP,AKSIYON,LOGTABLOID,LOGTABLO,FORMID,IPADRES,MAXADRES,AKSIYONACIKLAMA,ILKKAYITTARIHI,ILKKAYITKULLANICIID,LOGACIKLAMA,LINKNO)";
            // Same column mapping as the two writers above. The LogAciklama argument lands in
            // AKSIYONACIKLAMA, and LOGACIKLAMA starts empty.
            sqlString = sqlString + "VALUES (" + loid.ToString() + "," + logTipi.ToString() + "," + logAksiyon.ToString() + "," + TabloId.ToString() + "," + "'" + TirnakDuzelt(TabloAdi) + "'" + "," + kentFormID.ToString() + "," + "'" + TirnakDuzelt(IpADresi) + "'" + "," + "'" + TirnakDuzelt(macAdres) + "'" + "," + "'" + TirnakDuzelt(LogAciklama) + "'" + "," + "SYSDATE" + "," + KullaniciID + "," + "''" + "," + LinkNo + ")";

            vsBaglanti.CmdIslem.CommandText = (sqlString);
            vsBaglanti.CmdIslem.ExecuteNonQuery();
            // Closed before the description step; everything after this line goes through VtIslem.
            vsBaglanti.Close();

            //Yeni bilgi taşıma kaydi oluyorsa log aciklamasini sonradan id bilgisini okuyarak ekliyorum

            if (logTipi == 1)
            {
                // Only action 41 with type 1 yields text in this reader; any other pair gives an
                // empty string.
                string logAciklamaSonra = LogArsivKonumTasimaIcinIDOku(1, logAksiyon, TabloId,YeniTasinacakID,EskiTasinacakID);
                // Unlike the other two writers, this UPDATE sets only LOGACIKLAMA. The belgeID
                // reset inside the reader therefore has no effect here, and BELGEID stays whatever
                // the INSERT left it as.
                string sqlStringiki = "UPDATE EBYSLOG SET LOGACIKLAMA='" + TirnakDuzelt(logAciklamaSonra) + "'";
                sqlStringiki = sqlStringiki + " WHERE ID=" + SqlVtIslem.SqlKolonEkle(loid);
                VtIslem.ExecuteReader(sqlStringiki);             
            }
            if (logTipi == 2)
            {
                // The reader has no type 2 branch, so this block always stores an empty
                // description.
                string logAciklamaSonra = LogArsivKonumTasimaIcinIDOku(2, logAksiyon, TabloId, YeniTasinacakID, EskiTasinacakID);
                string sqlStringiki = "UPDATE EBYSLOG SET LOGACIKLAMA='" + TirnakDuzelt(logAciklamaSonra) + "'";
                sqlStringiki = sqlStringiki + " WHERE ID=" + SqlVtIslem.SqlKolonEkle(loid);
                VtIslem.ExecuteReader(sqlStringiki);
            }

        }

        //Logtable id ve aksiyon id degerine göre hangi aciklama kulllanılacak orayı okuyan bınak

        public static string LogIptalIcinIDOku(int logTipi, long logAksiyon, long TabloId)
        {
            string sqlString = "";
            string LogAciklama = "";
            // Cleared before any branch runs, so a branch that doesn't set it leaves 0 rather than
            // the previous call's value on this thread. Each block below is a separate if on
            // logAksiyon. Because the codes differ, at most one block matches, and an unmatched
            // pair falls through to return an empty string.
            belgeID = 0;
            #region Parametreler
            // Bean branches like this one read the record by TabloId through the entity's OkuId
            // and never set belgeID. The text uses the bean's Id, Kodu and Adi; for Id 12, Kodu K1
            // and Adi X the added wording reads 12 id’li ve kodu K1 olan X Belge Formatı tanıtım
            // bilgisi eklenmiştir.
            if (logAksiyon == 20)
            {
                if (logTipi == 1)
                {
                    // The record is read by TabloId here, so for a type 1 log the row has to exist
                    // already, and for type 2 it has to be logged before it is removed.
                    EbysArsivFormatBean Tbl = new EbysArsivFormatCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString()+ " id’li ve kodu " + Tbl.Kodu.ToString() + " olan "+Tbl.Adi.ToString() +" Belge Formatı tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    // Same read as the type 1 branch; only the closing word of the sentence
                    // differs.
                    EbysArsivFormatBean Tbl = new EbysArsivFormatCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Belge Formatı tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region Arşiv Klasör İşlemleri 
            // Folder branch: only Id and Adi go into the text, with no code field, and belgeID
            // stays 0.
            if (logAksiyon == 30)
            {
                if (logTipi == 1)
                {
                    // TabloId is the folder's own id, passed straight to OkuId.
                    EbysArsivKlasorBean Tbl = new EbysArsivKlasorCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + "  Klasör  bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysArsivKlasorBean Tbl = new EbysArsivKlasorCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan "+Tbl.Adi.ToString()+"  Klasör tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region Arşiv Konum İşlemleri 
            // Location branch: the text adds the bean's TipAdi after the name, so for Adi A and
            // TipAdi Raf it reads ... olan A Raf Arsiv Konum ...
            if (logAksiyon == 40)
            {
                if (logTipi == 1)
                {
                    EbysArsivKonumBean Tbl = new EbysArsivKonumCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " " +Tbl.TipAdi.ToString()+ " Arsiv Konum Tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysArsivKonumBean Tbl = new EbysArsivKonumCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " " + Tbl.TipAdi.ToString() + " Arsiv Konum Tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region Ebys Belge Dil Tanıtım İşlemleri 
            // Document language branch, built the same way as the format branch from Id, Kodu and
            // Adi.
            if (logAksiyon == 60)
            {
                if (logTipi == 1)
                {
                    EbysBelgeDilBean Tbl = new EbysBelgeDilCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Belge Dil Tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysBelgeDilBean Tbl = new EbysBelgeDilCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Belge Dil Tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region Ebys Belge Tur Tanıtım İşlemleri 
            // Document type branch; same Id, Kodu and Adi pattern as 20 and 60.
            if (logAksiyon == 70)
            {
                if (logTipi == 1)
                {
                    EbysBelgeTurBean Tbl = new EbysBelgeTurCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Belge Tür Tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysBelgeTurBean Tbl = new EbysBelgeTurCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Belge Tür Tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region Ebys Birim Tanıtım İşlemleri 
            // Unit branch: the unit's Detsisno sits where the other branches put a code.
            if (logAksiyon == 90)
            {
                if (logTipi == 1)
                {
                    EbysBirimBean Tbl = new EbysBirimCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve detsis no " + Tbl.Detsisno.ToString() + " olan " + Tbl.Adi.ToString() + " Birim Tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysBirimBean Tbl = new EbysBirimCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve detsis no " + Tbl.Detsisno.ToString() + " olan " + Tbl.Adi.ToString() + " Birim Tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region Ebys Birim Dosya Yetki İşlemleri 
            // TabloId here is a unit–SDP permission row. Its EbysSdpId and EbysBirimId are needed
            // to read the plan and the unit, so the three reads must run in this order. The text
            // uses the plan's TamKodu and Adi and the unit's Adi.
            if (logAksiyon == 130)
            {
                if (logTipi == 1)
                {
                    EbysBirimSdpYetkiBean Tbl = new EbysBirimSdpYetkiCI().OkuId(TabloId);
                    // EbysSdpId comes from the permission row read on the line above.
                    EbysSdpBean TblSdp = new EbysSdpCI().OkuId(Tbl.EbysSdpId);
                    // EbysBirimId also comes from the permission row read above.
                    EbysBirimBean TblBirim = new EbysBirimCI().OkuId(Tbl.EbysBirimId);

                    LogAciklama = TblSdp.Id.ToString() + " id’li ve kodu " + TblSdp.TamKodu + " olan " + TblSdp.Adi + " Dosya Tasnif Planı yetkisi " + TblBirim.Adi + " birimine eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysBirimSdpYetkiBean Tbl = new EbysBirimSdpYetkiCI().OkuId(TabloId);
                    EbysSdpBean TblSdp = new EbysSdpCI().OkuId(Tbl.EbysSdpId);
                    EbysBirimBean TblBirim = new EbysBirimCI().OkuId(Tbl.EbysBirimId);

                    // Same three reads as type 1; the sentence says the permission was removed
                    // from the unit rather than added to it.
                    LogAciklama = TblSdp.Id.ToString() + " id’li ve kodu " + TblSdp.TamKodu + " olan " + TblSdp.Adi + " Dosya Tasnif Planı yetkisi " + TblBirim.Adi + " biriminden  silinmiştir..";
                }
            }
            #endregion
            #region Ebys Birim Yetki İşlemleri 
            // The permission row carries a nested PersonelBilgisi, and the text takes the person's
            // Id, TcKimlikNo, Adi and Soyadi from it rather than from the permission row.
            if (logAksiyon == 140)
            {
                if (logTipi == 1)
                {
                    EbysBirimYetkiBean Tbl = new EbysBirimYetkiCI().OkuId(TabloId);
                    // Adi and Soyadi are concatenated without ToString, so a null name part adds
                    // nothing, while a null TcKimlikNo would fail at its ToString call.
                    LogAciklama = Tbl.PersonelBilgisi.Id.ToString() + " id’li ve Tc No " + Tbl.PersonelBilgisi.TcKimlikNo.ToString() + " olan " + Tbl.PersonelBilgisi.Adi + " " + Tbl.PersonelBilgisi.Soyadi + " Personeline Ebys yetkisi verilmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysBirimYetkiBean Tbl = new EbysBirimYetkiCI().OkuId(TabloId);
                    LogAciklama = Tbl.PersonelBilgisi.Id.ToString() + " id’li ve Tc No " + Tbl.PersonelBilgisi.TcKimlikNo.ToString() + " olan " + Tbl.PersonelBilgisi.Adi + " " + Tbl.PersonelBilgisi.Soyadi + " Personelin Ebys yetkisi  alınmıştır.";
                }
            }
            #endregion
            #region Ebys Encümen Meclis Katilim Sablon İşlemleri 
            // Code 200, which the template's own save and cancel log with (140 is the unit
            // authorisation block above).
            if (logAksiyon == 200)
            {
                // Template branch: only Id and Adi of the template go into the text, and belgeID
                // stays 0.
                if (logTipi == 1)
                {
                    EbysEncumenMeclisKatilimSablonBean Tbl = new EbysEncumenMeclisKatilimSablonCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " Encümen Şablonu Tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysEncumenMeclisKatilimSablonBean Tbl = new EbysEncumenMeclisKatilimSablonCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " Encümen Şablonu Tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region Ebys Encümen Meclis Katilim Personel İşlemleri 
            // Same person-based wording as 140, but the nested object here is named
            // PersonelBilgileri.
            if (logAksiyon == 220)
            {
                if (logTipi == 1)
                {
                    EbysEncumenMeclisKatilimPersonelBean Tbl = new EbysEncumenMeclisKatilimPersonelCI().OkuId(TabloId);
                    LogAciklama = Tbl.PersonelBilgileri.Id.ToString() + " id’li ve Tc No " + Tbl.PersonelBilgileri.TcKimlikNo.ToString() + " olan " + Tbl.PersonelBilgileri.Adi + " " + Tbl.PersonelBilgileri.Soyadi + " Personel Encümene Katılanlara eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysEncumenMeclisKatilimPersonelBean Tbl = new EbysEncumenMeclisKatilimPersonelCI().OkuId(TabloId);
                    LogAciklama = Tbl.PersonelBilgileri.Id.ToString() + " id’li ve Tc No " + Tbl.PersonelBilgileri.TcKimlikNo.ToString() + " olan " + Tbl.PersonelBilgileri.Adi + " " + Tbl.PersonelBilgileri.Soyadi + " Personel Encümene Katılanlardan silinmiştir..";
                }
            }
            #endregion
            #region Ebys Evrak İşlemleri
            // First query branch: TabloId is the EBYSEVRAK id itself, so belgeID ends up equal to
            // TabloId. The inner join with EBYSBELGETUR drops a document whose type row is
            // missing; the empty result then makes Rows[0] throw. The middle of the text is
            // whatever FN_EBYSEVRAKLOG returns for that id.
            if (logAksiyon == 230)
            {
                if (logTipi == 1)
                {
                    // The \r\n and leading spaces inside the literal are only whitespace to
                    // Oracle. E.ID is cast to text by ||, so id 900 gives 900 id’li followed by
                    // the function text and the type name.
                    sqlString = "Select E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI AS ACIKLAMA\r\n                    FROM   EBYSEVRAK E ,EBYSBELGETUR B \r\n                    Where   E.EBYSBELGETURID=B.ID AND E.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    // The closing word is added in C#, after the query. The query branches further
                    // down that carry their full sentence in SQL add nothing here.
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " eklenmiştir.";
                    // BELGEID is the alias for E.ID, read back as a long for the caller's UPDATE.
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
                if (logTipi == 2)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI AS ACIKLAMA\r\n                    FROM   EBYSEVRAK E ,EBYSBELGETUR B \r\n                    Where   E.EBYSBELGETURID=B.ID AND E.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }

            }
            #endregion
            #region Ebys Evrak Sayı Alma İşlemleri
            // Type 1 only: the whole sentence, including its ending, is built inside the SELECT,
            // so the C# side adds nothing.
            if (logAksiyon == 231)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' Evrak işlemi sayı almak için tamamlanmış..' AS ACIKLAMA\r\n                    FROM   EBYSEVRAK E ,EBYSBELGETUR B \r\n                    Where   E.EBYSBELGETURID=B.ID AND E.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() ;
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region Ebys Evrak İmzaya Gönderme İşlemleri
            // The signer name comes from SERVISKULLANICI through the document's own
            // ILKKAYITKULLANICIID, not from the KullaniciID given to Kayit. SYSDATE is joined to
            // the text without TO_CHAR, so its look follows the session's date format. If no user
            // matches, the subquery gives NULL and the name part is empty.
            if (logAksiyon == 232)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' İmzaya  gönderilmiştir. İmzaya Gönderim Bilgisi : '||\r\n                    (SELECT ADI FROM SERVISKULLANICI  WHERE ID = E.ILKKAYITKULLANICIID)||' Tarih:'||SYSDATE AS ACIKLAMA\r\n                    FROM   EBYSEVRAK E ,EBYSBELGETUR B \r\n                    Where   E.EBYSBELGETURID=B.ID AND E.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() ;
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region Ebys Evrak Sayı Alma İşlemleri
            // Type 1 only; the ending is fixed in SQL, with nothing added in C#.
            if (logAksiyon == 233)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' Sayı alınmıştır.' AS ACIKLAMA\r\n                    FROM   EBYSEVRAK E ,EBYSBELGETUR B \r\n                    Where   E.EBYSBELGETURID=B.ID AND E.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region Ebys Evrak Cevabi Islem Kayıt İşlemler - VARyok
            // The referenced document's id is put into the text as the raw REFERANSEVRAKID column.
            // A NULL there leaves the brackets with no number, because Oracle's || treats NULL as
            // empty.
            if (logAksiyon == 235)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI ||' ('||E.REFERANSEVRAKID||' referans id’li evrağa ) ' AS ACIKLAMA\r\n                    FROM   EBYSEVRAK E ,EBYSBELGETUR B \r\n                    Where   E.EBYSBELGETURID=B.ID AND E.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " cevap olarak eklenmiştir..";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region Ebys Evrak Arama Kriterleri İşlemleri 
            // Search-criteria branch read through OkuId, using Id and Adi only.
            if (logAksiyon == 240)
            {
                if (logTipi == 1)
                {
                    EbysEvrakAramaKriterleriBean Tbl = new EbysEvrakAramaKriterleriCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " Arama Kriteri bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysEvrakAramaKriterleriBean Tbl = new EbysEvrakAramaKriterleriCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " Arama Kriteri bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS EVRAK KLASOR İŞLEMLERİ
            // TabloId here is an EBYSEVRAKARSIV link row, not a document. The query walks from the
            // link row to the document (E), its type (B) and the archive location (D), and belgeID
            // takes E.ID. Type 1 appends kaldırılmıştır to text ending in Klasörüne, while type 2
            // appends silinmiştir to text ending in Klasörün den.
            if (logAksiyon == 250)
            {
                if (logTipi == 1)
                {
                    // All three join conditions must match for a row to come back; a link row
                    // whose location or document type is missing yields no row.
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' Klasörüne' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKARSIV C,EBYSARSIVKONUM D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSARSIVKONUMID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " kaldırılmıştır.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }

                if (logTipi == 2)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' Klasörün den' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKARSIV C,EBYSARSIVKONUM D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSARSIVKONUMID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region EBYS EVRAK FİZİKİ EK İŞLEMLERİ
            // TabloId is an EBYSEVRAKFIZIKIEKLER row. The attachment's ADI is placed after the
            // document type name, and belgeID is taken from the owning document.
            if (logAksiyon == 260)
            {
                if (logTipi == 1)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||C.ADI||' Fiziksel Ek bilgisi' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKFIZIKIEKLER C\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " eklnmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
                if (logTipi == 2)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||C.ADI||' Fiziksel Ek bilgisi' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKFIZIKIEKLER C\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
                
            }
            #endregion
            #region EBYS EVRAK HAVALE BİRİM İŞLEMLERİ
            // TabloId is an EBYSEVRAKHAVALEBIRIM row joined to EBYSBIRIM for the unit name. The
            // text ends in birimine for type 1 and havale edilen birim for type 2 before the C#
            // suffix.
            if (logAksiyon == 270)
            {
                if (logTipi == 1)
                {
                    sqlString = "  Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' birimine' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEBIRIM C,EBYSBIRIM D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSBIRIMID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " havale edilmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
                if (logTipi == 2)
                {
                    sqlString = "  Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' havale edilen birim' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEBIRIM C,EBYSBIRIM D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSBIRIMID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            // The outcome is chosen in SQL by DECODE on C.DURUMU. 1 gives the approval text and 2
            // gives the cancel text with IADEACIKLAMASI. Each names the user from
            // DURUMUKULLANICIID, the date as DD.MM.YYYY and DURUMSAAT. Any other value, NULL
            // included, makes DECODE return NULL, so the sentence stops after evrak.
            if (logAksiyon == 271)
            {
                if (logTipi == 1)
                {
                    // The user name subqueries are scalar: if DURUMUKULLANICIID matches no
                    // SERVISKULLANICI row, the name comes out empty instead of failing. For DURUMU
                    // 1 and a date of 5 March, the text contains Tarih:05.03 followed by the year.
                    sqlString = "  Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' birimine havale edilen evrak '||DECODE(C.DURUMU,1,'onaylanmıştır. Onay Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.DURUMUKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.DURUMTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.DURUMSAAT,2,'İptal edilmiştir. İptal Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.DURUMUKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.DURUMTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.DURUMSAAT|| '   İptal Açıklaması :'|| C.IADEACIKLAMASI) AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEBIRIM C,EBYSBIRIM D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSBIRIMID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            // Closing of a unit routing row: this reads the KAPAMA columns (user, date, time,
            // note) with no DECODE, so the sentence is always the closed wording whatever their
            // values.
            if (logAksiyon == 272)
            {
                if (logTipi == 1)
                {
                    sqlString = "  Select E.ID AS BELGEID, E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' birimine havale edilen evrak kapatılmıştır.Kapama Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.KAPAMAKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.KAPAMATARIH, 'DD.MM.YYYY') || '   Saat :'|| C.KAPAMASAAT|| '   Kapama Açıklaması :'|| C.KAPAMAACIKLAMASI AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEBIRIM C,EBYSBIRIM D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSBIRIMID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region EBYS EVRAK HAVALE KURUM İŞLEMLERİ
            // TabloId is an EBYSEVRAKHAVALEKURUM row joined to EBYSKURUM. The institution's ADI
            // sits before the fixed Kurum - Kişi bilgisi phrase.
            if (logAksiyon == 280)
            {
                if (logTipi == 1)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' Kurum - Kişi bilgisi' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEKURUM C,EBYSKURUM D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSKURUMID=D.ID AND C.ID=" + TabloId.ToString()  ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " eklenmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }

                if (logTipi == 2)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' girilen Kurum veya Kişi bilgisi' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEKURUM C,EBYSKURUM D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSKURUMID=D.ID AND C.ID=" + TabloId.ToString() ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region EBYS EVRAK HAVALE PERSONEL İŞLEMLERİ
            // TabloId is an EBYSEVRAKHAVALEPERSONEL row. C.TUR is turned into a label by DECODE: 1
            // ONAY, 2 PARAF, 3 UYGUN GÖRÜŞ, 4 OLUR. Any other value gives NULL, so the label is
            // simply missing from the text.
            if (logAksiyon == 290)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||DECODE(C.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR')||' türünde imza bilgisi' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEPERSONEL C,EBYSPERSONEL D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString()  ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " eklenmişti.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }

                if (logTipi == 2)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||DECODE(C.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR')||' türünde imza bilgisi' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEPERSONEL C,EBYSPERSONEL D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString()  ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }       
            }
            // Combines the TUR label of 290 with the DURUMU outcome of 271. For TUR 2 and DURUMU
            // 1, the text reads ... PARAF türünde imza bilgisi onaylanmıştır. Onay Bilgisi :
            // followed by the user, the date and the time.
            if (logAksiyon == 291)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||DECODE(C.TUR,1,'ONAY',2,'PARAF',3,'UYGUN GÖRÜŞ',4,'OLUR')||' türünde imza bilgisi '||\r\n                 DECODE(C.DURUMU,1,'onaylanmıştır. Onay Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.DURUMUKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.DURUMTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.DURUMSAAT,2,'İptal edilmiştir. İptal Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.DURUMUKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.DURUMTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.DURUMSAAT|| '   İptal Açıklaması :'|| C.IADEACIKLAMASI) AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEPERSONEL C,EBYSPERSONEL D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString()  ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region EBYS EVRAK İLGİİŞLEMLERİ
            // NVL turns a NULL EKLEMETUR into 0, so it is labelled Metin; 1 gives Referans and 2
            // gives Ebys. TabloId is an EBYSEVRAKILGI row, and its ILGIACIKLAMA is quoted into the
            // text.
            if (logAksiyon == 300)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' için '||DECODE(NVL(EKLEMETUR,0),0,'Metin',1,'Referans',2,'Ebys')||' türünde girilen İlgi :'||C.ILGIACIKLAMA||'  bilgisi' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKILGI C\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.ID=" + TabloId.ToString()  ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " eklenmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }

                if (logTipi == 2)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' için '||DECODE(NVL(EKLEMETUR,0),0,'Metin',1,'Referans',2,'Ebys')||' türünde girilen İlgi :'||C.ILGIACIKLAMA||'  bilgisi' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKILGI C\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.ID=" + TabloId.ToString()  ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }   
            }
            #endregion
            #region EBYS EVRAK KİŞİSEL KLASÖR İŞLEMLERİ
            // TabloId is an EBYSEVRAKKISISELARSIV row joined to EBYSKISISELARSIV for the personal
            // folder's ADI. belgeID comes from the linked document.
            if (logAksiyon == 320)
            {
                if (logTipi == 1)
                {
                    sqlString = "    Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' Kişisel Klasörüne' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKKISISELARSIV C,EBYSKISISELARSIV D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSKISISELARSIVID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " eklenmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }

                if (logTipi == 2)
                {
                    sqlString = "    Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' Kişisel Klasörün den' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKKISISELARSIV C,EBYSKISISELARSIV D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSKISISELARSIVID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region EBYS EVRAK KONTROL İŞLEMLERİ
            // TabloId is an EBYSEVRAKKONTROL row. The person named is the one joined through
            // C.EBYSPERSONELID, and there is only a type 1 wording.
            if (logAksiyon == 330)
            {
                if (logTipi == 1)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||' personeli tarafından Kontrole gönderilmiştir. ' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKKONTROL C,EBYSPERSONEL D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString()  ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() ;
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region EBYS EVRAK KONTROLKABUL İŞLEMLERİ
            // Same join as 330, with the outcome taken from C.KONTROLKABUL. 1 gives the approval
            // text, and 2 gives the cancel text including KONTROLKABULACIKLAMASI. Any other value
            // leaves the sentence ending after gönderilmiş.
            if (logAksiyon == 331)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||' personeli tarafından Kontrole gönderilmiş '||\r\n                    DECODE(C.KONTROLKABUL,1,'onaylanmıştır. Onay Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.KONTROLKABULKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.KONTROLKABULTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.KONTROLKABULSAAT,2,'İptal edilmiştir. İptal Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.KONTROLKABULKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.KONTROLKABULTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.KONTROLKABULSAAT|| '   İptal Açıklaması :'|| C.KONTROLKABULACIKLAMASI) AS ACIKLAMA\r\n                    FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKKONTROL C,EBYSPERSONEL D\r\n                    Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString()  ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            // Same query as 331 except for the approval wording, which also says the document was
            // passed on to signature after approval.
            if (logAksiyon == 332)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||' personeli tarafından Kontrole gönderilmiş '||\r\n                 DECODE(C.KONTROLKABUL,1,'onaylanmıştır.Onay sonrası otomatik imzaya gönderilmiştir. İmzaya Gönderim Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.KONTROLKABULKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.KONTROLKABULTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.KONTROLKABULSAAT,2,'İptal edilmiştir. İptal Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.KONTROLKABULKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.KONTROLKABULTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.KONTROLKABULSAAT|| '   İptal Açıklaması :'|| C.KONTROLKABULACIKLAMASI) AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKKONTROL C,EBYSPERSONEL D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString()  ;
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() ;
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }      
            }
            #endregion
            #region EBYS EVRAK POSTA İŞLEMLERİ
            // TabloId is an EBYSEVRAKPOSTA row. EBYSBELGETUR is joined only as a filter, because
            // its ADI is not used in the text, yet a document without a type row still returns
            // nothing.
            if (logAksiyon == 340)
            {
                if (logTipi == 1)
                {

                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID) || 'evrak postaya gönderildi.' AS ACIKLAMA\r\n                     FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKPOSTA C\r\n                     Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID  AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            // Same join and filter as 340 with a different fixed ending; type 1 only.
            if (logAksiyon == 341)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID) || 'evrakğın postalama işlemi tamamlandı.' AS ACIKLAMA\r\n                     FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKPOSTA C\r\n                     Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID  AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }

            // Reads the same EBYSEVRAKHAVALEBIRIM and EBYSBIRIM join as 270, so TabloId is a unit
            // routing row; the phrase says the routing is for posting.
            if (logAksiyon == 342)
            {
                if (logTipi == 1)
                {
                    sqlString = "  Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' birimine posta için' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKHAVALEBIRIM C,EBYSBIRIM D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSBIRIMID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " havale edilmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region EBYS EVRAK SDP İŞLEMLERİ
            // TabloId is an EBYSEVRAKSDP row. The plan shows as TAMKODU-ADI, so code 01 and name X
            // give 01-X.
            if (logAksiyon == 360)
            {
                if (logTipi == 1)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.TAMKODU||'-'||D.ADI||'  Dosya Tasnif Planı  bilgisi ' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKSDP C,EBYSSDP D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSSDPID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " eklenmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
                if (logTipi == 2)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.TAMKODU||'-'||D.ADI||'  Dosya Tasnif Planı  bilgisi ' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKSDP C,EBYSSDP D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSSDPID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region EBYS EVRAK ZIMMET PERSONEL İŞLEMLERİ
            // TabloId is an EBYSEVRAKZIMMETPERSONEL row. GEREGIBILGI maps 1 to BİLGİSİNE, 2 to
            // GEREĞİNE and 3 to POSTA, and any other value leaves the label out.
            if (logAksiyon == 390)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||DECODE(C.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||' olarak Zimmet bilgisi ' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKZIMMETPERSONEL C,EBYSPERSONEL D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " eklenmişti.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }

                if (logTipi == 2)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||DECODE(C.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||' olarak girilen Zimmet bilgisi ' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKZIMMETPERSONEL C,EBYSPERSONEL D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            // Adds the DURUMU outcome (1 approved, 2 cancelled with IADEACIKLAMASI, anything else
            // nothing) to the assignment text of 390.
            if (logAksiyon == 391)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||DECODE(C.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||' olarak Zimmet gönderilen belge '||DECODE(C.DURUMU,1,'onaylanmıştır. Onay Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.DURUMUKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.DURUMTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.DURUMSAAT,2,'İptal edilmiştir. İptal Bilgisi :'||(SELECT ADI FROM SERVISKULLANICI WHERE ID =C.DURUMUKULLANICIID)|| ' Tarih:'|| TO_CHAR (C.DURUMTARIH, 'DD.MM.YYYY') || '   Saat :'|| C.DURUMSAAT|| '   İptal Açıklaması :'|| C.IADEACIKLAMASI) AS ACIKLAMA\r\n                    FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKZIMMETPERSONEL C,EBYSPERSONEL D\r\n                     Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            
            // Closing of an assignment row: a fixed ending after the GEREGIBILGI label, with no
            // user or date fields read.
            if (logAksiyon == 392)
            {
                if (logTipi == 1)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' '||D.SOYADI||' '||DECODE(C.GEREGIBILGI,1,'BİLGİSİNE',2,'GEREĞİNE',3,'POSTA')||' olarak Zimmet gönderilen evrak kapatılmıştır.' AS ACIKLAMA\r\n                FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKZIMMETPERSONEL C,EBYSPERSONEL D\r\n                 Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSPERSONELID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            #region Ebys İçerik Şablon İşlemleri 
            // Content template branch read through OkuId; Id and Adi only.
            if (logAksiyon == 410)
            {
                if (logTipi == 1)
                {
                    EbysIcerikSablonBean Tbl = new EbysIcerikSablonCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " İçerik Şablonu Tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysIcerikSablonBean Tbl = new EbysIcerikSablonCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " İçerik Şablonu Tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS KİŞİSEL KLASÖR İŞLEMLERİ
            // Personal folder branch: the bean's SiraNo fills the slot that other branches label
            // kodu.
            if (logAksiyon == 490)
            {
                if (logTipi == 1)
                {
                    EbysKisiselArsivBean Tbl = new EbysKisiselArsivCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.SiraNo.ToString() + " olan " + Tbl.Adi.ToString() + " Kişisel Klasör bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysKisiselArsivBean Tbl = new EbysKisiselArsivCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.SiraNo.ToString() + " olan " + Tbl.Adi.ToString() + " Kişisel Klasör bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS KULLANICI GRUP İŞLEMLERİ
            // User group branch; Id, Kodu and Adi, with belgeID left at 0.
            if (logAksiyon == 510)
            {
                if (logTipi == 1)
                {
                    EbysKullaniciGrupBean Tbl = new EbysKullaniciGrupCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Kullanıcı Grup tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysKullaniciGrupBean Tbl = new EbysKullaniciGrupCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Kullanıcı Grup tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS KULLANICI ROL İŞLEMLERİ
            // User role branch; same pattern as 510.
            if (logAksiyon == 520)
            {
                if (logTipi == 1)
                {
                    EbysKullaniciRolBean Tbl = new EbysKullaniciRolCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Kullanıcı Rol tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysKullaniciRolBean Tbl = new EbysKullaniciRolCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Kullanıcı Rol tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS KULLANICI ROL YETKİ İŞLEMLERİ
            // TabloId is an EBYSKULLANICIROLYETKI row, and the role and parameter names come from
            // a two-table join. The sentence is put together in C#, and belgeID stays 0. A NULL
            // column comes back as DBNull, whose ToString is empty, so ?. only matters if the cell
            // itself were null.
            if (logAksiyon == 540)
            {
                if (logTipi == 1)
                {
                    // The id is written into the WHERE through SqlVtIslem.SqlKolonEkle here,
                    // instead of the ToString used by the document queries above.
                    sqlString = "select B.ADI AS ROLADI,P.ADI from EBYSKULLANICIROLYETKI A,EBYSKULLANICIROLPARAMETRE P,EBYSKULLANICIROL B\r\n                    WHERE A.EBYSKULLANICIPARAMETREROLID=P.ID AND A.EBYSKULLANICIROLID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Rol "+Tbl.Rows[0]["ROLADI"]?.ToString()+ " bilgisinden "+Tbl.Rows[0]["ADI"]?.ToString() +" yetkisi verilmiştir.";
                }
                if (logTipi == 2)
                {
                    sqlString = "select B.ADI AS ROLADI,P.ADI from EBYSKULLANICIROLYETKI A,EBYSKULLANICIROLPARAMETRE P,EBYSKULLANICIROL B\r\n                    WHERE A.EBYSKULLANICIPARAMETREROLID=P.ID AND A.EBYSKULLANICIROLID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Rol " + Tbl.Rows[0]["ROLADI"]?.ToString() + " bilgisinden " + Tbl.Rows[0]["ADI"]?.ToString() + " yetkisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS KURUM İŞLEMLERİ
            // Institution branch: Detsisno is shown as kodu, and the bean's TipAdi follows the
            // name.
            if (logAksiyon == 550)
            {
                if (logTipi == 1)
                {
                    EbysKurumBean Tbl = new EbysKurumCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Detsisno.ToString() + " olan " + Tbl.Adi.ToString() + " "+ Tbl.TipAdi.ToString()+ " Tanıtımı bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysKurumBean Tbl = new EbysKurumCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Detsisno.ToString() + " olan " + Tbl.Adi.ToString() + " " + Tbl.TipAdi.ToString() + " Tanıtımı bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS KURUM DAĞİTIM ŞABLON İŞLEMLERİ    
            // Distribution template branch; Id and Adi only.
            if (logAksiyon == 560)
            {
                if (logTipi == 1)
                {
                    EbysKurumDagitimSablonBean Tbl = new EbysKurumDagitimSablonCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " Dağırtım  Şablonu tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysKurumDagitimSablonBean Tbl = new EbysKurumDagitimSablonCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li  olan " + Tbl.Adi.ToString() + " Dağırtım  Şablonu tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EKBYS PERSONEL BELGE ERİŞİM YETKİ İŞLEMLERİ
            // TabloId is an EBYSPERSONELBELGEERISIM row. GIZLILIK 1 to 6 is mapped by DECODE to
            // the six labels, from Tasnif Dışı(Normal) up to Kişiye Özel. Any other value yields
            // DBNull, so that part of the sentence is empty.
            if (logAksiyon == 680)
            {
                if (logTipi == 1)
                {
                    // ADI and SOYADI are joined in SQL into ADISOYADI with a single space between
                    // them.
                    sqlString = "select DECODE(A.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELBELGEERISIM A,EBYSPERSONEL P\r\n                    WHERE A.EBYSPERSONELID=P.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString()+" olan "+ Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin "  + Tbl.Rows[0]["GIZLILIKADI"]?.ToString()+" Belge Erişim yetkisi eklenmiştir.";
                }
                if (logTipi == 2)
                {
                    sqlString = "select DECODE(A.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELBELGEERISIM A,EBYSPERSONEL P\r\n                    WHERE A.EBYSPERSONELID=P.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["GIZLILIKADI"]?.ToString() + " Belge Erişim yetkisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS PERSONEL BİRİM YETKİ İŞLEMLERİ
            // TabloId is an EBYSPERSONELBIRIM row joined to the person and to EBYSBIRIM; the
            // unit's ADI comes back as BIRIMADI.
            if (logAksiyon == 690)
            {
                if (logTipi == 1)
                {
                    sqlString = "select B.ADI AS BIRIMADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELBIRIM A,EBYSPERSONEL P,EBYSBIRIM B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSBIRIMID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["BIRIMADI"]?.ToString() + " Birim yetkisi eklenmiştir.";
                }
                if (logTipi == 2)
                {
                    sqlString = "select B.ADI AS BIRIMADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELBIRIM A,EBYSPERSONEL P,EBYSBIRIM B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSBIRIMID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["BIRIMADI"]?.ToString() + " Birim yetkisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS PERSONEL GRUP YETKİ İŞLEMLERİ
            // TabloId is an EBYSPERSONELGRUP row; the group name comes from EBYSKULLANICIGRUP as
            // GRUPADI.
            if (logAksiyon == 700)
            {
                if (logTipi == 1)
                {
                    sqlString = "select B.ADI AS GRUPADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELGRUP A,EBYSPERSONEL P,EBYSKULLANICIGRUP B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSKULLANICIGRUPID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["GRUPADI"]?.ToString() + " Grup yetkisi eklenmiştir.";
                }
                if (logTipi == 2)
                {
                    sqlString = "select B.ADI AS GRUPADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELGRUP A,EBYSPERSONEL P,EBYSKULLANICIGRUP B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSKULLANICIGRUPID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["GRUPADI"]?.ToString() + " Grup yetkisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS PERSONEL PARAMETRİK ROL YETKİ İŞLEMLERİ
            // TabloId is an EBYSPERSONELPARAMETRIKROL row; the name comes from
            // EBYSKULLANICIROLPARAMETRE under the alias PARROLADI.
            if (logAksiyon == 710)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select B.ADI AS PARROLADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELPARAMETRIKROL A,EBYSPERSONEL P,EBYSKULLANICIROLPARAMETRE B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSKULLANICIROLPARAMETREID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["PARROLADI"]?.ToString() + " parametrik Rol  yetkisi eklenmiştir.";
                }
                if (logTipi == 2)
                {
                    sqlString = "Select B.ADI AS PARROLADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELPARAMETRIKROL A,EBYSPERSONEL P,EBYSKULLANICIROLPARAMETRE B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSKULLANICIROLPARAMETREID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["PARROLADI"]?.ToString() + " parametrik Rol  yetkisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS PERSONEL KLASÖR YETKİ İŞLEMLERİ
            // TabloId is an EBYSPERSONELKLASOR row. The column aliased PARROLADI holds the
            // EBYSARSIVKONUM name joined through EBYSARSIVKONUMID, and the sentence wording is the
            // same as in 710.
            if (logAksiyon == 711)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select B.ADI AS PARROLADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELKLASOR A,EBYSPERSONEL P,EBYSARSIVKONUM B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSARSIVKONUMID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["PARROLADI"]?.ToString() + " parametrik Rol  yetkisi eklenmiştir.";
                }
                if (logTipi == 2)
                {
                    sqlString = "Select B.ADI AS PARROLADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELKLASOR A,EBYSPERSONEL P,EBYSARSIVKONUM B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSARSIVKONUMID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["PARROLADI"]?.ToString() + " parametrik Rol  yetkisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS PERSONEL ROL YETKİ İŞLEMLERİ
            // TabloId is an EBYSPERSONELROL row; the role name comes from EBYSKULLANICIROL as
            // ROLADI.
            if (logAksiyon == 720)
            {
                if (logTipi == 1)
                {
                    sqlString = "select B.ADI AS ROLADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELROL A,EBYSPERSONEL P,EBYSKULLANICIROL B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSKULLANICIROLID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["ROLADI"]?.ToString() + " Rol  yetkisi eklenmiştir.";
                }
                if (logTipi == 2)
                {
                    sqlString = "select B.ADI AS ROLADI,P.TCKIMLIKNO,P.ADI||' '||P.SOYADI AS ADISOYADI from EBYSPERSONELROL A,EBYSPERSONEL P,EBYSKULLANICIROL B\r\n                    WHERE A.EBYSPERSONELID=P.ID AND A.EBYSKULLANICIROLID=B.ID\r\n                    AND A.ID=" + SqlVtIslem.SqlKolonEkle(TabloId);
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = "Tc Nosu " + Tbl.Rows[0]["TCKIMLIKNO"]?.ToString() + " olan " + Tbl.Rows[0]["ADISOYADI"]?.ToString() + " personelin " + Tbl.Rows[0]["ROLADI"]?.ToString() + " Rol  yetkisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS SDP İŞLEMLERİ
            // SDP branch through OkuId; the full code TamKodu is shown as Kodu.
            if (logAksiyon == 760)
            {
                if (logTipi == 1)
                {
                    EbysSdpBean Tbl = new EbysSdpCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve Kodu " + Tbl.TamKodu.ToString() + " olan " + Tbl.Adi.ToString() + " Dosya Tasnif Planı Tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysSdpBean Tbl = new EbysSdpCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve Kodu " + Tbl.TamKodu.ToString() + " olan " + Tbl.Adi.ToString() + " Dosya Tasnif Planı Tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS ÜNVAN İŞLEMLERİ
            // Title branch; Id, Kodu and Adi.
            if (logAksiyon == 800)
            {
                if (logTipi == 1)
                {
                    EbysUnvanBean Tbl = new EbysUnvanCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Ünvan Tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysUnvanBean Tbl = new EbysUnvanCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " Ünvan Tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS EVRAK TUR İŞLEMLERİ
            // Document kind branch; Id, Kodu and Adi.
            if (logAksiyon == 810)
            {
                if (logTipi == 1)
                {
                    EbysEvrakTurBean Tbl = new EbysEvrakTurCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " EvrakTur Tanıtım bilgisi eklenmiştir.";
                }

                if (logTipi == 2)
                {
                    EbysEvrakTurBean Tbl = new EbysEvrakTurCI().OkuId(TabloId);
                    LogAciklama = Tbl.Id.ToString() + " id’li ve kodu " + Tbl.Kodu.ToString() + " olan " + Tbl.Adi.ToString() + " EvrakTur Tanıtım bilgisi silinmiştir.";
                }
            }
            #endregion
            #region EBYS EVRAK DOSYA İŞLEMLERİ
            // TabloId is a row of the schema-qualified EBYSDOSYALAR table, linked to the document
            // through C.BELGEID. NVL shows UstYazi when ACIKLAMA is NULL, and DECODE adds Ek only
            // when USTYAZI_EK_MI is 2. Example: a NULL description, extension pdf and flag 2 give
            // ( UstYazi.pdf) adinda  Ek  olarak belge.
            if (logAksiyon == 1000)
            {
                if (logTipi == 1)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||'( '||NVL(C.ACIKLAMA,'UstYazi')||'.'||C.UZANTI||') adinda '||DECODE(C.USTYAZI_EK_MI,2,' Ek ')||' olarak belge ' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,DORLEZADOC.EBYSDOSYALAR C\r\n                 Where   C.BELGEID=E.ID AND E.EBYSBELGETURID=B.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " eklenmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }

                if (logTipi == 2)
                {
                    // Same pieces as type 1; only the noun before the ending differs, belgesi
                    // instead of olarak belge.
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||'( '||NVL(C.ACIKLAMA,'UstYazi')||'.'||C.UZANTI||') adinda '||DECODE(C.USTYAZI_EK_MI,2,' Ek ')||' belgesi ' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,DORLEZADOC.EBYSDOSYALAR C\r\n                 Where   C.BELGEID=E.ID AND E.EBYSBELGETURID=B.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString()+ " silinmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            // The file-view entry has no NVL, so a NULL ACIKLAMA adds nothing and the brackets
            // hold only the dot and the extension, for example ( .pdf).
            if (logAksiyon == 1001)
            {
                if (logTipi == 1)
                {
                    sqlString = "Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||'( '||C.ACIKLAMA||'.'||C.UZANTI||') Belge bilgisi görüntülenmiştir..' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,DORLEZADOC.EBYSDOSYALAR C\r\n                 Where   C.BELGEID=E.ID AND E.EBYSBELGETURID=B.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }

            // Same SELECT as the 1000 type 1 branch; only the C# ending differs, saying the file
            // was added by scanning.
            if (logAksiyon == 1004)
            {
                if (logTipi == 1)
                {
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||'( '||NVL(C.ACIKLAMA,'UstYazi')||'.'||C.UZANTI||') adinda '||DECODE(C.USTYAZI_EK_MI,2,' Ek ')||' olarak belge ' AS ACIKLAMA\r\n                 FROM   EBYSEVRAK E ,EBYSBELGETUR B ,DORLEZADOC.EBYSDOSYALAR C\r\n                 Where   C.BELGEID=E.ID AND E.EBYSBELGETURID=B.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() + " taranarak eklenmiştir.";
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            // Returns an empty string when no block matched the given action and type.
            return LogAciklama;

        }
        /// <summary>
        /// Reader for BelgeTasimaKayit. Like the others, it clears belgeID first, so an unmatched
        /// pair returns an empty string with belgeID 0.
        /// </summary>
        public static string LogBelgeTasimaIcinIDOku(int logTipi, long logAksiyon, long TabloId, long YeniTasinacakID)
        {
            string sqlString = "";
            string LogAciklama = "";
            belgeID = 0;
            #region Evrak Klasör Taşıma------
            if (logAksiyon == 251)
            {
                if (logTipi == 1)
                {
                    // D is the location the EBYSEVRAKARSIV link row points at when this runs, and
                    // the scalar subquery names the YeniTasinacakID location. If the link row
                    // already points at the new location, both names are the same. An id with no
                    // matching location gives an empty destination name.
                    sqlString = " Select  E.ID AS BELGEID,E.ID||' id’li '||FN_EBYSEVRAKLOG(E.ID)||' '||B.ADI||' '||D.ADI||' Klasöründen '||(SELECT ADI FROM EBYSARSIVKONUM WHERE ID=" + YeniTasinacakID.ToString() + ")||' Klasörüne taşınmıştır. Taşıma Açıklaması :'||C.TASIMAACIKLAMA AS ACIKLAMA";
                    // TabloId is the link row id, and its TASIMAACIKLAMA is appended to the text.
                    // A link row whose document, type or location is missing returns no row and
                    // makes Rows[0] throw.
                    sqlString = sqlString + "  FROM   EBYSEVRAK E ,EBYSBELGETUR B ,EBYSEVRAKARSIV C,EBYSARSIVKONUM D\r\n                    Where   C.EBYSEVRAKID=E.ID AND E.EBYSBELGETURID=B.ID AND C.EBYSARSIVKONUMID=D.ID AND C.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString() ;
                    // belgeID takes the moved document's id for BelgeTasimaKayit's BELGEID column.
                    belgeID = ObjeDonustur.KentLong(Tbl.Rows[0]["BELGEID"]);
                }
            }
            #endregion
            // Empty unless action 251 with type 1 matched.
            return LogAciklama;

        }
        /// <summary>
        /// Reader for ArsivKonumTasimaKayit. It resets belgeID like the other readers, but its
        /// caller never writes BELGEID.
        /// </summary>
        public static string LogArsivKonumTasimaIcinIDOku(int logTipi, long logAksiyon, long TabloId, long YeniTasinacakID, long EskiTasinacakID)
        {
            string sqlString = "";
            string LogAciklama = "";
            belgeID = 0;
            #region Evrak Konum Taşıma------
            if (logAksiyon == 41)
            {
                if (logTipi == 1)
                {
                    // Inside each scalar subquery, D.SIRA still refers to the outer row D (ID =
                    // TabloId), because the subquery's EBYSARSIVKONUM has no alias D; ADI and TIP
                    // come from the old and new rows. TIP maps 1 to Oda, 2 to Dolap, 3 to Raf and
                    // 4 to Klasör. Example: SIRA 3, old A with TIP 2 and new B with TIP 3 give (3)
                    // A Dolap ----->  (3) B Raf.
                    sqlString = " Select  (SELECT  '('||D.SIRA||') '||ADI||' '||DECODE(TIP,1,'Oda',2,'Dolap',3,'Raf',4,'Klasör') FROM EBYSARSIVKONUM WHERE ID=" + EskiTasinacakID.ToString() + ")||' ----->  '||(SELECT  '('||D.SIRA||') '||ADI||' '||DECODE(TIP,1,'Oda',2,'Dolap',3,'Raf',4,'Klasör') FROM EBYSARSIVKONUM WHERE ID=" + YeniTasinacakID.ToString() + ")||'  taşınmıştır. Taşıma Açıklaması :'||D.TASIMAACIKLAMA AS ACIKLAMA";
                    // TabloId is the location being moved, and its own TASIMAACIKLAMA ends the
                    // sentence. If no location has that id, the query returns no row and Rows[0]
                    // throws.
                    sqlString = sqlString + "  FROM  EBYSARSIVKONUM D\r\n                    Where  D.ID=" + TabloId.ToString();
                    DataTable Tbl = VtIslem.ExecuteReader(sqlString);
                    // Only the text is read here; there is no BELGEID column in this query and
                    // belgeID stays 0.
                    LogAciklama = Tbl.Rows[0]["ACIKLAMA"].ToString();
                }
            }
            #endregion
            // Empty unless action 41 with type 1 matched.
            return LogAciklama;

        }

        #endregion

    }
}

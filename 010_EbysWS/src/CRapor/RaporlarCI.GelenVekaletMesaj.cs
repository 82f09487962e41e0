using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CInterface;
using System.Data;

namespace Ebys.WS.CRapor
{
    /// <summary>
    /// Report codes that Raporlar takes in paramRaporGetir.
    /// </summary>
    public enum EbysRaporlariniGetir
    {
        ENUM_RAPOR_GEL_GID_DEF = 1,
        ENUM_RAPOR_KISI_ARSNDEK_EVR = 2,
        ENUM_RAPOR_BIRIM_ARSNDEK_EVR = 3,
        ENUM_RAPOR_BIRIM_ARS_TASN = 4
    }

    /// <summary>
    /// The menu queues of incoming documents, proxies and messages. As with the other queues, the
    /// menu method adds a table of document (or record) IDs under the queue's name, and the BILGI
    /// method returns the detail rows of the same queue.
    /// </summary>
    public partial class RaporlarCI
    {
        /// <summary>
        /// Detail columns shared by the document queues below.
        /// </summary>
        private const string EvrakBilgiKolonlari = @" SELECT '' as SEC,E.*,
            DECODE(E.GELISTIPI,1,'Elden',2,'Kargo-Kurye',3,'Normal Posta',4,'E-Posta',5,'Faks',6,'KEP',7,'İadeli taahhütlü posta',8,'Taahhütlü posta',9,'Aps') AS GELISTIPIADI,
            DECODE(E.ACILIYET,1,'Normal',2,'İvedi',3,'Çok İvedi',4,'Günlüdür',5,'İvedi ve Günlüdür') AS ACILIYETADI,
            DECODE(E.GIZLILIK,1,'Tasnif Dışı(Normal)',2,'Hizmete Özel',3,'Özel',4,'Gizli',5,'Çok Gizli',6,'Kişiye Özel') AS GIZLILIKADI,
            (SELECT ADI FROM SERVISKULLANICI WHERE ID=E.ILKKAYITKULLANICIID) AS OLUSTURAN";

        private static DataTable Sorgula(string sql, string tabloAdi)
        {
            DataTable dt = VtIslem.ExecuteReader(sql);
            dt.TableName = tabloAdi;
            return dt;
        }

        #region Gelen İşlemi Devam Eden
        /// <summary>
        /// Incoming documents routed to this unit and accepted (DURUMU 1) whose routing is not yet
        /// closed (KAPAMA 0).
        /// </summary>
        private static string GelenIslemiDevamEdeneSql(EbysSorguKriteri gelenDegiskenler, string kolonlar)
        {
            return kolonlar + @"
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H
            WHERE E.EVRAKTIPI=1 AND NVL(E.IPTAL,0)=0 AND E.ID=H.EBYSEVRAKID
            AND NVL(H.DURUMU,0)=1 AND NVL(H.KAPAMA,0)=0 AND NVL(H.GEREGIBILGI,0)<3
            AND H.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
        }

        private static void GelenIslemiDevamEdene(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(GelenIslemiDevamEdeneSql(gelenDegiskenler, " SELECT E.ID"), "GELEN_ISLEMI_DEVAM_EDEN"));
        }

        private static DataTable GelenIslemiDevamEdeneBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            return Sorgula(GelenIslemiDevamEdeneSql(gelenDegiskenler, EvrakBilgiKolonlari), "GELEN_ISLEMI_DEVAM_EDEN");
        }
        #endregion

        #region Gelen Numara Almayan
        /// <summary>
        /// Incoming documents registered by this unit that have no number (SAYI) yet.
        /// </summary>
        private static string GelenNumaraAlmayanSql(EbysSorguKriteri gelenDegiskenler, string kolonlar)
        {
            return kolonlar + @"
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI=1 AND NVL(E.IPTAL,0)=0 AND NVL(E.SAYI,0)=0
            AND E.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
        }

        private static void GelenNumaraAlmayan(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(GelenNumaraAlmayanSql(gelenDegiskenler, " SELECT E.ID"), "GELEN_NUMARA_ALMAYAN"));
        }

        private static DataTable GelenNumaraAlmayanBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            return Sorgula(GelenNumaraAlmayanSql(gelenDegiskenler, EvrakBilgiKolonlari), "GELEN_NUMARA_ALMAYAN");
        }
        #endregion

        #region Gelen Havale Edilmeyen
        /// <summary>
        /// Numbered incoming documents registered by this unit (the writing office) that have not
        /// been routed to any unit or person.
        /// </summary>
        private static string GelenHavaleEdilmeyenSql(EbysSorguKriteri gelenDegiskenler, string kolonlar)
        {
            return kolonlar + @"
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI=1 AND NVL(E.IPTAL,0)=0 AND E.SAYI>0
            AND NOT EXISTS(SELECT H.ID FROM EBYSEVRAKHAVALEBIRIM H WHERE H.EBYSEVRAKID=E.ID)
            AND NOT EXISTS(SELECT Z.ID FROM EBYSEVRAKZIMMETPERSONEL Z WHERE Z.EBYSEVRAKID=E.ID)
            AND E.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
        }

        private static void GelenHavaleEdilmeyen(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(GelenHavaleEdilmeyenSql(gelenDegiskenler, " SELECT E.ID"), "GELEN_HAVALE_EDILMEYEN"));
        }

        private static DataTable GelenHavaleEdilmeyenBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            return Sorgula(GelenHavaleEdilmeyenSql(gelenDegiskenler, EvrakBilgiKolonlari), "GELEN_HAVALE_EDILMEYEN");
        }
        #endregion

        #region Gelen Havale İade
        /// <summary>
        /// Incoming documents this unit routed that the receiving unit returned (DURUMU 2) and that
        /// were not hidden (IADEGIZLE 1).
        /// </summary>
        private static string GelenHavaleIadeSql(EbysSorguKriteri gelenDegiskenler, string kolonlar)
        {
            return kolonlar + @"
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H
            WHERE E.EVRAKTIPI=1 AND NVL(E.IPTAL,0)=0 AND E.ID=H.EBYSEVRAKID
            AND NVL(H.DURUMU,0)=2 AND NVL(H.IADEGIZLE,0)!=1
            AND H.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
        }

        private static void GelenHavaleIade(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(GelenHavaleIadeSql(gelenDegiskenler, " SELECT E.ID"), "GELEN_HAVALE_IADE"));
        }

        private static DataTable GelenHavaleIadeBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            return Sorgula(GelenHavaleIadeSql(gelenDegiskenler, EvrakBilgiKolonlari + ",H.ID AS HAVALEID,H.IADEACIKLAMASI"), "GELEN_HAVALE_IADE");
        }
        #endregion

        #region Gelen Havale Kabul Bekleyen
        /// <summary>
        /// Detail rows of GelenHavaleKabulBekleyen: routings this unit sent that the receiving unit
        /// has not yet accepted.
        /// </summary>
        private static DataTable GelenHavaleKabulBekleyenBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            string sql = EvrakBilgiKolonlari + @",H.ID AS HAVALEID,H.HAVALETARIHI,H.HAVALESAAT,B.ADI AS HAVALEEDILENBIRIM
            FROM EBYSEVRAK E,EBYSEVRAKHAVALEBIRIM H,EBYSBIRIM B
            WHERE E.EVRAKTIPI=1 AND NVL(E.IPTAL,0)=0
            AND H.EBYSBIRIMID=B.ID
            AND E.ID=H.EBYSEVRAKID  AND NVL(H.DURUMU,0)=0 AND  NVL(H.GONDER,0)=1 AND NVL(H.GEREGIBILGI,0)<3
            AND H.HAVALEEDENBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
            return Sorgula(sql, "HAVALE_KABUL_BEKLEYEN");
        }
        #endregion

        #region Arşive Kaldırılmayanlar
        /// <summary>
        /// Numbered documents of this unit, incoming (EVRAKTIPI 1) or outgoing (2), that have no
        /// archive record (EBYSEVRAKARSIV) in this unit yet.
        /// </summary>
        private static string ArsivKaldirSql(EbysSorguKriteri gelenDegiskenler, string kolonlar, int evrakTipi)
        {
            return kolonlar + @"
            FROM EBYSEVRAK E
            WHERE E.EVRAKTIPI=" + SqlVtIslem.SqlKolonEkle(evrakTipi) + @" AND NVL(E.IPTAL,0)=0 AND E.SAYI>0
            AND NOT EXISTS(SELECT A.ID FROM EBYSEVRAKARSIV A WHERE A.EBYSEVRAKID=E.ID AND A.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID) + @")
            AND E.EBYSBIRIMID=" + SqlVtIslem.SqlKolonEkle(gelenDegiskenler.PersonelBirimID);
        }

        private static void GelenArsivKaldir(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(ArsivKaldirSql(gelenDegiskenler, " SELECT E.ID", 1), "GELEN_ARSIV_KALDIR"));
        }

        private static DataTable GelenArsivKaldirBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            return Sorgula(ArsivKaldirSql(gelenDegiskenler, EvrakBilgiKolonlari, 1), "GELEN_ARSIV_KALDIR");
        }

        private static void GidenArsivKaldir(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(ArsivKaldirSql(gelenDegiskenler, " SELECT E.ID", 2), "GIDEN_ARSIV_KALDIR"));
        }

        private static DataTable GidenArsivKaldirBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            return Sorgula(ArsivKaldirSql(gelenDegiskenler, EvrakBilgiKolonlari, 2), "GIDEN_ARSIV_KALDIR");
        }
        #endregion

        #region Vekalet
        /// <summary>
        /// Proxies in force today that this person gave (VekaletKontrol) or holds (VekaletAlan).
        /// </summary>
        private static string VekaletSql(string kolon, long personelId)
        {
            return @" SELECT V.ID
            FROM EBYSVEKALET V
            WHERE V.IPTALTARIHI IS NULL
            AND TRUNC(V.BASLAMATARIHI)<=TRUNC(SYSDATE)
            AND TRUNC(V.BITISTARIHI)>=TRUNC(SYSDATE)
            AND V." + kolon + "=" + SqlVtIslem.SqlKolonEkle(personelId);
        }

        private static void VekaletKontrol(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(VekaletSql("VERENPERSONELID", gelenDegiskenler.PersonelID), "VEKALET_KONTROL"));
        }

        private static void VekaletAlan(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(VekaletSql("ALANPERSONELID", gelenDegiskenler.PersonelID), "VEKALET_ALAN"));
        }
        #endregion

        #region Mesaj
        /// <summary>
        /// Unseen messages (GORULDU 0) sent to this person (GelenMesaj) or sent by this person and
        /// not yet seen by the receiver (GidenBekleyenMesaj).
        /// </summary>
        private static string MesajSql(string kolon, long personelId, string kolonlar)
        {
            return kolonlar + @"
            FROM EBYSMESAJ M
            WHERE NVL(M.GORULDU,0)=0
            AND M." + kolon + "=" + SqlVtIslem.SqlKolonEkle(personelId);
        }

        private static void GelenMesaj(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(MesajSql("EBYSPERSONELID", gelenDegiskenler.PersonelID, " SELECT M.ID"), "GELEN_MESAJ"));
        }

        private static void GidenBekleyenMesaj(EbysSorguKriteri gelenDegiskenler, DataSet gridListe)
        {
            gridListe.Tables.Add(Sorgula(MesajSql("GONDERENPERSONELID", gelenDegiskenler.PersonelID, " SELECT M.ID"), "GIDEN_BEKLEYEN_MESAJ"));
        }

        private static DataTable GidenBekleyenMesajBILGI(EbysSorguKriteri gelenDegiskenler)
        {
            return Sorgula(MesajSql("GONDERENPERSONELID", gelenDegiskenler.PersonelID,
                " SELECT M.*,(SELECT P.ADI||' '||P.SOYADI FROM EBYSPERSONEL P WHERE P.ID=M.EBYSPERSONELID) AS ALICI"), "GIDEN_BEKLEYEN_MESAJ");
        }
        #endregion
    }
}

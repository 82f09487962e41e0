/*
 * Manages tapu buy and sell records tied to tax registrations. Saves go through
 * EmlakTapuAlisSatisCI.TapuSatisAlisKayit, and the read views are built with SQL strings run
 * through VtIslem. BeyanListe returns three tables in Data: unlinked sale rows filtered by party
 * type, with counterpart columns filled in; beyans of the registration that no sale row
 * references; and the registration's name row. Kayit links one existing record to a beyan by
 * saving it together with the client's list. SicilKoduDegitirme moves every row of one tapu to
 * another registration code with a direct UPDATE.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ServiceModel;
using System.Transactions;
using Emlak.Lib.CInterface;
using Emlak.Lib.CLib;
using Emlak.WS.CIslem;
using BireyKurum.WS.CIslem;
using BelmeRo.WS.CIslem;
using TakbisV1.WS.CIslem;
using Kent.Common;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace Emlak.WS.EmlakServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "DORLEZA")]
    public class EmlakTapuAlisSatisSV : IEmlakTapuAlisSatisSV
    {
        //Guncelleme
        public EmlakTapuAlisSatisType Guncelleme(EmlakTapuAlisSatisType pType)
        {
            EmlakTapuAlisSatisType TipDon = new EmlakTapuAlisSatisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The request's whole EmlakTapuSatisListe is saved in one call, and an empty reply
            // object is returned.
            new EmlakTapuAlisSatisCI().TapuSatisAlisKayit(pType.EmlakTapuSatisListe, pType.ServisKontrol);

            return TipDon;
        }

        public EmlakTapuAlisSatisType DataListe(EmlakTapuAlisSatisType pType)
        {
            EmlakTapuAlisSatisType TipDon = new EmlakTapuAlisSatisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new DataTable();
            // Rows are chosen by turu and by the start and end yevmiye dates.
            dt = new EmlakTapuAlisSatisCI().DataListe(pType.turu, pType.BslYevmiyeTarih, pType.BtsYevmiyeTarih);
            TipDon.Data.Tables.Add(dt);

            return TipDon;
        }

        public EmlakTapuAlisSatisType BeyanListe(EmlakTapuAlisSatisType pType)
        {
            EmlakTapuAlisSatisType TipDon = new EmlakTapuAlisSatisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new DataTable();
            // The names read for this turu become the list of allowed TARAFTIPI values for the
            // main query below.
            var komut = "SELECT ADI FROM EMLAKTAPUTARIFTIPI WHERE TURU=" + ObjeDonustur.KentInt(pType.turu);
            string AliciTurler = "";
            dt = VtIslem.ExecuteReader(komut);
            foreach (DataRow drR in dt.Rows)
            {
                // This builds a comma-separated list in which each ADI is formatted by
                // SqlKolonEkle. The first name gets no leading comma, so two names A and B give
                // SqlKolonEkle(A) + "," + SqlKolonEkle(B).
                if (AliciTurler.Length == 0)
                    AliciTurler = SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbString(drR["ADI"]));
                else
                    AliciTurler = AliciTurler + "," + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbString(drR["ADI"]));
            }
            // The CTE keeps rows with ID above zero and no BVKBEYANID, meaning sale rows not yet
            // tied to a beyan. It also adds a constant SEC column of 0, and the outer select
            // filters on the request's sicil code.
            komut = "WITH tablo AS (SELECT  0 SEC,T.SICILKODU,T.ID, T.TASINMAZID, T.HISSEID, T.YEVMIYETARIH, T.MAHALLEID, T.MAHALLEADI, T.TASINMAZBILGISI," + Environment.NewLine +
                 "                        T.TASINMAZYUZOLCUMU, T.TASINMAZCINS, T.TASINMAZCINSSABLONID,  " + Environment.NewLine +
                 "   T.TASINMAZCINSSABLONADI, T.ISLEMID, T.ISLEMTANIMID, " + Environment.NewLine +
                 "                        T.ISLEMADI, T.YEVMIYENO,   T.HISSEPAY, T.HISSEPAYDA, T.DEVIRHISSE,  T.ISLEMPAY, T.ISLEMPAYDA, T.TARAFTIPI,  " + Environment.NewLine +
                 "  T.ISLEMTARAFBILGISI, T.MALIKTIP, T.MALIKID, " + Environment.NewLine +
                 "                        T.TCKIMLIKNO, T.VERGINO, T.ADI, T.SOYADI, T.BABAADI, T.ANAADI,   T.ADRESBILGISI, T.ISLEMHARCID,  T.MATRAHDEGER, T.TAHSILEDILENTUTAR, T.ISLEMZEMINHISSEID, " + Environment.NewLine +
                 "                        T.KAYNAKISLEMZEMINHISSEID, T.TAPUID, T.BVKBEYANID FROM BVKEMLAKTAPUALISSATIS T" + Environment.NewLine +
                 "                          WHERE T.ID>0 AND  T.BVKBEYANID IS NULL ) " + Environment.NewLine +
                 "                         SELECT * FROM  tablo WHERE SICILKODU= " + SqlVtIslem.SqlKolonEkle(pType.sicilKodu);
            // Both date bounds are inclusive: >= start and <= end.
            komut = komut + "  AND YEVMIYETARIH >=" + SqlVtIslem.SqlKolonEkle(pType.BslYevmiyeTarih);
            komut = komut + "  AND YEVMIYETARIH <=" + SqlVtIslem.SqlKolonEkle(pType.BtsYevmiyeTarih);
            komut = komut + "  AND TARAFTIPI IN (" + AliciTurler + ")";
            dt = VtIslem.ExecuteReader(komut);
            dt.TableName = "BVKEMLAKTAPUALISSATIS";
            // These empty columns are added after the query so the loop below can fill them per
            // row. They remain DBNull when no other row matches.
            dt.Columns.Add("ALANSICILKODU", typeof(long));
            dt.Columns.Add("ALANTCKIMLIKNO", typeof(long));
            dt.Columns.Add("ALANVERGINO", typeof(long));
            dt.Columns.Add("BEYANID", typeof(long));
            dt.Columns.Add("ALANISIM", typeof(string));
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // For each row, this finds other rows with the same YEVMIYENO but a different ID.
                // The query is not limited by registration, date or beyan link.
                komut = "SELECT ID,BVKBEYANID,SICILKODU, TCKIMLIKNO, VERGINO, ADI, SOYADI FROM BVKEMLAKTAPUALISSATIS WHERE ID!=" + ObjeDonustur.KentLong(dt.Rows[j]["ID"]) + " AND YEVMIYENO=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(dt.Rows[j]["YEVMIYENO"]));
                var dt1 = VtIslem.ExecuteReader(komut);
                // Only the first match is copied. Any further rows with the same YEVMIYENO are
                // ignored.
                if (dt1.Rows.Count > 0)
                {
                    dt.Rows[j]["ALANSICILKODU"] = ObjeDonustur.KentDbLong(dt1.Rows[0]["SICILKODU"]);
                    dt.Rows[j]["ALANTCKIMLIKNO"] = ObjeDonustur.KentDbLong(dt1.Rows[0]["TCKIMLIKNO"]);
                    dt.Rows[j]["ALANVERGINO"] = ObjeDonustur.KentDbLong(dt1.Rows[0]["VERGINO"]);
                    dt.Rows[j]["BEYANID"] = ObjeDonustur.KentDbLong(dt1.Rows[0]["BVKBEYANID"]);
                    // ALANISIM joins ADI and SOYADI with a single space.
                    dt.Rows[j]["ALANISIM"] = ObjeDonustur.KentDbString(dt1.Rows[0]["ADI"]) + " " + ObjeDonustur.KentDbString(dt1.Rows[0]["SOYADI"]);
                }
            }
            TipDon.Data.Tables.Add(dt);
            // The second table lists beyans of the registration that no BVKEMLAKTAPUALISSATIS row
            // references, joined to their hesap row for the year from FN_EMLAKBEYANSONYILI. DECODE
            // maps 1 to 'Pasif' and 0 to 'Aktif'. Because the WHERE clause requires BH.BVKBEYANID
            // > 0, beyans without a matching hesap row are dropped despite the LEFT JOIN.
            komut = "SELECT 0 SEC,T.BVKBEYANID SATISBVKBEYANID, FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI,FN_BVKBEYANKAPANMISMI (B.ID) AS BEYANKAPANMISMI ,DECODE(FN_BVKBEYANKAPANMISMI (B.ID),1,'Pasif',0,'Aktif')AS AKTIF, " + Environment.NewLine +
                "                     BH.BVKBEYANID,BB.BAGIMSIZADRESNO,BB.MAHALLEADI ,BB.CSBMADI,BB.BINASITEADI ,BB.BINABLOKADI,BB.BINADISKAPINO,BB.BAGIMSIZICKAPINO,BH.*" + Environment.NewLine +
                "                    FROM BVKBEYAN B  INNER  JOIN V_NUMBAGIMSIZ BB ON B.NUMBAGIMSIZBOLUMID =BB.BAGIMSIZBOLUMID                  " + Environment.NewLine +
                "                    LEFT JOIN   V_EMLAKBEYANHESAP BH ON B.ID=BH.BVKBEYANID AND BH.YILI=FN_EMLAKBEYANSONYILI(B.ID)" + Environment.NewLine +
                "                    LEFT JOIN  BVKEMLAKTAPUALISSATIS T ON B.ID= T.BVKBEYANID" + Environment.NewLine +
                "                    WHERE BH.BVKBEYANID > 0 AND T.BVKBEYANID IS NULL AND BH.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.sicilKodu);
            dt = VtIslem.ExecuteReader(komut);
            dt.TableName = "EMLAKBEYANLAR";
            TipDon.Data.Tables.Add(dt);

            // The third table is the registration's KODU, ADI and SOYADI row, filtered by the same
            // sicil code.
            komut = "SELECT KODU,ADI, SOYADI FROM BVKSICIL  WHERE ID >0  AND KODU=" + SqlVtIslem.SqlKolonEkle(pType.sicilKodu) + "";
            dt = VtIslem.ExecuteReader(komut);
            dt.TableName = "BVKSICIL";
            TipDon.Data.Tables.Add(dt);

            return TipDon;
        }
        //Kayit
        public EmlakTapuAlisSatisType Kayit(EmlakTapuAlisSatisType pType)
        {
            EmlakTapuAlisSatisType TipDon = new EmlakTapuAlisSatisType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The stored record is read by gbID, and only its BeyanId is changed to gbBeyanId.
            EmlakTapuAlisSatisCL pEmlakTapuAlisSatisCL = new EmlakTapuAlisSatisCI().OkuId(pType.gbID);
            pEmlakTapuAlisSatisCL.SetDegisenler(pEmlakTapuAlisSatisCL.BeyanId = pType.gbBeyanId);
            // The changed record is appended to the client's list, so it is saved together with
            // whatever records the client sent.
            pType.EmlakTapuSatisListe.Add(pEmlakTapuAlisSatisCL);
            new EmlakTapuAlisSatisCI().TapuSatisAlisKayit(pType.EmlakTapuSatisListe, pType.ServisKontrol);

            return TipDon;
        }

        public EmlakTapuAlisSatisType SicilKoduDegitirme(EmlakTapuAlisSatisType pType)
        {
            EmlakTapuAlisSatisType TipDon = new EmlakTapuAlisSatisType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string text = "";
            try
            {
                // The UPDATE targets every row with the given TAPUID, which is concatenated into
                // the text. Placeholders {0} to {3} take the new sicil code, the log number, the
                // user Id and the system date from ServisKontrol.
                text = string.Format(@"UPDATE BVKEMLAKTAPUALISSATIS
                                        SET 
                                        SICILKODU = {0},
                                        LOGISLEMNO = {1},
                                        SONKAYITKULLANICIID = {2},
                                        SONKAYITTARIHI = {3}
                                        WHERE TAPUID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.tapuId)), SqlVtIslem.SqlKolonEkle(pType.sicilKodu),
                                                            SqlVtIslem.SqlKolonEkle(logIslemNo),
                                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                VtIslem.ExecuteNonQuery(text);
            }
            catch (OracleException)
            {
                // A bare throw passes Oracle errors to the caller with their original stack trace.
                throw;
            }

            return TipDon;
        }
    }
}

/*
 * Gathers the data for a CTV declaration printout of one taxpayer registry, reading through the
 * shared CI classes and through raw SQL run by VtIslem.ExecuteReader. SicilDoldur fills the
 * criteria object with the general parameters, the province and district those parameters point
 * to, the registry and its file number. GridDoldur lists the registry's declarations. RaporDoldur
 * takes a list of declaration ids and returns one report row per declaration, with installment
 * totals. The methods share no state: the registry code in the criteria object ties the first two
 * together, and RaporDoldur filters on BVKBEYANID, the same column GridDoldur returns.
 */
using Ctv.Lib.CInterface;
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using SabitTanitimlar.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using Numarataj.WS.CIslem;
using BireyKurum.WS.CIslem;

namespace Ctv.WS.CtvServis
{
    /// <summary>
    /// The class holds no fields; every call creates its own CI helpers.
    /// </summary>
    public class CtvBeyanDokumuSV : ICtvBeyanDokumuSV
    {
        /// <summary>
        /// Changes and returns the same criteria object. SicilKodu must already be set, because
        /// both the registry read and the file number query use it as their key.
        /// </summary>
        public BeyanDokumuBilgileri SicilDoldur(BeyanDokumuBilgileri kriter)
        {
            //iletişim parametrelerini alır
            kriter.NumGenelParametre = new NumGenelParametreCI().OkuId(0);

            //il bilgilerini al
            kriter.Il = new NumIlCI().OkuId(kriter.NumGenelParametre.NumIlId);

            //ilçe bilgilerini al
            kriter.Ilce = new NumIlceCI().OkuId(kriter.NumGenelParametre.NumIlceId);

            //Sicil bilgilerini al
            kriter.SicilBilgileri = new BvkSicilCI().OkuKey(kriter.SicilKodu);

            // The file number comes from the registry's file-number row whose BOLUMTIPI is 3,
            // matched through the registry code rather than the registry id.
            string cmd = " SELECT D.DOSYANO FROM BVKSICILDOSYANO D " +
                    " INNER JOIN BVKSICIL S ON D.BVKSICILID = S.ID" +
                    " WHERE D.BOLUMTIPI = 3 AND S.KODU = " + SqlVtIslem.SqlKolonEkle(kriter.SicilKodu);

            DataTable Dt = VtIslem.ExecuteReader(cmd);
            // With no matching row, DosyaNo keeps whatever value the caller passed in; with
            // several rows, only the first one returned is used.
            if (Dt.Rows.Count > 0)
                kriter.DosyaNo = ObjeDonustur.KentDbLong(Dt.Rows[0][0]);

            return kriter;
        }

        public DataTable GridDoldur(BeyanDokumuBilgileri kriter)
        {
            // The section type is not fixed in the query but derived from the CTV declaration
            // type, and the view is filtered by that section.
            GelirBeyanTipleri gelirBeyanTipi = new GelirBeyanTipleri();
            int beyanTipi = gelirBeyanTipi.BeyanTipi_Ctv;
            int bolumTipi = gelirBeyanTipi.GelirBeyanTipiToBolumTipi(beyanTipi);
            // The LEFT JOINs keep declarations that have no CTV detail row, and for those rows the
            // detail columns, B.BVKBEYANID among them, come back null. SECIM is a constant 0
            // column. DURUM turns the result of the closed-check function into text (0 gives
            // AKTIF, 1 gives PASIF, anything else HATALI), while BEYANKAPANMISMI keeps the raw
            // value.
            string cmd = " SELECT V.BEYANSIRA, V.BEYANADRES, B.KULLANIMABASLAMATARIHI, B.MUKELLEFIYETBASLAMATARIHI, " +
                            " (B.GRUP || '/' || B.DERECE) AS GRPDRC, " +
                            " (SELECT F.ADI FROM SBTKULLANIMAMACI F WHERE B.SBTKULLANIMAMACIID=F.ID) KULLANIMAMACI," +
                            " (SELECT F.ADI FROM SBTFAALIYETTURU F WHERE B.SBTFAALIYETTURUID=F.ID) FAALIYETTURU," +
                            " 0 SECIM, B.BVKBEYANID  ,   CASE FN_BVKBEYANKAPANMISMI (V.BVKBEYANID)" +
                            " WHEN 0 THEN 'AKTIF'" +
                            " WHEN 1 THEN 'PASIF'" +
                            " ELSE 'HATALI'" +
                            " END DURUM,FN_BVKBEYANKAPANMISMI (V.BVKBEYANID) BEYANKAPANMISMI" +
                            " FROM V_BVKBEYAN V" +
                            " LEFT JOIN BVKBEYANDETAYCTV B ON V.BVKBEYANID=B.BVKBEYANID" +
                            " LEFT JOIN BVKSICIL S ON V.BVKSICILID=S.ID" +
                            " WHERE V.BOLUMTIPI=" + bolumTipi +
                            " AND V.SICILKODU=" + SqlVtIslem.SqlKolonEkle(kriter.SicilKodu) +
                            " ORDER BY B.BVKBEYANID";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(cmd);
            // The table name tells this table apart from the BEYANBILGILERI table that RaporDoldur
            // returns.
            dt.TableName = "SICILBILGILERI";

            return dt;
        }

        public DataTable RaporDoldur(BeyanDokumuBilgileri kriter, List<long> secili)
        {
            GelirBeyanTipleri gelirBeyanTipi = new GelirBeyanTipleri();
            int beyanTipi = gelirBeyanTipi.BeyanTipi_Ctv;
            int bolumTipi = gelirBeyanTipi.GelirBeyanTipiToBolumTipi(beyanTipi);
            string beyanIdler = "";
            // Builds the IN list text, with a comma before every id except the first: ids 15, 22
            // and 31 give "15,22,31".
            for (int i = 0; i < secili.Count; i++)
            {
                if (i > 0)
                {
                    beyanIdler += ",";
                }
                beyanIdler += ObjeDonustur.KentString(secili[i]);
            }



            // Inner joins drop any listed declaration that lacks an address or a CTV detail row.
            // ROW_NUMBER numbers the rows by declaration sequence. Every tax sum counts only
            // accrual rows of the requested year where TOPLAM minus IPTALTOPLAM is above zero.
            // MATRAH takes the installment 1 base, and falls back to the installment 2 base when
            // the first sums to 0 or has no rows: a first base of 0 and a second of 5000 give
            // 5000. TAKSIT1 and TAKSIT2 are the totals of each installment.
            string cmd = " SELECT ROW_NUMBER() OVER (ORDER BY B.BEYANSIRA) SIRA,B.BEYANSIRA,S.ADI||' '||S.SOYADI  ADI,S.KODU as EMLAKSICIL," +
                                                                        "N.MAHALLEADI,N.CSBMADI CADDESOKAK, (N.DISKAPINO || '-' || N.ICKAPINO) AS KAPIDAIRE," +
                                                                        "(SELECT ADI FROM SBTKULLANIMAMACI  WHERE C.SBTKULLANIMAMACIID=ID) KULLANIMSEKLI,(SELECT F.ADI FROM SBTFAALIYETTURU F WHERE C.SBTFAALIYETTURUID=F.ID) FAALIYETTURU," +
                                                                        "C.MUKELLEFIYETBASLAMATARIHI,C.KULLANIMABASLAMATARIHI,"+
                                                                        "C.OGRENCISAYISI,C.YATAKKAPASITESI,C.KULLANIMALANI,C.KOLTUKSAYISI,C.PERSONELSAYISI," +
                                                                        "(C.GRUP || '/' || C.DERECE) AS GRUPDERECE,B.BVKBEYANID,C.GRUP,C.DERECE,N.ADRESNO," +

                                                                        "CASE WHEN  NVL((SELECT SUM(MATRAH)MATRAH FROM   V_BVKTAHAKKUKDETAY WHERE TOPLAM-IPTALTOPLAM>0 AND BVKBEYANID=B.BVKBEYANID AND VADEYILI=" + SqlVtIslem.SqlKolonEkle(kriter.VergiBilgilerininYili) + " AND TAKSITNO=1),0)=0 THEN" +
                                                                        "   NVL((SELECT SUM(MATRAH)MATRAH FROM   V_BVKTAHAKKUKDETAY WHERE TOPLAM-IPTALTOPLAM>0 AND BVKBEYANID=B.BVKBEYANID AND VADEYILI=" + SqlVtIslem.SqlKolonEkle(kriter.VergiBilgilerininYili) + " AND TAKSITNO=2),0) ELSE" +
                                                                        " NVL((SELECT SUM(MATRAH)MATRAH FROM   V_BVKTAHAKKUKDETAY WHERE TOPLAM-IPTALTOPLAM>0 AND BVKBEYANID=B.BVKBEYANID AND VADEYILI=" + SqlVtIslem.SqlKolonEkle(kriter.VergiBilgilerininYili) + " AND TAKSITNO=1),0) END MATRAH," +
                                                                        "NVL((SELECT SUM(TOPLAM)TOPLAM FROM   V_BVKTAHAKKUKDETAY WHERE TOPLAM-IPTALTOPLAM>0 AND BVKBEYANID=B.BVKBEYANID AND VADEYILI=" + SqlVtIslem.SqlKolonEkle(kriter.VergiBilgilerininYili) + " AND TAKSITNO=1),0)TAKSIT1," +
                                                                        "NVL((SELECT SUM(TOPLAM)TOPLAM FROM   V_BVKTAHAKKUKDETAY WHERE TOPLAM-IPTALTOPLAM>0 AND BVKBEYANID=B.BVKBEYANID AND VADEYILI=" + SqlVtIslem.SqlKolonEkle(kriter.VergiBilgilerininYili) + " AND TAKSITNO=2),0)TAKSIT2" +

                                                                        " FROM V_BVKBEYAN B" +
                                                                        " INNER JOIN V_NUMADRES N ON N.NUMBAGIMSIZBOLUMID=B.NUMBAGIMSIZBOLUMID" +
                                                                        " INNER JOIN BVKBEYANDETAYCTV C ON B.BVKBEYANID=C.BVKBEYANID" +
                                                                        " LEFT JOIN BVKSICIL S ON S.ID=C.BVKEMLAKSICILID" +

                                                                        " WHERE B.BVKBEYANID IN (" + ObjeDonustur.KentString(beyanIdler) + ")";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(cmd);

            // Both columns are added after the query, so they hold no database values; only TOPLAM
            // is filled, by the loop below.
            dt.Columns.Add("TOPLAM", typeof(decimal));
            dt.Columns.Add("TOPLAMTUTAR", typeof(decimal));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each installment value goes through KentDecimal, and the row total is TAKSIT1
                // plus TAKSIT2: 150.00 and 150.00 give 300.00.
                dt.Rows[i]["TOPLAM"] = ((ObjeDonustur.KentDecimal(dt.Rows[i]["TAKSIT2"])) + (ObjeDonustur.KentDecimal(dt.Rows[i]["TAKSIT1"])));
            }

            dt.TableName = "BEYANBILGILERI";
            return dt;
        }
    }
}

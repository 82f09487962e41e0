/*
 * Answers report calls for one sicil code given in BslSicilKodu. It fills in the person's details,
 * counts their Reklam declarations, and returns declaration, reklam, per-reklam amount and total
 * tables. Every query method derives the BOLUMTIPI from the Reklam declaration type and filters by
 * it and by the sicil code. BilgileriTopla calls five of the table methods in turn and collects
 * their results into one DataSet.
 */
using System;
using System.Data;
using System.ServiceModel;
using BelmeRo.WS.Vt;
using SabitTanitimlar.WS.CIslem;

using BelmeRo.WS.CIslem;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CVt;
using BireyKurum.Lib.CLib;
using Kent.Common;
using Reklam.WS.CIslem;
using BireyKurum.WS.CIslem;
using Numarataj.WS.CIslem;

namespace Reklam.WS.ReklamServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall,
    ConcurrencyMode = ConcurrencyMode.Multiple,
      IncludeExceptionDetailInFaults = true)]
    public class ReklamRapSicilReklamBilgileriSV : Reklam.Lib.CInterface.IReklamRapSicilReklamBilgileriSV
    {
        public Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri SicilDoldur(Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri kriter)
        {
            // The sicil is read by its key, and its fields are copied onto the same kriter object
            // that is returned, so the caller gets its criteria back enriched.
            BvkSicilCL bvksicil = new BvkSicilCI().OkuKey(kriter.BslSicilKodu);
            kriter.SicilAd = bvksicil.Adi;
            kriter.SicilSoyad = bvksicil.Soyadi;
            kriter.SicilTc = bvksicil.TcKimlikNo;
            kriter.SicilVergiNo = bvksicil.VergiNo;
            kriter.SicilAdres = bvksicil.DuzAdres;
            return kriter;
        }
        public DataTable BeyanBilgileriDoldur(Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri kriter)
        {
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            Int32 pbeyantipi = gelirBeyanTipleri.BeyanTipi_Reklam;
            // The BOLUMTIPI used in the SQL is derived, not passed in. It is whatever
            // GelirBeyanTipiToBolumTipi maps BeyanTipi_Reklam to, and it is concatenated into the
            // query as a number.
            Int32 pbolumtipi = gelirBeyanTipleri.GelirBeyanTipiToBolumTipi(pbeyantipi);

            // Declarations are joined to NUMBAGIMSIZBOLUM through NUMBAGIMSIZBOLUMID. A GROUP BY
            // over every selected column collapses repeated rows, so each distinct combination
            // appears once, ordered by ADRESNO and then BEYANSIRA.
            string Strsql = @"SELECT V.BEYANSIRA,V.BEYANADRES,V.BEYANTARIHI,N.PASIFLESMETARIHI,N.ADRESNO,N.KPSKODU
            FROM V_BVKBEYAN V, NUMBAGIMSIZBOLUM N 
            WHERE V.NUMBAGIMSIZBOLUMID=N.ID
            AND V.BOLUMTIPI=" + pbolumtipi + @" 
            AND V.SICILKODU=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu) + @"
            GROUP BY V.BEYANSIRA,V.BEYANADRES,V.BEYANTARIHI,N.PASIFLESMETARIHI,N.ADRESNO,N.KPSKODU
            ORDER BY N.ADRESNO,V.BEYANSIRA";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(Strsql);
            dt.TableName = "BEYANBILGILERI";
            return dt;
        
        
        }

        public DataTable ReklamBilgileriDoldur(Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri kriter)
        {
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            Int32 pbeyantipi = gelirBeyanTipleri.BeyanTipi_Reklam;
            Int32 pbolumtipi = gelirBeyanTipleri.GelirBeyanTipiToBolumTipi(pbeyantipi);
            // Here too the GROUP BY lists every selected column, so it returns distinct rows.
            // REKLAMID is selected so that the amount tables can be related back to each reklam
            // row.
            string Strsql = @"SELECT R.ADRESNO,R.REKLAMSIRA ,R.VERGIADI,R.FIYATGRUBUADI,R.EBAT1,R.EBAT2,R.TOPLAMALAN,R.YON,R.ADET,R.REKLAMID
                            FROM V_REKLAMBEYANDAKIREKLAMLAR R,V_BVKBEYAN B 
                            WHERE B.BOLUMTIPI=" + pbolumtipi + @" 
                            AND R.SICILKODU=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu) + @"
                            GROUP BY R.ADRESNO,R.REKLAMSIRA ,R.VERGIADI,R.FIYATGRUBUADI,R.EBAT1,R.EBAT2,R.TOPLAMALAN,R.YON,R.ADET,R.REKLAMID
                            ORDER BY R.REKLAMSIRA";



            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(Strsql);
            dt.TableName = "REKLAMBILGILERI";
            return dt;

        }
        public DataTable TahakkukTahsilatIptalBakiyeDoldur(Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri kriter)
        {
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            Int32 pbeyantipi = gelirBeyanTipleri.BeyanTipi_Reklam;
            Int32 pbolumtipi = gelirBeyanTipleri.GelirBeyanTipiToBolumTipi(pbeyantipi);
            // A tahakkuk detail is matched to a reklam row by BVKBEYANID and by BEYANALTSIRA equal
            // to REKLAMSIRA. Rows are ordered by REKLAMID so that all lines of one reklam are
            // adjacent.
            string Strsql = @"SELECT T.TAHAKKUKTARIHI,T.TAHAKKUKNO,T.VADETARIHI,T.TOPLAM,T.IPTALTOPLAM,T.TAHSILATTOPLAM,R.REKLAMID
                            FROM V_REKLAMBEYANDAKIREKLAMLAR R, V_BVKTAHAKKUKTAHSILATDETAY T
                            WHERE R.BVKBEYANID=T.BVKBEYANID AND R.REKLAMSIRA=T.BEYANALTSIRA
                            AND T.BOLUMTIPI=" + pbolumtipi + @" 
                            AND T.SICILKODU=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu) + @"
                            GROUP BY T.TAHAKKUKTARIHI,T.TAHAKKUKNO,T.VADETARIHI,T.TOPLAM,T.IPTALTOPLAM,T.TAHSILATTOPLAM,R.REKLAMID
                            ORDER BY R.REKLAMID";


            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(Strsql);
            dt.TableName = "TAHKTAHIPTBAKBILGILERI";
            return dt;

        }
        public Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri SicilKontrol(Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri kriter)
        {
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            Int32 pbeyantipi = gelirBeyanTipleri.BeyanTipi_Reklam;
            Int32 pbolumtipi = gelirBeyanTipleri.GelirBeyanTipiToBolumTipi(pbeyantipi);

            string Strsql = @"SELECT COUNT(*) FROM V_BVKBEYAN
                           WHERE BOLUMTIPI=" + pbolumtipi + @" 
                           AND SICILKODU=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            // The COUNT is converted with KentInt and stored in SicilKarsilastirma. A value of 0
            // means the sicil has no declaration of the Reklam BOLUMTIPI.
            int s = Kent.Common.ObjeDonustur.KentInt(VtIslem.ExecuteScalar(Strsql));
            kriter.SicilKarsilastirma = s;
            return kriter;
        }

        /// <summary>
        /// The five tables are added in a fixed order. Each method gives its table a different
        /// name, which matters because a DataSet does not accept two tables with the same name.
        /// </summary>
        public DataSet BilgileriTopla(Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri kriter)
        { 
            DataSet dst=new DataSet();
            DataTable dt1 = BeyanBilgileriDoldur(kriter);
            DataTable dt2 = ReklamBilgileriDoldur(kriter);
            DataTable dt3 = TahakkukTahsilatIptalBakiyeDoldur(kriter);
            DataTable dt4 = ReklamaGoreGenelToplamDoldur(kriter);
            DataTable dt5 = GenelToplam(kriter);
           

            dst.Tables.Add(dt1);
            dst.Tables.Add(dt2);
            dst.Tables.Add(dt3);
            dst.Tables.Add(dt4);
            dst.Tables.Add(dt5);
           

            return dst;
        }
        public DataTable ReklamaGoreGenelToplamDoldur(Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri kriter)
        {
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            Int32 pbeyantipi = gelirBeyanTipleri.BeyanTipi_Reklam;
            Int32 pbolumtipi = gelirBeyanTipleri.GelirBeyanTipiToBolumTipi(pbeyantipi);
            // This uses the same join as the detail query, summed per REKLAMID, so it gives one
            // total row per reklam that has matching detail rows.
            string Strsql = @"SELECT SUM(T.TOPLAM) tahakkuktoplami,SUM(T.IPTALTOPLAM) iptaltoplami,SUM(T.TAHSILATTOPLAM) tahsilattoplami,R.REKLAMID
                            FROM V_REKLAMBEYANDAKIREKLAMLAR R,  V_BVKTAHAKKUKTAHSILATDETAY T 
                            WHERE R.BVKBEYANID=T.BVKBEYANID AND R.REKLAMSIRA=T.BEYANALTSIRA
                            AND T.BOLUMTIPI=" + pbolumtipi + @"  
                            AND T.SICILKODU=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu) + @"
                            GROUP BY R.REKLAMID";  
      

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(Strsql);
            dt.TableName = "TAHKTAHIPTBAKGENELTOPLAMBILGILERI";
            return dt;

        }

        public string SicilGetir(Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri kriter)
        {
            // The full name is built in SQL by joining ADI and SOYADI with one space, so "ALI" and
            // "CAN" give "ALI CAN".
            string strsql = "SELECT ADI||' '||SOYADI FROM BVKSICIL WHERE KODU=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);
            string sicilad = ObjeDonustur.KentString(VtIslem.ExecuteScalar(strsql));
            return sicilad;
        }
        public DataTable GenelToplam(Reklam.Lib.CInterface.SicilReklamBilgileriSorguKriteri kriter)
        { 
            GelirBeyanTipleri gelirBeyanTipleri = new GelirBeyanTipleri();
            Int32 pbeyantipi = gelirBeyanTipleri.BeyanTipi_Reklam;
            Int32 pbolumtipi = gelirBeyanTipleri.GelirBeyanTipiToBolumTipi(pbeyantipi);
            // EXISTS counts each detail row at most once even when its declaration has several
            // reklam rows. A join would repeat it instead: a row of 100 under three reklam rows
            // would add 300, while EXISTS adds 100.
            string Strsql = @"SELECT SUM(T.TOPLAM) TAHAKKUKTOPLAMI,SUM(T.IPTALTOPLAM) IPTALTOPLAMI,SUM(T.TAHSILATTOPLAM) TAHSILATTOPLAMI
                            FROM V_BVKTAHAKKUKTAHSILATDETAY T
                            WHERE EXISTS (SELECT 1 FROM V_REKLAMBEYANDAKIREKLAMLAR R WHERE R.BVKBEYANID=T.BVKBEYANID)
                            AND T.BOLUMTIPI=" + pbolumtipi + @"
                            AND T.SICILKODU=" + SqlVtIslem.SqlKolonEkle(kriter.BslSicilKodu);

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(Strsql);
            dt.TableName = "GENELTOPLAMBILGILERI";
            return dt;
        }
        
    }
}

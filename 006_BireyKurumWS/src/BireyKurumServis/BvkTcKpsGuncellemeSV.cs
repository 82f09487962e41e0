/*
 * Serves a registry update screen. TcOlayanGecerliSiciler lists candidate registry records,
 * SicilOkuKey and SicilKayit read and save one record by code, and IlceOkukskey and AdresNoOku
 * resolve district and address data. Every method except AdresNoOku first runs
 * ServisIstekIslemCI.IstekKontrol on the request.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CIslem;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using System.Data;
using System.Security.Cryptography.X509Certificates;



namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkTcKpsGuncellemeSV : IBvkTcKpsGuncellemeSV
    {
        public TcKpsGuncellemeType TcOlayanGecerliSiciler(TcKpsGuncellemeType pType)
        {
            TcKpsGuncellemeType dondur = new TcKpsGuncellemeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Candidates have KODU above 0, MUKELLEFTIPI 1, an 11-character TCKIMLIKNO for which
            // FN_TCNODOGRUMU returns 1, and either no KPSBILGILERIGUNCELLENDI flag or a
            // SONKAYITTARIHI at least Gun days old. With Gun 30, a record last saved 45 days ago
            // qualifies. SEC and TCKONTROL start as 0 on every row.
            string sql = @"WITH T AS (SELECT  ROW_NUMBER() OVER(ORDER BY S.KODU) SIRA, S.KODU, S.TCKIMLIKNO, S.ADI, S.SOYADI, S.BABAADI, S.ANAADI,S.DOGUMTARIHI ,S.OLUMDURUMU FROM BVKSICIL S
                       WHERE  S.KODU > 0 AND S.MUKELLEFTIPI = 1  AND FN_TCNODOGRUMU(S.TCKIMLIKNO) = 1 AND 
                       ((NVL(S.KPSBILGILERIGUNCELLENDI, 0) = 0) OR  TO_DATE (SONKAYITTARIHI , 'dd.MM.yyyy' )<=TO_DATE (SYSDATE-" + pType.Gun.ToString() + @" , 'dd.MM.yyyy' )))
                       SELECT 0 SEC,0 TCKONTROL,T.* FROM T WHERE  length(TCKIMLIKNO)=11 ";

            //CEKILECEK  KİSİ SAYISI KONTROL EDİLİR
            if (pType.KisiSayisi > 0)
            {
                // A KisiSayisi of 0 or less adds no cap and returns every matching row.
                sql = sql + " AND ROWNUM<=" + SqlVtIslem.SqlKolonEkle(pType.KisiSayisi);
            }

            if (pType.BslSicilKodu > 0)
                sql = sql + " AND T.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);

            if (pType.BtsSicilKodu > 0)
                sql = sql + " AND T.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
                // This check is not governed by the BtsSicilKodu test above, which has no braces.
                // OlumDurumu 1 keeps rows with OLUMDURUMU 0, 2 keeps rows with 1, and any other
                // value applies neither filter.
                if (pType.OlumDurumu == 1)
                    sql += " AND T.OLUMDURUMU =0 ";

            if (pType.OlumDurumu == 2)
                sql += " AND T.OLUMDURUMU =1 ";

            sql += " ORDER BY KODU";


            DataTable dt2 = VtIslem.ExecuteReader(sql);
            dt2.TableName = "TCOLMAYANGECERLISICILLER";
            dondur.Data.Tables.Add(dt2);
            return dondur;
        }

        public TcKpsGuncellemeType SicilOkuKey(TcKpsGuncellemeType pType)
        {
            TcKpsGuncellemeType dondur = new TcKpsGuncellemeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            dondur.Sicil = new BvkSicilCI().OkuKey(pType.Kodu);

            return dondur;
        }


        public TcKpsGuncellemeType SicilKayit(TcKpsGuncellemeType pType)
        {
            TcKpsGuncellemeType dondur = new TcKpsGuncellemeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // A record without a positive code is not saved; the response comes back with
            // IslemSonuc true, the message set and Sicil left unset.
            if(pType.Sicil.Kodu <= 0)
            {
                dondur.IslemSonuc = true;
                dondur.IslemSonucAciklama = "Sicil Kodu tanımlı değil";
                return dondur;
            }
            dondur.Sicil = new BvkSicilCI().Kayit(pType.Sicil, pType.ServisKontrol);

            return dondur;
        }

        public NumIlceType IlceOkukskey(NumIlceType pType)
        {      
            NumIlceType dondur = new NumIlceType();
     
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            dondur.İlceBilgi = new NumIlceCI().il_il_ulke_OkuKey(pType.aramaKpsKodu, pType.aramaAdi);

            return dondur;
        }

        public NumBagimsizBolumCL AdresNoOku(long paramAdresNo)
        {
            NumBagimsizBolumCL dondur = new NumBagimsizBolumCL();

            dondur = new NumBagimsizBolumCI().AdresNoOku(paramAdresNo);

            return dondur;
        }
    }
}

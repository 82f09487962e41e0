/*
 * Serves the kasa teminat service: reference lists, single-record reads, save, cancel,
 * previous/next navigation and a filtered list. Every method builds a fresh response object and
 * runs the request check on pType.ServisKontrol before any data access. It then delegates to the
 * CI classes or runs SQL through VtIslem. The class keeps no fields, so calls share no state and
 * need no order between them.
 */
using System;
using System.Transactions;
using System.Data;
using Oracle.DataAccess.Client;

using System.ServiceModel;
using System.ServiceModel.Channels;

using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;

using BelmeRo.WS;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;

using BelmeRo.WS.Vt;
using Kent.Common;

using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;

namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatKasaTeminatSV : ITahsilatKasaTeminatSV
    {
        #region okuyanlar

        /// <summary>
        /// Returns five reference tables in one response. The order of the Tables.Add calls fixes
        /// each table's index: kasa list, banka list, then the TeminatCinsi, TeminatTuru and
        /// TeminatIade tables.
        /// </summary>
        public TahsilatKasaTeminatType SabitYukleme(TahsilatKasaTeminatType pType)
        {
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            #region referans verileri

            DataTable dtKasa = new DataTable();
            dtKasa = new TahsilatKasaTanitimiCI().ListeTable(1);
            islem.Data.Tables.Add(dtKasa);

            DataTable dtBanka = new DataTable();
            dtBanka = new SbtBankaCI().ListeTable(1);
            islem.Data.Tables.Add(dtBanka);


            DataTable dtMekCinsi = new DataTable();
            dtMekCinsi = new TahsilatKasaTeminatCI().TeminatCinsi();
            islem.Data.Tables.Add(dtMekCinsi);

            DataTable dtMekTuru = new DataTable();
            dtMekTuru = new TahsilatKasaTeminatCI().TeminatTuru();
            islem.Data.Tables.Add(dtMekTuru);

            DataTable dtIade = new DataTable();
            dtIade = new TahsilatKasaTeminatCI().TeminatIade();
            islem.Data.Tables.Add(dtIade);

            #endregion

            return islem;
        }

        /// <summary>
        /// Only pType.KasaId is used; other request fields are ignored.
        /// </summary>
        public TahsilatKasaTeminatType SonIslemNo(TahsilatKasaTeminatType pType)
        {
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            islem.SonIslemNo = new TahsilatKasaTeminatCI().OkuSonIslemNo(pType.KasaId);

            return islem;
        }

        public TahsilatKasaTeminatType IsKoduOku(TahsilatKasaTeminatType pType)
        {
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            islem.IsKodu = new TahsilatKasaTeminatIsTanitimiCI().OkuKey(pType.TeminatIsKodu);

            return islem;
        }

        public TahsilatKasaTeminatType OkuId(TahsilatKasaTeminatType pType)
        {
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The next read depends on this one, because the iş kodu is loaded by the TemIsKoduId
            // of this Teminat, so the two lines cannot be swapped.
            islem.Teminat = new TahsilatKasaTeminatCI().OkuId(pType.Teminat.Id);
            islem.IsKodu = new TahsilatKasaTeminatIsTanitimiCI().OkuId(islem.Teminat.TemIsKoduId);

            return islem;
        }

        public TahsilatKasaTeminatType OkuKey(TahsilatKasaTeminatType pType)
        {
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The Teminat is found by the pair KasaId and IslemNo, and the iş kodu is then loaded
            // from its TemIsKoduId as in OkuId.
            islem.Teminat = new TahsilatKasaTeminatCI().OkuKey(pType.KasaId, pType.IslemNo);
            islem.IsKodu = new TahsilatKasaTeminatIsTanitimiCI().OkuId(islem.Teminat.TemIsKoduId);

            return islem;
        }


        #endregion

        //teminat kaydet
        public TahsilatKasaTeminatType Kayit(TahsilatKasaTeminatType pType)
        {
            // Checks run in a fixed order: kasa, banka, amount, then iş kodu. The first one that
            // fails returns at once with IslemSonuc set to true and a message, so nothing is
            // saved.
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The current tick count as text becomes LogIslemNo for this save; two calls within
            // the same 100-nanosecond tick would get the same value.
            string LogTarihi = DateTime.Now.Ticks.KentString();

            TahsilatKasaTanitimiCL KasaCl = new TahsilatKasaTanitimiCI().OkuId(pType.Teminat.KasaId);
            if (!KasaCl.KayitVarmi)
            {
                islem.IslemSonuc = true;
                islem.IslemSonucAciklama = "Kasa tanımlı değil";
                return islem;
            }

            SbtBankaCL BankaCl = new SbtBankaCI().OkuId(pType.Teminat.BankaId);
            if (!BankaCl.KayitVarmi)
            {
                islem.IslemSonuc = true;
                islem.IslemSonucAciklama = "Banka tanımlı değil";
                return islem;
            }

            // Zero and negative amounts are both rejected: 0 or -50 stop here, while 0.01 passes.
            if (pType.Teminat.TemMekTutar.KentDecimal() <= 0)
            {
                islem.IslemSonuc = true;
                islem.IslemSonucAciklama = "Teminat tutarı girilmemiş";
                return islem;
            }

            TahsilatKasaTeminatIsTanitimiCL IsKoduCl = new TahsilatKasaTeminatIsTanitimiCI().OkuKey(pType.TeminatIsKodu);
            if (!IsKoduCl.KayitVarmi)
            {
                    islem.IslemSonuc = true;
                    islem.IslemSonucAciklama = "Teminat iş kodu tanımlı değil";
                    return islem;
            }
            // The assignment runs first and stores the looked-up Id in TemIsKoduId, overriding any
            // value the client sent; that value is then passed to SetDegisenler.
            pType.Teminat.SetDegisenler(pType.Teminat.TemIsKoduId = IsKoduCl.Id);

            pType.Teminat.SetDegisenler(pType.Teminat.LogIslemNo = LogTarihi);
            
            islem.Teminat = new TahsilatKasaTeminatCI().Kayit(pType.Teminat, pType.ServisKontrol);

            return islem;
        }

        /// <summary>
        /// No checks are done before the cancel is delegated. A failure is recognised only through
        /// a non-empty SonucAciklama on the returned Teminat, which is copied into the response
        /// with IslemSonuc set to true.
        /// </summary>
        public TahsilatKasaTeminatType Iptal(TahsilatKasaTeminatType pType)
        {
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogTarihi = DateTime.Now.Ticks.KentString();
            pType.Teminat.SetDegisenler(pType.Teminat.LogIslemNo = LogTarihi);

            islem.Teminat = new TahsilatKasaTeminatCI().Iptal(pType.Teminat, pType.ServisKontrol);

            if (islem.Teminat.SonucAciklama.Length > 0)
            {
                islem.IslemSonuc = true;
                islem.IslemSonucAciklama = islem.Teminat.SonucAciklama;
            }
            return islem;
        }

        /// <summary>
        /// Finds the neighbouring record in the same kasa by ISLEMNO. KAYITONCEKI gives the nearest
        /// lower number and KAYITSONRAKI the nearest higher one. With ISLEMNO values 3, 7 and 12
        /// and a current IslemNo of 7, they return records 3 and 12.
        /// </summary>
        public TahsilatKasaTeminatType KayitKonumlan(string pKomut, TahsilatKasaTeminatType pType)
        {
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sSql = "";
            if (pKomut == "KAYITONCEKI")
            {
                // The ordering is done inside the WITH subquery and ROWNUM = 1 is applied outside
                // it, so the first row of the sorted list is taken rather than an arbitrary row.
                sSql = @" WITH X(ID) AS ( 
                              SELECT ID FROM TAHSKASATEMINAT
                              WHERE ID > 0
                              AND TAHSKASAID = " + pType.KasaId.SqlKolonEkle() + @"                              
                              AND ISLEMNO < " + pType.IslemNo.SqlKolonEkle() + @"
                              ORDER BY ISLEMNO DESC
                              ) SELECT * FROM X WHERE ROWNUM = 1";
            }

            if (pKomut == "KAYITSONRAKI")
            {
                sSql = @" WITH X(ID) AS ( 
                              SELECT ID FROM TAHSKASATEMINAT
                              WHERE ID > 0
                              AND TAHSKASAID = " + pType.KasaId.SqlKolonEkle() + @"                              
                              AND ISLEMNO > " + pType.IslemNo.SqlKolonEkle() + @"
                              ORDER BY ISLEMNO
                              ) SELECT * FROM X WHERE ROWNUM = 1";

            }

            // The SQL fetches only the ID; the full record is then loaded through OkuId.
            long lTeminatId = VtIslem.ExecuteScalar(sSql).KentLong();

            islem.Teminat = new TahsilatKasaTeminatCI().OkuId(lTeminatId);

            return islem;
        }


        #region formlar

        public TahsilatKasaTeminatType AlindiBelgesi(TahsilatKasaTeminatType pType)
        {
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            islem.Kasa = new TahsilatKasaTanitimiCI().OkuId(pType.KasaId);

            return islem;
        }

        public TahsilatKasaTeminatType TeminatListe(TahsilatKasaTeminatType pType)
        {
            TahsilatKasaTeminatType islem = new TahsilatKasaTeminatType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Single quotes in TeslimEden are doubled to keep the value inside the string literal,
            // and the text is matched anywhere within TESLIMEDEN.
            string sSql = @"SELECT T.ISLEMNO,T.TEMINATMEKTARIHI,T.TEMMEKTUTAR,T.HANGIISICINALINDIGI,T.TESLIMEDEN,T.IADETARIHI,T.TEMMEKCINSI,T.TAHSKASAID
                            FROM TAHSKASATEMINAT T
                            WHERE T.TESLIMEDEN LIKE '%" + pType.TeslimEden.KentString().Replace("'", "''")+"%'";

            // A negative IslemNo leaves out the lower bound on ISLEMNO, while zero or more keeps
            // records from that number upward.
            if (pType.IslemNo >= 0)
            {
                sSql += " AND T.ISLEMNO>=" + pType.IslemNo.SqlKolonEkle();
            }

            // Each date bound is added only when the value parses as a date, so an invalid date
            // leaves that side of the range open.
            if (pType.BslTarih.KentIsDate())
            {
                sSql += " AND T.ISLEMTARIHI>=" + pType.BslTarih.SqlKolonEkle();
            }

            if (pType.BtsTarih.KentIsDate())
            {
                sSql += " AND T.ISLEMTARIHI<=" + pType.BtsTarih.SqlKolonEkle();
            }

            // The iade date filter is added only for a date later than the fixed literal date;
            // that date itself or an earlier one adds no filter.
            if (pType.IadeTarihi.KentIsDate()&&pType.IadeTarihi.KentDate() != "01/01/1980".KentDate())
            {
                if (pType.IadeTarihi.KentDate() > "01/01/1980".KentDate())
                {
                    sSql += " AND T.IADETARIHI>=" + pType.IadeTarihi.SqlKolonEkle();
                }
            }

            sSql += "ORDER BY T.ISLEMNO";

            DataTable dtTemp = new DataTable();
           dtTemp = VtIslem.ExecuteReader(sSql);
           // TIPI is derived per row from TEMMEKCINSI: a value of 1 gives Bankaya and any other
           // value gives Kişiye.
           dtTemp.Columns.Add("TIPI", typeof(string));
           for (int i= 0;i< dtTemp.Rows.Count;i++)
           {
               if (dtTemp.Rows[i]["TEMMEKCINSI"].KentLong() == 1)
	           {
		            dtTemp.Rows[i]["TIPI"] = "Bankaya";
	           }else
	           {
		            dtTemp.Rows[i]["TIPI"] = "Kişiye";
	           }
           }
           
           dtTemp.TableName = "TEMINATSONUC";
            islem.Data.Tables.Add(dtTemp);

            return islem;
        }
        #endregion



    }
}

/*
 * Builds the cashbox reports of a collection web service. Each public method reads criteria from a
 * TahsilatKasaRaporlariSorguKriteri and builds Oracle SQL text, appending an " AND ..." fragment
 * for each criterion that is set, with values spliced in through SqlVtIslem.SqlKolonEkle. It runs
 * the SQL through VtIslem and returns a new TahsilatKasaRaporlariSorguKriteri whose Data set holds
 * named tables and whose properties carry totals and signatory names. The report methods pass
 * pType.ServisKontrol to ServisIstekIslemCI.IstekKontrol before building any query. Several
 * reports add up SUM scalars in C#: the grand total minus the payment-form-6 total gives the cash
 * collected, and taking off the payments made from the cashbox gives the amount sent to the bank.
 */
using Kent.Common;
using System;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using SbtBolgeWS = SabitTanitimlar.WS.CIslem.SbtBolgeCI;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BelmeRo.WS.CIslem;
namespace Tahsilat.WS.TahsilatServis
{
    /// <summary>
    /// The class has no fields, so calls share nothing. Each method builds its answer in a new
    /// criteria object and never writes back into pType, so callers must read results from the
    /// returned instance only.
    /// </summary>
    public class TahsilatKasaRaporlariSV : ITahsilatKasaRaporlariSV
    {
        //****************************************************************************************************************
        //*KASA BORDROSU RAPOR SERVİS METODU                                                                             *
        //*03.11.2010                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri OdemeBelgeleri(TahsilatKasaRaporlariSorguKriteri pType)
        {
           
            // Result holder. Tables go into its Data set under fixed names, and KasaSorumluAdi is
            // copied into it at the end.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteriCL = new TahsilatKasaRaporlariSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            TahsilatKasaTanitimiCL TahsilatKasaTanitimiCL = new TahsilatKasaTanitimiCL();
            // The cashbox record is read only to supply the cashier name placed on the result just
            // before returning.
            TahsilatKasaTanitimiCL = new TahsilatKasaTanitimiCI().OkuId(pType.KasaId);
            string pSQLSatiri = "";
            // First source, the payments made out of the cashbox. Oracle rownum numbers the rows
            // 1..n in the order they are fetched, and that SIRA value is what the merge step below
            // counts on. The NAKIT column is a fixed text, so every row reads the same.
            pSQLSatiri = @"SELECT rownum SIRA,TARIH,ISLEMNO,ODEMEADISOYADI,ACIKLAMA,'NAKIT' NAKIT,TUTAR
                        FROM TAHSKASAODEME
                        WHERE ID>0
                        AND TAHSKASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            // The bank criterion narrows only the payment rows. The bank-transfer query built next
            // has no bank filter.
            if (pType.BankaId > 0)
                pSQLSatiri += "AND SBTBANKAID=" + SqlVtIslem.SqlKolonEkle(pType.BankaId);
            // Date bounds are added only when KentIsDate accepts the value. Both bounds are
            // inclusive, and either can be left out to get an open range.
            if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                pSQLSatiri += " AND TARIH>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                pSQLSatiri += " AND TARIH<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);

            DataTable odemeTablosu = new DataTable();
            odemeTablosu = VtIslem.ExecuteReader(pSQLSatiri);

            // Second source, the transfers to a bank: one row per GONDERMEEMRINO, date and bank
            // name, with SONUCTOPLAM summed. It leaves out payment form 6 (labelled 'Kredi Kartı
            // Tahsilatı' in KasaFaaliyetRaporlari) and keeps only ODEMETURU 2. The aliases match
            // the payment columns, so rows can be copied across column by column.
            pSQLSatiri = @"SELECT KBD.GONDERMEEMRINO ISLEMNO,KBD.ISLEMTARIHI TARIH,KBD.BANKAADI ODEMEADISOYADI,'A-BANKAYA AKTARILAN' ACIKLAMA,'NAKIT' NAKIT,SUM(KBD.SONUCTOPLAM) TUTAR
                        FROM V_TAHSILATKASABANKADETAY KBD
                        WHERE KBD.KASABANKADETAYID>0
                        AND KBD.ODEMESEKLI!=6
                        AND KBD.ODEMETURU=2
                        AND KBD.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                pSQLSatiri += " AND KBD.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                pSQLSatiri += " AND KBD.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
            pSQLSatiri += @" GROUP BY KBD.GONDERMEEMRINO,KBD.ISLEMTARIHI,KBD.BANKAADI,KBD.ACIKLAMA
                        ORDER BY KBD.GONDERMEEMRINO";

            DataTable odemeTablosu1 = new DataTable();
            odemeTablosu1 = VtIslem.ExecuteReader(pSQLSatiri);

            // Whichever table ends up as ODEMEBILGILERI depends on whether any payment rows were
            // found. If there are payments, the transfers are appended after them; if not, the
            // transfer table is used alone.
            if (odemeTablosu.Rows.Count > 0)
            {
                // If the transfer query returned nothing, this loop does not run and the payment
                // table goes out unchanged.
                for (int i = 0; i < odemeTablosu1.Rows.Count; i++)
                {
                    DataRow newRow = odemeTablosu.NewRow();

                    // SIRA continues from the last row of the growing table, so numbering keeps
                    // rising. For example, with payments numbered 1..3, the first transfer reads 3
                    // and gets 4, and the next reads 4 and gets 5.
                    newRow["SIRA"] = ObjeDonustur.KentLong(ObjeDonustur.KentInt(odemeTablosu.Rows[odemeTablosu.Rows.Count - 1]["SIRA"]) + 1);
                    newRow["TARIH"] = odemeTablosu1.Rows[i]["TARIH"];
                    newRow["ISLEMNO"] = odemeTablosu1.Rows[i]["ISLEMNO"];
                    newRow["ODEMEADISOYADI"] = odemeTablosu1.Rows[i]["ODEMEADISOYADI"];
                    newRow["ACIKLAMA"] = odemeTablosu1.Rows[i]["ACIKLAMA"];
                    // The transfer query already returns this constant; the value is set again
                    // here explicitly.
                    newRow["NAKIT"] = "NAKIT";
                    newRow["TUTAR"] = odemeTablosu1.Rows[i]["TUTAR"];
                    odemeTablosu.Rows.Add(newRow);
                }
                odemeTablosu.TableName = "ODEMEBILGILERI";
                TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(odemeTablosu);
            }
            else
            {
                // The transfer query has no rownum column, so SIRA is added as a long column at
                // the end and filled 1..n. If both queries were empty, an empty ODEMEBILGILERI
                // table is still returned.
                odemeTablosu1.Columns.Add("SIRA", typeof(long));
                for (int i = 0; i < odemeTablosu1.Rows.Count; i++)
                {
                    odemeTablosu1.Rows[i]["SIRA"] = ObjeDonustur.KentLong(i + 1);
                }
                odemeTablosu1.TableName = "ODEMEBILGILERI";
                TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(odemeTablosu1);
            }

            // KentString converts the cashier name from the cashbox record read at the start.
            TahsilatKasaRaporlariSorguKriteriCL.VeznedarADi = ObjeDonustur.KentString(TahsilatKasaTanitimiCL.KasaSorumluAdi);
          
            return TahsilatKasaRaporlariSorguKriteriCL;

        }

        /// <summary>
        /// Supplies the lookup lists a report-criteria screen needs: cashboxes, banks, counters and
        /// guarantee types go into Data, and regions go into BolgeListe instead.
        /// </summary>
        public TahsilatKasaRaporlariSorguKriteri SabitYukleme(TahsilatKasaRaporlariSorguKriteri pType)
        {
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteriCL = new TahsilatKasaRaporlariSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The numeric and empty-string arguments are passed straight to each CI class's
            // listing method; what they select is decided there.
            DataTable sabitTablo1 = new TahsilatKasaTanitimiCI().ListeTable(1);
            DataTable sabitTablo2 = new SbtBankaCI().ListeTable(1);  
            DataTable sabitTablo3 = new TahsilatVezneCI().ListeTable(1, 0, "");
            TahsilatKasaRaporlariSorguKriteriCL.BolgeListe = new SbtBolgeCI().Liste(1, 0, "");
            // The guarantee-type list is read in full, sorted by ADI, with no filter.
            String pSQLSatiri = @"SELECT *
                            FROM TAHSKASATEMINATISTANITIMI
                            ORDER BY ADI";

            DataTable sabitTablo4 = new DataTable();
            sabitTablo4 = VtIslem.ExecuteReader(pSQLSatiri);

            // Consumers look up these tables by the names set here, so renaming one breaks the
            // matching screen binding.
            sabitTablo1.TableName = "KASALAR";
            sabitTablo2.TableName = "BANKALAR";
            sabitTablo3.TableName = "VEZNELER";
            sabitTablo4.TableName = "TEMINATISTANITIMLARI";

            // Tables are added in the order KASALAR, BANKALAR, TEMINATISTANITIMLARI, VEZNELER,
            // which is not the order they were created. Code that reads them by index sees this
            // order.
            TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(sabitTablo1);
            TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(sabitTablo2);
            TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(sabitTablo4);
            TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(sabitTablo3);

            return TahsilatKasaRaporlariSorguKriteriCL;
        }
        //****************************************************************************************************************
        //*KASA BANKA IRSALIYE RAPOR SERVİS METODU                                                                       *
        //*03.11.2010                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri KasaBankaIrsaliye(TahsilatKasaRaporlariSorguKriteri pType)
        {
            // The result object is named after its type here; only its Data set and decimal total
            // properties are filled.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteri = new TahsilatKasaRaporlariSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string pSQLSatiri = "";
            // Detail rows of collections passed from the cashbox to the bank, limited to rows with
            // BVKSICILID above zero. The LEFT JOIN keeps rows that have no matching receipt
            // header. Oracle DECODE yields 'IPT' for IPTALDURUMU 1, an empty value for 2, and NULL
            // for anything else or for an unmatched header.
            pSQLSatiri = @"SELECT V.SBTBANKAID,V.KASAID,V.VEZNEID,V.TUTAR,V.KDV,V.GECIKME,V.TOPLAM,
                    FN_VERGITAHSILATDURUMU(V.SBTVERGIKALEMIID,V.VADETARIHI,V.ODEMETARIHI ) DURUM,
                    V.MAKBUZNO,V.SICILKODU,(V.SICILADI || ' ' || V.SICILSOYADI) ADSOYAD,V.VERGIADI,
                    DECODE (M.IPTALDURUMU, 1, 'IPT', 2, '') IPTAL
                    FROM V_TAHSILATKASABANKADETAY V
                    LEFT JOIN BVKTAHSILATMAKBUZBASLIK M ON M.ID=V.BVKTAHSILATMAKBUZBASLIKID
                    WHERE V.BVKSICILID>0
                    AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
                // Only a positive BankaId narrows by bank; zero or below means every bank.
                if (pType.BankaId > 0)
                {
                    pSQLSatiri += "AND V.SBTBANKAID=" + SqlVtIslem.SqlKolonEkle(pType.BankaId);
                }
                // In this method the date bounds are added whenever the values are non-null,
                // rather than through KentIsDate as in OdemeBelgeleri.
                if (pType.BslIslemTarihi != null)
                {
                    pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
                }
                if (pType.BtsIslemTarihi != null)
                {
                    pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);

                }
                // A positive VezneKodu is matched against VEZNEID on the bank-detail view.
                if (pType.VezneKodu > 0)
                {
                    pSQLSatiri += " AND V.VEZNEID=" + SqlVtIslem.SqlKolonEkle(pType.VezneKodu);

                }

                DataTable krediKarti = new DataTable();
                krediKarti = VtIslem.ExecuteReader(pSQLSatiri);
                // The detail table is published as KASATAHSILATIRSALIYE whatever payment forms it
                // contains.
                krediKarti.TableName = "KASATAHSILATIRSALIYE";
                TahsilatKasaRaporlariSorguKriteri.Data.Tables.Add(krediKarti);

                // The total paid out of the cashbox is filtered by cashbox, bank and dates but not
                // by counter, since the TAHSKASAODEME query here has no counter column.
                pSQLSatiri = @"SELECT SUM(K.TUTAR) 
                            FROM TAHSKASAODEME K
                            WHERE K.TAHSKASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
                if (pType.BankaId > 0)
                {
                    pSQLSatiri += " AND K.SBTBANKAID=" + SqlVtIslem.SqlKolonEkle(pType.BankaId);

                }
                if (pType.BslIslemTarihi != null)
                {
                    pSQLSatiri += " AND K.TARIH>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);

                }
                if (pType.BtsIslemTarihi != null)
                {
                    pSQLSatiri += " AND K.TARIH<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);

                }


                // ExecuteScalar returns the single SUM value, which KentDecimal converts before it
                // is stored and used in the subtractions below.
                TahsilatKasaRaporlariSorguKriteri.KasadanYapilanOdeme = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));

                // Total of payment form 6 for the cashbox, under the same bank, counter and date
                // filters as the grand total.
                pSQLSatiri = @"SELECT SUM(V.SONUCTOPLAM ) TOPLAM
                            FROM V_TAHSILATKASABANKADETAY V
                            WHERE V.ODEMESEKLI=6
                            AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
                if (pType.VezneKodu > 0)
                {
                    pSQLSatiri += " AND V.VEZNEID=" + SqlVtIslem.SqlKolonEkle(pType.VezneKodu);

                }
                if (pType.BankaId > 0)
                {
                    pSQLSatiri += " AND V.SBTBANKAID=" + SqlVtIslem.SqlKolonEkle(pType.BankaId);
                }
                if (pType.BslIslemTarihi != null)
                {
                    pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
                }
                if (pType.BtsIslemTarihi != null)
                {
                    pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);

                }


                // This figure is taken away from the grand total below to leave the cash part.
                TahsilatKasaRaporlariSorguKriteri.KrediKartiTahsilati = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));

                // Like the card total above, the grand total is filtered by counter when VezneKodu
                // is given, so the cash figure below uses one scope for both totals.
                pSQLSatiri = @"SELECT SUM(V.SONUCTOPLAM ) TOPLAM
                            FROM V_TAHSILATKASABANKADETAY V
                            WHERE V.KASAVEZNEMAKBUZDETAYID>0
                            AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
                // The grand total counts only rows with a positive KASAVEZNEMAKBUZDETAYID and
                // takes the same date, bank and counter filters as the form-6 total above.
                if (pType.BslIslemTarihi != null)
                {
                    pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);

                }
                if (pType.BankaId > 0)
                {
                    pSQLSatiri += " AND V.SBTBANKAID=" + SqlVtIslem.SqlKolonEkle(pType.BankaId);

                }
                if (pType.VezneKodu > 0)
                {
                    pSQLSatiri += " AND V.VEZNEID=" + SqlVtIslem.SqlKolonEkle(pType.VezneKodu);
                }

                if (pType.BtsIslemTarihi != null)
                {
                    pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);

                }


                TahsilatKasaRaporlariSorguKriteri.GenelToplam = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));


                // Cash collected is the grand total less form 6. For example, 10,000 in total with
                // 3,000 by form 6 gives 7,000.
                TahsilatKasaRaporlariSorguKriteri.NakitTahsilatToplam = ObjeDonustur.KentDecimal(TahsilatKasaRaporlariSorguKriteri.GenelToplam) - ObjeDonustur.KentDecimal(TahsilatKasaRaporlariSorguKriteri.KrediKartiTahsilati);


                // Amount sent to the bank is the cash collected less payments made from the
                // cashbox. Continuing the example, 7,000 cash less 1,500 paid out gives 5,500.
                TahsilatKasaRaporlariSorguKriteri.BankayaYatirilanTutar = ObjeDonustur.KentDecimal(TahsilatKasaRaporlariSorguKriteri.NakitTahsilatToplam) - ObjeDonustur.KentDecimal(TahsilatKasaRaporlariSorguKriteri.KasadanYapilanOdeme);




                return TahsilatKasaRaporlariSorguKriteri;
        }
        //****************************************************************************************************************
        //*BANKA ADI GETIRME                                                                                             *
        //*03.11.2010                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri BankaAdiGetir(TahsilatKasaRaporlariSorguKriteri pType)
        {
            // Name lookup for the bank chosen in pType.BankaId. Only BankaAdi is set on the
            // result.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteri = new TahsilatKasaRaporlariSorguKriteri();
            // OkuId reads the bank record by id, and its Adi becomes BankaAdi.
            SbtBankaCL SbtBankaCL = new SbtBankaCI().OkuId(pType.BankaId);
            TahsilatKasaRaporlariSorguKriteri.BankaAdi = SbtBankaCL.Adi;
            return TahsilatKasaRaporlariSorguKriteri;
        }
        //****************************************************************************************************************
        //*KASA FAALIYET RAPOR SERVİS METODU                                                                             *
        //*03.11.2010                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri KasaFaaliyetRaporlari(TahsilatKasaRaporlariSorguKriteri pType)
        {
            // Activity report. Unlike the other cashbox reports it treats KasaId as optional, so a
            // KasaId of zero covers every cashbox.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteriCL = new TahsilatKasaRaporlariSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            TahsilatKasaTanitimiCL TahsilatKasaTanitimiCL = new TahsilatKasaTanitimiCL();
            // The cashbox record supplies only the cashier name set near the end.
            TahsilatKasaTanitimiCL = new TahsilatKasaTanitimiCI().OkuId(pType.KasaId);


            // The general parameter record supplies the revenue manager name printed on the
            // report.
            BvkGenelParametreCL BvkGenelParametreCL = new BvkGenelParametreCI().Oku();

            string pSQLSatiri = "";
            // RaporSekli chooses the grouping. Any value other than 1 or 2 leaves the query text
            // empty when it reaches ExecuteReader.
            switch (pType.RaporSekli)
            {
                // Shape 1 splits each budget line by payment form: form 6 is labelled as card
                // collection and every other form, including NULL, as cash.
                case 1:
                    pSQLSatiri = @"SELECT V.KASAADI,
                        CASE
                        WHEN V.ODEMESEKLI = 6 THEN 'Kredi Kartı Tahsilatı'
                        ELSE 'Nakit Tahsilat'
                        END ODEMESEKLI,
                        V.BUTCEKODU,V.BUTCEADI,SUM(V.SONUCTOPLAM) TOPLAM
                        FROM V_TAHSILATKASAVEZNEDETAY V
                        WHERE V.KASAVEZNEMAKBUZDETAYID>0";
                    if (pType.KasaId > 0)
                    {
                        pSQLSatiri += " AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
                    }
                    if (pType.VezneKodu > 0)
                    {
                        // This view is filtered on VEZNEKODU, while the bank-detail view elsewhere
                        // in the class is filtered on VEZNEID.
                        pSQLSatiri += " AND V.VEZNEKODU=" + SqlVtIslem.SqlKolonEkle(pType.VezneKodu);
                    }
                    if (pType.BslIslemTarihi != null)
                    {
                        pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
                    }
                    if (pType.BtsIslemTarihi != null)
                    {
                        pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
                    }
                    // Grouping is by the raw ODEMESEKLI, so two non-6 forms with the same budget
                    // code give two rows that both read 'Nakit Tahsilat'. The descending order
                    // puts form 6 ahead of lower-numbered forms.
                    pSQLSatiri += @" GROUP BY V.KASAADI,V.ODEMESEKLI,V.BUTCEKODU,V.BUTCEADI
                        ORDER BY V.ODEMESEKLI DESC,V.BUTCEKODU";
                    break;
                // Shape 2 drops the payment-form split and sums each budget code across all forms.
                case 2:
                    pSQLSatiri = @"SELECT V.KASAADI,V.BUTCEKODU,V.BUTCEADI,SUM(V.SONUCTOPLAM) TOPLAM
                        FROM V_TAHSILATKASAVEZNEDETAY V
                        WHERE V.KASAVEZNEMAKBUZDETAYID>0";
                    if (pType.KasaId > 0)
                    {
                        pSQLSatiri += " AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
                    }
                    if (pType.VezneKodu > 0)
                    {
                        pSQLSatiri += " AND V.VEZNEKODU=" + SqlVtIslem.SqlKolonEkle(pType.VezneKodu);
                    }
                    if (pType.BslIslemTarihi != null)
                    {
                        pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);

                    }
                    if (pType.BtsIslemTarihi != null)
                    {
                        pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);

                    }
                    pSQLSatiri += @" GROUP BY V.BUTCEKODU,V.BUTCEADI,V.KASAADI
                        ORDER BY V.BUTCEKODU";
                    break;
            }


            DataTable faaliyetTablosu = new DataTable();
            faaliyetTablosu = VtIslem.ExecuteReader(pSQLSatiri);
            // Both report shapes publish under the same table name, so the consumer must know
            // which shape it asked for.
            faaliyetTablosu.TableName = "KASAFAALIYETBILGILERI";


            TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(faaliyetTablosu);

            // Payments out of the cashbox. The WHERE ID>0 opener lets every optional filter start
            // with AND. This query has no counter filter.
            pSQLSatiri = @"SELECT SUM(K.TUTAR) 
                            FROM TAHSKASAODEME K
                            WHERE K.ID>0";
            if (pType.KasaId > 0)
            {
                pSQLSatiri += " AND K.TAHSKASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);

            }
            if (pType.BslIslemTarihi != null)
            {
                pSQLSatiri += " AND K.TARIH>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            }
            if (pType.BtsIslemTarihi != null)
            {
                pSQLSatiri += " AND K.TARIH<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
            }



            // This subtrahend is used below to get the amount sent to the bank.
            TahsilatKasaRaporlariSorguKriteriCL.KasadanYapilanOdeme = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));

            // The card total honours the counter filter, as does the grand total below, so the
            // cash figure uses one scope for both.
            pSQLSatiri = @"SELECT SUM(V.SONUCTOPLAM ) TOPLAM
                            FROM V_TAHSILATKASAVEZNEDETAY V
                            WHERE V.ODEMESEKLI=6";
            if (pType.KasaId > 0)
            {
                pSQLSatiri += " AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            }
            if (pType.VezneKodu > 0)
            {
                pSQLSatiri += " AND V.VEZNEKODU=" + SqlVtIslem.SqlKolonEkle(pType.VezneKodu);
            }
            if (pType.BslIslemTarihi != null)
            {
                pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            }
            if (pType.BtsIslemTarihi != null)
            {
                pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);

            }

            // Form-6 total over the same cashbox, counter and date scope as the grand total that
            // follows.
            TahsilatKasaRaporlariSorguKriteriCL.KrediKartiTahsilati = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));

            // The grand total counts only rows with a positive KASAVEZNEMAKBUZDETAYID, with the
            // same optional filters as the card total.
            pSQLSatiri = @"SELECT SUM(V.SONUCTOPLAM ) TOPLAM
                            FROM V_TAHSILATKASAVEZNEDETAY V
                            WHERE V.KASAVEZNEMAKBUZDETAYID>0";
            if (pType.KasaId > 0)
            {
                pSQLSatiri += " AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            }
            if (pType.VezneKodu > 0)
            {
                pSQLSatiri += " AND V.VEZNEKODU=" + SqlVtIslem.SqlKolonEkle(pType.VezneKodu);
            }
            if (pType.BslIslemTarihi != null)
            {
                pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            }
            if (pType.BtsIslemTarihi != null)
            {
                pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
            }


            // This total goes into FaaliyetRaporuGenelToplam, not GenelToplam as in the other
            // reports.
            TahsilatKasaRaporlariSorguKriteriCL.FaaliyetRaporuGenelToplam = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));


            // Cash collected is the grand total less the card total. For example, 8,000 less 2,500
            // gives 5,500.
            TahsilatKasaRaporlariSorguKriteriCL.NakitTahsilatToplam = TahsilatKasaRaporlariSorguKriteriCL.FaaliyetRaporuGenelToplam - TahsilatKasaRaporlariSorguKriteriCL.KrediKartiTahsilati;


            // Amount sent to the bank is the cash collected less the payments from the cashbox.
            // For example, 5,500 less 500 gives 5,000.
            TahsilatKasaRaporlariSorguKriteriCL.BankayaYatirilanTutar = TahsilatKasaRaporlariSorguKriteriCL.NakitTahsilatToplam - TahsilatKasaRaporlariSorguKriteriCL.KasadanYapilanOdeme;

            TahsilatKasaRaporlariSorguKriteriCL.VeznedarADi = ObjeDonustur.KentString(TahsilatKasaTanitimiCL.KasaSorumluAdi);
            // Signature name from the general parameters, next to the cashier name from the
            // cashbox record.
            TahsilatKasaRaporlariSorguKriteriCL.GelirlerMuduruAdi = ObjeDonustur.KentString(BvkGenelParametreCL.GelirMudurAdi);


            return TahsilatKasaRaporlariSorguKriteriCL;
        }
        //****************************************************************************************************************
        //*VEZNE ADI GETIRME                                                                                             *
        //*03.11.2010                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri VezneOku(TahsilatKasaRaporlariSorguKriteri pType)
        {
            // Name lookup for a counter. Only VezneAdi is set on the result.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteriCL = new TahsilatKasaRaporlariSorguKriteri();

            // The counter is read by key with VezneKodu rather than by id.
            TahsilatVezneCL TahsilatVezneCL = new TahsilatVezneCI().OkuKey(pType.VezneKodu);
            TahsilatKasaRaporlariSorguKriteriCL.VezneAdi = TahsilatVezneCL.Adi;
            return TahsilatKasaRaporlariSorguKriteriCL;


        }
        //****************************************************************************************************************
        //*KASA DEFTERI RAPOR SERVİS METODU                                                                              *
        //*03.11.2010                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri KasaDefteri(TahsilatKasaRaporlariSorguKriteri pType)
        {
            // Cash book: receipts, payments out and bank transfers merged into one KASADEFTERI
            // table, plus collection totals.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteriCL = new TahsilatKasaRaporlariSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            TahsilatKasaTanitimiCL TahsilatKasaTanitimiCL = new TahsilatKasaTanitimiCI().OkuId(pType.KasaId);

            // The parameter record supplies the authorised signatory name set on the result.
            BvkGenelParametreCL BvkGenelParametreCL = new BvkGenelParametreCI().Oku();
            string pSQLSatiri = "";
            // Receipt rows for the cashbox, numbered by KASAVEZNEMAKBUZDETAYID. ADI is
            // FN_SERVISKULLANICIADI applied to the SONKAYITKULLANICIID of the matching
            // BVKTAHSILATMAKBUZDETAY row, found by a scalar subquery.
            pSQLSatiri = @"SELECT V.KASAVEZNEMAKBUZDETAYID SIRANO,  V.MAKBUZNO,
                        FN_SERVISKULLANICIADI((SELECT SONKAYITKULLANICIID
                        FROM BVKTAHSILATMAKBUZDETAY
                        WHERE ID=V.BVKTAHSILATMAKBUZDETAYID)) AS ADI,V.VERGIADI,V.SONUCTOPLAM TUTAR
                        FROM V_TAHSILATKASABANKADETAY V
                        WHERE V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
            // Ordering by the detail id means receipt rows come first in ascending id order; rows
            // merged in later are appended after them.
            pSQLSatiri += @" ORDER BY V.KASAVEZNEMAKBUZDETAYID";

            DataTable odemeDetayTablosu = new DataTable();
            odemeDetayTablosu = VtIslem.ExecuteReader(pSQLSatiri);

            // These columns exist only on the outgoing side. They are added so payment and
            // transfer rows can be copied into this table, and they stay null on receipt rows.
            odemeDetayTablosu.Columns.Add("YTARIH", typeof(DateTime));
            odemeDetayTablosu.Columns.Add("YNO", typeof(long));
            odemeDetayTablosu.Columns.Add("ODENENKISI", typeof(string));
            odemeDetayTablosu.Columns.Add("ODEME", typeof(decimal));

            // Payments out, grouped by date, number, user and payee, with amounts summed into
            // ODEME. In Oracle the '' literals are NULL, so SIRANO, MAKBUZNO, VERGIADI and TUTAR
            // arrive empty on these rows. The aliases match the receipt table's columns, which
            // makes the column-by-column copy below possible.
            pSQLSatiri = @"SELECT '' SIRANO,TARIH YTARIH,ISLEMNO YNO,'' MAKBUZNO,FN_SERVISKULLANICIADI(SONKAYITKULLANICIID) AS ADI,
                        '' VERGIADI,ODEMEADISOYADI ODENENKISI,'' TUTAR, SUM(TUTAR) ODEME
                        FROM TAHSKASAODEME
                        WHERE ID>0
                        AND TAHSKASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                pSQLSatiri +=" AND TARIH>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                pSQLSatiri += " AND TARIH<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
            // The GROUP BY is appended after the optional date filters, because they must come
            // before it in the SQL.
            pSQLSatiri += "GROUP BY TARIH,ISLEMNO,SONKAYITKULLANICIID,ODEMEADISOYADI";


            DataTable odemeTablosu = new DataTable();
            odemeTablosu = VtIslem.ExecuteReader(pSQLSatiri);

            // Transfers to the bank with the same '' placeholders. The counter name stands in for
            // ADI, the bank name for ODENENKISI, and summed SONUCTOPLAM for ODEME. Form 6 is left
            // out and only ODEMETURU 2 is kept, as in OdemeBelgeleri.
            pSQLSatiri = @"SELECT '' SIRANO,KBD.ISLEMTARIHI YTARIH,KBD.GONDERMEEMRINO YNO,'' MAKBUZNO,
                        KBD.VEZNEADI ADI,'' VERGIADI,
                        KBD.BANKAADI ODENENKISI,'' TUTAR,SUM(KBD.SONUCTOPLAM) ODEME
                        FROM V_TAHSILATKASABANKADETAY KBD
                        WHERE KBD.KASABANKADETAYID>0
                        AND KBD.ODEMESEKLI!=6
                        AND KBD.ODEMETURU=2
                        AND KBD.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
            {
                pSQLSatiri += " AND KBD.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);

            }
            if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
            {
                pSQLSatiri += " AND KBD.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
            }
            pSQLSatiri += @" GROUP BY KBD.ISLEMTARIHI,KBD.BANKAADI,KBD.GONDERMEEMRINO,KBD.VEZNEADI
                       ORDER BY KBD.GONDERMEEMRINO";


            DataTable odemeManuelTablosu = new DataTable();
            odemeManuelTablosu = VtIslem.ExecuteReader(pSQLSatiri);

            // The merge target is the first non-empty table in the order receipts, payments,
            // transfers. The remaining tables are appended in that order, and the published table
            // takes the KASADEFTERI name.
            if (odemeDetayTablosu.Rows.Count > 0)
            {
                if (odemeTablosu.Rows.Count > 0)
                {
                    // Each payment row is copied field by field because a DataRow cannot belong to
                    // two tables.
                    for (int i = 0; i < odemeTablosu.Rows.Count; i++)
                    {
                        DataRow newRow1 = odemeDetayTablosu.NewRow();


                        newRow1["SIRANO"] = odemeTablosu.Rows[i]["SIRANO"];
                        newRow1["YTARIH"] = odemeTablosu.Rows[i]["YTARIH"];
                        newRow1["YNO"] = odemeTablosu.Rows[i]["YNO"];
                        newRow1["MAKBUZNO"] = odemeTablosu.Rows[i]["MAKBUZNO"];
                        newRow1["ADI"] = odemeTablosu.Rows[i]["ADI"];
                        newRow1["VERGIADI"] = odemeTablosu.Rows[i]["VERGIADI"];
                        newRow1["ODENENKISI"] = odemeTablosu.Rows[i]["ODENENKISI"];
                        newRow1["TUTAR"] = odemeTablosu.Rows[i]["TUTAR"];
                        newRow1["ODEME"] = odemeTablosu.Rows[i]["ODEME"];
                        odemeDetayTablosu.Rows.Add(newRow1);
                    }

                    // Transfers come after the payments, so the book reads receipts, then
                    // payments, then transfers.
                    for (int i = 0; i < odemeManuelTablosu.Rows.Count; i++)
                    {
                        DataRow newRow2 = odemeDetayTablosu.NewRow();

                        newRow2["SIRANO"] = odemeManuelTablosu.Rows[i]["SIRANO"];
                        newRow2["YTARIH"] = odemeManuelTablosu.Rows[i]["YTARIH"];
                        newRow2["YNO"] = odemeManuelTablosu.Rows[i]["YNO"];
                        newRow2["MAKBUZNO"] = odemeManuelTablosu.Rows[i]["MAKBUZNO"];
                        newRow2["ADI"] = odemeManuelTablosu.Rows[i]["ADI"];
                        newRow2["VERGIADI"] = odemeManuelTablosu.Rows[i]["VERGIADI"];
                        newRow2["ODENENKISI"] = odemeManuelTablosu.Rows[i]["ODENENKISI"];
                        newRow2["TUTAR"] = odemeManuelTablosu.Rows[i]["TUTAR"];
                        newRow2["ODEME"] = odemeManuelTablosu.Rows[i]["ODEME"];
                        odemeDetayTablosu.Rows.Add(newRow2);
                    }
                }
                else
                {
                    // With no payments, only transfers are appended to the receipts.
                    if (odemeManuelTablosu.Rows.Count > 0)
                    {
                        for (int i = 0; i < odemeManuelTablosu.Rows.Count; i++)
                        {
                            DataRow newRow2 = odemeDetayTablosu.NewRow();
                            newRow2["SIRANO"] = odemeManuelTablosu.Rows[i]["SIRANO"];
                            newRow2["YTARIH"] = odemeManuelTablosu.Rows[i]["YTARIH"];
                            newRow2["YNO"] = odemeManuelTablosu.Rows[i]["YNO"];
                            newRow2["MAKBUZNO"] = odemeManuelTablosu.Rows[i]["MAKBUZNO"];
                            newRow2["ADI"] = odemeManuelTablosu.Rows[i]["ADI"];
                            newRow2["VERGIADI"] = odemeManuelTablosu.Rows[i]["VERGIADI"];
                            newRow2["ODENENKISI"] = odemeManuelTablosu.Rows[i]["ODENENKISI"];
                            newRow2["TUTAR"] = odemeManuelTablosu.Rows[i]["TUTAR"];
                            newRow2["ODEME"] = odemeManuelTablosu.Rows[i]["ODEME"];
                            odemeDetayTablosu.Rows.Add(newRow2);
                        }
                    }
                }
                odemeDetayTablosu.TableName = "KASADEFTERI";
                TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(odemeDetayTablosu);
            }
            else
            {
                // With no receipts but some payments, the payment table becomes the target and has
                // no YTARIH-only columns to add, since it already carries every aliased column.
                if (odemeTablosu.Rows.Count > 0)
                {
                    for (int i = 0; i < odemeManuelTablosu.Rows.Count; i++)
                    {
                        DataRow newRow2 = odemeTablosu.NewRow();
                        newRow2["SIRANO"] = odemeManuelTablosu.Rows[i]["SIRANO"];
                        newRow2["YTARIH"] = odemeManuelTablosu.Rows[i]["YTARIH"];
                        newRow2["YNO"] = odemeManuelTablosu.Rows[i]["YNO"];
                        newRow2["MAKBUZNO"] = odemeManuelTablosu.Rows[i]["MAKBUZNO"];
                        newRow2["ADI"] = odemeManuelTablosu.Rows[i]["ADI"];
                        newRow2["VERGIADI"] = odemeManuelTablosu.Rows[i]["VERGIADI"];
                        newRow2["ODENENKISI"] = odemeManuelTablosu.Rows[i]["ODENENKISI"];
                        newRow2["TUTAR"] = odemeManuelTablosu.Rows[i]["TUTAR"];
                        newRow2["ODEME"] = odemeManuelTablosu.Rows[i]["ODEME"];
                        odemeTablosu.Rows.Add(newRow2);
                    }
                    odemeTablosu.TableName = "KASADEFTERI";
                    TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(odemeTablosu);
                }
                else
                {
                    // If all three sources are empty, no KASADEFTERI table is added to Data,
                    // unlike OdemeBelgeleri, which still adds an empty table.
                    if (odemeManuelTablosu.Rows.Count > 0)
                    {
                        odemeManuelTablosu.TableName = "KASADEFTERI";
                        TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(odemeManuelTablosu);
                    }
                }
            }

          // Form-6 total for the cashbox and dates only. Bank and counter are not filtered in this
          // report.
          pSQLSatiri = @"SELECT SUM(V.SONUCTOPLAM ) TOPLAM
                            FROM V_TAHSILATKASABANKADETAY V
                            WHERE V.ODEMESEKLI=6
                            AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
           if (pType.BslIslemTarihi != null)
           {
               pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
           }
           if (pType.BtsIslemTarihi != null)
           {
               pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
           }


           TahsilatKasaRaporlariSorguKriteriCL.KrediKartiTahsilati = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));


            // Grand total over rows with a positive KASAVEZNEMAKBUZDETAYID, in the same scope as
            // the form-6 total.
            pSQLSatiri = @"SELECT SUM(V.SONUCTOPLAM ) TOPLAM
                            FROM V_TAHSILATKASABANKADETAY V
                            WHERE V.KASAVEZNEMAKBUZDETAYID>0
                            AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            if (pType.BslIslemTarihi != null)
            {
                pSQLSatiri += " AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            }
            if (pType.BtsIslemTarihi != null)
            {
                pSQLSatiri += " AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
            }


            TahsilatKasaRaporlariSorguKriteriCL.GenelToplam = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));


            // Cash collected is the grand total less the form-6 total. The cash book sets no
            // bank-transfer total.
            TahsilatKasaRaporlariSorguKriteriCL.NakitTahsilatToplam = TahsilatKasaRaporlariSorguKriteriCL.GenelToplam - TahsilatKasaRaporlariSorguKriteriCL.KrediKartiTahsilati;

            TahsilatKasaRaporlariSorguKriteriCL.VeznedarADi = ObjeDonustur.KentString(TahsilatKasaTanitimiCL.KasaSorumluAdi);
            // The signatory here is the department head name from the parameters, not the revenue
            // manager.
            TahsilatKasaRaporlariSorguKriteriCL.YetkiliAdi = ObjeDonustur.KentString(BvkGenelParametreCL.MaliHizDaireBaskaniAdi);
            return TahsilatKasaRaporlariSorguKriteriCL;
        }
        //****************************************************************************************************************
        //*TEMINAT RAPORLARI SERVİS METODU                                                                               *
        //*03.11.2010                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri TeminatRaporlari(TahsilatKasaRaporlariSorguKriteri pType)
        {
            // Guarantee report: a WHERE fragment and an ORDER BY fragment are built first, then
            // joined onto the grouped query in the order filter, GROUP BY, ORDER BY.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteriCL = new TahsilatKasaRaporlariSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // IslemKodu, converted with KentLong, picks the guarantee type whose name becomes
            // TeminatTanitimAdi. The same code also filters the rows when it is positive.
            TahsilatKasaTeminatIsTanitimiCL TahsilatKasaTeminatIsTanitimiCL = new TahsilatKasaTeminatIsTanitimiCI().OkuId(ObjeDonustur.KentLong(pType.IslemKodu));

            TahsilatKasaTanitimiCL TahsilatKasaTanitimiCL = new TahsilatKasaTanitimiCI().OkuId(pType.KasaId);


            BvkGenelParametreCL BvkGenelParametreCL = new BvkGenelParametreCI().Oku();
            

            // Every piece of this filter begins with AND, to follow the T.ID>0 condition of the
            // main query.
            string pSQLSatiri1 = "";

            if (pType.IslemKodu > 0)
            {
                pSQLSatiri1 += " AND T.TAHSKASATEMINATISTANITIMIID = " + SqlVtIslem.SqlKolonEkle(pType.IslemKodu);
            }
            // Shape 1 selects guarantees by entry date within the range.
            if (pType.RaporSekli == 1)
            {
                if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                    pSQLSatiri1 += " AND T.ISLEMTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
                if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                    pSQLSatiri1 += " AND T.ISLEMTARIHI<= " + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
            }
            // Shape 2 selects guarantees entered in the range and still held at the end date:
            // either not returned at all, or returned only after BtsIslemTarihi.
            if (pType.RaporSekli == 2)
            {
                if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                    pSQLSatiri1 += @" AND T.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
                if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                    pSQLSatiri1 += @" AND T.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
                // The end date is spliced in here without the KentIsDate check used for the range
                // bounds above.
                pSQLSatiri1 += @" AND  ( T.IADETARIHI IS NULL OR T.IADETARIHI > " + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi) + " )";
            }
            // Shape 3 selects guarantees returned within the range. IS NOT NULL also drops
            // unreturned ones when no bounds are given.
            if (pType.RaporSekli == 3)
            {
                if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                    pSQLSatiri1 += @" AND T.IADETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
                if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                    pSQLSatiri1 += @" AND T.IADETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
                pSQLSatiri1 += @" AND T.IADETARIHI IS NOT NULL ";
            }
            // Shape 4 selects unreturned guarantees whose TEMMEKBTSTARIHI falls in the range. Any
            // RaporSekli other than 1 to 4 adds no date condition.
            if (pType.RaporSekli == 4)
            {
                if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                    pSQLSatiri1 += @" AND T.TEMMEKBTSTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
                if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                    pSQLSatiri1 += @" AND T.TEMMEKBTSTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);
                pSQLSatiri1 += @" AND T.IADETARIHI IS NULL ";
            }
            string pSQLSatiri11 = "";
            // SiralamaTuru 1 sorts by that date and then by number, and 2 the other way round. Any
            // other value leaves the output unordered.
            if (pType.SiralamaTuru == 1)
            {
                pSQLSatiri11 += " ORDER BY  T.TEMMEKBTSTARIHI, T.ISLEMNO ";
            }
            if (pType.SiralamaTuru == 2)
            {
                pSQLSatiri11 += " ORDER BY   T.ISLEMNO, T.TEMMEKBTSTARIHI";
            }

            string pSQLSatiri = "";
            // Rows are grouped on every listed column, so COUNT(*) counts identical guarantee rows
            // while TUTAR stays the single amount. For example, two rows with the same number,
            // deliverer, type, 500 amount and dates give one row with ADET 2 and TUTAR 500. SADET
            // and STUTAR repeat ADET and TUTAR, and CINSI is the type name from a scalar subquery.
            pSQLSatiri = @"SELECT T.ISLEMNO,T.TESLIMEDEN,T.TEMMEKTURU,COUNT(*) ADET,T.TEMMEKTUTAR TUTAR,COUNT(*) SADET,T.TEMMEKTUTAR STUTAR,
                            (SELECT ADI
                            FROM TAHSKASATEMINATISTANITIMI
                            WHERE ID=T.TAHSKASATEMINATISTANITIMIID ) CINSI,
                            T.TEMMEKBTSTARIHI VADETARIHI,T.IADETARIHI CIKISTARIHI,T.ISLEMTARIHI
                            FROM TAHSKASATEMINAT T
                            WHERE T.ID>0";
            // The filter must go in before the GROUP BY is appended, and the ordering after it.
            pSQLSatiri += pSQLSatiri1;
            pSQLSatiri += @" GROUP BY T.ISLEMNO,T.TESLIMEDEN,T.TEMMEKTURU,T.TEMMEKTUTAR,T.TEMMEKBTSTARIHI,T.IADETARIHI,T.ISLEMTARIHI,T.TAHSKASATEMINATISTANITIMIID";
            pSQLSatiri += pSQLSatiri11;

            TahsilatKasaRaporlariSorguKriteriCL.TeminatTanitimAdi = ObjeDonustur.KentString(TahsilatKasaTeminatIsTanitimiCL.Adi);

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(pSQLSatiri);
            dt.TableName = "TEMINATRAPORLARI";

            TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(dt);
            // The cashier, department head and revenue manager names are all copied for the
            // report's signature lines.
            TahsilatKasaRaporlariSorguKriteriCL.VeznedarADi = TahsilatKasaTanitimiCL.KasaSorumluAdi;
            TahsilatKasaRaporlariSorguKriteriCL.YetkiliAdi = BvkGenelParametreCL.MaliHizDaireBaskaniAdi;
            TahsilatKasaRaporlariSorguKriteriCL.GelirlerMuduruAdi = ObjeDonustur.KentString(BvkGenelParametreCL.GelirMudurAdi);
            return TahsilatKasaRaporlariSorguKriteriCL;
        }
        //****************************************************************************************************************
        //*KASA SAYIM TUTANAGI RAPOR SERVİS METODU                                                                       *
        //*03.11.2010                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri KasaSayimTutanagi(TahsilatKasaRaporlariSorguKriteri pType)
        {
            // Count report: two non-card SUM totals for the cashbox over the date range, and their
            // difference.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteriCL = new TahsilatKasaRaporlariSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkGenelParametreCL BvkGenelParametreCL = new BvkGenelParametreCI().Oku();
            // The cashbox record is read for the cashier name, and the parameter record for the
            // two official names.
            TahsilatKasaTanitimiCL TahsilatKasaTanitimiCL = new TahsilatKasaTanitimiCI().OkuId(pType.KasaId);

            string pSQLSatiri = "";
            // The explicit IS NULL is needed because in SQL NULL != 6 is not true, so rows with no
            // payment form would otherwise be left out of the total. The BORC alias goes into
            // KasaAlacak.
            pSQLSatiri = @"SELECT SUM(V.SONUCTOPLAM) BORC
                        FROM V_TAHSILATKASAVEZNEDETAY V
                        WHERE (V.ODEMESEKLI!=6 OR V.ODEMESEKLI IS NULL)
                        AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                pSQLSatiri +=" AND V.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                pSQLSatiri +=" AND V.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);


            // Collected amount from the counter-detail view.
            TahsilatKasaRaporlariSorguKriteriCL.KasaAlacak = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));

            // Same non-card condition on the bank-detail view. Its ALACAK alias goes into
            // KasaBorc.
            pSQLSatiri = @"SELECT SUM(B.SONUCTOPLAM) ALACAK
                        FROM V_TAHSILATKASABANKADETAY B
                        WHERE (B.ODEMESEKLI!=6 OR B.ODEMESEKLI IS NULL)
                        AND B.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId);
            if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                pSQLSatiri +=" AND B.ISLEMTARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                pSQLSatiri += " AND B.ISLEMTARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);


            // Amount already passed to the bank, subtracted from the collected amount just below.
            TahsilatKasaRaporlariSorguKriteriCL.KasaBorc = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(pSQLSatiri));


            // Remaining = KasaAlacak minus KasaBorc. For example, 1,000 taken against 400 moved
            // to the bank gives 600.
            TahsilatKasaRaporlariSorguKriteriCL.KasadaKalan = TahsilatKasaRaporlariSorguKriteriCL.KasaAlacak - TahsilatKasaRaporlariSorguKriteriCL.KasaBorc;

            TahsilatKasaRaporlariSorguKriteriCL.VeznedarADi = ObjeDonustur.KentString(TahsilatKasaTanitimiCL.KasaSorumluAdi);
            TahsilatKasaRaporlariSorguKriteriCL.YetkiliAdi = ObjeDonustur.KentString(BvkGenelParametreCL.MaliHizDaireBaskaniAdi);
            TahsilatKasaRaporlariSorguKriteriCL.GelirlerMuduruAdi = ObjeDonustur.KentString(BvkGenelParametreCL.GelirMudurAdi);
            return TahsilatKasaRaporlariSorguKriteriCL;
        }
        //****************************************************************************************************************
        //*BANKA RAPORU SERVİS METODU                                                                                    *
        //*12.08.2011                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri BankaRaporu(TahsilatKasaRaporlariSorguKriteri pType)
        {
            // Bank report: a detail table from the receipt-detail view, plus an optional per-bank,
            // per-counter summary from the bank-detail view.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteriCL = new TahsilatKasaRaporlariSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Two filter fragments are kept apart because the two views are filtered differently.
            // The detail gets region but not cashbox, and the summary gets cashbox but not region.
            string pSQLSatiri1 = "";
            string pSQLSatiri2 = "";
            if (pType.BolgeId > 0)
                pSQLSatiri1 += " AND V.SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + "";
            if (pType.BankaId > 0)
                pSQLSatiri1 += " AND V.SBTBANKAID=" + SqlVtIslem.SqlKolonEkle(pType.BankaId) + "";
            // OdemeTipi is matched against ODEMESEKLI, so form 6 can be selected here like any
            // other value.
            if (pType.OdemeTipi > 0)
                pSQLSatiri1 += " AND V.ODEMESEKLI=" + SqlVtIslem.SqlKolonEkle(pType.OdemeTipi) + "";
            if (pType.VezneKodu > 0)
                pSQLSatiri1 += " AND V.VEZNEID=" + SqlVtIslem.SqlKolonEkle(pType.VezneKodu) + "";
            // This report filters on payment date (ODEMETARIHI) with the BslOdemeTarihi and
            // BtsOdemeTarihi pair, not on the transaction date.
            if (pType.BslOdemeTarihi != null)
                pSQLSatiri1 += " AND V.ODEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslOdemeTarihi) + "";
            if (pType.BtsOdemeTarihi != null)
                pSQLSatiri1 += " AND V.ODEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsOdemeTarihi) + "";
            if (pType.KasaId > 0)
                pSQLSatiri2 += " AND V.KASAID=" + SqlVtIslem.SqlKolonEkle(pType.KasaId) + "";
            if (pType.BankaId > 0)
                pSQLSatiri2 += " AND V.SBTBANKAID=" + SqlVtIslem.SqlKolonEkle(pType.BankaId) + "";
            if (pType.OdemeTipi > 0)
                pSQLSatiri2 += " AND V.ODEMESEKLI=" + SqlVtIslem.SqlKolonEkle(pType.OdemeTipi) + "";
            if (pType.VezneKodu > 0)
                pSQLSatiri2 += " AND V.VEZNEID=" + SqlVtIslem.SqlKolonEkle(pType.VezneKodu) + "";
            if (pType.BslOdemeTarihi != null)
                pSQLSatiri2 += " AND V.ODEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslOdemeTarihi) + "";
            if (pType.BtsOdemeTarihi != null)
                pSQLSatiri2 += " AND V.ODEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsOdemeTarihi) + "";

            
            string pSQLSatiri21 = "";
            // GELIRADI joins the four-digit year of VADETARIHI, a slash and the tax name. The
            // bank-deposit columns are aliased from the payment date and number.
            pSQLSatiri21 = @"SELECT V.MAKBUZNO,V.ODEMETARIHI BANKYATTAR1,V.ODEMENO BANKYATTAR2,V.SICILKODU,V.SICILADI||' '||V.SICILSOYADI ADSOYAD,
                        V.VADETARIHI,V.BUTCEKODU,TO_CHAR(V.VADETARIHI,'YYYY')||'/'|| V.VERGIADI GELIRADI,V.TOPLAM,V.GECIKME,V.SONUCTOPLAM

                        FROM V_BVKTAHSILATMAKBUZDETAY V 
                        
                        WHERE V.BVKSICILID>0 "+pSQLSatiri1+"";

             // SiralamaTuru 0 to 5 picks one sort column. Any other value leaves the detail
             // unordered.
             switch (pType.SiralamaTuru)
            {
                case 0:
                    pSQLSatiri21+=" ORDER BY V.SICILKODU";
                     break;
                case 1:
                    pSQLSatiri21+=" ORDER BY V.ODEMETARIHI";
                    break;
                case 2:
                    pSQLSatiri21+=" ORDER BY V.VEZNEID";
                    break;
                case 3:
                    pSQLSatiri21+=" ORDER BY V.ODEMESEKLI";
                    break;
                case 4:
                    pSQLSatiri21+=" ORDER BY V.SBTBANKAID";
                    break;
                case 5:
                    pSQLSatiri21+=" ORDER BY V.MAKBUZNO";
                    break;
            }

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(pSQLSatiri21);
            dt.TableName = "BANKARAPORUBILGILERI";
            TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(dt);


            // The summary table is built only when KasadanYapilanOdemeKontrol is exactly 1.
            // Otherwise Data holds just the detail.
            if (pType.KasadanYapilanOdemeKontrol == 1)
            {
                string pSQLSatiri3 = "";
                // Sums TOPLAM, GECIKME and SONUCTOPLAM per bank name and counter name. The ORDER
                // BY is appended together with the GROUP BY, after the filters.
                pSQLSatiri3 = @"SELECT  V.BANKAADI,V.VEZNEADI ,SUM(V.TOPLAM) TOPLAM,SUM(V.GECIKME) GECIKME,SUM(V.SONUCTOPLAM) SONUCTOPLAM

                        FROM V_TAHSILATKASABANKADETAY V  
                        
                        WHERE V.BVKSICILID>0 " + pSQLSatiri2;
                pSQLSatiri3+=" GROUP BY V.BANKAADI,V.VEZNEADI ORDER BY V.BANKAADI,V.VEZNEADI";

                DataTable dta = new DataTable();
                dta = VtIslem.ExecuteReader(pSQLSatiri3);
                dta.TableName = "BANKARAPORUBILGILERIKASADANYAPILANODEME";
                TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(dta);
            }


            return TahsilatKasaRaporlariSorguKriteriCL;
        }
        //****************************************************************************************************************
        //*KASA BANKA TRANSFER RAPORU SERVİS METODU                                                                      *
        //*12.08.2011                                                                                                    *
        //****************************************************************************************************************
        public TahsilatKasaRaporlariSorguKriteri KasaBankaTransferRaporu(TahsilatKasaRaporlariSorguKriteri pType)
        {
            // Transfer report: detail rows from the bank-detail view across every cashbox,
            // optionally limited by payment date.
            TahsilatKasaRaporlariSorguKriteri TahsilatKasaRaporlariSorguKriteriCL = new TahsilatKasaRaporlariSorguKriteri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            string pSQLSatiri1 = "";
            // KASAID>0 is the only fixed condition, so without dates every transfer row with a
            // positive cashbox id is returned.
            pSQLSatiri1 = @"SELECT KASAID,KASAADI,SBTBANKAID,BANKAADI,ODEMETARIHI,TUTAR,KDV,TOPLAM,GECIKME,SONUCTOPLAM

                        FROM V_TAHSILATKASABANKADETAY
                        
                        WHERE KASAID>0 ";
             
            // Both payment-date bounds are inclusive and are added only when KentIsDate accepts
            // them.
            if (ObjeDonustur.KentIsDate(pType.BslOdemeTarihi))
                pSQLSatiri1 += " AND ODEMETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslOdemeTarihi) + "";
            if (ObjeDonustur.KentIsDate(pType.BtsOdemeTarihi))
                pSQLSatiri1 += " AND ODEMETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsOdemeTarihi) + "";

            DataTable dt = new DataTable();
            // No ORDER BY is added, so the row order is whatever the database returns.
            dt = VtIslem.ExecuteReader(pSQLSatiri1);
            dt.TableName = "KASABANKATRANSFER";
            TahsilatKasaRaporlariSorguKriteriCL.Data.Tables.Add(dt);

            return TahsilatKasaRaporlariSorguKriteriCL;
        }
    }
}

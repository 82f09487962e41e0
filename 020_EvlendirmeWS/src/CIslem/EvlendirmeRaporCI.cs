/*
 * Builds and runs filtered Oracle SELECT reports over marriage records (EVLENDIRME) and marriage
 * appointments (EVLENDIRMERANDEVU). Each report returns a DataSet holding one named table. Every
 * method follows the same path: open a VtBaglan, create an adapter from its connection string with
 * empty command text, then append an AND clause and its bind parameter for each filter in
 * gelenDegiskenler.raporDegisken that has a value. Once every filter is in place, the method
 * closes the query text, assigns it to the adapter, fills the DataSet and closes the VtBaglan.
 * EvlenmeLis and EvlenmeYilAnaliz accept the same filter set, and RandevuLis accepts a smaller
 * one. No state is kept between calls.
 */
using System.Data;
using System.Data.SqlClient;
using Oracle.DataAccess.Client;
using Evlendirme.Lib.CInterface;
using BelmeRo.WS.Vt;
using Kent.Common;


namespace Evlendirme.WS.CIslem
{
    /// <summary>
    /// The class has no fields, so each call creates its own DataSet, VtBaglan and adapter, and
    /// nothing from one report call carries into the next.
    /// </summary>
    public class EvlendirmeRaporCI
    {
        /// <summary>
        /// Returns the matching EVLENDIRME rows as table "BEYANNAME", numbered in YILI, KODU,
        /// DEFTER, SIRANO order. A filter whose input is an empty string, a number of zero or less,
        /// or a null date is left out of the query. So an input with every field unset lists every
        /// row with ID and KODU above zero.
        /// </summary>
        public DataSet EvlenmeLis(EvlendirmeRaporType gelenDegiskenler)
        {
            DataSet dsdeger = new DataSet();
            VtBaglan vt = new VtBaglan();

            // vt is opened here and closed after Fill, but the query itself runs through the
            // adapter, which takes only vt's connection string.
            vt.Open();
            // The adapter starts with empty command text and receives the finished SQL only after
            // every filter has been appended. Parameters go into its SelectCommand in the
            // meantime, and they do not need the text yet.
            OracleDataAdapter dacus = new OracleDataAdapter("", vt.ConnetionString);
            string metin;
            // The inner SELECT is opened here and left without its closing parenthesis, so every
            // AND clause below lands inside the subquery. The ORDER BY and the closing ") A" must
            // be appended last. The inner ROWNUM+1 is assigned before sorting, so that inner SIRA
            // does not follow the final order.
            metin = @"SELECT ROWNUM AS SIRA,A.* FROM(SELECT ROWNUM+1 AS SIRA ,YILI, ID,KODU,ETCKIMLIK,EADI,ESOYADI,EDOGUMTARIHI,EVLENMETARIH,KTCKIMLIK,KADI,KSOYADI,KDOGUMTARIHI,SIRANO,DEFTER,(SELECT ADI FROM SBTUYRUK WHERE ID=ESBTUYRUKID)  AS EUYRUK,(SELECT ADI FROM SBTUYRUK WHERE ID=KSBTUYRUKID)  AS KUYRUK,EVLILIKCUZDANNO,DUSUNCELER  FROM EVLENDIRME WHERE ID>0 AND KODU>0";

            vt.CmdIslem.CommandText = metin;


            // Each filter appends its clause and adds its parameter in the same step. ODP.NET
            // binds by position unless BindByName is set, so the Add order must match the order in
            // which placeholders appear in the text. Moving a clause without its Add would put
            // values on the wrong columns. A value of zero or less skips a numeric filter.
            if (gelenDegiskenler.raporDegisken.Yil > 0)
            {
                //Evlenme yili
                metin += " AND YILI =:1";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("1", OracleDbType.Long, gelenDegiskenler.raporDegisken.Yil, ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.Kodu > 0)
            {
                metin += " AND KODU =:2";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("2", OracleDbType.Long, gelenDegiskenler.raporDegisken.Kodu, ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.KadintckimlikNo > 0)
            {
                //Kadin TC Kimlik No
                metin += " AND KTCKIMLIK =:3";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("3", OracleDbType.Long, gelenDegiskenler.raporDegisken.KadintckimlikNo, ParameterDirection.Input));
            }

            // String filters are prefix matches because '%' is concatenated after the bound value,
            // so "AY" matches "AYSE" and "AYLIN". Only an exact empty string skips the filter. A
            // null value is not equal to "", so it enters the branch. Values pass through
            // ObjeDonustur.KentString before binding.
            if (gelenDegiskenler.raporDegisken.KadinAdi != "")
            {
                //Kadin Adi
                metin += " AND KADI LIKE :4 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("4", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadinAdi), ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.KadinSoyadi != "")
            {
                //Kadin Soyadi
                metin += " AND KSOYADI LIKE :5 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("5", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadinSoyadi), ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.KadinBabaAdi != "")
            {
                //Kadin Babasi Adi
                metin += " AND KBABAADI LIKE :6 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("6", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadinBabaAdi), ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.KadinAnaAdi != "")
            {
               //Kadin Anasi Adi
                metin += " AND KANAADI LIKE :7 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("7", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadinAnaAdi), ParameterDirection.Input));
            }


            if (gelenDegiskenler.raporDegisken.KadindogumYeri != "")
            {
                //Kadin Dogum Yeri
                metin += " AND KDOGUMYERI LIKE :8 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("8", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadindogumYeri), ParameterDirection.Input));
            }
            // A null date skips this filter. Otherwise KDOGUMTARIHI must equal the bound value
            // exactly, and for an Oracle DATE column that comparison includes the time part.
            if (gelenDegiskenler.raporDegisken.KadinDogumTarih != null)
            {
                //Kadin Dogum Tarihi;
                metin += " AND KDOGUMTARIHI =:9";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("9", OracleDbType.Date, gelenDegiskenler.raporDegisken.KadinDogumTarih, ParameterDirection.Input));
            }



            // An age filter matches the stored KYASI column exactly. No range is built from it.
            if (gelenDegiskenler.raporDegisken.KadinYas > 0)
            {
                //Kadin Yas
                metin += " AND KYASI =:10";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("10", OracleDbType.Long, gelenDegiskenler.raporDegisken.KadinYas, ParameterDirection.Input));

            }




            // The man's filters mirror the woman's, in the same order, with placeholders 11 to 18.
            // Placeholder numbers keep rising so each clause stays distinct in the text.
            if (gelenDegiskenler.raporDegisken.ErkektckimlikNo > 0)
            {
                //Erkek tc kimlik No
                metin += " AND ETCKIMLIK =:11";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("11", OracleDbType.Long, gelenDegiskenler.raporDegisken.ErkektckimlikNo, ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.ErkekAdi != "")
            {
                //Erkek Adi
                metin += " AND EADI LIKE :12 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("12", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekAdi), ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.ErkekSoyadi != "")
            {
                //Erkek Soyadi
                metin += " AND ESOYADI LIKE :13 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("13", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekSoyadi), ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.ErkekBabaAdi != "")
            {
                //Erkek Babasi Adi
                metin += " AND EBABAADI LIKE :14 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("14", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekBabaAdi), ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.ErkekAnaAdi != "")
            {
                //Erkek Anasi Adi
                metin += " AND EANAADI LIKE :15 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("15", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekAnaAdi), ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.ErkekdogumYeri != "")
            {
                //Erkek Dogum Yeri
                metin += " AND EDOGUMYERI LIKE :16 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("16", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekdogumYeri), ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.ErkekDogumTarih != null)
            {
                //Erkek Dogum Tarihi
                metin += " AND EDOGUMTARIHI =:17";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("17", OracleDbType.Date, gelenDegiskenler.raporDegisken.ErkekDogumTarih, ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.ErkekYas > 0)
            {
                //Erkek Yas
                metin += " AND EYASI =:18";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("18", OracleDbType.Long, gelenDegiskenler.raporDegisken.ErkekYas, ParameterDirection.Input));

            }

            // The two marriage dates form an inclusive range, and either end can be given alone.
            // For example, only EvlenmeTarih1 lists every marriage on or after that date, and only
            // EvlenmeTarih2 lists every marriage up to it.
            if (gelenDegiskenler.raporDegisken.EvlenmeTarih1 != null)
            {
                //Başlangıç Evlenme Tarihi
                metin += " AND EVLENMETARIH >=:19";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("19", OracleDbType.Date, gelenDegiskenler.raporDegisken.EvlenmeTarih1, ParameterDirection.Input));

            }
            if (gelenDegiskenler.raporDegisken.EvlenmeTarih2 != null)
            {
                //Bitiş Evlenme Tarihi
                metin += " AND EVLENMETARIH <=:20";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("20", OracleDbType.Date, gelenDegiskenler.raporDegisken.EvlenmeTarih2, ParameterDirection.Input));


            }
            if (gelenDegiskenler.raporDegisken.Defter != "")
            {
                //Defter 
                metin += " AND DEFTER LIKE :21 || '%' ";
                // Unlike the name filters, Defter is bound as given, without
                // ObjeDonustur.KentString, and is still matched as a prefix.
                dacus.SelectCommand.Parameters.Add(new OracleParameter("21", OracleDbType.Varchar2, gelenDegiskenler.raporDegisken.Defter, ParameterDirection.Input));

            }
            if (gelenDegiskenler.raporDegisken.DefterSiraNo > 0)
            {
                //Defter Sira No
                metin += " AND SIRANO =:22";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("22", OracleDbType.Long, gelenDegiskenler.raporDegisken.DefterSiraNo, ParameterDirection.Input));

            }

            // Selects rows with no sequence number, with NVL counting a null SIRANO as 0. No
            // parameter is added, so positional binding is unaffected. If DefterSiraNo is also
            // above zero, SIRANO would have to equal that number and 0 at once, so no row comes
            // back.
            if (gelenDegiskenler.raporDegisken.DefterSiraNoVerilmeyenler > 0)
            {
                //Defter Sira No Verilmeyenler
                metin += " AND NVL(SIRANO,0)=0";

            }


            if (gelenDegiskenler.raporDegisken.IzinBelgesiIstek > 0)
            {

                //Izin belgesi istenenler
                metin += " AND EVLENDIRMEIZIN =:23";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("23", OracleDbType.Long, gelenDegiskenler.raporDegisken.IzinBelgesiIstek, ParameterDirection.Input));

            }
            // Only the values 1, 2 and 3 add a clause, and each is written as a literal with no
            // parameter. Any other positive value, such as 4, adds nothing, which leaves this
            // filter off.
            if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren > 0)
            {

                if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren == 1)
                {
                    //Izin belgesi kendisi
                    metin += " AND EVLENMEIZINBELGESIGETIREN =1";

                }
                if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren == 2)
                {
                    //Izin belgesi Erkek tarafi
                    metin += " AND EVLENMEIZINBELGESIGETIREN =2";

                }
                if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren == 3)
                {
                    //Izin belgesi kadin tarafi
                    metin += " AND EVLENMEIZINBELGESIGETIREN =3";

                }

            }




            // EvlenmeTuru and EvlenmeYeri are exact matches on EVLILIKTURU and YERTURU, bound as
            // placeholders 24 and 25, the last ones in the text.
            if (gelenDegiskenler.raporDegisken.EvlenmeTuru > 0)
            {


                //Evlenme Turu
                metin += " AND EVLILIKTURU =:24";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("24", OracleDbType.Long, gelenDegiskenler.raporDegisken.EvlenmeTuru, ParameterDirection.Input));


            }
            if (gelenDegiskenler.raporDegisken.EvlenmeYeri > 0)
            {


                //Evlenme Yeri
                metin += " AND YERTURU =:25";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("25", OracleDbType.Long, gelenDegiskenler.raporDegisken.EvlenmeYeri, ParameterDirection.Input));

            }


            // Closes the subquery opened in the base text. The outer ROWNUM is assigned after this
            // ORDER BY, so the outer SIRA runs 1, 2, 3 in sorted order. For example, three matches
            // with YILI 6, 5, 5 come back as SIRA 1 and 2 for year 5 and SIRA 3 for year 6.
            metin += " ORDER BY YILI,KODU,DEFTER,SIRANO ) A ";
            // Only now does the adapter receive the full text, after every clause and parameter is
            // in place.
            dacus.SelectCommand.CommandText = metin;




            // Fill opens and closes the adapter's own connection, built from the connection
            // string. It puts the rows in a table named "BEYANNAME", which is the name callers
            // read it by.
            dacus.Fill(dsdeger, "BEYANNAME");

            vt.Close();
            return dsdeger;
        }


        /// <summary>
        /// Lists EVLENDIRMERANDEVU rows as table "RANDEVU", filtered by year, KODU, an appointment
        /// date range and an ILKKAYITTARIHI range. The other fields of raporDegisken are not read
        /// here.
        /// </summary>
        public DataSet RandevuLis(EvlendirmeRaporType gelenDegiskenler)
        {
            DataSet dsdeger = new DataSet();
            VtBaglan vt = new VtBaglan();

            vt.Open();
            OracleDataAdapter dacus = new OracleDataAdapter("", vt.ConnetionString);
            string metin;
            // In Oracle, '' is null, and concatenating with null leaves the other operand, so
            // NIKAHMEMURU joins first and last names with no space between them. For example,
            // "ALI" and "VELI" give "ALIVELI". If no BVKSICIL row has ID equal to NIKAHMEMURID,
            // the column is null.
            metin = @"SELECT  YILI,NIKAHYERI,(SELECT ADI||''||SOYADI FROM BVKSICIL WHERE ID=NIKAHMEMURID) AS NIKAHMEMURU, ID,KODU,ETCKIMLIK,EADI,ESOYADI,EDOGUMTARIHI,RANDEVUTARIH,KTCKIMLIK,KADI,KSOYADI,KDOGUMTARIHI,RANDEVUSAAT  FROM EVLENDIRMERANDEVU WHERE ID>0 AND KODU>0";

            vt.CmdIslem.CommandText = metin;


            // Year and KODU use the same placeholders 1 and 2 as the marriage reports, and an
            // input of zero or less skips them.
            if (gelenDegiskenler.raporDegisken.Yil > 0)
            {
                //Evlenme yili
                metin += " AND YILI =:1";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("1", OracleDbType.Long, gelenDegiskenler.raporDegisken.Yil, ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.Kodu > 0)
            {
                metin += " AND KODU =:2";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("2", OracleDbType.Long, gelenDegiskenler.raporDegisken.Kodu, ParameterDirection.Input));
            }



            // The appointment dates form an inclusive range on RANDEVUTARIH, and either end can be
            // given alone.
            if (gelenDegiskenler.raporDegisken.RandevuTarih1 != null)
            {
                //Başlangıç Randevu Tarihi
                metin += " AND RANDEVUTARIH >=:19";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("19", OracleDbType.Date, gelenDegiskenler.raporDegisken.RandevuTarih1, ParameterDirection.Input));

            }
            if (gelenDegiskenler.raporDegisken.RandevuTarih2 != null)
            {
                //Bitiş Randevu Tarihi 
                metin += " AND RANDEVUTARIH <=:20";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("20", OracleDbType.Date, gelenDegiskenler.raporDegisken.RandevuTarih2, ParameterDirection.Input));


            }
            // The names "19" and "20" appear again for ILKKAYITTARIHI. With positional binding,
            // each value still goes to the placeholder at its own position, so both ranges can be
            // combined. With all four dates set, they bind in the order RandevuTarih1,
            // RandevuTarih2, IslemTarih1, IslemTarih2.
            if (gelenDegiskenler.raporDegisken.IslemTarih1 != null)
            {
                //Başlangıç İşlem Tarihi
                metin += " AND ILKKAYITTARIHI >=:19";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("19", OracleDbType.Date, gelenDegiskenler.raporDegisken.IslemTarih1, ParameterDirection.Input));

            }
            if (gelenDegiskenler.raporDegisken.IslemTarih2 != null)
            {
                //Bitiş İşlem Tarihi 
                metin += " AND ILKKAYITTARIHI <=:20";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("20", OracleDbType.Date, gelenDegiskenler.raporDegisken.IslemTarih2, ParameterDirection.Input));


            }
            // No ORDER BY is appended, so the query sets no row order for this report.
            dacus.SelectCommand.CommandText = metin;




            // The rows land in a table named "RANDEVU" inside the returned DataSet.
            dacus.Fill(dsdeger, "RANDEVU");

            vt.Close();
            return dsdeger;
        }


        /// <summary>
        /// Counts EVLENDIRME rows per YILI and returns table "YILANALIZ" with columns YILI and
        /// SAYI. It takes the same filters, placeholders and skip rules as EvlenmeLis. The base
        /// condition is only that EVLENMETARIH is not null, with no ID or KODU floor.
        /// </summary>
        public DataSet EvlenmeYilAnaliz(EvlendirmeRaporType gelenDegiskenler)
        {
            DataSet dsdeger = new DataSet();
            VtBaglan vt = new VtBaglan();

            vt.Open();
            OracleDataAdapter dacus = new OracleDataAdapter("", vt.ConnetionString);
            string metin;
            // There is no subquery here, so each appended AND clause extends this WHERE directly,
            // and GROUP BY follows them.
            metin = @"SELECT YILI,COUNT(*) AS SAYI             
                       
                      FROM EVLENDIRME
                   WHERE EVLENMETARIH IS NOT NULL";

            vt.CmdIslem.CommandText = metin;


            if (gelenDegiskenler.raporDegisken.Yil > 0)
            {
                //Evlenme yili
                metin += " AND YILI =:1";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("1", OracleDbType.Long, gelenDegiskenler.raporDegisken.Yil, ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.Kodu > 0)
            {
                metin += " AND KODU =:2";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("2", OracleDbType.Long, gelenDegiskenler.raporDegisken.Kodu, ParameterDirection.Input));
            }

            // The filter blocks from here on match EvlenmeLis one for one, in the same order. A
            // change to one method's filters keeps the two reports comparable only if it is made
            // in both.
            if (gelenDegiskenler.raporDegisken.KadintckimlikNo > 0)
            {
                //Kadin TC Kimlik No
                metin += " AND KTCKIMLIK =:3";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("3", OracleDbType.Long, gelenDegiskenler.raporDegisken.KadintckimlikNo, ParameterDirection.Input));
            }

            // As in EvlenmeLis, a name filter is a prefix match, and only an exact empty string
            // leaves it off.
            if (gelenDegiskenler.raporDegisken.KadinAdi != "")
            {
                //Kadin Adi
                metin += " AND KADI LIKE :4 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("4", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadinAdi), ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.KadinSoyadi != "")
            {
                //Kadin Soyadi
                metin += " AND KSOYADI LIKE :5 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("5", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadinSoyadi), ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.KadinBabaAdi != "")
            {
                //Kadin Babasi Adi
                metin += " AND KBABAADI LIKE :6 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("6", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadinBabaAdi), ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.KadinAnaAdi != "")
            {
                //Kadin Anasi Adi
                metin += " AND KANAADI LIKE :7 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("7", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadinAnaAdi), ParameterDirection.Input));
            }


            if (gelenDegiskenler.raporDegisken.KadindogumYeri != "")
            {
                //Kadin Dogum Yeri
                metin += " AND KDOGUMYERI LIKE :8 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("8", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.KadindogumYeri), ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.KadinDogumTarih != null)
            {
                //Kadin Dogum Tarihi;
                metin += " AND KDOGUMTARIHI =:9";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("9", OracleDbType.Date, gelenDegiskenler.raporDegisken.KadinDogumTarih, ParameterDirection.Input));
            }



            if (gelenDegiskenler.raporDegisken.KadinYas > 0)
            {
                //Kadin Yas
                metin += " AND KYASI =:10";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("10", OracleDbType.Long, gelenDegiskenler.raporDegisken.KadinYas, ParameterDirection.Input));

            }




            if (gelenDegiskenler.raporDegisken.ErkektckimlikNo > 0)
            {
                //Erkek tc kimlik No
                metin += " AND ETCKIMLIK =:11";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("11", OracleDbType.Long, gelenDegiskenler.raporDegisken.ErkektckimlikNo, ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.ErkekAdi != "")
            {
                //Erkek Adi
                metin += " AND EADI LIKE :12 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("12", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekAdi), ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.ErkekSoyadi != "")
            {
                //Erkek Soyadi
                metin += " AND ESOYADI LIKE :13 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("13", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekSoyadi), ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.ErkekBabaAdi != "")
            {
                //Erkek Babasi Adi
                metin += " AND EBABAADI LIKE :14 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("14", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekBabaAdi), ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.ErkekAnaAdi != "")
            {
                //Erkek Anasi Adi
                metin += " AND EANAADI LIKE :15 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("15", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekAnaAdi), ParameterDirection.Input));
            }

            if (gelenDegiskenler.raporDegisken.ErkekdogumYeri != "")
            {
                //Erkek Dogum Yeri
                metin += " AND EDOGUMYERI LIKE :16 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("16", OracleDbType.Varchar2, ObjeDonustur.KentString(gelenDegiskenler.raporDegisken.ErkekdogumYeri), ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.ErkekDogumTarih != null)
            {
                //Erkek Dogum Tarihi
                metin += " AND EDOGUMTARIHI =:17";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("17", OracleDbType.Date, gelenDegiskenler.raporDegisken.ErkekDogumTarih, ParameterDirection.Input));
            }
            if (gelenDegiskenler.raporDegisken.ErkekYas > 0)
            {
                //Erkek Yas
                metin += " AND EYASI =:18";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("18", OracleDbType.Long, gelenDegiskenler.raporDegisken.ErkekYas, ParameterDirection.Input));

            }

            if (gelenDegiskenler.raporDegisken.EvlenmeTarih1 != null)
            {
                //Başlangıç Evlenme Tarihi
                metin += " AND EVLENMETARIH >=:19";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("19", OracleDbType.Date, gelenDegiskenler.raporDegisken.EvlenmeTarih1, ParameterDirection.Input));

            }
            if (gelenDegiskenler.raporDegisken.EvlenmeTarih2 != null)
            {
                //Bitiş Evlenme Tarihi
                metin += " AND EVLENMETARIH <=:20";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("20", OracleDbType.Date, gelenDegiskenler.raporDegisken.EvlenmeTarih2, ParameterDirection.Input));


            }
            if (gelenDegiskenler.raporDegisken.Defter != "")
            {
                //Defter 
                metin += " AND DEFTER LIKE :21 || '%' ";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("21", OracleDbType.Varchar2, gelenDegiskenler.raporDegisken.Defter, ParameterDirection.Input));

            }
            if (gelenDegiskenler.raporDegisken.DefterSiraNo > 0)
            {
                //Defter Sira No
                metin += " AND SIRANO =:22";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("22", OracleDbType.Long, gelenDegiskenler.raporDegisken.DefterSiraNo, ParameterDirection.Input));

            }

            // As in EvlenmeLis, this adds a parameterless NVL test. Combined with a positive
            // DefterSiraNo, it leaves no row to count.
            if (gelenDegiskenler.raporDegisken.DefterSiraNoVerilmeyenler > 0)
            {
                //Defter Sira No Verilmeyenler
                metin += " AND NVL(SIRANO,0)=0";

            }


            if (gelenDegiskenler.raporDegisken.IzinBelgesiIstek > 0)
            {

                //Izin belgesi istenenler
                metin += " AND EVLENDIRMEIZIN =:23";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("23", OracleDbType.Long, gelenDegiskenler.raporDegisken.IzinBelgesiIstek, ParameterDirection.Input));

            }
            // Only 1, 2 or 3 narrow the count. Other positive values leave it unfiltered on
            // EVLENMEIZINBELGESIGETIREN.
            if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren > 0)
            {

                if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren == 1)
                {
                    //Izin belgesi kendisi
                    metin += " AND EVLENMEIZINBELGESIGETIREN =1";

                }
                if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren == 2)
                {
                    //Izin belgesi Erkek tarafi
                    metin += " AND EVLENMEIZINBELGESIGETIREN =2";

                }
                if (gelenDegiskenler.raporDegisken.IzinBelgesiGetiren == 3)
                {
                    //Izin belgesi kadin tarafi
                    metin += " AND EVLENMEIZINBELGESIGETIREN =3";

                }

            }




            if (gelenDegiskenler.raporDegisken.EvlenmeTuru > 0)
            {


                //Evlenme Turu
                metin += " AND EVLILIKTURU =:24";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("24", OracleDbType.Long, gelenDegiskenler.raporDegisken.EvlenmeTuru, ParameterDirection.Input));


            }
            if (gelenDegiskenler.raporDegisken.EvlenmeYeri > 0)
            {


                //Evlenme Yeri
                metin += " AND YERTURU =:25";
                dacus.SelectCommand.Parameters.Add(new OracleParameter("25", OracleDbType.Long, gelenDegiskenler.raporDegisken.EvlenmeYeri, ParameterDirection.Input));

            }

            // GROUP BY has to follow every WHERE clause, so it is appended after all filters. A
            // year with no matching row does not appear at all, rather than showing a count of
            // zero.
            metin += " GROUP BY YILI";
            // Puts the newest year first. For example, matches with YILI 5, 5, 6 give the rows (6,
            // 1) then (5, 2).
            metin += " ORDER BY YILI desc ";


            dacus.SelectCommand.CommandText = metin;




            // The counts land in a table named "YILANALIZ". If nothing matches, the table is
            // filled with no rows.
            dacus.Fill(dsdeger, "YILANALIZ");

            vt.Close();
            return dsdeger;
        }




    }
}

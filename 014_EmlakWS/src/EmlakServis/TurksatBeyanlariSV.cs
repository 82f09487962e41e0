/*
 * Serves property declarations of type EMLAK to callers of ITurksatBeyanlariSV. BeyanListe selects
 * declarations in a date range that have no BVKBEYANID yet. Before returning them, it writes a
 * missing SICILKODU taken from BVKSICIL. It also writes a missing NVIADRESNO by finding or
 * creating the NUMBINA and NUMBAGIMSIZBOLUM records under the matching NUMCSBM street. It then
 * runs the same query again so the caller sees those writes. TasinmazBeyanKayit hands a single
 * declaration to TasinmazBeyanCI.Kayit. Both methods run ServisIstekIslemCI.IstekKontrol on the
 * caller's ServisKontrol before doing anything else.
 */
using BelmeRo.WS.CIslem;
using System.Data;
using System.Web;
using Kent.Common;
using BelmeRo.WS.Vt;
using Emlak.Lib.CInterface;
using BelmeRo.Lib.Vt;
using Emlak.WS.CIslem;
using Emlak.Lib.CLib;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    public class TurksatBeyanlariSV : ITurksatBeyanlariSV
    {
        public TurksatBeyanlariType BeyanListe(TurksatBeyanlariType pType)
        {
            TurksatBeyanlariType _TurksatBeyanlariType = new TurksatBeyanlariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sql = @"SELECT ID, SICILKODU, BVKBEYANID,BEYANTURU, TASINMAZBEYANTURU,KISITURU, 
                           ADINAISLEMYAPILANTCKIMLIKNO, ADINAISLEMYAPILANADI, ADINAISLEMYAPILANSOYADI,ADINAISLEMYAPILANDOGUMTARIHI,ILETISIMADRES, 
                           VERENTELEFONNO, BEYANTARIHI, BASVURUACIKLAMA, KISITBASTARIHI, 
                           MUAFBASYILI, MUAFSURESIYIL, MAHALLEKODU, MAHALLEADI, SOKAKKODU, SOKAKADI, DISKAPINO, 
                           ICKAPINO, SITEADI, BLOK, KAT, NVIADRESNO, ACIKADRES, 
                           TAKBISVERISIMI, PAFTANO, ADA, PARSEL, CILTNO, SAYFANO, 
                           IKTISAPTARIHI,TASINMAZBEYANID, ARSAALANI, ARSAPAY, 
                           ARSAPAYDA, ARAZICINSI, BINAMETREKARE, BINAPAY, BINAPAYDA, BINAPAYMETREKARE, 
                           INSAATBITIMTARIHI, INSAATTURUKODU, INSAATTURUADI, 
                           INSAATSINIFIKODU, INSAATSINIFIADI, KULLANIMSEKLIKODU, KULLANIMSEKLIADI
                        FROM TASINMAZBEYAN B
                        INNER JOIN TASINMAZBEYANEMLAK E ON B.ID=E.TASINMAZBEYANID
                        WHERE B.BEYANTURU='EMLAK' AND  BVKBEYANID IS NULL ";
            // Both date bounds are inclusive. This sql string is kept unchanged and run again
            // after the loop, so both reads use identical filters.
            sql += " AND BEYANTARIHI >=" + SqlVtIslem.SqlKolonEkle(pType.BslTarih);
            sql += " AND BEYANTARIHI <=" + SqlVtIslem.SqlKolonEkle(pType.BtsTarih);
            sql += " ORDER BY BEYANTARIHI";

            DataTable _dataTable = VtIslem.ExecuteReader(sql);
            string _sql = "";
            foreach (DataRow _row in _dataTable.Rows)
            {
                if (_row["SICILKODU"].KentDbLong() == 0)
                {
                    // ROWNUM = 1 keeps a single BVKSICIL row. If several rows share the number,
                    // whichever one the database returns first supplies KODU.
                    _sql = "SELECT KODU FROM BVKSICIL  WHERE ROWNUM = 1 AND TCKIMLIKNO =" + _row["ADINAISLEMYAPILANTCKIMLIKNO"].KentDbLong();
                    DataTable _dataTableL = VtIslem.ExecuteReader(_sql);
                    if (_dataTableL.Rows.Count > 0)
                    {
                        long sicilKodu = _dataTableL.Rows[0]["KODU"].KentDbLong();
                        // The update matches on ADINAISLEMYAPILANTCKIMLIKNO rather than the row's
                        // ID. Every TASINMAZBEYAN row for that number gets the code, including
                        // rows outside the date range. If BVKSICIL has no match, nothing is
                        // written.
                        _sql = @"UPDATE TASINMAZBEYAN 
                            SET SICILKODU=" + sicilKodu + @"
                           WHERE ADINAISLEMYAPILANTCKIMLIKNO=" + _row["ADINAISLEMYAPILANTCKIMLIKNO"].KentDbLong();
                        VtIslem.ExecuteNonQuery(_sql);
                    }
                }

                // The address is resolved as a chain. SOKAKKODU is matched against
                // NUMCSBM.KPSKODU, then DISKAPINO against NUMBINA, then ICKAPINO against
                // NUMBAGIMSIZBOLUM. A missing building or unit is created through its Kayit call.
                if (_row["NVIADRESNO"].KentDbLong() == 0)
                {
                    _sql = @"SELECT ID FROM NUMCSBM  WHERE KPSKODU =" + _row["SOKAKKODU"].KentDbLong();
                    DataTable _dataTableL = VtIslem.ExecuteReader(_sql);
                    long numCSBMID = 0;
                    long NumBinaID = 0;
                    long NumBagimsizBolumID = 0;
                    long AdresNo = 0;
                    // If no NUMCSBM row matches, all four ids stay 0 and the update below still
                    // runs. For example, an unknown SOKAKKODU ends with NVIADRESNO=0 and
                    // NUMBAGIMSIZBOLUMID=0, so the row is tried again on the next call.
                    if (_dataTableL.Rows.Count > 0)
                    {
                        numCSBMID = _dataTableL.Rows[0]["ID"].KentLong();

                        _sql = @"SELECT ID FROM NUMBINA  WHERE NUMCSBMID =" + numCSBMID + " AND DISKAPINO= " + SqlVtIslem.SqlKolonEkle(_row["DISKAPINO"].KentDbString());
                        DataTable dataTable = VtIslem.ExecuteReader(_sql);
                        if (dataTable.Rows.Count == 0)
                        {
                            NumBinaCL _NumBinaCL = new NumBinaCL();
                            _NumBinaCL.NumCsbmid = numCSBMID;
                            // The new building takes the same street ID for both NumCsbmid and
                            // NumEmlakFiyatCSBMID.
                            _NumBinaCL.NumEmlakFiyatCSBMID = numCSBMID;
                            _NumBinaCL.DiskapiNo = _row["DISKAPINO"].KentDbString();
                            _NumBinaCL.SiteAdi = _row["SITEADI"].KentDbString();
                            _NumBinaCL.BlokAdi = _row["BLOK"].KentDbString();
                            NumBinaCL result = new NumBinaCI().Kayit(_NumBinaCL, pType.ServisKontrol);
                            NumBinaID = result.Id;
                        }
                        else
                        {
                            NumBinaID = dataTable.Rows[0]["ID"].KentLong();
                        }

                        // The unit step runs only for a positive building id. If Kayit returns Id
                        // 0, AdresNo and NumBagimsizBolumID remain 0.
                        if(NumBinaID > 0)
                        {
                            _sql = @"SELECT ID, ADRESNO FROM NUMBAGIMSIZBOLUM  WHERE NUMBINAID =" + NumBinaID + " AND ICKAPINO= " + SqlVtIslem.SqlKolonEkle(_row["ICKAPINO"].KentDbString());
                            DataTable dataTableI = VtIslem.ExecuteReader(_sql);
                            if (dataTableI.Rows.Count == 0)
                            {
                                NumBagimsizBolumCL _NumBagimsizBolumCL = new NumBagimsizBolumCL();
                                _NumBagimsizBolumCL.NumBinaid = NumBinaID;
                                _NumBagimsizBolumCL.IckapiNo = _row["ICKAPINO"].KentDbString();
                                NumBagimsizBolumCL result = new NumBagimsizBolumCI().Kayit(_NumBagimsizBolumCL, pType.ServisKontrol);
                                NumBagimsizBolumID = result.Id;
                                // AdresNo comes from the record returned by Kayit, not from the
                                // declaration row.
                                AdresNo = result.AdresNo;
                            }
                            else
                            {
                                NumBagimsizBolumID = dataTableI.Rows[0]["ID"].KentLong();
                                AdresNo = dataTableI.Rows[0]["ADRESNO"].KentLong();
                            }
                        }
                    }

                    // Unlike the SICILKODU update, this one targets only this declaration's ID.
                    _sql = @"UPDATE TASINMAZBEYAN 
                            SET NVIADRESNO=" + AdresNo + " ,NUMBAGIMSIZBOLUMID=" + NumBagimsizBolumID + @" 
                           WHERE ID=" + _row["ID"].KentDbLong();
                    VtIslem.ExecuteNonQuery(_sql);
                }
            }

            // The rows in _dataTable were not changed by the loop, so the query is read again. The
            // loop never touches BEYANTARIHI or BVKBEYANID, so the same rows qualify, now with the
            // written values.
            _dataTable = VtIslem.ExecuteReader(sql);
            // The table is named before being added, so the caller finds it in Data as
            // TASINMAZBEYAN.
            _dataTable.TableName = "TASINMAZBEYAN";

            _TurksatBeyanlariType.Data.Tables.Add(_dataTable);
            return _TurksatBeyanlariType;
        }

        public TurksatBeyanlariType TasinmazBeyanKayit(TurksatBeyanlariType pType)
        {
            TurksatBeyanlariType _TurksatBeyanlariType = new TurksatBeyanlariType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only TasinmazBeyan is set on the response. Its Data is left as the constructor made
            // it.
            _TurksatBeyanlariType.TasinmazBeyan = new TasinmazBeyanCI().Kayit(pType.TasinmazBeyan, pType.ServisKontrol);


            return _TurksatBeyanlariType;
        }
    }
}

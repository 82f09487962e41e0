/*
 * Defines the ten revenue sections, numbered 1 to 10, each as a pair of public fields: an int code
 * and a display name. It exposes them as a list, a two-column DataTable, a code-to-name lookup and
 * an existence check. The list and table methods build new objects from the fields on each call,
 * and the two lookup methods test the same fields in the same order. These codes are the values
 * that GelirBeyanTipleri.GelirBeyanTipiToBolumTipi returns as literals, so any renumbering has to
 * be made in both places.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CLib
{
    /// <summary>
    /// The codes and names are instance fields, not constants, so every method reads the values
    /// held by the instance it is called on.
    /// </summary>
    public class GelirBolumleri
    {
       #region Gelir Bölüm Tipi

        public Int32 BolumTipi_Emlak = 1;
        public string BolumTipiAdi_Emlak = "Emlak";

        public Int32 BolumTipi_Su = 2;
        public string BolumTipiAdi_Su = "Su";

        public Int32 BolumTipi_Ctv = 3;
        public string BolumTipiAdi_Ctv = "Ctv";

        public Int32 BolumTipi_Reklam = 4;
        public string BolumTipiAdi_Reklam = "İlan/Reklam";

        public Int32 BolumTipi_GenThk = 5;
        public string BolumTipiAdi_GenThk = "Genel Tahakkuk";

        public Int32 BolumTipi_Kira = 6;
        public string BolumTipiAdi_Kira = "Kira";

        public Int32 BolumTipi_YatKatilim = 7;
        public string BolumTipiAdi_YatKatilim = "Yatırımlara Katılım";

        public Int32 BolumTipi_AracCalismaRuhsati = 8;
        public string BolumTipiAdi_AracCalismaRuhsati = "Araç Çalışma Ruhsatı";

        public Int32 BolumTipi_Hal= 9;
        public string BolumTipiAdi_Hal = "Hal";

       
        public Int32 BolumTipi_Emanet = 10;
        public string BolumTipiAdi_Emanet = "Emanet";

        #endregion




        #region Fonksiyonlar


        /// <summary>
        /// Returns ten entries in code order, 1 to 10. A fresh GelirBolumTipiAdi is created for
        /// each entry, so every list element is a distinct object that the caller may change.
        /// </summary>
        public List<GelirBolumTipiAdi> GelirBolumTipiListe()
        {
            List<GelirBolumTipiAdi> _liste = new List<GelirBolumTipiAdi>();
            GelirBolumTipiAdi _adis = new GelirBolumTipiAdi();

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_Emlak;
            _adis.BolumAdi = BolumTipiAdi_Emlak;
            _liste.Add(_adis);

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_Su;
            _adis.BolumAdi = BolumTipiAdi_Su;
            _liste.Add(_adis);

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_Ctv;
            _adis.BolumAdi = BolumTipiAdi_Ctv;
            _liste.Add(_adis);

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_Reklam;
            _adis.BolumAdi = BolumTipiAdi_Reklam;
            _liste.Add(_adis);

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_GenThk;
            _adis.BolumAdi = BolumTipiAdi_GenThk;
            _liste.Add(_adis);

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_Kira;
            _adis.BolumAdi = BolumTipiAdi_Kira;
            _liste.Add(_adis);

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_YatKatilim;
            _adis.BolumAdi = BolumTipiAdi_YatKatilim;
            _liste.Add(_adis);

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_AracCalismaRuhsati;
            _adis.BolumAdi = BolumTipiAdi_AracCalismaRuhsati;
            _liste.Add(_adis);

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_Hal;
            _adis.BolumAdi = BolumTipiAdi_Hal;
            _liste.Add(_adis);

            _adis = new GelirBolumTipiAdi();
            _adis.BolumTipi = BolumTipi_Emanet;
            _adis.BolumAdi = BolumTipiAdi_Emanet;
            _liste.Add(_adis);

            return _liste;
        }

        /// <summary>
        /// Copies the section list into BOLUMTIPI and ADI columns, one row per section in list
        /// order, under the table name GELIRBOLUMTIPI.
        /// </summary>
        public DataTable GelirBolumTipiTable()
        {
            DataTable _tbl = new DataTable();

            _tbl.Columns.Add("BOLUMTIPI", typeof(Int32));
            _tbl.Columns.Add("ADI", typeof(string));

            List<GelirBolumTipiAdi> _liste = new List<GelirBolumTipiAdi>();
            _liste = GelirBolumTipiListe();
            foreach (GelirBolumTipiAdi _adi in _liste)
            {
                // Row values are positional, so the array must stay in the order BolumTipi, then
                // BolumAdi, to match the column order above.
                _tbl.Rows.Add(new object[]{
                    _adi.BolumTipi,_adi.BolumAdi
                });
            }
            _tbl.TableName = "GELIRBOLUMTIPI";
            return _tbl;
        }            

        /// <summary>
        /// Returns the display name for a section code, checking the fields in code order. For
        /// example, 5 gives "Genel Tahakkuk", and a code that matches no field, such as 0, gives an
        /// empty string rather than null.
        /// </summary>
        public string GelirBolumTipiAdi(int bolumTipi)
        {
            if (bolumTipi == BolumTipi_Emlak)
                return BolumTipiAdi_Emlak;
            else if (bolumTipi == BolumTipi_Su)
                return BolumTipiAdi_Su;
            else if (bolumTipi == BolumTipi_Ctv)
                return BolumTipiAdi_Ctv;
            else if (bolumTipi == BolumTipi_Reklam)
                return BolumTipiAdi_Reklam;
            else if (bolumTipi == BolumTipi_GenThk)
                return BolumTipiAdi_GenThk;
            else if (bolumTipi == BolumTipi_Kira)
                return BolumTipiAdi_Kira;
            else if (bolumTipi == BolumTipi_YatKatilim)
                return BolumTipiAdi_YatKatilim;
            else if (bolumTipi == BolumTipi_AracCalismaRuhsati)
                return BolumTipiAdi_AracCalismaRuhsati;
            else if (bolumTipi == BolumTipi_Hal)
                return BolumTipiAdi_Hal;
            else if (bolumTipi == BolumTipi_Emanet)
                return BolumTipiAdi_Emanet;
            else
                return "";
        }
       
        /// <summary>
        /// Returns true only for codes equal to one of the ten BolumTipi_ fields, which are 1 to 10
        /// by default. It repeats the chain of GelirBolumTipiAdi, so the two must list the same
        /// sections. The 0 that GelirBeyanTipiToBolumTipi returns for unknown types gives false
        /// here.
        /// </summary>
        public bool GelirBolumTipiVarmi(int bolumTipi)
        {
            if (bolumTipi == BolumTipi_Emlak)
                return true;
            else if (bolumTipi == BolumTipi_Su)
                return true;
            else if (bolumTipi == BolumTipi_Ctv)
                return true;
            else if (bolumTipi == BolumTipi_Reklam)
                return true;
            else if (bolumTipi == BolumTipi_GenThk)
                return true;
            else if (bolumTipi == BolumTipi_Kira)
                return true;
            else if (bolumTipi == BolumTipi_YatKatilim)
                return true;
            else if (bolumTipi == BolumTipi_AracCalismaRuhsati)
                return true;
            else if (bolumTipi == BolumTipi_Hal)
                return true;
            else if (bolumTipi == BolumTipi_Emanet)
                return true;
            else
                return false;
        }

        #endregion
    }

    /// <summary>
    /// One section entry, filled by GelirBolumTipiListe from a code field and its name field.
    /// </summary>
    public class GelirBolumTipiAdi
    {
        public int BolumTipi = 0;
        public string BolumAdi = "";
    }

    /// <summary>
    /// Holds a list of section entries. The list starts empty rather than null, so callers can add
    /// to it or enumerate it right away.
    /// </summary>
    public class GelirBolumListe
    {
        public List<GelirBolumTipiAdi> BolumListe = new List<GelirBolumTipiAdi>();
    }
}

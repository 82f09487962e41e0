/*
 * Builds the fixed catalogue of declaration types. Each group method creates fresh
 * GelirBeyanTipiAdi entries from the code, name and short-name field triples at the bottom of the
 * class and returns them as a list. Each ...Table method wraps one list method and copies its
 * entries row by row into a DataTable with BEYANTIPI, ADI and KISAADI columns and a group-specific
 * table name. GelirBeyanTipiGenelListe and GelirBeyanTipiBeyanKapanisListe join group lists in a
 * fixed order. GelirBeyanTipiToBolumTipi and GelirBeyanTipiAdi answer single-code lookups through
 * if-else chains over the same fields, so a new type needs its field triple, a place in a group
 * list and a branch in both chains.
 */
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.Lib.CLib
{
    /// <summary>
    /// The only state is the public field triples, and they are instance fields rather than
    /// constants, so every list and lookup uses the values held by the instance it is called on.
    /// Each call builds new list and entry objects, so a caller can change what it receives without
    /// affecting later calls.
    /// </summary>
    public class GelirBeyanTipleri
    {
        /// <summary>
        /// Returns three entries with codes 1, 2 and 3, in that order. Each entry is filled from
        /// its BeyanTipi_, BeyanTipiAdi_ and BeyanTipiKisaAdi_ fields, and
        /// GelirBeyanTipiToBolumTipi maps all three codes to section 1.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiEmlakListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            // A new object is needed for each entry. If one instance were reused, the list would
            // hold the same reference several times and every element would show the values
            // assigned last.
            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_EmlakMeskenBina;
            tipiAdi.TipiAdi = BeyanTipiAdi_EmlakMeskenBina;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_EmlakMeskenBina;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_EmlakArsa;
            tipiAdi.TipiAdi = BeyanTipiAdi_EmlakArsa;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_EmlakArsa;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_EmlakArazi;
            tipiAdi.TipiAdi = BeyanTipiAdi_EmlakArazi;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_EmlakArazi;
            Liste.Add(tipiAdi);

            return Liste;
        }

        /// <summary>
        /// Copies GelirBeyanTipiEmlakListe into a three-column table. Every other ...Table method
        /// in this class repeats this shape with a different list method and TableName.
        /// </summary>
        public DataTable GelirBeyanTipiEmlakTable()
        {
            DataTable Table = new DataTable();
            // Rows are added positionally, so this column order (BEYANTIPI int, ADI, KISAADI) must
            // match the order of the object array passed to Rows.Add below, or the int column
            // would receive a name.
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            // The list is rebuilt from the fields on every call, so the table reflects the current
            // field values of this instance.
            Liste = GelirBeyanTipiEmlakListe();
            foreach(GelirBeyanTipiAdi beyan in Liste)
            {
                // Adds one row per list entry, in list order. For this group that gives rows for
                // codes 1, 2 and 3.
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            // The table name is set after the rows are added. It is what tells this table apart
            // from the others built here, which all share the same three columns.
            Table.TableName = "BEYANTIPIEMLAK";
            return Table;
        }

        /// <summary>
        /// Returns four entries with codes 21 to 24 in ascending order. GelirBeyanTipiToBolumTipi
        /// maps all four to section 2.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiSuListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_SuEndexTahakkuk;
            tipiAdi.TipiAdi = BeyanTipiAdi_SuEndexTahakkuk;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_SuEndexTahakkuk;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_SuIlkAboneTahakkuk;
            tipiAdi.TipiAdi = BeyanTipiAdi_SuIlkAboneTahakkuk;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_SuIlkAboneTahakkuk;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_SuDevirAboneTahakkuk;
            tipiAdi.TipiAdi = BeyanTipiAdi_SuDevirAboneTahakkuk;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_SuDevirAboneTahakkuk;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_SuEkGelirTahakkuk;
            tipiAdi.TipiAdi = BeyanTipiAdi_SuEkGelirTahakkuk;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_SuEkGelirTahakkuk;
            Liste.Add(tipiAdi);

            return Liste;
        }
        /// <summary>
        /// Has the same shape as the Emlak table. It gives four rows, codes 21 to 24, under the
        /// table name BEYANTIPISU.
        /// </summary>
        public DataTable GelirBeyanTipiSuTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiSuListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPISU";
            return Table;
        }

        /// <summary>
        /// Returns a single entry, code 8, which maps to section 3. It is still returned as a list
        /// so that it can be joined and turned into a table like the groups with several entries.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiCtvListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Ctv;
            tipiAdi.TipiAdi = BeyanTipiAdi_Ctv;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Ctv;
            Liste.Add(tipiAdi);


            return Liste;
        }
        /// <summary>
        /// Builds a one-row table named BEYANTIPICTV from GelirBeyanTipiCtvListe.
        /// </summary>
        public DataTable GelirBeyanTipiCtvTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiCtvListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPICTV";
            return Table;
        }


        /// <summary>
        /// Returns a single entry, code 9, which GelirBeyanTipiToBolumTipi maps to section 4.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiReklamListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Reklam;
            tipiAdi.TipiAdi = BeyanTipiAdi_Reklam;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Reklam;
            Liste.Add(tipiAdi);


            return Liste;
        }
        /// <summary>
        /// Builds a one-row table named BEYANTIPIREKLAM from GelirBeyanTipiReklamListe.
        /// </summary>
        public DataTable GelirBeyanTipiReklamTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiReklamListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPIREKLAM";
            return Table;
        }

        /// <summary>
        /// Returns only the KoyGaraji entry, code 66, from the GenThk group.
        /// GelirBeyanTipiBeyanKapanisListe uses it in place of the full GenThk list, so the other
        /// 22 GenThk codes do not appear there. No Table method wraps this list.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiGenThkLBeyanKapanisListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_KoyGaraji;
            tipiAdi.TipiAdi = BeyanTipiAdi_KoyGaraji;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_KoyGaraji;
            Liste.Add(tipiAdi);

            return Liste;
        }

        /// <summary>
        /// Returns the 23 GenThk entries, codes 51 through 73 in ascending order.
        /// GelirBeyanTipiToBolumTipi maps all of them to section 5.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiGenThkListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            // Entries are added in code order, 51 first. The table built from this list keeps that
            // order.
            tipiAdi.Tipi = BeyanTipi_CesitliGelir;
            tipiAdi.TipiAdi = BeyanTipiAdi_CesitliGelir;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_CesitliGelir;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_ParaCezalari;
            tipiAdi.TipiAdi = BeyanTipiAdi_ParaCezalari;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_ParaCezalari;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Kabahatler;
            tipiAdi.TipiAdi = BeyanTipiAdi_Kabahatler;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Kabahatler;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Isgaliye;
            tipiAdi.TipiAdi = BeyanTipiAdi_Isgaliye;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Isgaliye;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_EglenceVergisi;
            tipiAdi.TipiAdi = BeyanTipiAdi_EglenceVergisi;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_EglenceVergisi;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Ecrimisil;
            tipiAdi.TipiAdi = BeyanTipiAdi_Ecrimisil;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Ecrimisil;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_YanginSigorta;
            tipiAdi.TipiAdi = BeyanTipiAdi_YanginSigorta;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_YanginSigorta;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_OtobusBilet;
            tipiAdi.TipiAdi = BeyanTipiAdi_OtobusBilet;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_OtobusBilet;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Pazaryeri;
            tipiAdi.TipiAdi = BeyanTipiAdi_Pazaryeri;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Pazaryeri;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Tecil;
            tipiAdi.TipiAdi = BeyanTipiAdi_Tecil;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Tecil;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_EksprezVezne;
            tipiAdi.TipiAdi = BeyanTipiAdi_EksprezVezne;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_EksprezVezne;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_YatLimaniElektrik;
            tipiAdi.TipiAdi = BeyanTipiAdi_YatLimaniElektrik;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_YatLimaniElektrik;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_YatLimaniKira;
            tipiAdi.TipiAdi = BeyanTipiAdi_YatLimaniKira;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_YatLimaniKira;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_CopImha;
            tipiAdi.TipiAdi = BeyanTipiAdi_CopImha;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_CopImha;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Aykome;
            tipiAdi.TipiAdi = BeyanTipiAdi_Aykome;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Aykome;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            // KoyGaraji (66) sits here in numeric order and is also the only entry of
            // GelirBeyanTipiGenThkLBeyanKapanisListe. A change to its fields therefore shows in
            // both lists, and in both the general and the closing lists built from them.
            tipiAdi.Tipi = BeyanTipi_KoyGaraji;
            tipiAdi.TipiAdi = BeyanTipiAdi_KoyGaraji;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_KoyGaraji;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_HasarBedeli;
            tipiAdi.TipiAdi = BeyanTipiAdi_HasarBedeli;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_HasarBedeli;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_ZabitaRuhsat;
            tipiAdi.TipiAdi = BeyanTipiAdi_ZabitaRuhsat;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_ZabitaRuhsat;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            // The code field is named OtoparkHarci while its two text fields are named
            // OtoparkHarc. GelirBeyanTipiAdi pairs them the same way, so a rename has to cover
            // both spellings.
            tipiAdi.Tipi = BeyanTipi_OtoparkHarci;
            tipiAdi.TipiAdi = BeyanTipiAdi_OtoparkHarc;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_OtoparkHarc;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_SulamaSuyu;
            tipiAdi.TipiAdi = BeyanTipiAdi_SulamaSuyu;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_SulamaSuyu;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            // The code field is named TibbiAtik while its text fields are named TibbiAti. The name
            // lookup below uses the same pairing.
            tipiAdi.Tipi = BeyanTipi_TibbiAtik;
            tipiAdi.TipiAdi = BeyanTipiAdi_TibbiAti;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_TibbiAti;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_MasaSandalye;
            tipiAdi.TipiAdi = BeyanTipiAdi_MasaSandalye;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_MasaSandalye;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Otogar;
            tipiAdi.TipiAdi = BeyanTipiAdi_Otogar;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Otogar;
            Liste.Add(tipiAdi);

            return Liste;
        }
        /// <summary>
        /// Builds the table form of the 23-entry GenThk list, giving rows 51 to 73 under the table
        /// name BEYANTIPIGENTHK.
        /// </summary>
        public DataTable GelirBeyanTipiGenThkTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiGenThkListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPIGENTHK";
            return Table;
        }

        /// <summary>
        /// Returns a single entry, code 10, which GelirBeyanTipiToBolumTipi maps to section 6.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiKiraListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Kira;
            tipiAdi.TipiAdi = BeyanTipiAdi_Kira;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Kira;
            Liste.Add(tipiAdi);

            return Liste;
        }
        /// <summary>
        /// Builds a one-row table named BEYANTIPIKIRA from GelirBeyanTipiKiraListe.
        /// </summary>
        public DataTable GelirBeyanTipiKiraTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiKiraListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPIKIRA";
            return Table;
        }

        /// <summary>
        /// Returns a single entry, code 11, which GelirBeyanTipiToBolumTipi maps to section 7.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiYatKatListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_YatKatilim;
            tipiAdi.TipiAdi = BeyanTipiAdi_YatKatilim;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_YatKatilim;
            Liste.Add(tipiAdi);

            return Liste;
        }
        /// <summary>
        /// Builds a one-row table named BEYANTIPIYATKAT from GelirBeyanTipiYatKatListe.
        /// </summary>
        public DataTable GelirBeyanTipiYatKatTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiYatKatListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPIYATKAT";
            return Table;
        }

        /// <summary>
        /// Returns two entries, codes 12 and 13 in that order. Both map to section 8, so this is
        /// the one group other than Emlak, Su and GenThk that has more than one code.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiAracCalismaRuhsatiListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_AracCalismaRuhsati;
            tipiAdi.TipiAdi = BeyanTipiAdi_AracCalismaRuhsati;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_AracCalismaRuhsati;
            Liste.Add(tipiAdi);

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_AracCalismaRuhsatiKabahatler;
            tipiAdi.TipiAdi = BeyanTipiAdi_AracCalismaRuhsatiKabahatler;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_AracCalismaRuhsatiKabahatler;
            Liste.Add(tipiAdi);

            return Liste;
        }
        /// <summary>
        /// Builds a two-row table named BEYANTIPIARACCALISMA, with codes 12 and 13.
        /// </summary>
        public DataTable GelirBeyanTipiAracCalismaRuhsatiTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiAracCalismaRuhsatiListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPIARACCALISMA";
            return Table;
        }

        /// <summary>
        /// Returns a single entry, code 14, which GelirBeyanTipiToBolumTipi maps to section 9.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiHalListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Hal;
            tipiAdi.TipiAdi = BeyanTipiAdi_Hal;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Hal;
            Liste.Add(tipiAdi);

            return Liste;
        }
        /// <summary>
        /// Builds a one-row table named BEYANTIPIHAL from GelirBeyanTipiHalListe.
        /// </summary>
        public DataTable GelirBeyanTipiHalTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiHalListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPIHAL";
            return Table;
        }

        /// <summary>
        /// Returns a single entry, code 15, which GelirBeyanTipiToBolumTipi maps to section 10.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiEmanetListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            GelirBeyanTipiAdi tipiAdi = new GelirBeyanTipiAdi();

            tipiAdi = new GelirBeyanTipiAdi();
            tipiAdi.Tipi = BeyanTipi_Emanet;
            tipiAdi.TipiAdi = BeyanTipiAdi_Emanet;
            tipiAdi.TipiKisaAdi = BeyanTipiKisaAdi_Emanet;
            Liste.Add(tipiAdi);

            return Liste;
        }
        /// <summary>
        /// Builds a one-row table named BEYANTIPIEMANET from GelirBeyanTipiEmanetListe.
        /// </summary>
        public DataTable GelirBeyanTipiEmanetTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiEmanetListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPIEMANET";
            return Table;
        }

        /// <summary>
        /// Joins all ten group lists into 38 entries: 3 Emlak, 4 Su, 1 Ctv, 1 Reklam, 23 GenThk, 1
        /// Kira, 1 YatKat, 2 AracCalismaRuhsati, 1 Hal and 1 Emanet. Each group method is called
        /// once, so each entry is a fresh object.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiGenelListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            List<GelirBeyanTipiAdi> ListeEmlak = GelirBeyanTipiEmlakListe();
            List<GelirBeyanTipiAdi> ListeSu = GelirBeyanTipiSuListe();
            List<GelirBeyanTipiAdi> ListeCtv = GelirBeyanTipiCtvListe();
            List<GelirBeyanTipiAdi> ListeReklam = GelirBeyanTipiReklamListe();
            List<GelirBeyanTipiAdi> ListeGenThk = GelirBeyanTipiGenThkListe();
            List<GelirBeyanTipiAdi> ListeKira = GelirBeyanTipiKiraListe();
            List<GelirBeyanTipiAdi> ListeYatKat = GelirBeyanTipiYatKatListe();
            List<GelirBeyanTipiAdi> ListeAracCalismaRuhsati = GelirBeyanTipiAracCalismaRuhsatiListe();
            List<GelirBeyanTipiAdi> ListeHal = GelirBeyanTipiHalListe();
            List<GelirBeyanTipiAdi> ListeEmanet = GelirBeyanTipiEmanetListe();

            // The AddRange order fixes the entry order, which follows the groups rather than the
            // codes: 1–3, then 21–24, 8, 9, 51–73, 10, 11, 12–13, 14 and 15. A caller that needs
            // ascending codes must sort the result.
            Liste.AddRange(ListeEmlak);
            Liste.AddRange(ListeSu);
            Liste.AddRange(ListeCtv);
            Liste.AddRange(ListeReklam);
            Liste.AddRange(ListeGenThk);
            Liste.AddRange(ListeKira);
            Liste.AddRange(ListeYatKat);
            Liste.AddRange(ListeAracCalismaRuhsati);
            Liste.AddRange(ListeHal);
            Liste.AddRange(ListeEmanet);

            return Liste;
        }
        /// <summary>
        /// Builds a shorter list of 11 entries: the Emlak, Su, Ctv and Reklam groups, only
        /// KoyGaraji from GenThk, then Kira. Codes 11 to 15 and the other GenThk codes are left
        /// out.
        /// </summary>
        public List<GelirBeyanTipiAdi> GelirBeyanTipiBeyanKapanisListe()
        {
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();

            List<GelirBeyanTipiAdi> ListeEmlak = GelirBeyanTipiEmlakListe();
            List<GelirBeyanTipiAdi> ListeSu = GelirBeyanTipiSuListe();
            List<GelirBeyanTipiAdi> ListeCtv = GelirBeyanTipiCtvListe();
            List<GelirBeyanTipiAdi> ListeReklam = GelirBeyanTipiReklamListe();
            // This is where the list differs from GelirBeyanTipiGenelListe: the one-entry
            // KoyGaraji list takes the place of the 23-entry GenThk list.
            List<GelirBeyanTipiAdi> ListeGenThk = GelirBeyanTipiGenThkLBeyanKapanisListe();
            List<GelirBeyanTipiAdi> ListeKira = GelirBeyanTipiKiraListe();

            Liste.AddRange(ListeEmlak);
            Liste.AddRange(ListeSu);
            Liste.AddRange(ListeCtv);
            Liste.AddRange(ListeReklam);
            Liste.AddRange(ListeGenThk);
            // Kira is the last group added. The YatKat, AracCalismaRuhsati, Hal and Emanet groups
            // that follow it in the general list are not included.
            Liste.AddRange(ListeKira);

            return Liste;
        }
        /// <summary>
        /// Builds the table form of the 38-entry general list, named BEYANTIPIGENEL. Its rows keep
        /// the group order of GelirBeyanTipiGenelListe, not code order.
        /// </summary>
        public DataTable GelirBeyanTipiGenelTable()
        {
            DataTable Table = new DataTable();
            Table.Columns.Add("BEYANTIPI", typeof(int));
            Table.Columns.Add("ADI", typeof(string));
            Table.Columns.Add("KISAADI", typeof(string));
            List<GelirBeyanTipiAdi> Liste = new List<GelirBeyanTipiAdi>();
            Liste = GelirBeyanTipiGenelListe();
            foreach (GelirBeyanTipiAdi beyan in Liste)
            {
                Table.Rows.Add(new object[] { beyan.Tipi, beyan.TipiAdi, beyan.TipiKisaAdi });
            }

            Table.TableName = "BEYANTIPIGENEL";
            return Table;
        }

        /// <summary>
        /// Maps a declaration code to its section number by testing each code field in turn and
        /// returning on the first match. The returned numbers are literals that line up with the
        /// BolumTipi_ fields of GelirBolumleri (1 Emlak through 10 Emanet), so both must change
        /// together. For example, 66 matches BeyanTipi_KoyGaraji and returns 5, and 13 returns 8.
        /// An unknown code such as 99 falls through to 0, for which GelirBolumTipiVarmi returns
        /// false under the default fields.
        /// </summary>
        public int GelirBeyanTipiToBolumTipi(int beyanTipi)
        {
            // Each field is compared with the argument. If two fields ever held the same code, the
            // earlier branch would decide the result.
            if (BeyanTipi_EmlakMeskenBina == beyanTipi)
                return 1;
            else if (BeyanTipi_EmlakArsa == beyanTipi)
                return 1;
            else if (BeyanTipi_EmlakArazi == beyanTipi)
                return 1;
            else if (BeyanTipi_SuEndexTahakkuk == beyanTipi)
                return 2;
            else if (BeyanTipi_SuIlkAboneTahakkuk == beyanTipi)
                return 2;
            else if (BeyanTipi_SuDevirAboneTahakkuk == beyanTipi)
                return 2;
            else if (BeyanTipi_SuEkGelirTahakkuk == beyanTipi)
                return 2;
            else if (BeyanTipi_Ctv == beyanTipi)
                return 3;
            else if (BeyanTipi_Reklam == beyanTipi)
                return 4;
            else if (BeyanTipi_CesitliGelir == beyanTipi)
                return 5;
            else if (BeyanTipi_ParaCezalari == beyanTipi)
                return 5;
            else if (BeyanTipi_Kabahatler == beyanTipi)
                return 5;
            else if (BeyanTipi_Isgaliye == beyanTipi)
                return 5;
            else if (BeyanTipi_EglenceVergisi == beyanTipi)
                return 5;
            else if (BeyanTipi_Ecrimisil == beyanTipi)
                return 5;
            else if (BeyanTipi_YanginSigorta == beyanTipi)
                return 5;
            else if (BeyanTipi_OtobusBilet == beyanTipi)
                return 5;
            else if (BeyanTipi_Pazaryeri == beyanTipi)
                return 5;
            else if (BeyanTipi_EksprezVezne == beyanTipi)
                return 5;
            else if (BeyanTipi_Tecil == beyanTipi)
                return 5;
            else if (BeyanTipi_YatLimaniElektrik == beyanTipi)
                return 5;
            else if (BeyanTipi_YatLimaniKira == beyanTipi)
                return 5;
            else if (BeyanTipi_CopImha == beyanTipi)
                return 5;
            else if (BeyanTipi_Aykome == beyanTipi)
                return 5;
            else if (BeyanTipi_KoyGaraji == beyanTipi)
                return 5;
            else if (BeyanTipi_HasarBedeli == beyanTipi)
                return 5;
            else if (BeyanTipi_ZabitaRuhsat == beyanTipi)
                return 5;
            else if (BeyanTipi_OtoparkHarci == beyanTipi)
                return 5;
            else if (BeyanTipi_SulamaSuyu == beyanTipi)
                return 5;
            else if (BeyanTipi_TibbiAtik == beyanTipi)
                return 5;
            else if (BeyanTipi_MasaSandalye == beyanTipi)
                return 5;
            else if (BeyanTipi_Otogar == beyanTipi)
                return 5;
            else if (BeyanTipi_Kira == beyanTipi)
                return 6;
            else if (BeyanTipi_YatKatilim == beyanTipi)
                return 7;
            else if (BeyanTipi_AracCalismaRuhsati == beyanTipi)
                return 8;
            else if (BeyanTipi_AracCalismaRuhsatiKabahatler == beyanTipi)
                return 8;
            else if (BeyanTipi_Hal == beyanTipi)
                return 9;
            else if (BeyanTipi_Emanet == beyanTipi)
                return 10;
            else
                return 0;
        }

        /// <summary>
        /// Looks up the full display name of a code, testing the fields in the same order as
        /// GelirBeyanTipiToBolumTipi. For example, 23 returns "Su Devir Abone Tahakkuk Beyanı", and
        /// an unknown code returns an empty string rather than null. Short names have no lookup
        /// method here and are reached only through the list and table methods.
        /// </summary>
        public string GelirBeyanTipiAdi(int beyanTipi)
        {
            // Any code added to the field triples but not to this chain gets an empty name, even
            // though it may appear in the lists with its name filled in.
            if (BeyanTipi_EmlakMeskenBina == beyanTipi)
                return BeyanTipiAdi_EmlakMeskenBina;
            else if (BeyanTipi_EmlakArsa == beyanTipi)
                return BeyanTipiAdi_EmlakArsa;
            else if (BeyanTipi_EmlakArazi == beyanTipi)
                return BeyanTipiAdi_EmlakArazi;
            else if (BeyanTipi_SuEndexTahakkuk == beyanTipi)
                return BeyanTipiAdi_SuEndexTahakkuk;
            else if (BeyanTipi_SuIlkAboneTahakkuk == beyanTipi)
                return BeyanTipiAdi_SuIlkAboneTahakkuk;
            else if (BeyanTipi_SuDevirAboneTahakkuk == beyanTipi)
                return BeyanTipiAdi_SuDevirAboneTahakkuk;
            else if (BeyanTipi_SuEkGelirTahakkuk == beyanTipi)
                return BeyanTipiAdi_SuEkGelirTahakkuk;
            else if (BeyanTipi_Ctv == beyanTipi)
                return BeyanTipiAdi_Ctv;
            else if (BeyanTipi_Reklam == beyanTipi)
                return BeyanTipiAdi_Reklam;
            else if (BeyanTipi_CesitliGelir == beyanTipi)
                return BeyanTipiAdi_CesitliGelir;
            else if (BeyanTipi_ParaCezalari == beyanTipi)
                return BeyanTipiAdi_ParaCezalari;
            else if (BeyanTipi_Kabahatler == beyanTipi)
                return BeyanTipiAdi_Kabahatler;
            else if (BeyanTipi_Isgaliye == beyanTipi)
                return BeyanTipiAdi_Isgaliye;
            else if (BeyanTipi_EglenceVergisi == beyanTipi)
                return BeyanTipiAdi_EglenceVergisi;
            else if (BeyanTipi_Ecrimisil == beyanTipi)
                return BeyanTipiAdi_Ecrimisil;
            else if (BeyanTipi_YanginSigorta == beyanTipi)
                return BeyanTipiAdi_YanginSigorta;
            else if (BeyanTipi_OtobusBilet == beyanTipi)
                return BeyanTipiAdi_OtobusBilet;
            else if (BeyanTipi_Pazaryeri == beyanTipi)
                return BeyanTipiAdi_Pazaryeri;
            else if (BeyanTipi_EksprezVezne == beyanTipi)
                return BeyanTipiAdi_EksprezVezne;
            else if (BeyanTipi_Tecil == beyanTipi)
                return BeyanTipiAdi_Tecil;
            else if (BeyanTipi_YatLimaniElektrik == beyanTipi)
                return BeyanTipiAdi_YatLimaniElektrik;
            else if (BeyanTipi_YatLimaniKira == beyanTipi)
                return BeyanTipiAdi_YatLimaniKira;
            else if (BeyanTipi_CopImha == beyanTipi)
                return BeyanTipiAdi_CopImha;
            else if (BeyanTipi_Aykome == beyanTipi)
                return BeyanTipiAdi_Aykome;
            else if (BeyanTipi_KoyGaraji == beyanTipi)
                return BeyanTipiAdi_KoyGaraji;
            else if (BeyanTipi_HasarBedeli == beyanTipi)
                return BeyanTipiAdi_HasarBedeli;
            else if (BeyanTipi_ZabitaRuhsat == beyanTipi)
                return BeyanTipiAdi_ZabitaRuhsat;
            else if (BeyanTipi_OtoparkHarci == beyanTipi)
                return BeyanTipiAdi_OtoparkHarc;
            else if (BeyanTipi_SulamaSuyu == beyanTipi)
                return BeyanTipiAdi_SulamaSuyu;
            else if (BeyanTipi_TibbiAtik == beyanTipi)
                return BeyanTipiAdi_TibbiAti;
            else if (BeyanTipi_MasaSandalye == beyanTipi)
                return BeyanTipiAdi_MasaSandalye;
            else if (BeyanTipi_Otogar == beyanTipi)
                return BeyanTipiAdi_Otogar;
            else if (BeyanTipi_Kira == beyanTipi)
                return BeyanTipiAdi_Kira;
            else if (BeyanTipi_YatKatilim == beyanTipi)
                return BeyanTipiAdi_YatKatilim;
            else if (BeyanTipi_AracCalismaRuhsati == beyanTipi)
                return BeyanTipiAdi_AracCalismaRuhsati;
            else if (BeyanTipi_AracCalismaRuhsatiKabahatler == beyanTipi)
                return BeyanTipiAdi_AracCalismaRuhsatiKabahatler;
            else if (BeyanTipi_Hal == beyanTipi)
                return BeyanTipiAdi_Hal;
            else if (BeyanTipi_Emanet == beyanTipi)
                return BeyanTipiAdi_Emanet;
            else
                return "";
        }

        public string BeyanTipiKisaAdi_Emlak = "EMLAK";

        /// <summary>
        /// Each declaration type is a triple of public fields. The int code goes into the BEYANTIPI
        /// column, the full name into ADI and is returned by GelirBeyanTipiAdi, and the short name
        /// goes into KISAADI. Codes must be unique across all triples, because the lookup chains
        /// stop at the first equal field.
        /// </summary>
        public int BeyanTipi_EmlakMeskenBina = 1;
        public string BeyanTipiAdi_EmlakMeskenBina = "Emlak Bina Beyanı";
        public string BeyanTipiKisaAdi_EmlakMeskenBina = "Bina Beyanı";

        public int BeyanTipi_EmlakArsa = 2;
        public string BeyanTipiAdi_EmlakArsa = "Emlak Arsa Beyanı";
        public string BeyanTipiKisaAdi_EmlakArsa = "Arsa Beyanı";

        public int BeyanTipi_EmlakArazi = 3;
        public string BeyanTipiAdi_EmlakArazi = "Emlak Arazi Beyanı";
        public string BeyanTipiKisaAdi_EmlakArazi = "Arazi Beyanı";

        /// <summary>
        /// Codes 8 through 15 each form their own group list, except 12 and 13, which both belong
        /// to the AracCalismaRuhsati list.
        /// </summary>
        public int BeyanTipi_Ctv = 8;
        public string BeyanTipiAdi_Ctv = "ÇTV Beyanı";
        public string BeyanTipiKisaAdi_Ctv = "ÇTV";

        public int BeyanTipi_Reklam = 9;
        public string BeyanTipiAdi_Reklam = "İlan Reklam Beyanı";
        public string BeyanTipiKisaAdi_Reklam = "İLAN REKLAM";

        public int BeyanTipi_Kira = 10;
        public string BeyanTipiAdi_Kira = "Kira Beyanı";
        public string BeyanTipiKisaAdi_Kira = "KİRA";

        public int BeyanTipi_YatKatilim = 11;
        public string BeyanTipiAdi_YatKatilim = "Yatırımlara Katılım";
        public string BeyanTipiKisaAdi_YatKatilim = "YATIRIMLARA KATILIM";

        public int BeyanTipi_AracCalismaRuhsati = 12;
        public string BeyanTipiAdi_AracCalismaRuhsati = "Araç Çalışma Ruhsatı Beyanı";
        public string BeyanTipiKisaAdi_AracCalismaRuhsati = "ARAÇÇALIŞMARUHSATI";

        public int BeyanTipi_AracCalismaRuhsatiKabahatler = 13;
        public string BeyanTipiAdi_AracCalismaRuhsatiKabahatler = "Araç Çalışma Ruhsatı Kabahatler Beyanı";
        public string BeyanTipiKisaAdi_AracCalismaRuhsatiKabahatler = "ARAÇ ÇALIŞMA RUHSATI KABAHATLER";

        public int BeyanTipi_Hal = 14;
        public string BeyanTipiAdi_Hal = "Hal Rüsum";
        public string BeyanTipiKisaAdi_Hal = "HALRÜSUM";

        public int BeyanTipi_Emanet = 15;
        public string BeyanTipiAdi_Emanet = "Emanet";
        public string BeyanTipiKisaAdi_Emanet = "EMANET";

        /// <summary>
        /// Su codes start at 21, leaving a gap after 15. GelirBeyanTipiToBolumTipi maps all of 21
        /// to 24 to section 2.
        /// </summary>
        public int BeyanTipi_SuEndexTahakkuk = 21;
        public string BeyanTipiAdi_SuEndexTahakkuk = "Su Endex Tahakkuk Beyanı";
        public string BeyanTipiKisaAdi_SuEndexTahakkuk = "SUENDEXTAHAKKUK";

        public int BeyanTipi_SuIlkAboneTahakkuk = 22;
        public string BeyanTipiAdi_SuIlkAboneTahakkuk = "Su Ilk Abone Tahakkuk Beyanı";
        public string BeyanTipiKisaAdi_SuIlkAboneTahakkuk = "SUILKABONETAHAKKUK";

        public int BeyanTipi_SuDevirAboneTahakkuk = 23;
        public string BeyanTipiAdi_SuDevirAboneTahakkuk = "Su Devir Abone Tahakkuk Beyanı";
        public string BeyanTipiKisaAdi_SuDevirAboneTahakkuk = "SUILKABONETAHAKKUK";

        public int BeyanTipi_SuEkGelirTahakkuk = 24;
        public string BeyanTipiAdi_SuEkGelirTahakkuk = "Su Ek Gelir Tahakkuk Beyanı";
        public string BeyanTipiKisaAdi_SuEkGelirTahakkuk = "SUEKGELIRTAHAKKUK";

        /// <summary>
        /// GenThk codes run from 51 to 73 without gaps, all in section 5. GelirBeyanTipiGenThkListe
        /// adds them in this same order.
        /// </summary>
        public int BeyanTipi_CesitliGelir = 51;
        public string BeyanTipiAdi_CesitliGelir = "Çeşitli Gelir";
        public string BeyanTipiKisaAdi_CesitliGelir = "ÇEŞİTLİ GELİR";

        public int BeyanTipi_ParaCezalari = 52;
        public string BeyanTipiAdi_ParaCezalari = "Para Cezası Beyanı";
        public string BeyanTipiKisaAdi_ParaCezalari = "PARA CEZASI";

        public int BeyanTipi_Kabahatler = 53;
        public string BeyanTipiAdi_Kabahatler = "Kabahatler Beyanı";
        public string BeyanTipiKisaAdi_Kabahatler = "KABAHATLER";

        public int BeyanTipi_Isgaliye = 54;
        public string BeyanTipiAdi_Isgaliye = "İşgaliye Beyanı";
        public string BeyanTipiKisaAdi_Isgaliye = "İŞGALİYE";

        public int BeyanTipi_EglenceVergisi = 55;
        public string BeyanTipiAdi_EglenceVergisi = "Eğlence Vergisi Beyanı";
        public string BeyanTipiKisaAdi_EglenceVergisi = "EĞLENCE VERGİSİ";

        public int BeyanTipi_Ecrimisil = 56;
        public string BeyanTipiAdi_Ecrimisil = "Ecrimisil Beyanı";
        public string BeyanTipiKisaAdi_Ecrimisil = "ECRİMİSİL";

        public int BeyanTipi_YanginSigorta = 57;
        public string BeyanTipiAdi_YanginSigorta = "Yangın Sigorta Beyanı";
        public string BeyanTipiKisaAdi_YanginSigorta = "YANGIN SİGORTA";

        public int BeyanTipi_OtobusBilet = 58;
        public string BeyanTipiAdi_OtobusBilet = "Otobüs Bilet";
        public string BeyanTipiKisaAdi_OtobusBilet = "OTOBÜS BİLET";

        public int BeyanTipi_Pazaryeri = 59;
        public string BeyanTipiAdi_Pazaryeri = "Pazaryeri";
        public string BeyanTipiKisaAdi_Pazaryeri = "PAZARYERİ";

        public int BeyanTipi_Tecil = 60;
        public string BeyanTipiAdi_Tecil = "Tecil";
        public string BeyanTipiKisaAdi_Tecil = "TECİL";

        public int BeyanTipi_EksprezVezne = 61;
        public string BeyanTipiAdi_EksprezVezne = "Ekspres Vezne";
        public string BeyanTipiKisaAdi_EksprezVezne = "EKSPREZ VEZNE";

        public int BeyanTipi_YatLimaniElektrik = 62;
        public string BeyanTipiAdi_YatLimaniElektrik = "Yat Limanı Elektrik Beyanı";
        public string BeyanTipiKisaAdi_YatLimaniElektrik = "YAT LİMANI ELEKTRİK";

        public int BeyanTipi_YatLimaniKira = 63;
        public string BeyanTipiAdi_YatLimaniKira = "Yat Limanı Kira Beyanı";
        public string BeyanTipiKisaAdi_YatLimaniKira = "YAT LİMANI KİRA";

        public int BeyanTipi_CopImha = 64;
        public string BeyanTipiAdi_CopImha = "Çöp İmha Beyanı";
        public string BeyanTipiKisaAdi_CopImha = "ÇÖP İMHA";

        public int BeyanTipi_Aykome = 65;
        public string BeyanTipiAdi_Aykome = "Aykome";
        public string BeyanTipiKisaAdi_Aykome = "AYKOME";

        public int BeyanTipi_KoyGaraji = 66;
        public string BeyanTipiAdi_KoyGaraji = "Köy Garajı";
        public string BeyanTipiKisaAdi_KoyGaraji = "KÖY GARAJI";

        public int BeyanTipi_HasarBedeli = 67;
        public string BeyanTipiAdi_HasarBedeli = "Hasar Bedeli";
        public string BeyanTipiKisaAdi_HasarBedeli = "HASAR BEDELİ";

        public int BeyanTipi_ZabitaRuhsat = 68;
        public string BeyanTipiAdi_ZabitaRuhsat = "Zabıta Ruhsat";
        public string BeyanTipiKisaAdi_ZabitaRuhsat = "ZABITA RUHSAT";

        public int BeyanTipi_OtoparkHarci = 69;
        public string BeyanTipiAdi_OtoparkHarc = "Otopark Harcı";
        public string BeyanTipiKisaAdi_OtoparkHarc = "OTOPARK HARCI";

        public int BeyanTipi_SulamaSuyu = 70;
        public string BeyanTipiAdi_SulamaSuyu = "Sulama Suyu";
        public string BeyanTipiKisaAdi_SulamaSuyu = "SULAMA SUYU";

        public int BeyanTipi_TibbiAtik = 71;
        public string BeyanTipiAdi_TibbiAti = "Tibbi Atık";
        public string BeyanTipiKisaAdi_TibbiAti = "TIBBI ATIK";

        public int BeyanTipi_MasaSandalye = 72;
        public string BeyanTipiAdi_MasaSandalye = "Masa Sandalye";
        public string BeyanTipiKisaAdi_MasaSandalye = "MASA SANDALYE";

        public int BeyanTipi_Otogar = 73;
        public string BeyanTipiAdi_Otogar = "Otogar";
        public string BeyanTipiKisaAdi_Otogar = "OTOGAR";
    }
}

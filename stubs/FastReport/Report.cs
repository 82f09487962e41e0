// Stand-in for the report engine (namespaces FastReport, FastReport.Utils, FastReport.Export.Pdf),
// which no package registry serves. Plain stand-in with only what the code calls: a report loads
// its template file, takes data tables and parameter values, and Prepare lays them out as lines
// of text (the template's name, each parameter, then the rows of each enabled data source);
// PDFExport writes those lines as a plain PDF. The template's own layout is not drawn.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FastReport
{
    /// <summary>A table registered with a report; only enabled ones are laid out.</summary>
    public class ReportDataSource
    {
        public string Name { get; set; }
        public DataTable Table { get; set; }
        public bool Enabled { get; set; }
    }

    public class Report : IDisposable
    {
        string sablonDosyasi;
        readonly List<ReportDataSource> veriKaynaklari = new List<ReportDataSource>();
        readonly List<KeyValuePair<string, object>> parametreler = new List<KeyValuePair<string, object>>();

        /// <summary>Lines laid out by the last successful Prepare.</summary>
        public List<string> Satirlar { get; } = new List<string>();

        /// <summary>Reads the template; a missing file throws as the engine does.</summary>
        public void Load(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Rapor şablonu bulunamadı", fileName);
            sablonDosyasi = fileName;
        }

        public void RegisterData(DataTable data, string name)
        {
            veriKaynaklari.RemoveAll(v => v.Name == name);
            veriKaynaklari.Add(new ReportDataSource { Name = name, Table = data, Enabled = false });
        }

        /// <summary>Finds a registered data source by name; null when none has it.</summary>
        public object FindObject(string name)
        {
            return GetDataSource(name);
        }

        public ReportDataSource GetDataSource(string alias)
        {
            return veriKaynaklari.FirstOrDefault(v => v.Name == alias);
        }

        public void SetParameterValue(string complexName, object value)
        {
            parametreler.RemoveAll(p => p.Key == complexName);
            parametreler.Add(new KeyValuePair<string, object>(complexName, value));
        }

        /// <summary>Lays the report out; false when no template was loaded.</summary>
        public bool Prepare()
        {
            Satirlar.Clear();
            if (sablonDosyasi == null)
                return false;
            Satirlar.Add(Path.GetFileNameWithoutExtension(sablonDosyasi));
            foreach (var p in parametreler)
                Satirlar.Add(p.Key + ": " + Metin(p.Value));
            foreach (var v in veriKaynaklari.Where(x => x.Enabled && x.Table != null))
            {
                Satirlar.Add("");
                Satirlar.Add(v.Name);
                Satirlar.Add(string.Join(" | ", v.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in v.Table.Rows)
                    Satirlar.Add(string.Join(" | ", r.ItemArray.Select(Metin)));
            }
            return true;
        }

        static string Metin(object o)
        {
            if (o == null || o is DBNull) return "";
            if (o is System.Drawing.Image) return "[resim]";
            return Convert.ToString(o, CultureInfo.GetCultureInfo("tr-TR"));
        }

        public void Dispose()
        {
        }
    }
}

namespace FastReport.Utils
{
    public static class Config
    {
        public static bool WebMode { get; set; }
    }
}

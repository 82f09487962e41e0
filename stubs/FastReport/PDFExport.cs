// Part of the report engine stand-in (see Report.cs): writes a prepared report's lines as a
// plain PDF, 50 lines a page in Helvetica; letters outside its Latin-1 set are written as their
// nearest Latin letter (ş as s, ğ as g, ı as i, İ as I).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace FastReport.Export.Pdf
{
    public class PDFExport : IDisposable
    {
        const int SayfaSatir = 50;

        public void Export(Report report, string fileName)
        {
            var sayfalar = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, report.Satirlar.Count); i += SayfaSatir)
                sayfalar.Add(report.Satirlar.Skip(i).Take(SayfaSatir).ToList());

            // Objects: 1 catalog, 2 pages, 3 font, then a page and its content per page.
            var nesneler = new List<string> { null, null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kidler = new List<string>();
            foreach (var sayfa in sayfalar)
            {
                var icerik = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
                foreach (var satir in sayfa)
                    icerik.Append("(").Append(Kacis(satir)).Append(") Tj T*\n");
                icerik.Append("ET");
                int sayfaNo = nesneler.Count + 1;
                nesneler.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (sayfaNo + 1) + " 0 R >>");
                nesneler.Add("<< /Length " + Latin1.GetByteCount(icerik.ToString()) + " >>\nstream\n" + icerik + "\nendstream");
                kidler.Add(sayfaNo + " 0 R");
            }
            nesneler[0] = "<< /Type /Catalog /Pages 2 0 R >>";
            nesneler[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kidler) + "] /Count " + kidler.Count + " >>";

            using (var ms = new MemoryStream())
            {
                var konumlar = new List<long>();
                Yaz(ms, "%PDF-1.4\n");
                for (int i = 0; i < nesneler.Count; i++)
                {
                    konumlar.Add(ms.Position);
                    Yaz(ms, (i + 1) + " 0 obj\n" + nesneler[i] + "\nendobj\n");
                }
                long xref = ms.Position;
                var son = new StringBuilder("xref\n0 " + (nesneler.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var k in konumlar)
                    son.Append(k.ToString("D10")).Append(" 00000 n \n");
                son.Append("trailer\n<< /Size " + (nesneler.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Yaz(ms, son.ToString());
                File.WriteAllBytes(fileName, ms.ToArray());
            }
        }

        static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        static void Yaz(Stream s, string metin)
        {
            var b = Latin1.GetBytes(metin);
            s.Write(b, 0, b.Length);
        }

        static string Kacis(string satir)
        {
            var sb = new StringBuilder();
            foreach (char c in satir)
            {
                char h = c == 'ş' ? 's' : c == 'Ş' ? 'S' : c == 'ğ' ? 'g' : c == 'Ğ' ? 'G' : c == 'ı' ? 'i' : c == 'İ' ? 'I' : c;
                if (h == '(' || h == ')' || h == '\\') sb.Append('\\');
                // Any other character above 255 is written as a question mark, whereas
                // FastReport's own PDF export can embed the report's fonts and keep such
                // characters.
                sb.Append(h > 255 ? '?' : h);
            }
            return sb.ToString();
        }

        public void Dispose()
        {
        }
    }
}

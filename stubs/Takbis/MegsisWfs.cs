// Stand-in for the map service (MEGSIS WFS 1.0.0 GetFeature on layer TKGM:parseller), which can't
// be had: it reads the request's cql_filter (tapuzeminref=, tapumahalleref=, durum=,
// INTERSECTS(geom, MULTIPOLYGON(((x y,...))))), picks the register's parcels that meet every clause
// given, and answers a GML 2 feature collection. Each feature carries its attributes before its
// geometry, in the order the callers read them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using TakbisV1.Lib.Takbis;

namespace Stubs.Takbis
{
    public static class MegsisWfs
    {
        /// <summary>
        /// Only cql_filter is read; typeName, request, version, maxFeatures and outputFormat are
        /// ignored, so every call answers TKGM:parseller features with no limit on their number,
        /// unlike a WFS 1.0.0 server, which answers for the requested type and honours MAXFEATURES.
        /// </summary>
        public static void Cevapla(HttpListenerContext baglam)
        {
            string filtre = "";
            foreach (string anahtar in baglam.Request.QueryString.AllKeys)
                if (anahtar != null && anahtar.Trim().ToLowerInvariant() == "cql_filter")
                    filtre = baglam.Request.QueryString[anahtar];

            // Each clause is found by pattern anywhere in the filter, and only its first match is
            // used; every clause that is found must then hold, so OR, NOT and other CQL operators
            // are not evaluated as a real CQL filter would evaluate them.
            Match zemin = Regex.Match(filtre, @"tapuzeminref\s*=\s*(\d+)", RegexOptions.IgnoreCase);
            Match mahalle = Regex.Match(filtre, @"tapumahalleref\s*=\s*(\d+)", RegexOptions.IgnoreCase);
            Match durum = Regex.Match(filtre, @"durum\s*=\s*(\d+)", RegexOptions.IgnoreCase);
            Match alan = Regex.Match(filtre, @"MULTIPOLYGON\s*\(\(\((.*?)\)\)\)", RegexOptions.IgnoreCase);
            List<double[]> aranan = alan.Success ? Noktalar(alan.Groups[1].Value) : null;

            StringBuilder xml = new StringBuilder("<wfs:FeatureCollection xmlns:wfs=\"http://www.opengis.net/wfs\" xmlns:gml=\"http://www.opengis.net/gml\" xmlns:TKGM=\"http://www.tkgm.gov.tr\">");
            foreach (Parsel p in TapuKayit.Parseller(x => true))
            {
                Tasinmaz t = TapuKayit.TasinmazIDDen(p.TasinmazID) ?? new Tasinmaz();
                if ((zemin.Success && decimal.Parse(zemin.Groups[1].Value) != p.TasinmazID)
                    || (mahalle.Success && decimal.Parse(mahalle.Groups[1].Value) != t.MahalleID)
                    || (durum.Success && int.Parse(durum.Groups[1].Value) != p.Durum)
                    || (aranan != null && !Kesisir(aranan, Noktalar(p.Koordinatlar))))
                    continue;
                xml.Append("<gml:featureMember><TKGM:parseller>")
                   .Append("<TKGM:tapuzeminref>").Append(p.TasinmazID).Append("</TKGM:tapuzeminref>")
                   .Append("<TKGM:tapumahalleref>").Append(t.MahalleID).Append("</TKGM:tapumahalleref>")
                   .Append("<TKGM:adano>").Append(SecurityElement.Escape(t.AdaNo)).Append("</TKGM:adano>")
                   .Append("<TKGM:parselno>").Append(SecurityElement.Escape(t.ParselNo)).Append("</TKGM:parselno>")
                   .Append("<TKGM:tapualan>").Append(p.TapuAlan.ToString(CultureInfo.InvariantCulture)).Append("</TKGM:tapualan>")
                   .Append("<TKGM:durum>").Append(p.Durum).Append("</TKGM:durum>")
                   .Append("<TKGM:geom><gml:MultiPolygon><gml:polygonMember><gml:Polygon><gml:outerBoundaryIs><gml:LinearRing><gml:coordinates decimal=\".\" cs=\",\" ts=\" \">")
                   .Append(string.Join(" ", Noktalar(p.Koordinatlar).Select(n => Sayi(n[0]) + "," + Sayi(n[1]))))
                   .Append("</gml:coordinates></gml:LinearRing></gml:outerBoundaryIs></gml:Polygon></gml:polygonMember></gml:MultiPolygon></TKGM:geom>")
                   .Append("</TKGM:parseller></gml:featureMember>");
            }
            xml.Append("</wfs:FeatureCollection>");

            byte[] veri = Encoding.UTF8.GetBytes(xml.ToString());
            baglam.Response.ContentType = "text/xml; charset=utf-8";
            baglam.Response.ContentLength64 = veri.Length;
            baglam.Response.OutputStream.Write(veri, 0, veri.Length);
            baglam.Response.Close();
        }

        static string Sayi(double d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Corners written "x y,x y,...".
        /// </summary>
        static List<double[]> Noktalar(string metin)
        {
            return metin.Split(',').Select(n => n.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray()).ToList();
        }

        /// <summary>
        /// Two polygons meet when a corner of one lies in the other or two of their edges cross.
        /// </summary>
        static bool Kesisir(List<double[]> a, List<double[]> b)
        {
            if (a.Any(n => Icinde(n, b)) || b.Any(n => Icinde(n, a)))
                return true;
            for (int i = 0; i < a.Count; i++)
                for (int j = 0; j < b.Count; j++)
                    if (Kesen(a[i], a[(i + 1) % a.Count], b[j], b[(j + 1) % b.Count]))
                        return true;
            return false;
        }

        static bool Icinde(double[] n, List<double[]> c)
        {
            bool ic = false;
            for (int i = 0, j = c.Count - 1; i < c.Count; j = i++)
                if ((c[i][1] > n[1]) != (c[j][1] > n[1]) && n[0] < (c[j][0] - c[i][0]) * (n[1] - c[i][1]) / (c[j][1] - c[i][1]) + c[i][0])
                    ic = !ic;
            return ic;
        }

        static double Yon(double[] a, double[] b, double[] c)
        {
            return (b[0] - a[0]) * (c[1] - a[1]) - (b[1] - a[1]) * (c[0] - a[0]);
        }

        static bool Kesen(double[] a, double[] b, double[] c, double[] d)
        {
            return Yon(c, d, a) * Yon(c, d, b) <= 0 && Yon(a, b, c) * Yon(a, b, d) <= 0
                && Math.Max(a[0], b[0]) >= Math.Min(c[0], d[0]) && Math.Max(c[0], d[0]) >= Math.Min(a[0], b[0])
                && Math.Max(a[1], b[1]) >= Math.Min(c[1], d[1]) && Math.Max(c[1], d[1]) >= Math.Min(a[1], b[1]);
        }
    }
}

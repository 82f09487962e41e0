/*
 * Reads the names of existing Oracle schema objects of one type, and collects the database objects
 * that each licensed web-service module says it needs. VtKarsilastir drives the work. It fetches
 * the licensed module list, fills _dllFiles from the bin folder, and then matches each module to a
 * file through DllAd. For each match it loads the assembly and calls getVtHazirla on that module's
 * VtOlustur type, adding the returned VtObje items to _objecList. DllAd reads _dllFiles, so it
 * only works after VtKarsilastir has filled that list.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.CLisans;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;

namespace BelmeRo.WS.CIslem
{
    public class VeriTabaniKontrolCI
    {
        public static DataTable GetUserObjects(VtObjeTur ty)
        {
            // The enum member's name is used as the OBJECT_TYPE value. It is passed through
            // SqlKolonEkle before it goes into the query text.
            string q = string.Format("SELECT OBJECT_NAME FROM USER_OBJECTS WHERE OBJECT_TYPE = {0} ORDER BY OBJECT_NAME", SqlVtIslem.SqlKolonEkle(ty.ToString()));
            DataTable dt = new DataTable("USER_OBJECTS");
            // ExecuteReader returns a new table that replaces the one just created, so the name
            // has to be set again on the next line.
            dt = VtIslem.ExecuteReader(q);
            dt.TableName = "USER_OBJECTS";
            return dt;
        }
        IList<string> _dllFiles = null;
        /// <summary>
        /// Returns the position in _dllFiles of the path whose file name matches dllAd, ignoring
        /// case, or -1 if none does. For example, "x.ws.dll" matches "…\bin\X.WS.dll". It also
        /// returns -1 as soon as it meets a path with no backslash.
        /// </summary>
        private int DllAd(string dllAd)
        {
            int dllIndex = 0;
            foreach (string dll in _dllFiles)
            {
                int index = dll.LastIndexOf('\\');
                if (index < 0) return -1;
                if (dll.Substring(index + 1, dll.Length - index - 1).ToLower() == dllAd.ToLower())
                    return dllIndex;
                dllIndex++;
            }
            return -1;
        }
        private bool LisansKontrolu(string dllAd)
        {
            return LisansIslem.LisansliWsModulList(CommonCI.LisansKodu).Any(m => m.ToLower() == dllAd.ToLower());
        }
        List<VtObje> _objecList = null;
        public DataTable VtKarsilastir(List<VtObjeTur> typs)
        {
            _objecList = new List<VtObje>();
            var moduller = LisansIslem.LisansliWsModulList(CommonCI.LisansKodu);
            var path = HttpRuntime.AppDomainAppPath + "bin\\";
            _dllFiles = Directory.GetFiles(path, "*.WS.dll", SearchOption.TopDirectoryOnly)
                      .ToList();
            foreach (var item in moduller)
            {
                // Removes the first ".dll", in any case, to get the namespace prefix: "Abc.WS.dll"
                // becomes "Abc.WS". A name without ".dll" makes IndexOf return -1, and Remove then
                // throws ArgumentOutOfRangeException.
                var ad = item.Remove(item.ToUpper().IndexOf(".DLL"), 4);
                var dllIndex = DllAd(item);
                // The single & evaluates both sides, so the license list is queried even when no
                // file matched.
                if (dllIndex >= 0 & LisansKontrolu(item))
                {
                    var assembly = Assembly.Load(AssemblyName.GetAssemblyName(_dllFiles[dllIndex]));
                    if (assembly != null)
                    {
                        // The type is looked up by full name, e.g. "Abc.WS.CVt.VtOlustur". GetType
                        // returns null when the assembly has no such type.
                        var clss = assembly.GetType(ad + ".CVt.VtOlustur");
                        var method = clss.GetMethod("getVtHazirla");
                       
                        if (method != null)
                        {
                            // Uses the parameterless constructor. The method is called with no
                            // arguments, and its result must be a List<VtObje> or the cast throws.
                            var publishedProductsToReturn = Activator.CreateInstance(clss);
                            _objecList.AddRange((List<VtObje>)(method.Invoke(publishedProductsToReturn, null)));
                        }
                    }
                }
            }
            var uObje = new DataTable("KentVt");
            uObje.Columns.Add("TIP", typeof(string));
            uObje.Columns.Add("MODULAD", typeof(string));
            uObje.Columns.Add("OBJECTAD", typeof(string));
            uObje.Columns.Add("KOLON", typeof(string));
            uObje.Columns.Add("DURUM", typeof(string));
            uObje.Columns.Add("SONUC", typeof(short));

            foreach (var item in _objecList)
            {
            }
            return uObje;
        }      
    }
}

/*
 * WCF service, one instance for all calls, that works with the module assemblies named *.WS.dll in
 * the web application's bin folder. Each public method first fills _dllFiles from that folder. It
 * then uses DllAd to find a module's file and the license module list to confirm the module is
 * licensed before loading the assembly. VtGuncelle collects the text from each module's
 * CVt.VtOlustur, and GuncellenecekModulListesi reports module names with their file versions.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLisans;
using BelmeRo.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Web;
using BelmeRo.Lib.Vt;

namespace BelmeRo.WS.BelmeRoServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SrvKurulumSV : ISrvKurulumSV
    {
        /// <summary>
        /// Shared by all calls because the instance is single. DllAd reads it, so it must be
        /// refilled before DllAd is used.
        /// </summary>
        private IList<string> _dllFiles=null ;
        #region Metot
        /// <summary>
        /// Returns the index in _dllFiles of the first path whose file name matches dllAd, ignoring
        /// case; for example, B.WS.dll among paths ending A.WS.dll and B.WS.dll gives 1. Returns -1
        /// when nothing matches or when a path without a backslash comes first.
        /// </summary>
        private int DllAd(string dllAd)
        {
            int retVal = 0;
            foreach (var dll in _dllFiles)
            {
                int indexOf = dll.LastIndexOf('\\');
                if (indexOf < 0)
                    return -1;

                if (dll.Substring(indexOf + 1, dll.Length - indexOf - 1).ToLower() == dllAd.ToLower())
                    return retVal;
                retVal++;
            }
            return -1;
        }
        private bool LisansKontrolu(string dllAd)
        {
            return LisansIslem.LisansliWsModulList(CommonCI.LisansKodu).Any(m => m.ToLower() == dllAd.ToLower());
        }
        #endregion

        #region VtGuncelle
        public string VtGuncelle(List<string> moduller)
        {            
            string retVal = null;

            // A first entry of * means every licensed module. An empty list throws here because
            // element 0 is read.
            if (moduller[0] == "*") moduller = LisansIslem.LisansliWsModulList(CommonCI.LisansKodu);


            string wsBin = HttpRuntime.AppDomainAppPath + @"bin\\";
            _dllFiles = Directory.GetFiles(wsBin, "*.WS.dll", SearchOption.TopDirectoryOnly).ToList();

            foreach (string modul in moduller)
            {
                // Drops the first .DLL found, ignoring case, so Abc.WS.dll becomes Abc.WS and the
                // type looked up is Abc.WS.CVt.VtOlustur. A name without .DLL makes Remove throw.
                string modulArti = modul.Remove(modul.ToUpper().IndexOf(".DLL"), 4);
                int dllSira = DllAd(modul);

                if (dllSira >= 0 && LisansKontrolu(modul))
                {
                    Assembly assembly = Assembly.Load(AssemblyName.GetAssemblyName(_dllFiles[dllSira]));

                    if (assembly != null)
                    {
                        var type = assembly.GetType(modulArti + ".CVt.VtOlustur");
                        if (type == null)
                        {
                            continue;

                        }
                        var objVtOlustur = (IVtOlustur)Activator.CreateInstance(type);
                        // retVal starts as null, so the result is the concatenation of every
                        // module's text, or null when no module contributed any.
                        retVal += objVtOlustur.GetVtOlustur();
                    }


                }
            }


            return retVal;
        }

        public List<string> GuncellenecekModulListesi(ServisIstek servisKontrol)
        {
            ServisIstekIslemCI.IstekKontrol(servisKontrol);

            List<string> retVal = new List<string>();
            List<string> moduller = LisansIslem.LisansliWsModulList(CommonCI.LisansKodu);

            string wsBin = HttpRuntime.AppDomainAppPath + @"bin\";
            _dllFiles = Directory.GetFiles(wsBin, "*.WS.dll", SearchOption.TopDirectoryOnly).ToList();

            foreach (string modul in moduller)
            {
                int dllSira = DllAd(modul);
                if (dllSira >= 0 && LisansKontrolu(modul))
                {
                    var assembly = Assembly.Load(AssemblyName.GetAssemblyName(_dllFiles[dllSira]));
                    if (assembly != null)
                    {
                        FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                        // Each entry is the module name, a semicolon, then the assembly file's
                        // FileVersion.
                        retVal.Add(modul + ";" + fileVersionInfo.FileVersion);
                    }
                }

            }

            return retVal;
        }

        #endregion
    }
}

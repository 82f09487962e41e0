using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using BelmeRo.Lib.CIstek;

namespace Backend.Host
{
    /// <summary>
    /// The one start of the back end: opens a ServiceHost for every public service class of the
    /// WS parts beside it, at {WebServisRootUrl}{WS assembly name}/{class name}.svc.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The base tables, through 002's own table definitions; existing objects are kept.
            if (args.Contains("--vt-olustur"))
                Console.Write(new BelmeRo.WS.CVt.VtOlustur().GetVtOlustur());
            foreach (ServiceHost host in SunucuAc())
                Console.WriteLine(host.BaseAddresses[0]);
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// The WS parts are the *.WS.dll files in the program's folder.
        /// </summary>
        public static List<ServiceHost> SunucuAc()
        {
            // Every host's listener holds some of the pool's threads: let the pool hold that many
            // (Mono's pool still adds them about two a second, whatever its minimum).
            ThreadPool.SetMaxThreads(8000, 8000);
            ThreadPool.SetMinThreads(4000, 4000);
            List<ServiceHost> hosts = new List<ServiceHost>();
            string klasor = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string dll in Directory.GetFiles(klasor, "*.WS.dll").OrderBy(d => d, StringComparer.Ordinal))
            {
                Assembly assembly = Assembly.LoadFrom(dll);
                foreach (Type tip in assembly.GetTypes().Where(t => t.IsClass && t.IsPublic && !t.IsAbstract).OrderBy(t => t.Name, StringComparer.Ordinal))
                {
                    Type[] sozlesmeler = tip.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)).ToArray();
                    if (sozlesmeler.Length == 0)
                        continue;
                    Uri adres = new Uri(ConfigWebCL.WebServisRootUrl + assembly.GetName().Name + "/" + tip.Name + ".svc");
                    ServiceHost host = new ServiceHost(tip, adres);
                    foreach (Type sozlesme in sozlesmeler)
                        host.AddServiceEndpoint(sozlesme, ConfigWebCL.Binding, "");
                    host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
                    host.Open();
                    hosts.Add(host);
                }
            }
            return hosts;
        }
    }
}

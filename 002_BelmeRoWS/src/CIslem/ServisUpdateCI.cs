/*
 * Reports and serves the module files that clients download for updates, using directories named
 * in the application settings. GetFile opens one module under the update path as a stream, with a
 * path check first. CheckModulList gathers file versions from the licensed module list, the system
 * module list and, optionally, the IIS bin folder. VtGuncelModulYaz stores that list in
 * SERVISMODULKONTROL. The client update interval is kept in SERVISPARAMETRE.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CLisans;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;


namespace BelmeRo.WS.CIslem
{
    public class ServisUpdateCI
    {
        public string Path
        {
            // Read from configuration on every access, so a changed setting is seen without a new
            // instance.
            get { return ConfigurationSettings.AppSettings["ServisUpdatePath"]; }
        }
        public string PathIIS
        {
            get { return $"{ConfigurationSettings.AppSettings["ServisIISPath"]}\\bin\\"; }
        }
        public string CheckModul(string modulAd)
        {
            if (!File.Exists(modulAd))
                return "0.0.0.0";

            var fileVersiyon = FileVersionInfo.GetVersionInfo(modulAd);
            return fileVersiyon.FileVersion;
        }

        public RemoteFileInfo GetFile(string modulAd)
        {
            // Hata starts at "-1"; only the not-found branches overwrite it, so a successful
            // result keeps "-1".
            RemoteFileInfo result = new RemoteFileInfo { Hata = "-1" };
            var modulInfo = SysObjeCL.SysModuList.FirstOrDefault(x => x.Ad == modulAd);
            // Modules of type 1 are stored under the "tr" subfolder of the update path.
            if (modulInfo != null && modulInfo.Tip == 1) // client ise
                modulAd = "tr\\" + modulAd;
            // A not-found result still carries an empty stream, so FileByteStream is never null.
            result.FileByteStream = new MemoryStream();
            var filePath = System.IO.Path.Combine(Path, modulAd);
            // The caller supplies modulAd, so the combined path is resolved and checked before any
            // file is opened.
            if (!IsInsideUpdatePath(filePath))
            {
                result.Hata = "Dosya Bulunamadı!";
                return result;
            }
            var fileInfo = new FileInfo(filePath);
            if (!fileInfo.Exists)
            {
                result.Hata = "Dosya Bulunamadı!";
                return result;
            }

            result.Length = fileInfo.Length;
            result.FileByteStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            return result;
        }

        private bool IsInsideUpdatePath(string filePath)
        {
            string basePath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(Path) ? "." : Path);
            if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                basePath += System.IO.Path.DirectorySeparatorChar;
            string fullPath = System.IO.Path.GetFullPath(filePath);
            // The comparison ignores case to match how Windows paths are compared.
            return fullPath.StartsWith(basePath, System.StringComparison.OrdinalIgnoreCase);
        }

        public List<GuncelDosyaBilgisiCL> CheckModulList(bool dll, bool lib, bool ws)
        {
            var result = new List<GuncelDosyaBilgisiCL>();

            #region Servis Liste

            // The last flag is false here; service files are read from the IIS folder in a
            // separate section.
            var modulNameList = LisansIslem.ModulNameList(ConfigurationSettings.AppSettings["LisansNo"], dll, lib, false);
            foreach (var modul in modulNameList)
            {
                string modulPath = $"{Path}\\{modul}";
                if (!File.Exists(modulPath))
                    continue;
                GuncelDosyaBilgisiCL versiyonInfo = new GuncelDosyaBilgisiCL();
                versiyonInfo.ModulAd = modul;
                versiyonInfo.Versiyon = CheckModul(modulPath);
                result.Add(versiyonInfo);
            }

            #endregion

            #region client Liste
            foreach (var modul in SysObjeCL.SysModuList)
            {
                // Type 1 modules are looked up under "tr", but they are reported by their bare
                // name, the name GetFile accepts.
                string modulAd = modul.Tip == 1 ? $"\\tr\\{modul.Ad}" : modul.Ad;
                string modulPath = $"{Path}\\{modulAd}";
                if (!File.Exists(modulPath))
                    continue;

                GuncelDosyaBilgisiCL versiyonInfo = new GuncelDosyaBilgisiCL();
                versiyonInfo.ModulAd = modul.Ad;
                versiyonInfo.Versiyon = CheckModul(modulPath);
                result.Add(versiyonInfo);
            }
            #endregion

            #region servis dosyaları
            // Service files come from the IIS bin folder rather than the update path, and only
            // when ws is set.
            if (ws)
            {
                var serviceList = LisansIslem.ModulNameList(ConfigurationSettings.AppSettings["LisansNo"], false, false, true);
                foreach (var modul in serviceList)
                {
                    string modulPath = $"{PathIIS}\\{modul}";
                    if (!File.Exists(modulPath))
                        continue;
                    GuncelDosyaBilgisiCL versiyonInfo = new GuncelDosyaBilgisiCL();
                    versiyonInfo.ModulAd = modul;
                    versiyonInfo.Versiyon = CheckModul(modulPath);
                    result.Add(versiyonInfo);
                }
            }
            #endregion
            return result;
        }
        public DataTable VtGuncelModulList()
        {
            DataTable table = new DataTable("SERVISMODULKONTROL");
            table = VtIslem.ExecuteReader("SELECT MODULAD,VERSIYON,ISLEMTARIHI FROM SERVISMODULKONTROL WHERE ISLEM = 0");
            return table;
        }
        public DataTable VtGuncelModulYaz()
        {
            // The previous snapshot is flagged ISLEM = 1 before the new rows are written. It is
            // deleted only after the insert loop, and the rows still at ISLEM = 0 are returned.
            VtIslem.ExecuteNonQuery("UPDATE SERVISMODULKONTROL SET ISLEM = 1 WHERE ISLEM = 0 ");
            List<GuncelDosyaBilgisiCL> liste = CheckModulList(true, true, true);
            foreach (GuncelDosyaBilgisiCL item in liste)
            {
                VtIslem.VtDorlezaId("SERVISMODULKONTROL", new KentColumn { ColAd = "ID" }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>{new KentColumn{ColAd = "MODULAD",ColValue = item.ModulAd},
                    new KentColumn{ColAd = "VERSIYON",ColValue = item.Versiyon} });                
            }
            VtIslem.ExecuteNonQuery("DELETE SERVISMODULKONTROL WHERE ISLEM = 1");
            return VtGuncelModulList();
        }
        public void ClientUpdateTimeSet(int zaman)
        {
            // When the table is empty, a row with ID 1 is inserted. Otherwise every row's interval
            // is overwritten.
            int count = ObjeDonustur.KentInt(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM SERVISPARAMETRE"));
            if (count == 0)
                VtIslem.ExecuteNonQuery($"INSERT INTO SERVISPARAMETRE (ID,CLIENTGUNCELLEMESURESI) VALUES (1,{SqlVtIslem.SqlKolonEkle(zaman)}) ");
            else
                VtIslem.ExecuteNonQuery($"UPDATE SERVISPARAMETRE SET CLIENTGUNCELLEMESURESI = {SqlVtIslem.SqlKolonEkle(zaman)}");
        }

        public int ClientUpdateTimeGet()
        {
            // Reads the row with the smallest ID, the row ClientUpdateTimeSet inserts as ID 1.
            return ObjeDonustur.KentInt(VtIslem.ExecuteScalar("SELECT  CLIENTGUNCELLEMESURESI FROM SERVISPARAMETRE WHERE ID = (SELECT MIN(ID) FROM SERVISPARAMETRE )"));
        }
    }
}

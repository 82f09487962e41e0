/*
 * Keeps a process-wide catalogue of file names, each tagged with an integer Tip, built once by a
 * static constructor and read through one public static list. Nothing here searches, filters or
 * validates the entries, so any lookup by name or by Tip is done by whoever reads SysModuList.
 * Once built, the list holds 147 entries in the order they are added: 13 with Tip 3, 57 with Tip 2
 * and 77 with Tip 1. Tip 1 sits on exactly the names ending in .resources.dll; the other two
 * values are set entry by entry.
 */
using System.Collections.Generic;

namespace BelmeRo.Lib.CLib
{
    /// <summary>
    /// A static class cannot be instantiated or inherited. SysModuList is its only state, and the
    /// nested SysObjeTip type gives the shape of every entry.
    /// </summary>
    public static class SysObjeCL
    {
        /// <summary>
        /// This is a public static field that is neither readonly nor wrapped in a property. Every
        /// reader in the process gets the same List object, and any code may add, remove or replace
        /// entries or assign a different list, with the change visible to all later readers. The
        /// contents set below are only the starting state.
        /// </summary>
        public static List<SysObjeTip> SysModuList;

        /// <summary>
        /// The runtime runs this static constructor once, before the first access to any static
        /// member of the class, so the first read of SysModuList already sees the full list. The
        /// field can only be null afterwards if some code assigns null to it.
        /// </summary>
        static SysObjeCL()
        {
            // The list is created before any Add and keeps insertion order. Index 0 is Dorleza.exe
            // and index 146 is Oracle.ManagedDataAccess.dll, and each index named below is a
            // position in that order.
            SysModuList = new List<SysObjeTip>();
            // Indexes 0 to 13 form the first block of fourteen entries: thirteen of them Tip 3,
            // and one, Newtonsoft.Json.dll at index 5, Tip 2.
            SysModuList.Add(new SysObjeTip { Ad = "Dorleza.exe", Tip = 3 });//uygulama
            // Tip is written per entry, not derived from the name. Kent.dll here gets 3 while
            // KentMobil.dll at index 133 gets 2, and Dorleza.exe gets 3 while DorlezaMobilNet.dll
            // at index 132 gets 2, so a shared prefix tells nothing about the Tip.
            SysModuList.Add(new SysObjeTip { Ad = "Kent.dll", Tip = 3 });//uygulama
            SysModuList.Add(new SysObjeTip { Ad = "Dorleza.UI.dll", Tip = 3 });//uygulama
            SysModuList.Add(new SysObjeTip { Ad = "DorlezaTema.dll", Tip = 3 });//uygulama
            // The extension does not decide the Tip either: DorlezaUpdate.exe gets 3, while
            // MobilSeriNo.exe, DorlezaM01Tahsilat.exe and DorlezaM02Tahsilat.exe near the end get
            // 2.
            SysModuList.Add(new SysObjeTip { Ad = "DorlezaUpdate.exe", Tip = 3 });//uygulama
            // Index 5 is the only entry in the first block without Tip 3, so the first fourteen
            // entries do not share a single Tip value.
            SysModuList.Add(new SysObjeTip { Ad = "Newtonsoft.Json.dll", Tip = 2 }); 
            SysModuList.Add(new SysObjeTip { Ad = "KentSignature.dll", Tip = 3 });//uygulama
            SysModuList.Add(new SysObjeTip { Ad = "DynamicDotNetTWAIN.dll", Tip = 3 });//uygulama
            // Names keep exactly the casing written, such as kepApi.dll here and SystemLibnet.dll
            // at index 138. With C# == or string.Equals and no comparison option, a name that
            // differs only in case does not match.
            SysModuList.Add(new SysObjeTip { Ad = "kepApi.dll", Tip = 3 });//uygulama
            // Indexes 9 to 13 are the five Dynamsoft.* names. Index 13 is also the last Tip 3
            // entry in the whole list.
            SysModuList.Add(new SysObjeTip { Ad = "Dynamsoft.Forms.Viewer.dll", Tip = 3 });//uygulama
            SysModuList.Add(new SysObjeTip { Ad = "Dynamsoft.ImageCore.dll", Tip = 3 });//uygulama
            SysModuList.Add(new SysObjeTip { Ad = "Dynamsoft.OCR.dll", Tip = 3 });//uygulama
            SysModuList.Add(new SysObjeTip { Ad = "Dynamsoft.PDF.dll", Tip = 3 });//uygulama
            SysModuList.Add(new SysObjeTip { Ad = "Dynamsoft.Twain.dll", Tip = 3 });//uygulama
            // Indexes 14 to 49 are 36 entries, all Tip 2: 35 DevExpress names carrying v14.1 and
            // no .resources suffix, plus System.Windows.Interactivity.dll at index 37 in the
            // middle of them.
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.BonusSkins.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Data.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.TreeListEditors.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.TreeListEditors.Win.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Office.v14.1.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Printing.v14.1.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.RichEdit.v14.1.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Utils.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraBars.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraEditors.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraGauges.v14.1.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraGauges.v14.1.Win.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraGrid.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraLayout.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraNavBar.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraPrinting.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraRichEdit.v14.1.dll", Tip = 2 });
            // Base and .Extensions names are distinct strings. DevExpress.XtraRichEdit.v14.1.dll
            // at index 30 and this one at index 31 are separate entries, because the list holds
            // whole names and nothing here matches by prefix.
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraRichEdit.v14.1.Extensions.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraScheduler.v14.1.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraScheduler.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraScheduler.v14.1.Reporting.Extensions.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraTreeList.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraVerticalGrid.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "System.Windows.Interactivity.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Charts.v14.1.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraCharts.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraCharts.v14.1.UI.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraCharts.v14.1.Wizard.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraPdfViewer.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Pdf.v14.1.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Pdf.v14.1.Drawing.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Images.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.SpellChecker.v14.1.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Spreadsheet.v14.1.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraSpellChecker.v14.1.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraSpreadsheet.v14.1.dll", Tip = 2 });
            // Indexes 50 to 126 are the 77 names ending in .resources.dll, all Tip 1. No name with
            // that ending has another Tip, and no name without it has Tip 1.
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Charts.Designer.v14.1.resources.dll", Tip = 1 });
            // Some resource names, such as the Dashboard, Snap and Map ones, have no base name
            // anywhere in the list, so this block is not a mirror of the Tip 2 block.
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Dashboard.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Dashboard.v14.1.Web.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Dashboard.v14.1.Win.resources.dll", Tip = 1 });
            // A resources name and its base name are two entries with different Tip values: this
            // one is Tip 1, while DevExpress.Data.v14.1.dll at index 15 is Tip 2.
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Data.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.DataAccess.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.DataAccess.v14.1.UI.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.HtmlPropertyEditor.Win.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.PivotChart.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.Reports.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.Scheduler.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.Scheduler.Web.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.Security.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.Validation.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.Web.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.ExpressApp.Win.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Map.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Office.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Pdf.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.PivotGrid.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Printing.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.RichEdit.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Snap.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Snap.v14.1.Extensions.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Snap.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Sparkline.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Spreadsheet.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Utils.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Utils.v14.1.UI.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Web.ASPxHtmlEditor.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Web.ASPxScheduler.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Web.ASPxSpellChecker.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Web.ASPxSpreadsheet.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Web.ASPxTreeList.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Web.v14.1.resources.dll", Tip = 1 });
            // Indexes 86 to 99 are the fourteen DevExpress.Xpf.* resource names, Tip 1 like the
            // rest of the block.
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.Charts.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.Core.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.Docking.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.Gauges.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.Grid.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.LayoutControl.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.NavBar.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.Printing.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.PropertyGrid.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.ReportDesigner.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.Ribbon.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.RichEdit.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.Scheduler.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpf.SpellChecker.v14.1.resources.dll", Tip = 1 });
            // The remaining Tip 1 names run from this Xpo name at index 100 to
            // DevExpress.XtraWizard.v14.1.resources.dll at index 126, which ends the block.
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.Xpo.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraBars.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraCharts.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraCharts.v14.1.Wizard.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraEditors.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraGauges.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraGauges.v14.1.Presets.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraGrid.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraLayout.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraNavBar.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraPdfViewer.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraPivotGrid.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraPrinting.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraReports.v14.1.Extensions.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraReports.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraReports.v14.1.Web.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraRichEdit.v14.1.Extensions.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraRichEdit.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraScheduler.v14.1.Core.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraScheduler.v14.1.Extensions.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraScheduler.v14.1.Reporting.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraScheduler.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraSpellChecker.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraSpreadsheet.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraTreeList.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraVerticalGrid.v14.1.resources.dll", Tip = 1 });
            SysModuList.Add(new SysObjeTip { Ad = "DevExpress.XtraWizard.v14.1.resources.dll", Tip = 1 });
            // Indexes 127 to 146 are the last 20 entries, all Tip 2 again. The five FastReport.*
            // names at indexes 127 to 131 open this block.
            SysModuList.Add(new SysObjeTip { Ad = "FastReport.DataVisualization.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "FastReport.Compat.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "FastReport.Editor.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "FastReport.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "FastReport.Bars.dll", Tip = 2 });
            // Indexes 132 to 136 mix .dll and .exe names under the same Tip 2, with no separate
            // value for executables.
            SysModuList.Add(new SysObjeTip { Ad = "DorlezaMobilNet.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "KentMobil.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "MobilSeriNo.exe", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DorlezaM01Tahsilat.exe", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "DorlezaM02Tahsilat.exe", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "PrinterLibNet.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "SystemLibnet.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "OpenNETCF.Desktop.Communication.dll", Tip = 2 });
            // Indexes 140 to 143 are the three sqlce names and System.Data.SqlServerCe.dll. Like
            // every entry, they are bare file names with no folder part.
            SysModuList.Add(new SysObjeTip { Ad = "sqlceme35.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "sqlceqp35.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "sqlcese35.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "System.Data.SqlServerCe.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "GMap.NET.Core.dll", Tip = 2 });
            SysModuList.Add(new SysObjeTip { Ad = "GMap.NET.WindowsForms.dll", Tip = 2 });
            // Index 146 is the last entry added. A new Add after this line leaves every existing
            // index unchanged, while one inserted above shifts the index of every entry that
            // follows.
            SysModuList.Add(new SysObjeTip { Ad = "Oracle.ManagedDataAccess.dll", Tip = 2 });
        }

        /// <summary>
        /// This nested public class is named SysObjeCL.SysObjeTip from outside. Each entry is its
        /// own mutable instance, so setting Ad or Tip on an entry taken from the list changes it
        /// for every later reader of the shared list.
        /// </summary>
        public class SysObjeTip
        {
            /// <summary>
            /// The file name as a plain string; nothing checks it for null, empty or duplicate
            /// values. Every name set above ends in .dll or .exe.
            /// </summary>
            public string Ad { get; set; }
            /// <summary>
            /// Only 1, 2 and 3 are assigned above. An instance created without setting Tip holds 0,
            /// a value no entry in the list uses.
            /// </summary>
            public int Tip { get; set; }
        }
    }
}

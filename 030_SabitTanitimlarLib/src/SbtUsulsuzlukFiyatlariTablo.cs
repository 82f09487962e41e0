/*
 * Declared in the global namespace, this plain auto-property holder has no constructor, so
 * VergikalemiAdi starts null and the numbers start at zero.
 */
using System.Data.SqlClient;
using Kent.Common;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;

public class SbtUsulsuzlukFiyatlariTablo
{
    public long Id { get; set; }
    public int Yili { get; set; }
    public long VergikalemiId { get; set; }
    public long VergikalemiKodu { get; set; }
    public string VergikalemiAdi { get; set; }
    public decimal Fiyati { get; set; }
    public decimal UzlasmaLimit { get; set; }
}

/*
 * Column descriptor whose constructor fixes Tur to LONG_RAW; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonLongRaw : VtKolon
 {
  public VtKolonLongRaw()
  {
   this.Tur = VeriTip.LONG_RAW;
  }
 }
}

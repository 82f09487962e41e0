/*
 * Column descriptor whose constructor fixes Tur to LONG; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonLong : VtKolon
 {
  public VtKolonLong()
  {
   this.Tur = VeriTip.LONG;
  }
 }
}

/*
 * Column descriptor whose constructor fixes Tur to CLOB; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonClob : VtKolon
 {
  public VtKolonClob()
  {
   this.Tur = VeriTip.CLOB;
  }
 }
}

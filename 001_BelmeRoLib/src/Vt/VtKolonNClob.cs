/*
 * Column descriptor whose constructor fixes Tur to NCLOB; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonNClob : VtKolon
 {
  public VtKolonNClob()
  {
   this.Tur = VeriTip.NCLOB;
  }
 }
}

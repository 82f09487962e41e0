/*
 * Column descriptor whose constructor fixes Tur to MLSLABEL; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonMlsLabel : VtKolon
 {
  public VtKolonMlsLabel()
  {
   this.Tur = VeriTip.MLSLABEL;
  }
 }
}

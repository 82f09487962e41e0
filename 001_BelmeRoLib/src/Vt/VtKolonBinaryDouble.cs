/*
 * Column descriptor whose constructor fixes Tur to BINARY_DOUBLE; it adds no size or precision
 * settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonBinaryDouble : VtKolon
 {
  public VtKolonBinaryDouble()
  {
   this.Tur = VeriTip.BINARY_DOUBLE;
  }
 }
}

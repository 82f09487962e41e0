/*
 * Column descriptor whose constructor fixes Tur to BINARY_FLOAT; it adds no size or precision
 * settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonBinaryFloat : VtKolon
 {
  public VtKolonBinaryFloat()
  {
   this.Tur = VeriTip.BINARY_FLOAT;
  }
 }
}

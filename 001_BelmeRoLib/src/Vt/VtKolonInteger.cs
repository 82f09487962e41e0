/*
 * Column descriptor whose constructor fixes Tur to INTEGER; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonInteger : VtKolon
 {
  public VtKolonInteger()
  {
   this.Tur = VeriTip.INTEGER;
  }
 }
}

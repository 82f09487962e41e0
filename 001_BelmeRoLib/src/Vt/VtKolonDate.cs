/*
 * Column descriptor whose constructor fixes Tur to DATE; VtTable uses it for its date columns.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonDate : VtKolon
 {
  public VtKolonDate()
  {
   this.Tur = VeriTip.DATE;
  }
 }
}

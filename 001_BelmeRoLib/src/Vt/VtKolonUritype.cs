/*
 * Column descriptor whose constructor fixes Tur to URITYPE; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonUritype : VtKolon
 {
  public VtKolonUritype()
  {
   this.Tur = VeriTip.URITYPE;
  }
 }
}

/*
 * Column descriptor whose constructor fixes Tur to BLOB; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonBlob : VtKolon
 {
  public VtKolonBlob()
  {
   this.Tur = VeriTip.BLOB;
  }
 }
}

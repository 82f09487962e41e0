/*
 * Column descriptor whose constructor fixes Tur to ROWID; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonRowId : VtKolon
 {
  public VtKolonRowId()
  {
   this.Tur = VeriTip.ROWID;
  }
 }
}

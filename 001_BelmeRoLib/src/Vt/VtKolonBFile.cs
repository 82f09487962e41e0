/*
 * Column descriptor whose constructor fixes Tur to BFILE; it adds no extra settings.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonBFile : VtKolon
 {
  public VtKolonBFile()
  {
   this.Tur = VeriTip.BFILE;
  }
 }
}

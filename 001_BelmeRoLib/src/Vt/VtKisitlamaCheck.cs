/*
 * Check constraint descriptor. The constructor fixes Tur to Check, and only KisitlamaDurum is made
 * public, by hiding the protected base property.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKisitlamaCheck : VtKisitlama
 {
  public VtKisitlamaCheck()
  {
   this.Tur = VtKisitlamaTur.Check;
  }
  public new string KisitlamaDurum
  {
   get
   {
    return base.KisitlamaDurum;
   }
   set
   {
    base.KisitlamaDurum = value;
   }
  }
 }
}

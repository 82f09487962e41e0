/*
 * Plain index descriptor: a VtIndexObject whose constructor fixes IndexTur to INDEX.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtIndex : VtIndexObject
 {
  public VtIndex()
  {
   this.IndexTur = VtIndexTur.INDEX;
  }
 } // SINIF objesi bitti: VtIndex
}

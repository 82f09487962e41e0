/*
 * Unique index descriptor: a VtIndexObject whose constructor fixes IndexTur to UNIQUE_INDEX.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtUIndex : VtIndexObject
 {
  public VtUIndex()
  {
   this.IndexTur = VtIndexTur.UNIQUE_INDEX;
  }
 } // SINIF objesi bitti: VtUIndex
}

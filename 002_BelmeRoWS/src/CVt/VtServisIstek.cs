/*
 * Builds a VtTable description of SERVISISTEK, placed in the schema named by the UserLog app
 * setting. It has one required HASHCODE text column of size 256, covered by a unique index.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Collections.Generic;
using System.Configuration;

namespace BelmeRo.WS.CVt
{
    public class VtServisIstek : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // An empty or missing UserLog setting falls back to the DORLEZALOG schema.
            string str = ConfigurationSettings.AppSettings["UserLog"];
            if (ObjeDonustur.KentString(str).Length <= 0)
                str = "DORLEZALOG";
            VtTable vtTable = new VtTable()
            {
                SchemaAd = str,
                ObjeAd = "SERVISISTEK"
            };
            VtKolonVarChar2 kolonHashCode = new VtKolonVarChar2()
            {
                ColumnName = "HASHCODE",
                Size = 256,
                NotNull = true
            };
            vtTable.Kolonlar.Add(kolonHashCode);
            // The unique index lets each HASHCODE value appear in only one row. No Sira is set on
            // this index, unlike the indexes in the other tables.
            vtTable.Indexler.Add(new VtUIndex()
            {
                Kolonlar = new List<VtKolon>()
        {
          kolonHashCode
        }
            });
            return vtTable;
        }
    }
}

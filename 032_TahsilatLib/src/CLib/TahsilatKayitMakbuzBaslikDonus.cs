namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// What TahsilatIslemiCI.TahsilatMakbuzBaslikKayit hands back: the id of the receipt header
    /// it wrote and the receipt number that header got.
    /// </summary>
    public class TahsilatKayitMakbuzBaslikDonus
    {
        public long MakbuzBaslikId { get; set; }
        public long MakbuzNo { get; set; }
    }
}

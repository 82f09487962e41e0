namespace Kira.Lib.CEnum
{
    /// <summary>
    /// Section type (BOLUMTIPI of V_BVKTAHAKKUKDETAY, FN_BVKBEYANBOLUMTIPI) of the rent accruals:
    /// rent declarations (BEYANTIPI 10) fall in section 6.
    /// </summary>
    public enum enumBVKTahakkukBolumuTip : long
    {
        Matrah = 6
    }
}

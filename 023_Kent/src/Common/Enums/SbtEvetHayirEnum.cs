namespace Kent.Common.Enums
{
    /// <summary>
    /// Yes value of the 0/1 flag columns in the fixed definitions.
    /// </summary>
    public enum SbtEvetHayirEnum
    {
        Evet = 1
    }
}

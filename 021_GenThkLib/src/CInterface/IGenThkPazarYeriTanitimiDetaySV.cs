namespace GenThk.Lib.CInterface
{
    /// <summary>
    /// Contract of GenThkPazarYeriTanitimiDetaySV. The service class declares no operations yet (the
    /// stall detail rows are read and saved through IGenThkPazarYeriTanitimiBaslikSV), and WCF
    /// refuses a service contract with zero operations, so this interface carries no
    /// [ServiceContract] and the host does not open the class.
    /// </summary>
    public interface IGenThkPazarYeriTanitimiDetaySV
    {
    }
}

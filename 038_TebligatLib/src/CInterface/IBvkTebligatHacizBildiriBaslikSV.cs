namespace Tebligat.Lib.CInterface
{
    /// <summary>
    /// Contract of BvkTebligatHacizBildirisiBaslikSV. The service class declares no operations
    /// yet, and WCF serves no contract without one, so it carries no [ServiceContract].
    /// </summary>
    public interface IBvkTebligatHacizBildiriBaslikSV
    {
    }
}

using Tebligat.Lib.CInterface;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace Tebligat.WS.TebligatServis
{
	///<summary>
	///Haciz Bildirisi Basslk Sinifi
	///</summary> 
	public class BvkTebligatHacizBildirisiBaslikSV 
		: IBvkTebligatHacizBildiriBaslikSV
	{
	}
}

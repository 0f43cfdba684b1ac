using Pin.Tools;

namespace Pin.Mini302.UI_Elements
{
	/// <summary>
	/// Titelzeile der Mini302-Dialoge (oben angedockt, Farbverlauf aus der PinConfig).
	/// </summary>
	public class TopTitleBarMini302 : TopTitleBar
	{
	}
}

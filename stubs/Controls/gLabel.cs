// Small stand-in for the outside control library gLabel (a label), written from this program's callers.
// The callers only use Text, so a plain Label does the work.
namespace gLabel
{
	public class gLabel : System.Windows.Forms.Label
	{
	}
}

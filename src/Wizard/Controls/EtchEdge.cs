/*
 * A two-valued choice between the top and the bottom edge.
 */
namespace Wizard.Controls
{
	public enum EtchEdge{Top, Bottom};
}

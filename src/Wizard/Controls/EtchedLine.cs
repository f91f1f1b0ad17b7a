using System.Drawing;
using System.Windows.Forms;

namespace Wizard.Controls
{
	/// <summary>
	/// A sunken line along the top or bottom edge of the control, as Edge says.
	/// </summary>
	public class EtchedLine : Control
	{
		private EtchEdge m_edge = EtchEdge.Top;

		public EtchEdge Edge
		{
			get
			{
				return m_edge;
			}
			set
			{
				m_edge = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int y = m_edge == EtchEdge.Top ? 0 : this.Height - 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, this.Width, y);
			e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, this.Width, y + 1);
		}
	}
}

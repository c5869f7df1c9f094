/*
 * Handler signature taking a sender and the Windows Forms DrawItemEventArgs.
 */
using System.Windows.Forms;

namespace LandaNia.Editors
{
	public delegate void CustomDrawItemEventHandler(object sender, DrawItemEventArgs ea);
}

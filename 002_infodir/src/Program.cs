/*
 * Shows the form, builds an OgreWindow on its renderWin control, then renders frames and pumps
 * Windows messages until the form is closed.
 */
using System;
using System.Windows.Forms;

namespace infodir
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			using (Form1 frm = new Form1()) {
				frm.Show();
				OgreWindow ow = new OgreWindow(frm.renderWin,frm);
				frm.OgreWindow = ow;
				while (frm.Created) {
					ow.Root.RenderOneFrame();
					ow.RenderWindow.Update(true);
					Application.DoEvents();
				}
				ow.Root.Dispose();
			}
		}
	}
}

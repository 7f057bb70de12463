using System;
using System.Drawing;
using System.Windows.Forms;

using PelbeVex;
using PelbeVex.Engine;

namespace DemoEngine
{
    /// <summary>
    /// Main window: once shown, it plays the music and runs the demo inside itself; when the demo
    /// ends it stops the music and closes.
    /// </summary>
    public class Form1 : Form
    {
        private OggPlayer player = new OggPlayer();

        public Form1()
        {
            Text = "DemoEngine";
            ClientSize = new Size(800, 600);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            int handle = Handle.ToInt32();
            player.PlayFile(handle, "../music.ogg");
            DemoApplication.Instance.Start(handle);

            player.Stop();
            DemoApplication.Instance.Dispose();
            if (!IsDisposed)
            {
                Close();
            }
        }
    }
}

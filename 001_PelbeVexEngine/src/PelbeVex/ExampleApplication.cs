using System;
using System.Windows.Forms;

using OgreDotNet;

namespace PelbeVex
{
    /// <summary>
    /// Base of the demo application: sets Ogre up in a window, builds the scene and renders frames
    /// until a frame listener asks to stop.
    /// </summary>
    public abstract class ExampleApplication : IDisposable
    {
        protected Root mRoot;
        protected RenderWindow mRenderWindow;
        protected SceneManager mSceneManager;
        protected Camera mCamera;
        protected OgreDotNet.Viewport mViewport;

        private bool debugOverlayVisible;

        /// <summary>
        /// There is no debug overlay in this build; the flag is only kept.
        /// </summary>
        public bool DebugOverlayVisible
        {
            get { return debugOverlayVisible; }
            set { debugOverlayVisible = value; }
        }

        /// <summary>
        /// Sets Ogre up in the window of the given handle, builds the scene, then renders until
        /// FrameStarted or FrameEnded returns false.
        /// </summary>
        public virtual void Start(int handle)
        {
            mRoot = new Root();
            Initialiser.SetupResources("resources.cfg");
            mRenderWindow = mRoot.Initialise(Control.FromHandle(new IntPtr(handle)));
            mSceneManager = mRoot.CreateSceneManager((ushort)SceneType.ST_GENERIC, "ExampleSMInstance");
            mCamera = mSceneManager.CreateCamera("PlayerCam");
            mViewport = mRenderWindow.AddViewport(mCamera);
            ResourceGroupManager.getSingleton().initialiseAllResourceGroups();

            CreateScene();

            mRoot.FrameStarted += new FrameEventHandler(FrameStarted);
            mRoot.FrameEnded += new FrameEventHandler(FrameEnded);
            mRoot.StartRendering();
        }

        protected abstract void CreateScene();

        /// <summary>
        /// Stops the rendering once the window is closed.
        /// </summary>
        protected virtual bool FrameStarted(FrameEvent e)
        {
            return !mRenderWindow.IsClosed();
        }

        protected virtual bool FrameEnded(FrameEvent e)
        {
            return true;
        }

        public virtual void Dispose()
        {
            if (mRoot != null)
            {
                mRoot.Dispose();
                mRoot = null;
            }
        }
    }
}

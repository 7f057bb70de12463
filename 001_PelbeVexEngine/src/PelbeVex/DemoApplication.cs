/*
 * Drives the demo on top of OGRE's example application. A lazily created single instance builds
 * the demo script from ../demoscript.xml on Start, initialises it with the root, scene manager and
 * viewport in CreateScene, and advances it every frame. Before each animation step, the screen
 * viewport's show/hide lists are applied, and the script's result decides whether rendering
 * continues. Disposing clears the stored instance, so a later access builds a new one.
 */
using System;

using OgreDotNet;

namespace PelbeVex
{
    public class DemoApplication : ExampleApplication
    {
        //Constructorr privado: Esto es un singleton
        private DemoApplication(){}
        protected static DemoApplication m_Singleton;
        public static DemoApplication Instance
        {
            get
            {
                if(m_Singleton == null)
                    m_Singleton = new DemoApplication();
                return m_Singleton;
            }
        }

        // FrameStarted variables
        protected float timeDelay;
        protected float mtimeNext;
        protected int mccNamer;

        private float totalElapsedTime;

        public Log mLog;

        #region "Main Objects on Demo"
        private PelbeVex.Engine.DemoScript demoScript = null;
        #endregion
        
        
        /// <summary>
        /// The script has to exist before CreateScene calls its Initialize, so it is built before
        /// handing over to base.Start; the path is relative to the working directory.
        /// </summary>
        public override void Start(int handle)
        {
            demoScript = new PelbeVex.Engine.DemoScript("../demoscript.xml");

           
            base.Start(handle);
        }


        protected override void CreateScene()
        {
            mLog = LogManager.Singleton.createLog("DemoEngine.log", false, true);
            mLog.LogMessage(String.Format("DemoEngine log {0}", DateTime.Now));

            demoScript.Initialize(mRoot, mSceneManager, mViewport);

            this.DebugOverlayVisible = false;

            // A random countdown between 0 and 2 seconds, decremented by each frame's elapsed time
            // in FrameStarted.
            mtimeNext = OgreMath.RangeRandom(0.0f, 2.0f);
        }


        protected override bool FrameStarted(FrameEvent e)
        {

            if (!base.FrameStarted(e)) return false;
            
            this.timeDelay -= e.TimeSinceLastFrame;

            mtimeNext -= e.TimeSinceLastFrame;
            totalElapsedTime += e.TimeSinceLastFrame;

            PelbeVex.Engine.Elements.Scene.Viewport screenViewport = (PelbeVex.Engine.Elements.Scene.Viewport)demoScript.GetElement("viewport_screen");

            // Applies the screen viewport's show/hide lists before the script animates; null is
            // passed because the handler never reads its argument.
            screenViewport.event_PreRenderTargetUpdate(null);

            // A false result is returned from FrameStarted, which stops OGRE's render loop and
            // ends the demo.
            bool continueDemo = demoScript.AnimateFrame(e.TimeSinceLastFrame);

            screenViewport.event_PostRenderTargetUpdate(null);

            return continueDemo;
        }


        protected override bool FrameEnded(FrameEvent e)
        {
 
            if (!base.FrameEnded(e)) return false;

            return true;
        }

        public override void Dispose()
        {
             m_Singleton = null;
            base.Dispose();
        }

    }
}

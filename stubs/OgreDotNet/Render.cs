// Stand-in for OgreDotNet's root and render targets (the Ogre renderer is not available here):
// frames run their listeners, animations and target updates; a render window fills its control
// with its viewports' background colour, the only drawing done. Disposing the Root writes
// Ogre.log, one line an object, as the record of what the program did.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace OgreDotNet
{
    public delegate bool FrameEventHandler(FrameEvent e);

    public class FrameEvent
    {
        private float timeSinceLastFrame;

        internal FrameEvent(float timeSinceLastFrame)
        {
            this.timeSinceLastFrame = timeSinceLastFrame;
        }

        public float TimeSinceLastFrame
        {
            get { return timeSinceLastFrame; }
        }
    }

    public class RenderTargetEvent
    {
        public RenderTarget source;

        internal RenderTargetEvent(RenderTarget source)
        {
            this.source = source;
        }
    }

    /// <summary>
    /// Its events fire on each update of the targets it listens to, once SubscribeEvents has
    /// connected them.
    /// </summary>
    public class RenderTargetListenerDirector
    {
        public delegate void RTLD_Delegate_RenderTargetUpdate(RenderTargetEvent evt);

        public event RTLD_Delegate_RenderTargetUpdate evtPreRenderTargetUpdate;
        public event RTLD_Delegate_RenderTargetUpdate evtPostRenderTargetUpdate;
        private bool subscribed;

        public void SubscribeEvents()
        {
            subscribed = true;
        }

        internal void Fire(bool pre, RenderTargetEvent evt)
        {
            RTLD_Delegate_RenderTargetUpdate handler = pre ? evtPreRenderTargetUpdate : evtPostRenderTargetUpdate;
            if (subscribed && handler != null)
            {
                handler(evt);
            }
        }
    }

    public class Viewport
    {
        internal RenderTarget target;
        internal Camera camera;
        internal Color backgroundColour = Color.Black;
        internal bool clearEveryFrame = true;
        internal bool overlaysEnabled = true;

        internal Viewport(RenderTarget target, Camera camera)
        {
            this.target = target;
            this.camera = camera;
        }

        public Camera GetCamera()
        {
            return camera;
        }

        public void SetCamera(Camera camera)
        {
            this.camera = camera;
        }

        public RenderTarget GetTarget()
        {
            return target;
        }

        public void SetOverlaysEnabled(bool enabled)
        {
            overlaysEnabled = enabled;
        }

        public void SetClearEveryFrame(bool clear)
        {
            clearEveryFrame = clear;
        }

        public void SetBackgroundColour(Color colour)
        {
            backgroundColour = colour;
        }

        public Color BackgroundColor
        {
            get { return backgroundColour; }
            set { backgroundColour = value; }
        }

        public int ActualWidth
        {
            get { return target.Size.Width; }
        }

        public int ActualHeight
        {
            get { return target.Size.Height; }
        }
    }

    public class RenderTarget
    {
        internal string name;
        internal List<Viewport> viewports = new List<Viewport>();
        internal List<RenderTargetListenerDirector> listeners = new List<RenderTargetListenerDirector>();
        internal bool active = true;
        internal bool autoUpdated = true;

        internal RenderTarget(string name)
        {
            this.name = name;
        }

        internal virtual Size Size
        {
            get { return Size.Empty; }
        }

        public string GetName()
        {
            return name;
        }

        public Viewport AddViewport(Camera camera)
        {
            Viewport viewport = new Viewport(this, camera);
            viewports.Add(viewport);
            return viewport;
        }

        public void AddListener(RenderTargetListenerDirector listener)
        {
            listeners.Add(listener);
        }

        public void SetActive(bool active)
        {
            this.active = active;
        }

        public void SetAutoUpdated(bool autoUpdated)
        {
            this.autoUpdated = autoUpdated;
        }

        public void Update()
        {
            RenderTargetEvent evt = new RenderTargetEvent(this);
            foreach (RenderTargetListenerDirector listener in listeners.ToArray())
            {
                listener.Fire(true, evt);
            }
            Draw();
            foreach (RenderTargetListenerDirector listener in listeners.ToArray())
            {
                listener.Fire(false, evt);
            }
        }

        internal virtual void Draw()
        {
        }
    }

    public class RenderWindow : RenderTarget
    {
        internal Control control;

        internal RenderWindow(Control control) : base("OgreWindow")
        {
            this.control = control;
        }

        internal override Size Size
        {
            get { return control.ClientSize; }
        }

        /// <summary>
        /// The swapBuffers argument is ignored in this stub, while Ogre swaps the window's buffers
        /// only when it is true.
        /// </summary>
        public void Update(bool swapBuffers)
        {
            Update();
        }

        public bool IsClosed()
        {
            return control.IsDisposed;
        }

        /// <summary>
        /// Fills the control with the background colour of each viewport that clears every frame.
        /// </summary>
        internal override void Draw()
        {
            if (control.IsDisposed || !control.IsHandleCreated)
            {
                return;
            }
            using (Graphics graphics = control.CreateGraphics())
            {
                foreach (Viewport viewport in viewports)
                {
                    if (viewport.clearEveryFrame)
                    {
                        graphics.Clear(viewport.backgroundColour);
                    }
                }
            }
        }
    }

    public class RenderTexture : RenderTarget
    {
        internal int width, height;
        internal TextureType textureType;
        internal PixelFormat format;

        internal RenderTexture(string name, int width, int height, TextureType textureType, PixelFormat format) : base(name)
        {
            this.width = width;
            this.height = height;
            this.textureType = textureType;
            this.format = format;
        }

        internal override Size Size
        {
            get { return new Size(width, height); }
        }
    }

    public class RenderSystem
    {
        internal Dictionary<string, RenderTexture> renderTextures = new Dictionary<string, RenderTexture>();
        internal List<RenderTexture> textureList = new List<RenderTexture>();

        public RenderTexture CreateRenderTexture(string name, uint width, uint height, TextureType texType, PixelFormat format)
        {
            SceneManager.CheckFree(renderTextures, name, "render texture");
            RenderTexture texture = new RenderTexture(name, (int)width, (int)height, texType, format);
            renderTextures.Add(name, texture);
            textureList.Add(texture);
            return texture;
        }
    }

    /// <summary>
    /// A new Root starts a new Ogre: its managers start empty.
    /// </summary>
    public class Root : IDisposable
    {
        internal static Root Current;
        private static int unnamedCount;

        internal List<MovableObject> movables = new List<MovableObject>();
        internal Dictionary<string, SceneManager> sceneManagers = new Dictionary<string, SceneManager>();
        internal List<SceneManager> sceneManagerList = new List<SceneManager>();
        internal RenderSystem renderSystem = new RenderSystem();
        internal RenderWindow renderWindow;
        internal long frames;
        private Stopwatch clock = Stopwatch.StartNew();
        private double lastFrameTime;
        private bool disposed;

        public event FrameEventHandler FrameStarted;
        public event FrameEventHandler FrameEnded;

        public Root()
        {
            Current = this;
            MaterialManager.Reset();
            ResourceGroupManager.Reset();
            LogManager.Reset();
            TextureManager.Reset();
            MeshManager.Reset();
            ParticleSystemManager.Reset();
        }

        internal static string NextUnnamed()
        {
            unnamedCount++;
            return "Unnamed_" + unnamedCount;
        }

        /// <summary>
        /// Shows no dialog and always returns true, unlike Ogre, whose configuration dialog returns
        /// false when the user cancels it.
        /// </summary>
        public bool ShowConfigDialog()
        {
            return true;
        }

        public RenderWindow Initialise(Control control)
        {
            renderWindow = new RenderWindow(control);
            return renderWindow;
        }

        /// <summary>
        /// The typeMask argument is ignored and every scene manager made here is of the same kind,
        /// unlike Ogre, which picks the scene manager type that matches the mask.
        /// </summary>
        public SceneManager CreateSceneManager(ushort typeMask, string instanceName)
        {
            SceneManager.CheckFree(sceneManagers, instanceName, "scene manager");
            SceneManager manager = new SceneManager(instanceName);
            sceneManagers.Add(instanceName, manager);
            sceneManagerList.Add(manager);
            return manager;
        }

        public SceneManager GetSceneManager(string instanceName)
        {
            SceneManager manager;
            if (!sceneManagers.TryGetValue(instanceName, out manager))
            {
                throw new KeyNotFoundException("SceneManager instance called '" + instanceName + "' not found");
            }
            return manager;
        }

        public RenderSystem GetRenderSystem()
        {
            return renderSystem;
        }

        private static bool Fire(FrameEventHandler handlers, FrameEvent evt)
        {
            if (handlers != null)
            {
                foreach (FrameEventHandler handler in handlers.GetInvocationList())
                {
                    if (!handler(evt))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// One frame: frame-started listeners, enabled animation states applied, the render window
        /// and each active auto-updated render texture updated, frame-ended listeners, then the
        /// window's messages. False when a listener asks to stop.
        /// </summary>
        public bool RenderOneFrame()
        {
            double now = clock.Elapsed.TotalSeconds;
            FrameEvent evt = new FrameEvent((float)(now - lastFrameTime));
            lastFrameTime = now;
            if (!Fire(FrameStarted, evt))
            {
                return false;
            }
            foreach (SceneManager manager in sceneManagerList)
            {
                foreach (AnimationState state in manager.animationStates.Values)
                {
                    state.Apply();
                }
            }
            if (renderWindow != null && renderWindow.active)
            {
                renderWindow.Update();
            }
            foreach (RenderTexture texture in renderSystem.textureList)
            {
                if (texture.active && texture.autoUpdated)
                {
                    texture.Update();
                }
            }
            frames++;
            bool result = Fire(FrameEnded, evt);
            Application.DoEvents();
            return result;
        }

        public void StartRendering()
        {
            lastFrameTime = clock.Elapsed.TotalSeconds;
            while (RenderOneFrame())
            {
            }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            disposed = true;
            OgreLogWriter.Write(this, "Ogre.log");
            if (Current == this)
            {
                Current = null;
            }
        }
    }

    public enum TextureType
    {
        TEX_TYPE_1D = 1,
        TEX_TYPE_2D = 2,
        TEX_TYPE_3D = 3,
        TEX_TYPE_CUBE_MAP = 4
    }

    public enum PixelFormat
    {
        PF_UNKNOWN = 0,
        PF_L8 = 1,
        PF_BYTE_L = PF_L8,
        PF_L16 = 2,
        PF_SHORT_L = PF_L16,
        PF_A8 = 3,
        PF_BYTE_A = PF_A8,
        PF_A4L4 = 4,
        PF_BYTE_LA = 5,
        PF_R5G6B5 = 6,
        PF_B5G6R5 = 7,
        PF_R3G3B2 = 31,
        PF_A4R4G4B4 = 8,
        PF_A1R5G5B5 = 9,
        PF_R8G8B8 = 10,
        PF_B8G8R8 = 11,
        PF_A8R8G8B8 = 12,
        PF_A8B8G8R8 = 13,
        PF_B8G8R8A8 = 14,
        PF_R8G8B8A8 = 28,
        PF_X8R8G8B8 = 26,
        PF_X8B8G8R8 = 27,
        PF_BYTE_RGB = PF_B8G8R8,
        PF_BYTE_BGR = PF_R8G8B8,
        PF_BYTE_BGRA = PF_A8R8G8B8,
        PF_BYTE_RGBA = PF_A8B8G8R8,
        PF_A2R10G10B10 = 15,
        PF_A2B10G10R10 = 16,
        PF_DXT1 = 17,
        PF_DXT2 = 18,
        PF_DXT3 = 19,
        PF_DXT4 = 20,
        PF_DXT5 = 21,
        PF_FLOAT16_R = 32,
        PF_FLOAT16_RGB = 22,
        PF_FLOAT16_RGBA = 23,
        PF_FLOAT32_R = 33,
        PF_FLOAT32_RGB = 24,
        PF_FLOAT32_RGBA = 25,
        PF_DEPTH = 29,
        PF_SHORT_RGBA = 30,
        PF_COUNT = 34
    }
}

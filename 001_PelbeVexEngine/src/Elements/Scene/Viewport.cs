///////////////////////////////////////////
//
//  Class Viewport
//
///////////////////////////////////////////

using System;
using System.Collections.Generic;
using System.Xml;

using OgreDotNet;

namespace PelbeVex.Engine.Elements.Scene
{
    /// <summary>
    /// Wraps either the script's screen viewport or a render-to-texture target, with a camera
    /// element and show/hide lists of groups and overlays applied before each render. Call order
    /// matters: the factory parses XML, LinkElements stores the script and resolves the camera, and
    /// Initialize builds the OGRE objects and lists; only after that may the list, camera and
    /// texture methods be used.
    /// </summary>
    public class Viewport: Element
    {
        public class ViewportFactory : ElementFactory
        {
            public override Element CreateElement(XmlNode xmlData)
            {
                Viewport newViewport = new Viewport();
                LoadElementProperties(xmlData, newViewport);
                
                // Only "screen" and "rtt" are matched, case-sensitively; any other value leaves
                // viewportType at its default 0, which is Screen.
                newViewport.viewportTypeName = XmlUtils.GetParameter("type", xmlData);
                if (newViewport.viewportTypeName == "screen")
                    newViewport.viewportType = ViewportTypes.Screen;
                if (newViewport.viewportTypeName == "rtt")
                    newViewport.viewportType = ViewportTypes.RenderToTexture;

                newViewport.currentCameraElementName = XmlUtils.GetParameter("camera", xmlData);

                // Giving clearcolor turns per-frame clearing on; r, g and b go through
                // Int32.Parse, which throws FormatException on non-numeric text, and later through
                // Color.FromArgb, which throws ArgumentException outside 0 to 255.
                if (XmlUtils.ParameterExists("clearcolor", xmlData))
                {
                    newViewport.clearEveryFrame = true;
                    newViewport.clearColorRed = Int32.Parse(XmlUtils.GetParameter("clearcolor", "r", xmlData));
                    newViewport.clearColorGreen = Int32.Parse(XmlUtils.GetParameter("clearcolor", "g", xmlData));
                    newViewport.clearColorBlue = Int32.Parse(XmlUtils.GetParameter("clearcolor", "b", xmlData));
                }

                // Size, pixel format and texture type are read only for render-to-texture
                // viewports; a screen viewport keeps their defaults.
                if (newViewport.viewportType == ViewportTypes.RenderToTexture)
                {
                    newViewport.viewportWidth = UInt32.Parse(XmlUtils.GetParameter("width", xmlData));
                    newViewport.viewportHeight = UInt32.Parse(XmlUtils.GetParameter("heigth", xmlData));

                    String pixelformatValue = XmlUtils.GetParameter("pixelformat", xmlData);

                    // The value is upper-cased first, so "pf_a8r8g8b8" selects PF_A8R8G8B8; a name
                    // matching no case leaves pixelFormat at the enum's default value.
                    switch (pixelformatValue.ToUpper())
                    {
                        case "PF_A1R5G5B5": newViewport.pixelFormat = PixelFormat.PF_A1R5G5B5; break;
                        case "PF_A2B10G10R10": newViewport.pixelFormat = PixelFormat.PF_A2B10G10R10; break;
                        case "PF_A2R10G10B10": newViewport.pixelFormat = PixelFormat.PF_A2R10G10B10; break;
                        case "PF_A4L4": newViewport.pixelFormat = PixelFormat.PF_A4L4; break;
                        case "PF_A4R4G4B4": newViewport.pixelFormat = PixelFormat.PF_A4R4G4B4; break;
                        case "PF_A8": newViewport.pixelFormat = PixelFormat.PF_A8; break;
                        case "PF_A8B8G8R8": newViewport.pixelFormat = PixelFormat.PF_A8B8G8R8; break;
                        case "PF_A8R8G8B8": newViewport.pixelFormat = PixelFormat.PF_A8R8G8B8; break;
                        case "PF_B5G6R5": newViewport.pixelFormat = PixelFormat.PF_B5G6R5; break;
                        case "PF_B8G8R8": newViewport.pixelFormat = PixelFormat.PF_B8G8R8; break;
                        case "PF_B8G8R8A8": newViewport.pixelFormat = PixelFormat.PF_B8G8R8A8; break;
                        case "PF_BYTE_A": newViewport.pixelFormat = PixelFormat.PF_BYTE_A; break;
                        case "PF_BYTE_BGR": newViewport.pixelFormat = PixelFormat.PF_BYTE_BGR; break;
                        case "PF_BYTE_BGRA": newViewport.pixelFormat = PixelFormat.PF_BYTE_BGRA; break;
                        case "PF_BYTE_L": newViewport.pixelFormat = PixelFormat.PF_BYTE_L; break;
                        case "PF_BYTE_LA": newViewport.pixelFormat = PixelFormat.PF_BYTE_LA; break;
                        case "PF_BYTE_RGB": newViewport.pixelFormat = PixelFormat.PF_BYTE_RGB; break;
                        case "PF_BYTE_RGBA": newViewport.pixelFormat = PixelFormat.PF_BYTE_RGBA; break;
                        case "PF_COUNT": newViewport.pixelFormat = PixelFormat.PF_COUNT; break;
                        case "PF_DEPTH": newViewport.pixelFormat = PixelFormat.PF_DEPTH; break;
                        case "PF_DXT1": newViewport.pixelFormat = PixelFormat.PF_DXT1; break;
                        case "PF_DXT2": newViewport.pixelFormat = PixelFormat.PF_DXT2; break;
                        case "PF_DXT3": newViewport.pixelFormat = PixelFormat.PF_DXT3; break;
                        case "PF_DXT4": newViewport.pixelFormat = PixelFormat.PF_DXT4; break;
                        case "PF_DXT5": newViewport.pixelFormat = PixelFormat.PF_DXT5; break;
                        case "PF_FLOAT16_R": newViewport.pixelFormat = PixelFormat.PF_FLOAT16_R; break;
                        case "PF_FLOAT16_RGB": newViewport.pixelFormat = PixelFormat.PF_FLOAT16_RGB; break;
                        case "PF_FLOAT16_RGBA": newViewport.pixelFormat = PixelFormat.PF_FLOAT16_RGBA; break;
                        case "PF_FLOAT32_R": newViewport.pixelFormat = PixelFormat.PF_FLOAT32_R; break;
                        case "PF_FLOAT32_RGB": newViewport.pixelFormat = PixelFormat.PF_FLOAT32_RGB; break;
                        case "PF_FLOAT32_RGBA": newViewport.pixelFormat = PixelFormat.PF_FLOAT32_RGBA; break;
                        case "PF_L16": newViewport.pixelFormat = PixelFormat.PF_L16; break;
                        case "PF_L8": newViewport.pixelFormat = PixelFormat.PF_L8; break;
                        case "PF_R3G3B2": newViewport.pixelFormat = PixelFormat.PF_R3G3B2; break;
                        case "PF_R5G6B5": newViewport.pixelFormat = PixelFormat.PF_R5G6B5; break;
                        case "PF_R8G8B8": newViewport.pixelFormat = PixelFormat.PF_R8G8B8; break;
                        case "PF_R8G8B8A8": newViewport.pixelFormat = PixelFormat.PF_R8G8B8A8; break;
                        case "PF_SHORT_L": newViewport.pixelFormat = PixelFormat.PF_SHORT_L; break;
                        case "PF_SHORT_RGBA": newViewport.pixelFormat = PixelFormat.PF_SHORT_RGBA; break;
                        case "PF_UNKNOWN": newViewport.pixelFormat = PixelFormat.PF_UNKNOWN; break;
                        case "PF_X8B8G8R8": newViewport.pixelFormat = PixelFormat.PF_X8B8G8R8; break;
                        case "PF_X8R8G8B8": newViewport.pixelFormat = PixelFormat.PF_X8R8G8B8; break;
                    }

                    String texttypeValue = XmlUtils.GetParameter("texttype", xmlData);
                    // Lower-cased before matching, so "CubeMap" selects TEX_TYPE_CUBE_MAP; any
                    // other value leaves textureType at its default.
                    switch (texttypeValue.ToLower())
                    { 
                        case "1d":
                            newViewport.textureType = TextureType.TEX_TYPE_1D;
                            break;
                        case "2d":
                            newViewport.textureType = TextureType.TEX_TYPE_2D;
                            break;
                        case "3d":
                            newViewport.textureType = TextureType.TEX_TYPE_3D;
                            break;
                        case "cubemap":
                            newViewport.textureType = TextureType.TEX_TYPE_CUBE_MAP;
                            break;
                    }
                }

                return newViewport;
            }

            public override String GetElementTagName()
            {
                return "viewport";
            }
        }

        public enum ViewportTypes
        {
            Screen = 0,
            RenderToTexture = 1,
        }

        #region "Memory Variables"
        public String viewportTypeName;
        private ViewportTypes viewportType;
        public String currentCameraElementName;

        private Camera currentCameraElement;

        // For init stage
        protected UInt32 viewportWidth;
        protected UInt32 viewportHeight;
        private TextureType textureType;
        private PixelFormat pixelFormat;
        /// <summary>
        /// Stays false unless clearcolor was given; Initialize passes it straight to the OGRE
        /// viewport, so without clearcolor the viewport is not cleared between frames.
        /// </summary>
        private bool clearEveryFrame = false;
        private Int32 clearColorRed = 0;
        private Int32 clearColorGreen = 0;
        private Int32 clearColorBlue = 0;
        #endregion


        #region "Fields"
        public ViewportTypes ViewportType
        {
            get { return viewportType; }
        }

        public Camera CurrentCameraElement
        {
            get { return currentCameraElement; }
        }
        #endregion

        #region "Fields of OGRE-related objects"
        /// <summary>
        /// Set by Initialize in both branches, either to the script's screen viewport or to the one
        /// added to the render texture; SetCamera, SetOverlaysEnabled and the clearing setup all
        /// dereference it.
        /// </summary>
        private OgreDotNet.Viewport viewport;
        private OgreDotNet.Camera debugCamera;

        public OgreDotNet.Camera DebugCamera
        {
            get { return debugCamera; }
        }
        #endregion

        #region "Linking Stage Variables"
        /// <summary>
        /// Kept by LinkElements because the screen branch of Initialize and the name lookups in
        /// SetOptions both need the script.
        /// </summary>
        private DemoScript demoScript;
        #endregion

        #region "OGRE-related Objects"
        /// <summary>
        /// ogreRenderTexture and ogreMaterial stay null for screen viewports; MaterialName and
        /// SetActive check for that.
        /// </summary>
        OgreDotNet.RenderTexture ogreRenderTexture;
        OgreDotNet.MaterialPtr ogreMaterial;
        OgreDotNet.RenderTargetListenerDirector ogreRTD;
        OgreDotNet.SceneManager ogreSceneMgr;
        #endregion

        #region "ShowHide Related Variables"
        /// <summary>
        /// Created in Initialize, filled by SetOptions and the Add/Remove methods, and applied in
        /// event_PreRenderTargetUpdate. Overlays are kept by name and reached through scene nodes
        /// named name + "ovnode".
        /// </summary>
        private List<Group> hideGroupElements;
        private List<Group> showGroupElements;
        private List<String> hideOverlayElements;
        private List<String> showOverlayElements;

        /// <summary>
        /// Name of the material that shows the render texture, for example "rtt1Mat" for Id "rtt1";
        /// empty for a screen viewport.
        /// </summary>
        public String MaterialName
        {
            get
            {
                if (this.ogreMaterial != null)
                {
                  return this.ogreMaterial.GetName();
                }

                return "";
            }
        }
        #endregion

        #region "Linking Stage"

        /// <summary>
        /// Resolves the camera by name; this must come before Initialize, which uses
        /// currentCameraElement in both branches.
        /// </summary>
        public override void LinkElements(DemoScript demoScript)
        {
            base.LinkElements(demoScript);

            this.demoScript = demoScript;
            currentCameraElement = (Camera)demoScript.GetElement(currentCameraElementName);

        }
        #endregion

        #region "OGRE-related procedures"
        /// <summary>
        /// Needs LinkElements to have run: both branches use currentCameraElement, and the screen
        /// branch also reads demoScript.
        /// </summary>
        public override void Initialize(Root OgreRoot, SceneManager OgreSceneMgr)
        {
            base.Initialize(OgreRoot, OgreSceneMgr);

            ogreSceneMgr = OgreSceneMgr;

            // show/hide init
            hideGroupElements = new List<Group>();
            showGroupElements = new List<Group>();
            hideOverlayElements = new List<String>();
            showOverlayElements = new List<String>();

            // One listener director serves both kinds of target; its pre-update handler applies
            // the show/hide lists just before the target renders.
            ogreRTD = new RenderTargetListenerDirector();
            ogreRTD.SubscribeEvents();
            ogreRTD.evtPreRenderTargetUpdate += new RenderTargetListenerDirector.RTLD_Delegate_RenderTargetUpdate(event_PreRenderTargetUpdate);
            ogreRTD.evtPostRenderTargetUpdate += new RenderTargetListenerDirector.RTLD_Delegate_RenderTargetUpdate(event_PostRenderTargetUpdate);

            switch (this.ViewportType)
            {
                // A screen viewport reuses the script's own screen viewport and debug camera,
                // points it at the linked camera, and keeps overlays on.
                case ViewportTypes.Screen:
                    debugCamera = demoScript.DebugCamera;
                    viewport = demoScript.ScreenViewport;
                    viewport.SetCamera(currentCameraElement.OgreCamera);
                    viewport.GetTarget().AddListener(ogreRTD);
                    viewport.SetOverlaysEnabled(true);
                    break;
                case ViewportTypes.RenderToTexture:
                    // prepare out RTT

                    ogreRenderTexture = OgreRoot.GetRenderSystem().CreateRenderTexture(this.Id, viewportWidth, viewportHeight, textureType, pixelFormat);
                    ogreRenderTexture.SetActive(false);
                    ogreRenderTexture.SetAutoUpdated(true);

                    // The texture is created inactive, so it renders nothing until
                    // SetActive(true), and is auto-updated once active; overlays are kept off its
                    // viewport.
                    viewport = ogreRenderTexture.AddViewport(currentCameraElement.OgreCamera);
                    viewport.SetOverlaysEnabled(false);

                    // A material named Id + "Mat" samples the texture named Id; for Id "rtt1" that
                    // gives texture "rtt1" and material "rtt1Mat". Its first pass neither tests
                    // nor writes depth.
                    OgreDotNet.ResourcePtr materialResource = ((OgreDotNet.ResourceManager)OgreDotNet.MaterialManager.GetSingleton()).create(this.Id + "Mat", OgreDotNet.ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME);
                    this.ogreMaterial = new OgreDotNet.MaterialPtr(OgreDotNet.ResourcePtr.getCPtr(materialResource).Handle, false);
                    this.ogreMaterial.GetTechnique(0).getPass(0).createTextureUnitState(this.Id);
                    this.ogreMaterial.GetTechnique(0).getPass(0).setDepthCheckEnabled(false);
                    this.ogreMaterial.GetTechnique(0).getPass(0).setDepthWriteEnabled(false);
                    
                    
                    ogreRenderTexture.AddListener(ogreRTD);


                    break;

            }

            // prepare clearing visible elements
            this.viewport.SetClearEveryFrame(this.clearEveryFrame);
            // The background colour is only set when clearing is on, because without clearing it
            // would not be drawn.
            if (this.clearEveryFrame)
                this.viewport.SetBackgroundColour(System.Drawing.Color.FromArgb(clearColorRed, clearColorGreen, clearColorBlue));

        }

        /// <summary>
        /// Show lists are applied before hide lists, so an item present in both ends up invisible;
        /// the second SetVisible argument cascades the change to child nodes. evt is not read,
        /// which lets the application call this directly with null.
        /// </summary>
        public void event_PreRenderTargetUpdate(RenderTargetEvent evt)
        {
            //**************************************************************
            // group visibility control
            //**************************************************************
            // switch on elements in list
            foreach (Group showGroup in this.showGroupElements)
            {
                showGroup.OgreSceneNode.SetVisible(true, true);
            }

            // switch on overlays in list
            foreach (String showOverlay in this.showOverlayElements)
            {
                // An overlay named "logo" is looked up as the scene node "logoovnode".
                SceneNode overlayNode = ogreSceneMgr.GetSceneNode(showOverlay + "ovnode");
                overlayNode.SetVisible(true, true);
            }

            // switch off elements in list
            foreach (Group hideGroup in this.hideGroupElements)
            {
                hideGroup.OgreSceneNode.SetVisible(false, true);
            }

            // switch off elements in list
            foreach (String hideOverlay in this.hideOverlayElements)
            {
                SceneNode overlayNode = ogreSceneMgr.GetSceneNode(hideOverlay + "ovnode");
                overlayNode.SetVisible(false, true);
            }
            //**************************************************************
        }

        public void event_PostRenderTargetUpdate(RenderTargetEvent evt)
        {
 
        }
        #endregion

        #region "Overlays and Groups Control"

        /// <summary>
        /// Replaces all four lists at once: group names are resolved through the script here, while
        /// overlay names are stored as given. Needs both LinkElements and Initialize to have run.
        /// </summary>
        public void SetOptions(String[] hideGroupElementNames, String[] hideOverlayElementNames, String[] showGroupElementNames, String[] showOverlayElementNames)
        {
            hideGroupElements.Clear();
            hideOverlayElements.Clear();
            showGroupElements.Clear();
            showOverlayElements.Clear();

            // fill in the intervalElement object with correct pointers to instances
            foreach (String hideGroupElementName in hideGroupElementNames)
                hideGroupElements.Add((Group)demoScript.GetElement(hideGroupElementName));

            foreach (String showGroupElementName in showGroupElementNames)
                showGroupElements.Add((Group)demoScript.GetElement(showGroupElementName));

            foreach (String hideOverlayElementName in hideOverlayElementNames)
                hideOverlayElements.Add(hideOverlayElementName);

            foreach (String showOverlayElementName in showOverlayElementNames)
                showOverlayElements.Add(showOverlayElementName);
        }

        #endregion

        #region "Camera Control"
        /// <summary>
        /// Points the OGRE viewport at another camera without changing currentCameraElement, so
        /// CurrentCameraElement still returns the linked camera.
        /// </summary>
        public void SetCamera(Camera cameraElement)
        {
            this.viewport.SetCamera(cameraElement.OgreCamera);
        }

        /// <summary>
        /// Has no effect on a screen viewport, which has no render texture.
        /// </summary>
        public void SetActive ( bool Active)  
        {
            if ( this.ogreRenderTexture != null)
                this.ogreRenderTexture.SetActive(Active);

        }

        /// <summary>
        /// Only valid for render-to-texture viewports; on a screen viewport ogreRenderTexture is
        /// null, so this throws NullReferenceException.
        /// </summary>
        public String GetTextureName ()
        {
            return this.ogreRenderTexture.GetName();
        }

        public void SetOverlaysEnabled( bool value)
        {
            this.viewport.SetOverlaysEnabled(value);
        }
        #endregion


        #region "Group and Overlay and Control"


        /// <summary>
        /// Each Add first removes every copy of the item from the opposite list, so these methods
        /// never leave one item in both lists. Copies within the same list are allowed, for example
        /// two overlapping Show intervals on one overlay.
        /// </summary>
        public void AddShowOverlay(String overlayName)
        {
            RemoveHideOverlay(overlayName);
            this.showOverlayElements.Add(overlayName);
        }

        public void AddHideOverlay(String overlayName)
        {
            RemoveShowOverlay(overlayName);
            this.hideOverlayElements.Add(overlayName);
        }

        public void AddShowGroup(Group group)
        {
            RemoveHideGroup(group);
            this.showGroupElements.Add(group);
        }

        public void AddHideGroup(Group group)
        {
            RemoveShowGroup(group);
            this.hideGroupElements.Add(group);
        }

        /// <summary>
        /// The loop calls List.Remove until it returns false, which removes every copy: a list
        /// holding "logo" twice takes two true passes and a final false one. The node is then
        /// switched off, which is why ending a Show, or starting a Hide, hides the overlay at once.
        /// </summary>
        public void RemoveShowOverlay(String overlayName)
        {
            while (this.showOverlayElements.Remove(overlayName));
            SceneNode overlayNode = ogreSceneMgr.GetSceneNode(overlayName + "ovnode");
            overlayNode.SetVisible(false, true);

        }

        /// <summary>
        /// Unlike RemoveShowOverlay, this leaves the overlay node's visibility as it is.
        /// </summary>
        public void RemoveHideOverlay(String overlayName)
        {
            while (this.hideOverlayElements.Remove(overlayName));
        }

        /// <summary>
        /// Removes every copy of the group, then hides its scene node and that node's children.
        /// </summary>
        public void RemoveShowGroup(Group group)
        {
            while (this.showGroupElements.Remove(group));
            group.OgreSceneNode.SetVisible(false, true);
        }

        /// <summary>
        /// Removes every copy but does not touch visibility, so the group stays hidden until it is
        /// shown again.
        /// </summary>
        public void RemoveHideGroup(Group group)
        {
            while (this.hideGroupElements.Remove(group));
        }
        #endregion
    }
}

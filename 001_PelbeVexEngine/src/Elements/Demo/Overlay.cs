/*
 * Builds a screen-space rectangle, parsed from an "overlay" XML node, that draws a material on top
 * of the scene. The factory reads optional material and viewport names and the rectangle's
 * corners, and LinkElements resolves the names. Initialize creates the rectangle, gives it the
 * linked material, attaches it to a new node under the root and hides both. SetMaterial swaps the
 * material later, so Initialize must have run before it is called.
 */
using Math3D;
using OgreDotNet;
using System.Xml;

namespace PelbeVex.Engine.Elements.Demo
{
    public class Overlay : Element
    {
        public class OverlayFactory : Element.ElementFactory
        {
            public override Element CreateElement(XmlNode xmlData)
            {
                Overlay overlay = new Overlay();

                LoadElementProperties(xmlData, overlay);

                // hasMaterial and hasViewport record which names were given, so LinkElements and
                // Initialize touch only those.
                if (XmlUtils.ParameterExists("material", xmlData))
                {
                    overlay.hasMaterial = true;
                    overlay.materialElementName = XmlUtils.GetParameter("material", xmlData);
                }

                if (XmlUtils.ParameterExists("viewport", xmlData))
                {
                    overlay.hasViewport = true;
                    overlay.viewportElementName = XmlUtils.GetParameter("viewport", xmlData);
                }

                // The corners come from the size parameter. Rectangle2D uses screen coordinates
                // from -1 to 1, so left -1, top 1, right 1 and bottom -1 covers the whole view.
                overlay.rectBottom = XmlUtils.floatParse(XmlUtils.GetParameter("size", "bottom", xmlData));
                overlay.rectLeft = XmlUtils.floatParse(XmlUtils.GetParameter("size", "left", xmlData));
                overlay.rectRigth = XmlUtils.floatParse(XmlUtils.GetParameter("size", "right", xmlData));
                overlay.rectTop = XmlUtils.floatParse(XmlUtils.GetParameter("size", "top", xmlData));

                return overlay;
            } // CreateElement

            public override string GetElementTagName()
            {
	            return "overlay";
            } // GetElementTagName
        } // OverlayFactory

        private bool hasMaterial = false;
        private string materialElementName = "";
        private Resource.Material materialElement;
        private bool hasViewport = false;
        private string viewportElementName = "";
        private Scene.Viewport viewportElement;
        private float rectTop;
        private float rectLeft;
        private float rectBottom;
        private float rectRigth;
        private OgreDotNet.Rectangle2D ogreRect;
        private SceneNode ogreSceneNode;

        // Public Properties
        public Resource.Material MaterialElement
        {
            get { return materialElement; }
        }
        public Scene.Viewport ViewportElement
        {
            get { return viewportElement; }
        }
        // End - Public Properties

        public override void LinkElements(DemoScript demoScript)
        {
            base.LinkElements(demoScript);

            if (hasMaterial)
            {
                materialElement = (Resource.Material)demoScript.GetElement(materialElementName);
            }

            if (hasViewport)
            {
                viewportElement = (Scene.Viewport)demoScript.GetElement(viewportElementName);
            }
        } // LinkElements

        public Rectangle2D OgreRect
        {
            get { return ogreRect; }
        }

        public SceneNode OgreSceneNode
        {
            get { return ogreSceneNode; }
        }

        public override void Initialize(Root OgreRoot, SceneManager OgreSceneMgr)
        {
            ogreRect = new Rectangle2D(true);
            ogreRect.setCorners(rectLeft, rectTop, rectRigth, rectBottom);
            // A box this large keeps the rectangle inside the camera's view volume so it is not
            // culled. The overlay render queue draws it after the scene.
            ogreRect.setBoundingBox(new AxisAlignedBox(-100000f * Vector3.UnitScale, 100000f * Vector3.UnitScale));
            ogreRect.SetRenderQueueGroup(RenderQueueGroupID.RENDER_QUEUE_OVERLAY);

            if (hasMaterial)
            {
                ogreRect.setMaterial(materialElement.MaterialName);
            }

            // This runs after the material branch, so when both names are given the viewport's
            // material is the one used.
            if (hasViewport)
            {
                ogreRect.setMaterial(viewportElement.MaterialName);
            }

            // The node name is the Id followed by "ovnode", which keeps it apart from a node named
            // by the Id alone.
            ogreSceneNode = OgreSceneMgr.GetRootSceneNode().CreateChildSceneNode(this.Id + "ovnode");
            ogreSceneNode.AttachObject(ogreRect);
            // Both the rectangle and, through the cascading flag, its node start hidden, so other
            // code must show them.
            ogreRect.SetVisible(false);
            ogreSceneNode.SetVisible(false, true); // cascade
        }

        public void SetMaterial(Resource.Material material)
        {
            ogreRect.setMaterial(material.MaterialName);
            materialElement = material;
        }
    } // Overlay
} // namespace

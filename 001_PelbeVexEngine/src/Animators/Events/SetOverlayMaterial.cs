/*
 * Event animator that, when fired, points up to four texture units of a named material at viewport
 * render textures and then assigns that material to an overlay. The nested factory fills the
 * element names from the XML node. LinkingStage turns those names into element references through
 * the demo script, and AnimateFrame applies them to the Ogre material and the overlay.
 * LinkingStage must run before AnimateFrame, because AnimateFrame dereferences the linked overlay,
 * material and viewports. A texture unit is touched only when a viewport name was configured for
 * it.
 */
using System.Xml;
using Math3D;
using OgreDotNet;
using PelbeVex.Engine.Elements.Demo;
using PelbeVex.Engine.Elements.Resource;
using PelbeVex.Engine.Elements.Scene;
using Overlay = PelbeVex.Engine.Elements.Demo.Overlay;
using Material = PelbeVex.Engine.Elements.Resource.Material;
using Viewport = PelbeVex.Engine.Elements.Scene.Viewport;

namespace PelbeVex.Engine.Animators.Events
{
    /// <summary>
    /// This animator is used to override the material used by an overlay.
    /// </summary>
    class SetOverlayMaterial : Event
    {

        /// <summary>
        /// Names read from the XML by the factory. The factory always assigns the overlay and
        /// material names; each viewport name stays empty unless a viewport child targets that
        /// texture unit.
        /// </summary>
        string overlayElementName;
        string viewport0ElementName = "";
        string viewport1ElementName = "";
        string viewport2ElementName = "";
        string viewport3ElementName = "";
        string materialElementName;

        /// <summary>
        /// References resolved from the names above in LinkingStage; a viewport field stays null
        /// when its name is empty.
        /// </summary>
        Overlay overlayElement;
        Material materialElement;
        Viewport viewport0Element;
        Viewport viewport1Element;
        Viewport viewport2Element;
        Viewport viewport3Element;

        public SetOverlayMaterial() : base()
        {
        }

        /// <summary>
        /// Overlay element whose material will be overridden.
        /// </summary>
        public Overlay OverlayElement
        {
            get { return overlayElement; }
        }

        /// <summary>
        /// Material used to override overlay's material.
        /// </summary>
        public Material MaterialElement
        {
            get { return materialElement; }
        }

        /// <summary>
        /// Viewport bound to the 1st texture unit of the material.
        /// </summary>
        public Viewport Viewport0Element
        {
            get { return viewport0Element; }
        }

        /// <summary>
        /// Viewport bound to the 2nd texture unit of the material.
        /// </summary>
        public Viewport Viewport1Element
        {
            get { return viewport1Element; }
        }

        /// <summary>
        /// Viewport bound to the 3rd texture unit of the material.
        /// </summary>
        public Viewport Viewport2Element
        {
            get { return viewport2Element; }
        }

        /// <summary>
        /// Viewport bound to the 4th texture unit of the material.
        /// </summary>
        public Viewport Viewport3Element
        {
            get { return viewport3Element; }
        }

        /// <summary>
        /// Each looked-up element is cast to its expected type, so a non-null element of another
        /// type makes the cast throw InvalidCastException here.
        /// </summary>
        protected override void LinkingStage(DemoScript demoScript)
        {

            //link elements on Linking stage
            overlayElement = (Overlay)demoScript.GetElement(overlayElementName);
            materialElement = (Material)demoScript.GetElement(materialElementName);

            // Viewports are resolved only for the texture units that were configured, and
            // AnimateFrame tests the same name conditions, so it never reads a viewport field left
            // unresolved here.
            if (viewport0ElementName != "")
            {
                viewport0Element = (Viewport)demoScript.GetElement(viewport0ElementName);
            }
            if (viewport1ElementName != "")
            {
                viewport1Element = (Viewport)demoScript.GetElement(viewport1ElementName);
            }
            if (viewport2ElementName != "")
            {
                viewport2Element = (Viewport)demoScript.GetElement(viewport2ElementName);
            }
            if (viewport3ElementName != "")
            {
                viewport3Element = (Viewport)demoScript.GetElement(viewport3ElementName);
            }


        }

        /// <summary>
        /// Fetches the named material from Ogre's MaterialManager and sets texture unit N of the
        /// first pass of the first technique to the texture name of viewport N. It then assigns the
        /// material element to the overlay. The material is changed through the manager's resource,
        /// so the texture changes apply to that material wherever it is used.
        /// </summary>
        protected override void AnimateFrame(float SequenceTime, float AnimatorTime, Root ogreRoot, SceneManager ogreSceneMgr)
        {
            

            ResourcePtr matptr = ((ResourceManager)MaterialManager.Singleton).getByName(materialElement.MaterialName);
            MaterialPtr material = new MaterialPtr(matptr);

            // Example: with viewport children for textunits 0 and 2 only, units 0 and 2 get new
            // texture names and units 1 and 3 keep what the material defines. The material needs a
            // texture unit at every index that is used.
            if (viewport0ElementName != "")
            {
                TextureUnitState tunit_state0 = material.GetTechnique(0).getPass(0).getTextureUnitState(0);
                tunit_state0.setTextureName(viewport0Element.GetTextureName());
            }

            if (viewport1ElementName != "")
            {
                TextureUnitState tunit_state1 = material.GetTechnique(0).getPass(0).getTextureUnitState(1);
                tunit_state1.setTextureName(viewport1Element.GetTextureName());
            }

            if (viewport2ElementName != "")
            {
                TextureUnitState tunit_state2 = material.GetTechnique(0).getPass(0).getTextureUnitState(2);
                tunit_state2.setTextureName(viewport2Element.GetTextureName());
            }

            if (viewport3ElementName != "")
            {
                TextureUnitState tunit_state3 = material.GetTechnique(0).getPass(0).getTextureUnitState(3);
                tunit_state3.setTextureName(viewport3Element.GetTextureName());
            }

            // This runs after the texture units are updated, so the overlay switches to a material
            // that already references the viewport textures.
            overlayElement.SetMaterial(materialElement);
        }

        //Nested class that we use for parsing from configuration file.
        public class SetOverlayMaterialFactory : EventFactory
        {
            /// <summary>
            /// Builds the event from its XML node. Shared event properties are loaded first, then
            /// the overlay and material names, then every viewport child, whose textunit attribute
            /// picks which of the four viewport slots receives the child's text.
            /// </summary>
            public override Animator CreateAnimator(XmlNode xmlData)
            {
                SetOverlayMaterial instance = new SetOverlayMaterial();

                LoadEventProperties(xmlData, instance);



                instance.overlayElementName = XmlUtils.GetParameter("overlay", xmlData);
                instance.materialElementName = XmlUtils.GetParameter("material", xmlData);

                XmlNodeList viewportList = xmlData.SelectNodes("child::viewport");

                string textunit;

                foreach (XmlNode node in viewportList)
                {
                    // Each viewport child is expected to carry a textunit attribute; the value is
                    // compared as a string, so only exactly "0" to "3" match.
                    textunit = node.Attributes["textunit"].Value;
                    // Other values fall through and are ignored; if two children name the same
                    // unit, the later one in document order wins.
                    switch (textunit)
                    {
                        case "0":
                            instance.viewport0ElementName = node.InnerText;
                            break;

                        case "1":
                            instance.viewport1ElementName = node.InnerText;
                            break;

                        case "2":
                            instance.viewport2ElementName = node.InnerText;
                            break;

                        case "3":
                            instance.viewport3ElementName = node.InnerText;
                            break;
                    }
                }

                return instance;
            }

            public override string GetAnimatorTagName()
            {
                return ("setoverlaymaterial");
            }

        }
    }
}

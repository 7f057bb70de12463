///////////////////////////////////////////
//
//  Class SetSkybox
//
///////////////////////////////////////////

using System;
using System.Xml;
using PelbeVex.Engine.Elements.Resource;

namespace PelbeVex.Engine.Animators.Events
{
    /// <summary>
    /// An event that, when animated, turns the scene manager's skybox on with a linked material's
    /// name, or turns it off when no material is linked.
    /// </summary>
    public class SetSkybox : Event
    {
        public class SetSkyboxFactory : EventFactory
        {
            #region "Animator Methods"
            public override Animator CreateAnimator(XmlNode xmlData)
            {

                SetSkybox newSetSkybox = new SetSkybox();
                LoadEventProperties(xmlData, newSetSkybox);

                // The material attribute is optional; without it hasMaterial stays false,
                // LinkingStage never resolves a material, and each animated frame switches the
                // skybox off.
                if (XmlUtils.ParameterExists("material", xmlData))
                {
                    newSetSkybox.materialElementName = XmlUtils.GetParameter("material", xmlData);
                    newSetSkybox.hasMaterial = true;
                }
            
                return newSetSkybox;
            }

            public override String GetAnimatorTagName()
            {
                return "setskybox";
            }
            #endregion
        }

        #region "Linking Stage Variables"
        private bool hasMaterial = false;
        private String materialElementName;
        private Material materialElement = null;

        public Material MaterialElement
        {
            get { return materialElement; }
            set { materialElement = value; }
        }
        #endregion

        /// <summary>
        /// With MaterialElement null (no attribute given, or not yet linked), SetSkyBox(false, "")
        /// is called instead of showing a skybox.
        /// </summary>
        protected override void AnimateFrame(float SequenceTime, float AnimatorTime, OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr)
        {
            if (this.MaterialElement != null)
            {
                ogreSceneMgr.SetSkyBox(true, materialElement.MaterialName);
            }
            else
            {
                ogreSceneMgr.SetSkyBox(false, "");
            }
        }

        /// <summary>
        /// Turns the name read from XML into the Material element; the cast throws
        /// InvalidCastException if the named element is some other type.
        /// </summary>
        protected override void LinkingStage(DemoScript demoScript)
        {
            if (hasMaterial)
                materialElement = (Material)demoScript.GetElement(materialElementName);          
        }
    }
}

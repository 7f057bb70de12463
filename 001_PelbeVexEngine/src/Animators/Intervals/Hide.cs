///////////////////////////////////////////
//
//  Class Hide
//
///////////////////////////////////////////

using System;
using System.Xml;
using PelbeVex.Engine.Elements.Demo;
using PelbeVex.Engine.Elements.Resource;
using PelbeVex.Engine.Elements.Scene;

namespace PelbeVex.Engine.Animators.Intervals
{
    /// <summary>
    /// An interval that, while it runs, puts a group and/or an overlay on a viewport's hide lists;
    /// the nodes are actually switched off when that viewport applies its lists before rendering.
    /// </summary>
    public class Hide : Interval
    {
        public class HideFactory : IntervalFactory
        {
            #region "Animator Methods"
            public override Animator CreateAnimator(XmlNode xmlData)
            {

                Hide newHide = new Hide();
                LoadIntervalProperties(xmlData, newHide);

                // Entity, group and overlay are optional and keep their empty-string defaults when
                // absent; viewport is read with no check, so it names the viewport to act on.
                if (XmlUtils.ParameterExists("entity", xmlData))
                {
                    newHide.entityElementName = XmlUtils.GetParameter("entity", xmlData);
                }

                if (XmlUtils.ParameterExists("group", xmlData))
                {
                    newHide.groupElementName = XmlUtils.GetParameter("group", xmlData);
                }

                if (XmlUtils.ParameterExists("overlay", xmlData))
                {
                    newHide.overlayElementName = XmlUtils.GetParameter("overlay", xmlData);
                }

                newHide.viewportElementName = XmlUtils.GetParameter("viewport", xmlData);

                return newHide;
            }

            public override String GetAnimatorTagName()
            {
                return "hide";
            }
            #endregion
        }

        #region "Memory Variables"
        /// <summary>
        /// An empty string marks an optional attribute that was not given; LinkingStage and the
        /// first/last frame hooks test against it.
        /// </summary>
        private String entityElementName = "";
        private String groupElementName = "";
        private String overlayElementName = "";
        private String viewportElementName = "";
        #endregion

        #region "Interface Variables"
        private Entity entityElement;
        private Group groupElement;
        private Viewport viewportElement;

        public Entity EntityElement
        {
            get { return entityElement; }
        }

        public Group GroupElement
        {
            get { return groupElement; }
        }

        public Viewport ViewportElement
        {
            get { return viewportElement; }
        }
        #endregion


        #region "Linking Phase"
        /// <summary>
        /// An empty name skips the lookup and leaves the element null, and the frame hooks then
        /// skip that group.
        /// </summary>
        protected override void LinkingStage(DemoScript demoScript)
        {
            if (groupElementName != "")
                groupElement = (Group)demoScript.GetElement(groupElementName);

            if (entityElementName != "")
                entityElement = (Entity)demoScript.GetElement(entityElementName);

            viewportElement = (Viewport)demoScript.GetElement(viewportElementName);
        }

        #endregion

        #region "Animation Phase"

        protected override void AnimateFrame(float SequenceTime, float AnimatorTime, OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr)
        {
            // We are not doing anything here right now
        }

        /// <summary>
        /// On entry, AddHideGroup and AddHideOverlay first drop the item from the viewport's show
        /// lists, so a Hide starting inside a running Show takes over.
        /// </summary>
        protected override void  FirstFrameAnimated()
        {
            base.FirstFrameAnimated();

            if (groupElement != null)
            {
                viewportElement.AddHideGroup(this.groupElement);
            }

            if (overlayElementName != "")
                viewportElement.AddHideOverlay(this.overlayElementName);
        }

        /// <summary>
        /// On exit, the group or overlay only leaves the hide list and nothing switches its node
        /// back on, so it stays invisible until a Show adds it again.
        /// </summary>
        protected override void  LastFrameAnimated()
        {
            base.LastFrameAnimated();
            if (groupElement != null)
            {
                viewportElement.RemoveHideGroup(this.groupElement);
            }

            if (overlayElementName != "")
                viewportElement.RemoveHideOverlay(this.overlayElementName);
        }
        #endregion
    }
}

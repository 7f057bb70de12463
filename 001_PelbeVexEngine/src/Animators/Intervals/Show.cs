///////////////////////////////////////////
//
//  Class Show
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
    /// An interval that, while it runs, puts a group and/or an overlay on a viewport's show lists;
    /// the viewport switches those nodes on before each render of its target.
    /// </summary>
    public class Show : Interval
    {
        public class ShowFactory : IntervalFactory
        {
            #region "Animator Methods"
            public override Animator CreateAnimator(XmlNode xmlData)
            {

                Show newShow = new Show();
                LoadIntervalProperties(xmlData, newShow);

                // Viewport is read with no existence check; the other three attributes are
                // optional and otherwise keep their empty-string defaults.
                newShow.viewportElementName = XmlUtils.GetParameter("viewport", xmlData);

                if (XmlUtils.ParameterExists("entity", xmlData))
                {
                    newShow.entityElementName = XmlUtils.GetParameter("entity", xmlData);
                }

                if (XmlUtils.ParameterExists("group", xmlData))
                {
                    newShow.groupElementName = XmlUtils.GetParameter("group", xmlData);
                }

                if (XmlUtils.ParameterExists("overlay", xmlData))
                {
                    newShow.overlayElementName = XmlUtils.GetParameter("overlay", xmlData);
                }

                return newShow;
            }

            public override String GetAnimatorTagName()
            {
                return "show";
            }
            #endregion
        }

        #region "Memory Variables"
        /// <summary>
        /// An empty string marks an optional attribute that was not given; it is what LinkingStage
        /// and the frame hooks test.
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
        #endregion

        #region "Interface Fields"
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

        #region "OGRE-related objects"

        private OgreDotNet.SceneManager ogreSceneMgr;

        #endregion

        #region "Linking Phase"
        /// <summary>
        /// The viewport is resolved unconditionally; optional elements are looked up only when
        /// named, so groupElement stays null when no group was given.
        /// </summary>
        protected override void LinkingStage(DemoScript demoScript)
        {

            viewportElement = (Viewport)demoScript.GetElement(viewportElementName);

            if (groupElementName != "")
                groupElement = (Group)demoScript.GetElement(groupElementName);

            if (entityElementName != "")
                entityElement = (Entity)demoScript.GetElement(entityElementName);
        }

        #endregion

        #region "Animation Phase"

        protected override void AnimateFrame(float SequenceTime, float AnimatorTime, OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr)
        {
            // We are not doing anything here right now
        }
        

        /// <summary>
        /// On entry, AddShowGroup and AddShowOverlay first take the item off the viewport's hide
        /// lists, so a Show starting inside a running Hide takes over.
        /// </summary>
        protected override void  FirstFrameAnimated()
        {
            base.FirstFrameAnimated();

            if (groupElement != null)
            {
                viewportElement.AddShowGroup(this.groupElement);
            }

            if (overlayElementName != "")
                viewportElement.AddShowOverlay(this.overlayElementName);
        }

        /// <summary>
        /// RemoveShowGroup and RemoveShowOverlay also switch the node invisible, so when a Show
        /// ends, its group or overlay is hidden rather than returned to its earlier state.
        /// </summary>
        protected override void  LastFrameAnimated()
        {
            base.LastFrameAnimated();
            if (groupElement != null)
            {
                viewportElement.RemoveShowGroup(this.groupElement);
            }

            if (overlayElementName != "")
                viewportElement.RemoveShowOverlay(this.overlayElementName);
            
        }
        #endregion
    }
}

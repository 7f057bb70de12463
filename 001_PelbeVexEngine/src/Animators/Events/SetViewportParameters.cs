/*
 * Event animator that, when fired, changes one viewport: it can show or hide overlays and overlay
 * groups, switch overlays on or off, and swap the camera rendering into it. The nested factory
 * reads the viewport and camera names plus the optional overlaysenabled, show and hide settings,
 * and records in flags which of them were present. LinkingStage resolves the names to elements.
 * AnimateFrame then applies only the settings whose flag or camera reference is set, in the order
 * visibility, overlay switch, camera.
 */
using System;
using System.Xml;
using System.Xml.XPath;

using OgreDotNet;
using Math3D;

using PelbeVex.Engine.Elements.Scene;
using Viewport = PelbeVex.Engine.Elements.Scene.Viewport;
using Camera = PelbeVex.Engine.Elements.Scene.Camera;

namespace PelbeVex.Engine.Animators.Events
{
    /// <summary>
    /// This events changes viewports camera and overlay properties.
    /// </summary>
    public class SetViewportParameters : Event
    {

        /// <summary>
        /// The camera name defaults to empty, which LinkingStage treats as no camera change.
        /// </summary>
        string viewportElementName = "";
        string cameraElementName = "";
        /// <summary>
        /// The default of true is applied only when hasOverlayEnabledOpt is set, so without an
        /// overlaysenabled parameter the viewport's overlay state is left untouched.
        /// </summary>
        bool OverlaysEnable = true;

        Viewport viewportElement;
        Camera cameraElement;

        //They are used for setting viewport options
        string[] hideGroupElementNames = new string[0];
        /// <summary>
        /// These arrays stay empty when the matching show or hide block is absent, so SetOptions
        /// receives an empty list for that side.
        /// </summary>
        string[] hideOverlayElementNames = new string[0];
        string[] showGroupElementNames = new string[0];
        string[] showOverlayElementNames = new string[0];
        /// <summary>
        /// These flags stay false unless the factory found the matching parameter; they gate the
        /// calls in AnimateFrame.
        /// </summary>
        bool hasHide, hasShow, hasOverlayEnabledOpt;


        public SetViewportParameters() : base()
        {
        }

        /// <summary>
        /// Viewport that will be affected by the event
        /// </summary>
        public Viewport ViewportElement
        {
            get { return viewportElement; }
        }

        /// <summary>
        /// Camera used to render viewport
        /// </summary>
        public Camera CameraElement
        {
            get { return cameraElement; }
        }

        /// <summary>
        /// The viewport lookup is unconditional because every setting in AnimateFrame goes through
        /// viewportElement.
        /// </summary>
        protected override void LinkingStage(DemoScript demoScript)
        {
            viewportElement = (Viewport)demoScript.GetElement(viewportElementName);
            // An empty camera name keeps the viewport's camera; AnimateFrame skips the camera
            // change when cameraElement stays null.
            if (cameraElementName != "")
                cameraElement = (Camera)demoScript.GetElement(cameraElementName);
        }

        protected override void AnimateFrame(float SequenceTime, float AnimatorTime, Root ogreRoot, SceneManager ogreSceneMgr)
        {
            // Show and hide lists go through one call, so if only one block was given the other
            // pair of arrays is passed empty.
            if (hasHide || hasShow)
            {
                viewportElement.SetOptions(hideGroupElementNames, hideOverlayElementNames, showGroupElementNames, showOverlayElementNames);
            }

            if (hasOverlayEnabledOpt)
            {
                viewportElement.SetOverlaysEnabled(OverlaysEnable);
            }

            if (cameraElement != null)
            {
                viewportElement.SetCamera(cameraElement);
            }


        }

        /// <summary>
        /// Factory class.Used when reading configuration file 
        /// </summary>
        public class SetViewportParametersFactory : EventFactory
        {
            /// <summary>
            /// Reads each optional block only when XmlUtils reports it present. The text of its
            /// overlay and group children is copied into arrays sized from the node counts.
            /// </summary>
            public override Animator CreateAnimator(XmlNode xmlData)
            {

                SetViewportParameters instance = new SetViewportParameters();

                LoadEventProperties(xmlData, instance);

                instance.viewportElementName = XmlUtils.GetParameter("viewport", xmlData);
                instance.cameraElementName = XmlUtils.GetParameter("camera", xmlData);


                if (XmlUtils.ParameterExists("overlaysenabled", xmlData))
                {
                    instance.hasOverlayEnabledOpt = true;
                    // Boolean.Parse accepts "true" or "false" in any letter case and throws
                    // FormatException for anything else.
                    instance.OverlaysEnable = Boolean.Parse(XmlUtils.GetParameter("overlaysenabled", xmlData));
                }

                if (XmlUtils.ParameterExists("show", xmlData))
                {
                    // hasShow is set even when the show block has no children; SetOptions is then
                    // still called, with empty show arrays.
                    instance.hasShow = true;

                    XmlNode showNode = xmlData.SelectSingleNode("child::show");

                    XmlNodeList showNodes = showNode.SelectNodes("child::overlay");

                    // Example: a show block holding overlay A, overlay B and group G yields
                    // showOverlayElementNames {"A", "B"} and showGroupElementNames {"G"}, in
                    // document order.
                    instance.showOverlayElementNames = new string[showNodes.Count];
                    int j = 0;
                    foreach (XmlNode nameNode in showNodes)
                    {
                        instance.showOverlayElementNames[j] = nameNode.InnerText;
                        j++;
                    }

                    // The same XmlNodeList variable is reused for the group children, since the
                    // overlay names were already copied out.
                    showNodes = showNode.SelectNodes("child::group");
                    instance.showGroupElementNames = new string[showNodes.Count];
                    j = 0;
                    foreach (XmlNode nameNode in showNodes)
                    {
                        instance.showGroupElementNames[j] = nameNode.InnerText;
                        j++;
                    }
                }

                // The hide block is parsed the same way as the show block and fills the hide
                // arrays independently.
                if (XmlUtils.ParameterExists("hide", xmlData))
                {
                    instance.hasHide = true;

                    XmlNode hideNode = xmlData.SelectSingleNode("child::hide");

                    XmlNodeList hideNodes = hideNode.SelectNodes("child::overlay");

                    instance.hideOverlayElementNames = new string[hideNodes.Count];
                    int j = 0;
                    foreach (XmlNode nameNode in hideNodes)
                    {
                        instance.hideOverlayElementNames[j] = nameNode.InnerText;
                        j++;
                    }

                    hideNodes = hideNode.SelectNodes("child::group");
                    instance.hideGroupElementNames = new string[hideNodes.Count];

                    j = 0;

                    foreach (XmlNode nameNode in hideNodes)
                    {
                        instance.hideGroupElementNames[j] = nameNode.InnerText;
                        j++;
                    }
                }

                return instance;
            }

            public override string GetAnimatorTagName()
            {
                return ("setviewportparameters");
            }
        }

       
    }
}

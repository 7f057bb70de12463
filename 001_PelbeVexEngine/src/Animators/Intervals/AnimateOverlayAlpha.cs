/*
 * Interval animator that fades an overlay by changing the alpha of the material it displays,
 * moving linearly from beginValue to endValue over the interval. The factory reads the overlay
 * name and the two alpha values, and LinkingStage resolves the overlay. AnimateFrame recomputes
 * the alpha each frame and writes it into the first pass of the material's first technique.
 */
using System.Xml;
using Math3D;
using OgreDotNet;
using PelbeVex.Engine.Elements.Demo;
using Overlay = PelbeVex.Engine.Elements.Demo.Overlay;

namespace PelbeVex.Engine.Animators.Intervals
{
    /// <summary>
    /// Animates alpha of an overlay used for fading effects.
    /// </summary>
    public class AnimateOverlayAlpha : Interval
    {

        string overlayElementName;
        float beginValue;
        /// <summary>
        /// The factory always replaces this default of 1, since it parses both endpoints from the
        /// XML.
        /// </summary>
        float endValue=1f;
        Overlay overlayElement;


        public AnimateOverlayAlpha() : base()
        {
        }

        /// <summary>
        /// Overlay element.
        /// </summary>
        public Overlay OverlayElement
        {
            get { return overlayElement; }
        }


        protected override void LinkingStage(DemoScript demoScript)
        {
            //link elements on Linking stage
            overlayElement = (Overlay)demoScript.GetElement(overlayElementName);
        }

        protected override void AnimateFrame(float SequenceTime, float AnimatorTime, Root ogreRoot, SceneManager ogreSceneMgr)
        {
            // Alpha grows linearly with AnimatorTime and equals endValue when AnimatorTime reaches
            // the interval length. Example: BeginTime 2, EndTime 6, beginValue 0, endValue 1 and
            // AnimatorTime 1 give 0 + (1 / 4) * 1 = 0.25.
            float IntervalTotalTime = EndTime - BeginTime;

            //Linear animation
            float valueChange = endValue - beginValue;

            //Current value of alpha
            float newValue = beginValue + (valueChange / IntervalTotalTime) * AnimatorTime;


            // The overlay's own MaterialElement takes priority; otherwise the material of its
            // ViewportElement is used, so one of the two must be set.
            string materialName="";

            //Specify material name. This material can be specified by the overlay actively (MaterialElement or ViewportElement)
            //or by the SetOverlayMaterial event
            if (overlayElement.MaterialElement != null)
            {
                materialName = overlayElement.MaterialElement.MaterialName;
            }
            else
            {
                materialName = overlayElement.ViewportElement.MaterialName;
            }
            ResourcePtr matptr = ((ResourceManager)MaterialManager.GetSingleton()).getByName(materialName);
            MaterialPtr material = new MaterialPtr(matptr);

            //Performs alpha blending
            material.GetTechnique(0).getPass(0).setSceneBlending(SceneBlendFactor.SBF_SOURCE_ALPHA, SceneBlendFactor.SBF_ONE_MINUS_SOURCE_ALPHA);
            // Texture unit 0's alpha becomes the texture alpha multiplied by the manual value
            // newValue, and the pass blends by source alpha. A newValue of 0 hides the overlay,
            // and 1 keeps the texture's own alpha.
            material.GetTechnique(0).getPass(0).getTextureUnitState(0).setAlphaOperation(LayerBlendOperationEx.LBX_MODULATE, LayerBlendSource.LBS_TEXTURE, LayerBlendSource.LBS_MANUAL, 1.0f, newValue, 1.0f);

        }


        /// <summary>
        /// Factory class
        /// </summary>
        public class AnimateOverlayAlphaFactory : IntervalFactory
        {
            public override Animator CreateAnimator(XmlNode xmlData)
            {

                AnimateOverlayAlpha instance = new AnimateOverlayAlpha();

                LoadIntervalProperties(xmlData, instance);


                instance.overlayElementName = XmlUtils.GetParameter("overlay", xmlData);
                instance.beginValue = XmlUtils.floatParse(XmlUtils.GetParameter("beginvalue", xmlData));
                instance.endValue = XmlUtils.floatParse(XmlUtils.GetParameter("endvalue", xmlData));

                return instance;
            }

            public override string GetAnimatorTagName()
            {
                return ("animateoverlayalpha");
            }
        }

        
    }
}

///////////////////////////////////////////
//
//  Class ExecuteAnimation
//
///////////////////////////////////////////

using System;
using System.Xml;
using PelbeVex.Engine.Elements.Demo;

namespace PelbeVex.Engine.Animators.Intervals
{
    /// <summary>
    /// An interval that, on every frame it is animated, hands its AnimatorTime to a linked
    /// Animation element, which does the actual work.
    /// </summary>
    public class ExecuteAnimation : Interval
    {
        public class ExecuteAnimationFactory : IntervalFactory
        {
            #region "Animator Methods"
            public override Animator CreateAnimator(XmlNode xmlData)
            {
                ExecuteAnimation newExecuteAnimation = new ExecuteAnimation();
                LoadIntervalProperties(xmlData, newExecuteAnimation);

                // The animation attribute is read with no existence check, unlike the optional
                // attributes of the other animators.
                newExecuteAnimation.animationElementName = XmlUtils.GetParameter("animation", xmlData);
            
                return newExecuteAnimation;
            }

            public override String GetAnimatorTagName()
            {
                return "executeanimation";
            }
            #endregion
        }

        #region "Linking Stage Variables"
        private String animationElementName;
        private Animation animationElement;

        public Animation AnimationElement
        {
            get { return animationElement; }
        }
        #endregion

        protected override void LinkingStage(DemoScript demoScript)
        {
            // This must run before the first animated frame, because AnimateFrame dereferences
            // animationElement with no null check.
            animationElement = (Animation)demoScript.GetElement(animationElementName);
        }

        protected override void AnimateFrame(float SequenceTime, float AnimatorTime, OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr)
        {
            this.animationElement.ExecuteAnimation(AnimatorTime);
        }
    }
}

/*
 * Plays a named animation state of a scene entity over an interval, taking its time position from
 * the interval's local time. The factory stores the entity and state names, and LinkingStage
 * resolves the entity. AnimateFrame enables the state on first use and positions it on every
 * frame. LastFrameAnimated disables it again.
 */
using OgreDotNet;
using System.Xml;

namespace PelbeVex.Engine.Animators.Intervals
{
    public class ExecuteEntityAnimation : Interval
    {
        public class ExecuteEntityAnimationFactory : Interval.IntervalFactory
        {
            public override Animator CreateAnimator(XmlNode xmlData)
            {
                ExecuteEntityAnimation eea = new ExecuteEntityAnimation();

                LoadIntervalProperties(xmlData, eea);

                eea.entityElementName = XmlUtils.GetParameter("entity", xmlData);
                eea.animationStateName = XmlUtils.GetParameter("animationstate", xmlData);

                return eea;
            } // CreateAnimator

            public override string GetAnimatorTagName()
            {
	            return "executeentityanimation";
            } // GetAnimatorTagName
        } // ExecuteEntityAnimationFactory

        private string animationStateName = "";
        private string entityElementName;
        private Elements.Scene.Entity entityElement;
        private AnimationState ogreAnimationState;

        public Elements.Scene.Entity EntityElement
        {
            get { return entityElement; }
        }

        protected override void LinkingStage(DemoScript demoScript)
        {
            entityElement = (Elements.Scene.Entity)demoScript.GetElement(entityElementName);
        } // LinkingStage

        protected override void AnimateFrame(float SequenceTime, float AnimatorTime, Root ogreRoot, SceneManager ogreSceneMgr)
        {
            // The state is looked up once, on the first frame, and then cached. It loops, so times
            // past its length wrap: a 2 s animation at AnimatorTime 5 plays at 1 s.
            if (ogreAnimationState == null)
            {
                ogreAnimationState = entityElement.OgreEntity.GetAnimationState(animationStateName);
                ogreAnimationState.SetLoop(true);
                ogreAnimationState.SetEnabled(true);
            }

            //set Play position
            ogreAnimationState.SetTimePosition(AnimatorTime);
        } // AnimateFrame

        protected override void LastFrameAnimated()
        {
            base.LastFrameAnimated();

            // The guard covers an interval whose frames were never animated, which leaves the
            // state unfetched.
            if (ogreAnimationState != null)
            {
                ogreAnimationState.SetLoop(false);
                ogreAnimationState.SetEnabled(false);
            }
        } // LastFrameAnimated
    }//class ExecuteEntityAnimation
}//namespace

using System;
using System.Linq;
using System.Xml;

namespace PelbeVex.Engine.Animators.Intervals
{
    /// <summary>
    /// Basic class that implements basic functions for a animator that's only active for a certain period of time, with a fixed begintime and endtime
    /// </summary>
    public abstract class Interval : Animator
    {
        /// <summary>
        /// variables to know wether the first and last frames from the animator have been invokated 
        /// </summary>
        private bool animatedFirst;
        /// <summary>
        /// Never reset, so each instance fires its first-frame and last-frame hooks at most once.
        /// </summary>
        private bool animatedLast;

        /// <summary>
        /// Time stamp of when the first frame is executed.
        /// </summary>
        private float firstTime;

        #region IntervalProperties
        private float endTime;
        protected float EndTime { get { return endTime; } }

        #endregion


        #region AnimatorMethods

        protected abstract override void AnimateFrame(float SequenceTime, float AnimatorTime, OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr);

        protected abstract override void LinkingStage(DemoScript demoScript);

        /// <summary>
        /// Animates only when the sequence is in on the valid margin to animate the animator.
        /// </summary>
        /// <param name="Time">The sequence time.</param>
        /// <returns>true if the sequence is on the valid margin, false if not</returns>
        public override bool Animate(float Time, OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr)
        {
            bool result = false;

            //si es el primer frame que se anima, establecemos el tiempo base
            if (!animatedFirst)
            {
                // Overwritten on every call until the first active frame. AnimatorTime therefore
                // starts at 0 on that frame, not at BeginTime. For example, with begintime 2 and
                // frames at 1.9 and 2.05, firstTime is 2.05, and at 2.5 AnimatorTime is 0.45.
                firstTime = Time;
            }

            //si esta en el margen por el tiempo, se ejectua
            if (Time >= BeginTime && Time <= EndTime)
            {
                result = true;
                // The first AnimateFrame runs before FirstFrameAnimated, so objects created in
                // that hook do not exist yet during it.
                AnimateFrame(Time, Time - firstTime, ogreRoot, ogreSceneMgr);
            }

            if (!animatedFirst)
            {
                if (result)
                {
                    FirstFrameAnimated();
                    animatedFirst = true;
                }
            }

            // Fires on the first call after the range has been left, not on the last active frame.
            // It never fires if calls stop while still in range.
            if (animatedFirst && !animatedLast && !result)
            {
                LastFrameAnimated();
                animatedLast = true;
            }

            return result;
        }

        /// <summary>
        /// To override in depending classes, to do something the first time the frame is executed, like create some fixed object for the entire animator duration
        /// </summary>
        protected virtual void FirstFrameAnimated()
        {

        }

        protected virtual void LastFrameAnimated()
        { }

        #endregion AnimatorMethods

        #region Constructors


        protected Interval()
        {
        }

        /// <summary>
        /// Abstract factory, basic class to create an interval animator, with all intervals properties
        /// </summary>
        public abstract class IntervalFactory : Animator.AnimatorFactory
        {
            public abstract override Animator CreateAnimator(XmlNode xmlData);

            public abstract override string GetAnimatorTagName();

            /// <summary>
            /// Load the interval properties. used only inside the factory
            /// </summary>
            protected void LoadIntervalProperties(XmlNode xmlData, Interval obj)
            {
                //el begintime y endtime son obligatorios
                try
                {
                    // Any failure here, including an unparsable value, is reported with the
                    // attribute-not-found message.
                    obj.beginTime = XmlUtils.floatParse(xmlData.Attributes["begintime"].Value);
                    obj.endTime = XmlUtils.floatParse(xmlData.Attributes["endtime"].Value);

                }
                catch (Exception)
                {
                    throw new Exception("'begintime' or 'endtime' attribute not found in " + xmlData.Name);
                }


            }
        }

        #endregion
    }
}

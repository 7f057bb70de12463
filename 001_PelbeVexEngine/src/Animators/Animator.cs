using System.Xml;
using PelbeVex.Engine.Elements.Demo;

namespace PelbeVex.Engine.Animators
{
    /// <summary>
    /// Base class for all animators. properties, constructors etc.
    /// </summary>
    public abstract class Animator
    {
        #region Animator Properties

        /// <summary>
        /// the reference to the parent sequence
        /// </summary>
        protected Sequence parentSequenceElement;

        /// <summary>
        /// beginning time of the animator, relative to the parent sequence time (use SequenceTime)
        /// </summary>
        protected float beginTime;

        /// <summary>
        /// beginning time of the animator, relative to the parent sequence time
        /// </summary>
        public float BeginTime { get { return beginTime; } }

        #endregion

        #region Animator Methods

        /// <summary>
        /// executes the expected action for the current frame, if the animator is ready to start
        /// </summary>
        /// <param name="Time">time passed on the sequence</param>
        /// <returns>returns false when the demo is supposed to end (quit, continue...)</returns>
        public abstract bool Animate(float Time, OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr);
        /// <summary>
        /// SequenceTime is the parent sequence's elapsed time. AnimatorTime is a per-animator
        /// offset supplied by the subclass.
        /// </summary>
        protected abstract void AnimateFrame(float SequenceTime, float AnimatorTime, OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr);

        /// <summary>
        /// Links the elements. if any referenced object is missing for this animator, it's when the exception should be thrown.
        /// </summary>
        /// <param name="demoScript">The demo script.</param>
        /// <param name="parentSequence">The parent sequence.</param>
        public void LinkElements(DemoScript demoScript, Sequence parentSequence)
        {
            // The parent is stored before LinkingStage so overrides can already use
            // parentSequenceElement.
            parentSequenceElement = parentSequence;
            LinkingStage(demoScript);
        }

        /// <summary>
        /// Resolve referenced elements here, and throw if one is missing.
        /// </summary>
        protected abstract void LinkingStage(DemoScript demoScript);

        #endregion


        protected Animator()
        {
        }

        /// <summary>
        /// Abstract class intended to create animators factory instances. Every Animator will have one of this objects, capable of create and initialize that animator type.
        /// </summary>
        public abstract class AnimatorFactory : IAnimatorFactory
        {
            /// <summary>
            /// Creates the animator.
            /// </summary>
            /// <param name="xmlData">The XML data.</param>
            /// <returns></returns>
            public abstract Animator CreateAnimator(XmlNode xmlData);
            /// <summary>
            /// Used as the key in each sequence's factory table. It must be unique across factories
            /// in the assembly, or sequence construction fails.
            /// </summary>
            public abstract string GetAnimatorTagName();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using PelbeVex.Engine.Animators;
using PelbeVex.Engine.Elements.Scene;

namespace PelbeVex.Engine.Elements.Demo
{
    /// <summary>
    /// A sequence, which should have several animators, controlling them.
    /// </summary>
    public class Sequence : Element
    {

        #region SequenceProperties

        /// <summary>
        /// list containing all animators in the sequence
        /// </summary>
        private List<Animator> Animators;

        /// <summary>
        /// Time provider object, will tell us about the timing of the animations
        /// </summary>
        private TimeProvider timeProviderElement;
        /// <summary>
        /// Read-only. It is set during linking and read every frame by AnimateFrame, so it must be
        /// non-null before the first frame.
        /// </summary>
        public TimeProvider TimeProviderElement
        {
            get
            {
                return timeProviderElement;
            }
        }

        /// <summary>
        /// Name of the viewport element used for all animations
        /// </summary>
        private string viewportElementName = "";

        /// <summary>
        /// viewport element
        /// </summary>
        private Viewport viewportElement;

        /// <summary>
        /// provider of the time for the animation
        /// </summary>
        private string timeProviderElementName="";

        /// <summary>
        /// Ogre's main root. Renderer, properties, window, etc
        /// </summary>
        private OgreDotNet.Root ogreRoot;
        /// <summary>
        /// Ogre's scene manager. All the nodes and cameras.
        /// </summary>
        private OgreDotNet.SceneManager ogreSceneMgr;

        /// <summary>
        /// Factories to create all the available animators
        /// </summary>
        private Dictionary<string, Animator.AnimatorFactory> AnimatorsFactories;


        /// <summary>
        /// variable to help stopping the application when the demo gets to the end
        /// </summary>
        private bool continueAnimation = true;

        /// <summary>
        /// time elapsed on the current sequence evaluation
        /// </summary>
        private float sequenceElapsedTime;

        #endregion SequenceProperties

        public void SetViewportCamera(Camera cameraElement)
        {
            // With no viewport declared, camera changes are dropped without error.
            if (viewportElement == null)
            {
                return;
            }
            viewportElement.SetCamera(cameraElement);
        }

        #region MethodOverrides
        public override void LinkElements(DemoScript demoScript)
        {
            base.LinkElements(demoScript);
            // The time provider is always resolved, so "timeprovider" is required. The cast throws
            // InvalidCastException if the named element is not a TimeProvider.
            this.timeProviderElement = (TimeProvider)demoScript.GetElement(this.timeProviderElementName);
           
            // The viewport is optional. An empty name leaves viewportElement null.
            if (this.viewportElementName != "")
            {
                this.viewportElement = (Viewport)demoScript.GetElement(this.viewportElementName);
            }

            // The sequence's own references are resolved before the animators are linked, so an
            // animator's linking stage can already use them through its parent.
            foreach (Animator animator in this.Animators)
            {
                animator.LinkElements(demoScript, this);
            }
        }
        public override void Initialize(OgreDotNet.Root OgreRoot, OgreDotNet.SceneManager OgreSceneMgr)
        {
            // Only stores the references. AnimateFrame passes them to every animator, so this must
            // run before the first frame.
            this.ogreRoot = OgreRoot;
            this.ogreSceneMgr=OgreSceneMgr;
        }

        #endregion MethodOverrides
       
        protected Sequence()
        {
            Animators = new List<Animator>();
            this.AnimatorsFactories = new Dictionary<string, Animator.AnimatorFactory>();
            // Every new Sequence rescans the assembly and builds its own factory table.
            this.RegisterFactories();
                       
        }

        /// <summary>
        /// Registers the animators factories.
        /// </summary>
        private void RegisterFactories()
        {
            // Only the assembly named "DemoEngine" is searched. Factories in other assemblies are
            // never registered.
            Assembly CurrentAssembly = AppDomain.CurrentDomain.Load("DemoEngine");

            bool HasAnimatorFactory;
            foreach (Type currenttype in CurrentAssembly.GetTypes())
            {
                HasAnimatorFactory = false;
                foreach (Type currentinterface in currenttype.GetInterfaces())
                {
                    // Matches on the interface's simple name only, so an interface with this name
                    // in any namespace qualifies.
                    if (currentinterface.Name == "IAnimatorFactory")
                    {
                        HasAnimatorFactory = true;
                    }
                }

                if (HasAnimatorFactory)
                {
                    Animator.AnimatorFactory AnimFactory = null;
                    try
                    {
                        // The abstract factories implement the interface too, so CreateInstance
                        // throws for them. Types without a parameterless constructor, or that are
                        // not AnimatorFactory, also fail here. All of these are skipped.
                        AnimFactory = (Animator.AnimatorFactory)CurrentAssembly.CreateInstance(currenttype.FullName);
                    }
                    catch (Exception)
                    {
                    }

                    if (AnimFactory != null)
                    {
                        // Add throws ArgumentException on a duplicate tag, outside the try, so two
                        // factories with the same tag make the constructor fail.
                        AnimatorsFactories.Add(AnimFactory.GetAnimatorTagName(), AnimFactory);
                    }

                }
            }
        }
        /// <summary>
        /// Called every frame, to calculate the animations.
        /// </summary>
        /// <returns></returns>
        public bool AnimateFrame()
        {
            // Sequence time is the running sum of transformed frame times. For example, three
            // frames of 0.016 give 0.048.
            this.sequenceElapsedTime += this.TimeProviderElement.TransformedFrameTime;

            foreach (Animator animator in Animators)
            {
                // Every animator is called every frame, and each one decides whether it is active.
                // Their return values are ignored here.
                animator.Animate(this.sequenceElapsedTime, ogreRoot, ogreSceneMgr);
            }

            // Read after the loop, so an EndDemo call made during this frame takes effect on this
            // frame.
            return continueAnimation;
        }

        /// <summary>
        /// Ends the demo, stops all animations
        /// </summary>
        public void EndDemo()
        {
            // Never reset. Once ended, every later frame returns false.
            continueAnimation = false;
        }

        /// <summary>
        /// Factory to create new sequences. Inherits for Element factory
        /// </summary>
        public class SequenceFactory : Element.ElementFactory
        {

            /// <summary>
            /// Creates the sequence.
            /// </summary>
            /// <param name="xmlData">The XML data.</param>
            /// <returns></returns>
            public override Element CreateElement(XmlNode xmlData)
            {
                Sequence obj = new Sequence();

                this.LoadElementProperties(xmlData, obj);

                #region LoadSequenceProperties
                obj.timeProviderElementName = XmlUtils.GetParameter("timeprovider", xmlData);

                if (XmlUtils.ParameterExists("viewport", xmlData))
                {
                    obj.viewportElementName = XmlUtils.GetParameter("viewport", xmlData);
                }

                #endregion LoadSequenceProperties

                // loading ANIMATORS
                XmlNode xmlAnimators = xmlData.SelectSingleNode("child::animators");

                // A missing "animators" child makes SelectSingleNode return null, so this line
                // throws NullReferenceException. An empty one gives a sequence with no animators.
                XmlNodeList AnimatorXmlNodes = xmlAnimators.SelectNodes("child::*");
                Animator.AnimatorFactory AnimatorFact;
                Animator AnimatorObj;
                foreach (XmlNode animatornode in AnimatorXmlNodes)
                {
                    try
                    {
                        // An unknown tag makes the indexer throw KeyNotFoundException, which is
                        // reported as NoRegisteredFactoryException, for example "Animator:fade".
                        AnimatorFact = obj.AnimatorsFactories[animatornode.Name];
                    }
                    catch (Exception)
                    {
                        throw new Element.NoRegisteredFactoryException("Animator:" + animatornode.Name);
                    }

                    AnimatorObj = AnimatorFact.CreateAnimator(animatornode);
                    // Document order is kept, and animators are driven in this order each frame.
                    obj.Animators.Add(AnimatorObj);

                }

                return obj;
            }

            public override string GetElementTagName()
            {
                return "sequence";
            }
        }


    }
}

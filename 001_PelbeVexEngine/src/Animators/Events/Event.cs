/*
 * A base for one-shot animators: Animate fires AnimateFrame a single time, on the first call whose
 * time has reached BeginTime. Each concrete factory calls LoadEventProperties before reading its
 * own parameters.
 */
using System;
using OgreDotNet;
using System.Xml;

namespace PelbeVex.Engine.Animators.Events
{
	/// <summary>
	/// Description of Event.
	/// </summary>
	public abstract class Event : Animator
	{
		bool AnimatedOnce = false;
		private float firstTime;
		
		protected abstract override void AnimateFrame(float SequenceTime, float AnimatorTime,
		                                              Root ogreRoot, SceneManager ogreSceneMgr);
		
		protected abstract override void LinkingStage(DemoScript demoScript);
		
		public override bool Animate(float Time, Root ogreRoot, SceneManager ogreSceneMgr)
		{
			bool result = false;
			
			// Returns true only on the call that fires; the private flag is set here and nowhere
			// else, so every later call does nothing.
			if(Time >= BeginTime && !AnimatedOnce)
			{
				result = true;
				AnimatedOnce = true;
				firstTime = Time;
				// AnimatorTime is always 0 here, because firstTime was just set to the same Time.
				AnimateFrame(Time, Time - firstTime, ogreRoot, ogreSceneMgr);
			}
			
			return result;
		}
		
		
		// Factory Stuff
		public abstract class EventFactory : AnimatorFactory
		{
			public abstract override Animator CreateAnimator(XmlNode xmlData);
			
			public abstract override string GetAnimatorTagName();
			
			protected void LoadEventProperties(XmlNode xmlData, Event obj)
			{
				try
				{
					// begintime is an attribute of the tag itself, and a missing attribute or an
					// unparsable number both end up in the catch below.
					obj.beginTime = XmlUtils.floatParse(xmlData.Attributes["begintime"].Value);				
				}
				catch(Exception e)
				{
					throw new Exception("[begintime] attribute is required in " + xmlData.Name);
				}
			}
		}
	}
}

/*
 * An event that, once its begin time is reached, tells its owning sequence to end the demo; the
 * factory builds it from an "enddemo" tag and reads only the shared begintime attribute.
 */
using OgreDotNet;
using System.Xml;
using PelbeVex.Engine.Elements.Scene;

namespace PelbeVex.Engine.Animators.Events
{
	/// <summary>
	/// Description of EndDemo.
	/// </summary>
	public class EndDemo : Event
	{
		// XML DATA
		int colorRed;
		int colorGreen;
		int colorBlue;
		
		bool hasFog = false;
		// Fog Information (Optional)
		float density = .1f;
		float linearStart = 200;
		float linearEnd = 4000;
		
		protected override void AnimateFrame(float SequenceTime, float AnimatorTime,
		                                    Root ogreRoot, SceneManager ogreSceneMgr)
		{
			// Runs at most once, because Event.Animate calls AnimateFrame only on the first call
			// whose time has reached BeginTime.
			parentSequenceElement.EndDemo();
		}
		
		
		protected override void LinkingStage(DemoScript demoScript)
		{
		}
		
		// Factory Stuff
		public class EndDemoFactory : EventFactory
		{
			public override Animator CreateAnimator(XmlNode xmlData)
			{
				EndDemo obj = new EndDemo();
				LoadEventProperties(xmlData, obj);
				
				return obj;
			}
			
			public override string GetAnimatorTagName()
			{
				return "enddemo";
			}
		}
	}
}

/*
 * A one-shot event that sets the scene manager's ambient light to a fixed color when its begin
 * time is reached; the factory reads the color from the r, g and b attributes of a color child
 * element.
 */
using System.Drawing;
using System.Xml;
using OgreDotNet;

namespace PelbeVex.Engine.Animators.Events
{
	/// <summary>
	/// Description of SetAmbientLight.
	/// </summary>
	public class SetAmbientLight : Event
	{
		// XML DATA
		int colorRed;
		int colorGreen;
		int colorBlue;
		
		protected override void AnimateFrame(float SequenceTime, float AnimatorTime,
		                                    Root ogreRoot, SceneManager ogreSceneMgr)
		{
			// FromArgb with three values gives full opacity and throws if any component lies
			// outside 0 to 255, so bad values surface here, not at load.
			ogreSceneMgr.SetAmbientLight(Color.FromArgb(colorRed, colorGreen, colorBlue));
		}
		
		protected override void LinkingStage(DemoScript demoScript)
		{
		}
		
		// Factory Stuff
		public class SetAmbientLightFactory : EventFactory
		{
			public override Animator CreateAnimator(XmlNode xmlData)
			{
				SetAmbientLight obj = new SetAmbientLight();
				LoadEventProperties(xmlData, obj);
				
				obj.colorRed = int.Parse(XmlUtils.GetParameter("color", "r", xmlData));
				obj.colorGreen = int.Parse(XmlUtils.GetParameter("color", "g", xmlData));
				obj.colorBlue = int.Parse(XmlUtils.GetParameter("color", "b", xmlData));

				return obj;
			}
			
			public override string GetAnimatorTagName()
			{
				return "setambientlight";
			}
		}
	}
}

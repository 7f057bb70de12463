/*
 * An interval that keeps a named viewport active for its duration: the viewport is enabled on the
 * interval's first animated frame and disabled on its last, while the per-frame AnimateFrame does
 * nothing.
 */
using System;
using System.Xml;

using PelbeVex.Engine.Elements.Scene;

namespace PelbeVex.Engine.Animators.Intervals
{
	/// <summary>
	/// Description of ExecuteRenderTexture.
	/// </summary>
	public class ExecuteRenderTexture : Interval
	{
		// XML DATA
		String viewportElementName;
		Viewport viewportElement;
		public Viewport ViewportElement
		{
			get{return viewportElement;}
		}
		
		protected override void LinkingStage(DemoScript demoScript)
		{
			// Resolved at link time, before either frame hook can dereference it.
			this.viewportElement = (Viewport)demoScript.GetElement(viewportElementName);
		}
		
		protected override void AnimateFrame(float SequenceTime, float AnimatorTime,
		                                     OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr)
		{
			
		}
		
		protected override void FirstFrameAnimated()
		{
			base.FirstFrameAnimated();
			
			// Paired with SetActive(false) in LastFrameAnimated, so the viewport is active only
			// between the interval's first and last frames.
			viewportElement.SetActive(true);
		}
		
		protected override void LastFrameAnimated()
		{
			base.LastFrameAnimated();
			
			viewportElement.SetActive(false);
		}
		
		// Factory Stuff
		public class ExecuteRenderTextureFactory : IntervalFactory
		{
			public override Animator CreateAnimator(XmlNode xmlData)
			{
				ExecuteRenderTexture obj = new ExecuteRenderTexture();
				LoadIntervalProperties(xmlData, obj);
				
				obj.viewportElementName = XmlUtils.GetParameter("viewport", xmlData);
				
				return obj;
			}
			
			public override string GetAnimatorTagName()
			{
				return "executerendertexture";
			}
		}
	}
}

/*
 * A one-shot event that swaps the material on a named entity at its begin time, taking the
 * material name from a material element, a viewport element, or both. The factory records the
 * names, LinkingStage resolves only the ones present, and AnimateFrame applies them to the
 * entity's Ogre entity.
 */
using System;
using System.Xml;
using PelbeVex.Engine.Elements.Scene;
using PelbeVex.Engine.Elements.Resource;

namespace PelbeVex.Engine.Animators.Events
{
	/// <summary>
	/// Description of SetMaterial.
	/// </summary>
	class SetMaterial : Event
	{
		// XML DATA
		string entityElementName;
		Entity entityElement;
		
		bool hasMaterial = false;
		String materialElementName;
		Material materialElement;
		
		bool hasViewport = false;
		String viewportElementName;
		Viewport viewportElement;
		
		public Entity EntityElement
		{
			get{return entityElement;}
		}
		public Material MaterialElement
		{
			get{return materialElement;}
		}
		
		public Viewport ViewportElement
		{
			get{return viewportElement;}
		}
		
		protected override void LinkingStage(DemoScript demoScript)
		{
			// The entity parameter is required, so this lookup runs unconditionally; GetElement
			// throws if the id is unknown.
			this.entityElement = (Entity)demoScript.GetElement(entityElementName);
			
			if(hasMaterial)
			{
				this.materialElement = (Material)demoScript.GetElement(
					materialElementName);
			}
			
			if(hasViewport)
			{
				this.viewportElement = (Viewport)demoScript.GetElement(
					viewportElementName);
			}
		}
		
		protected override void AnimateFrame (float SequenceTime, float AnimatorTime,
		                                     OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr){
			
			if(hasMaterial)
			{
				entityElement.OgreEntity.SetMaterialName(materialElement.MaterialName);
			}
			// Applied after the material branch, so when both parameters are given the viewport's
			// material name is the one left on the entity.
			if(hasViewport)
			{
				entityElement.OgreEntity.SetMaterialName(viewportElement.MaterialName);
			}
		}
		
		// Factory Stuff
		public class SetMaterialFactory : EventFactory
		{
			public override Animator CreateAnimator(XmlNode xmlData)
			{
				SetMaterial obj = new SetMaterial();
				LoadEventProperties(xmlData, obj);
				
				obj.entityElementName = XmlUtils.GetParameter("entity", xmlData);
				
				// Either parameter may be absent; if both are, AnimateFrame changes nothing.
				if(XmlUtils.ParameterExists("material", xmlData))
				{
					obj.hasMaterial = true;
					obj.materialElementName = XmlUtils.GetParameter("material", xmlData);
				}
				
				if(XmlUtils.ParameterExists("viewport", xmlData))
				{
					obj.hasViewport = true;
					obj.viewportElementName = XmlUtils.GetParameter("viewport", xmlData);
				}

				return obj;
			}
			
			public override string GetAnimatorTagName()
			{
				return "setmaterial";
			}
		}
	}
}

/*
 * A one-shot event that switches a named camera's auto-tracking on or off at its begin time. The
 * factory stores the camera name and the optional autotrack entity and group names, LinkingStage
 * resolves them into elements through the demo script, and AnimateFrame points the camera's
 * auto-tracking at the chosen element's scene node. Without an autotrack tag it resolves the
 * camera but changes nothing.
 */
using System.Xml;

using PelbeVex.Engine.Elements.Scene;

namespace PelbeVex.Engine.Animators.Events
{
	/// <summary>
	/// Description of SetCameraParameters.
	/// </summary>
	public class SetCameraParameters : Event
	{
		// XML DATA
		string cameraElementName = "";
		Camera cameraElement;
		
		// Optional Parameters Begin
		bool hasAutoTrack = false;
		string autoTrackGroupName = "";
		string autoTrackEntityName = "";
		// Optional Parameters End
		
		Group autoTrackGroupElement;
		Entity autoTrackEntityElement;
		
		public Camera CameraElement
		{
			get{return cameraElement;}
		}
		public Group AutoTrackGroupElement
		{
			get{return autoTrackGroupElement;}
		}
		public Entity AutoTrackEntityElement
		{
			get{return autoTrackEntityElement;}	
		}
		
		/// <summary>
		/// Names must match element ids in the script; an unknown name makes GetElement throw, and
		/// an element of another type fails the cast.
		/// </summary>
		protected override void LinkingStage(DemoScript demoScript)
		{
			this.cameraElement = (Camera)demoScript.GetElement(cameraElementName);
			
			if(hasAutoTrack)
			{
				// An empty name means the attribute was absent, so that element stays null.
				if(autoTrackEntityName != "")
				{
					this.autoTrackEntityElement = (Entity)demoScript.GetElement(
						autoTrackEntityName);
				}
				if(autoTrackGroupName != "")
				{
					this.autoTrackGroupElement = (Group)demoScript.GetElement(
						autoTrackGroupName);
				}
			}
		}
		
		protected override void AnimateFrame (float SequenceTime, float AnimatorTime,
		                                     OgreDotNet.Root ogreRoot, OgreDotNet.SceneManager ogreSceneMgr){
			if(hasAutoTrack)
			{
				// Only Group Tracking
				OgreDotNet.SceneNode autoTrackNode = null;
				
				if(autoTrackGroupElement != null)
				{
					autoTrackNode = autoTrackGroupElement.OgreSceneNode;
				}
				
				// Only Entity Tracking (Entity Tracking has preference)
				if(autoTrackEntityElement != null)
				{
					autoTrackNode = autoTrackEntityElement.OgreSceneNode;
				}
				
				// In no valid auto track element
				if(autoTrackNode == null)
				{
					// Reached when autotrack was given but neither attribute was, so any tracking
					// set earlier on this camera is turned off.
					cameraElement.OgreCamera.SetAutoTracking(false);
					return;
				}
				
				cameraElement.OgreCamera.SetAutoTracking(true, autoTrackNode);
			}
		}
		
		// Factory Stuff
		public class SetCameraParametersFactory : EventFactory
		{
			public override Animator CreateAnimator(XmlNode xmlData)
			{
				SetCameraParameters obj = new SetCameraParameters();
				LoadEventProperties(xmlData, obj);
				
				obj.cameraElementName = XmlUtils.GetParameter("camera", xmlData);
				
				// The autotrack tag alone enables tracking; its entity and group attributes are
				// each optional.
				if(XmlUtils.ParameterExists("autotrack", xmlData))
				{
					obj.hasAutoTrack = true;
					
					if(XmlUtils.ParameterExists("autotrack", "entity", xmlData))
					{
						obj.autoTrackEntityName = XmlUtils.GetParameter("autotrack",
						                                                "entity", xmlData);
					}
					if(XmlUtils.ParameterExists("autotrack", "group", xmlData))
					{
						obj.autoTrackGroupName = XmlUtils.GetParameter("autotrack",
						                                               "group", xmlData);
					}
				}
				
				return obj;
			}
			
			public override string GetAnimatorTagName()
			{
				return "setcameraparameters";
			}
		}
	}
}

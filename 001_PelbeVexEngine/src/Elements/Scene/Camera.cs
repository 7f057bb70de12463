/*
 * Describes a camera element built from XML: a required position and an optional rotation and
 * look-at point. The factory parses these with invariant-culture floats, and Initialize, run after
 * linking, creates an Ogre camera named by the element id, attaches it to a new scene node and
 * applies the stored transform. SetCameraParameters later reaches the Ogre camera through
 * OgreCamera.
 */
using System.Xml;
using Math3D;

namespace PelbeVex.Engine.Elements.Scene
{
	/// <summary>
	/// Description of Camera.
	/// </summary>
	public class Camera : Element
	{
		// XML DATA
		// Mandatory Parameters
		Vector3 position;
		
		// Optional Parameters
		bool hasRotation = false;
		Quaternion rotation;
		
		bool hasLookat = false;
		Vector3 lookat;
		
		// Public Accessors
		public Vector3 Position
		{
			get{return position;}
		}
		public Quaternion Rotation
		{
			get{return rotation;}
		}
		public Vector3 LookAt
		{
			get{return lookat;}
		}
		
		// ALL ELEMENTS OVERRIDES
		public override void LinkElements(DemoScript demoScript)
		{
			base.LinkElements(demoScript);
		}
		
		// ONLY OGRE RENDERABLE ELEMENTS
		OgreDotNet.Camera ogreCamera;
		public OgreDotNet.Camera OgreCamera
		{
			get{return ogreCamera;}
		}
		
		OgreDotNet.SceneNode ogreSceneNode;
		public OgreDotNet.SceneNode OgreSceneNode
		{
			get{return ogreSceneNode;}
		}
		
		public override void Initialize(OgreDotNet.Root OgreRoot, OgreDotNet.SceneManager OgreSceneMgr)
		{
			base.Initialize(OgreRoot, OgreSceneMgr);
			
			/* Do Ogre Stuff */
			
			ogreCamera = OgreSceneMgr.CreateCamera(Id);
			
			// Fixed clip range from 5 to 26000 world units; anything nearer or farther is not
			// drawn.
			ogreCamera.SetFarClipDistance(26000f);
			ogreCamera.SetNearClipDistance(5f);
			
			ogreSceneNode = OgreSceneMgr.CreateSceneNode(Id + "_ogrescenenode");
			ogreSceneNode.AttachObject(ogreCamera);
			
			ogreSceneNode.SetPosition(position);
			if(hasRotation)
			{
				ogreSceneNode.SetOrientation(rotation);
			}
			
			// The look-at is applied last, after position and orientation are set.
			if(hasLookat)
			{
				ogreCamera.LookAt = lookat;
			}
		}
		
		// Factory Stuff
		public class CameraFactory : ElementFactory
		{
			public override Element CreateElement(XmlNode xmlData)
			{
				Camera obj = new Camera();
				LoadElementProperties(xmlData, obj);
				
				// Parameters needed to specific types of Element
				float x, y, z, w;
				// Position is mandatory: a missing tag or attribute throws
				// InvalidParameterAttributeException from GetParameter.
				x = XmlUtils.floatParse(
					XmlUtils.GetParameter("position", "x", xmlData));
				y = XmlUtils.floatParse(
					XmlUtils.GetParameter("position", "y", xmlData));
				z = XmlUtils.floatParse(
					XmlUtils.GetParameter("position", "z", xmlData));
				obj.position = new Vector3(x,y,z);

				// A rotation tag needs all four of w, x, y and z; a missing one throws
				// InvalidParameterAttributeException.
				if(XmlUtils.ParameterExists("rotation", xmlData))
				{
					w = XmlUtils.floatParse(
						XmlUtils.GetParameter("rotation", "w", xmlData));
					x = XmlUtils.floatParse(
						XmlUtils.GetParameter("rotation", "x", xmlData));
					y = XmlUtils.floatParse(
						XmlUtils.GetParameter("rotation", "y", xmlData));
					z = XmlUtils.floatParse(
						XmlUtils.GetParameter("rotation", "z", xmlData));
					// The arguments are passed w first, in the same order the attributes are read.
					obj.rotation = new Quaternion(w, x, y, z);
					obj.hasRotation = true;
				}

				if(XmlUtils.ParameterExists("lookat", xmlData))
				{
					x = XmlUtils.floatParse(
						XmlUtils.GetParameter("lookat", "x", xmlData));
					y = XmlUtils.floatParse(
						XmlUtils.GetParameter("lookat", "y", xmlData));
					z = XmlUtils.floatParse(
						XmlUtils.GetParameter("lookat", "z", xmlData));
					obj.lookat = new Vector3(x,y,z);
					obj.hasLookat = true;
				}
				
				return obj;
			}
			
			public override string GetElementTagName()
			{
				return "camera";
			}
		}
	}
}

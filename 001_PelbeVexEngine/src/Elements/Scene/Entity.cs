/*
 * Describes a visible mesh instance placed in a group. The factory reads the required mesh and
 * group ids and position, plus an optional rotation and scale; LinkElements turns the ids into
 * Mesh and Group elements, and Initialize, which needs that linking done, creates the Ogre entity,
 * hangs a child scene node under the group and applies the transform. The new node starts hidden,
 * and events such as SetMaterial and SetCameraParameters reach the Ogre objects through OgreEntity
 * and OgreSceneNode.
 */
using System;
using System.Xml;
using Math3D;
using PelbeVex.Engine.Elements.Resource;

namespace PelbeVex.Engine.Elements.Scene
{
	/// <summary>
	/// Description of Entity.
	/// </summary>
	public class Entity : Element
	{
		// XML DATA
		string meshElementName;
		Mesh meshElement;

		String groupElementName;
		Group groupElement;

		Vector3 position;
		
		bool hasRotation = false;
		Quaternion rotation;
		
		bool hasScale = false;
		Vector3 scale;

		
		// Public Accessors
		public Mesh MeshElement
		{
			// Setters only change stored values; after Initialize has run they no longer affect
			// the Ogre entity or node.
			get{return meshElement;}
			set{meshElement = value;}
		}
		public Group GroupElement
		{
			get{return groupElement;}
			set{groupElement = value;}
		}
		public Vector3 Position
		{
			get{return position;}
			set{position = value;}
		}
		public Quaternion Rotation
		{
			get{return rotation;}
			set{rotation = value;}
		}
		
		public Vector3 Scale
		{
			get{return scale;}
			set{scale = value;}
		}
		
		OgreDotNet.SceneNode ogreSceneNode;
		public OgreDotNet.SceneNode OgreSceneNode
		{
			get{return ogreSceneNode;}
		}
		OgreDotNet.Entity ogreEntity;
		public OgreDotNet.Entity OgreEntity
		{
			get{return ogreEntity;}
		}

		// Override Functions
		public override void LinkElements(DemoScript demoScript)
		{
			base.LinkElements(demoScript);
			
			this.meshElement = (Mesh)demoScript.GetElement(meshElementName);
			// Both lookups are unconditional, since mesh and group are mandatory parameters; an
			// unknown id makes GetElement throw.
			this.groupElement = (Group)demoScript.GetElement(groupElementName);
		}
		public override void Initialize(OgreDotNet.Root OgreRoot, OgreDotNet.SceneManager OgreSceneMgr)
		{
			base.Initialize (OgreRoot, OgreSceneMgr);

			/* Do Ogre Stuff */
			
			ogreEntity = OgreSceneMgr.CreateEntity(Id, MeshElement.FileName);
			// The node starts with the identity quaternion (w=1), so the later Rotate leaves it
			// oriented exactly by the parsed rotation.
			ogreSceneNode = GroupElement.CreateChildSceneNode(Id, position,
			                                                  new Quaternion(1,0,0,0));
			ogreSceneNode.AttachObject(ogreEntity);
			
			if(hasScale)
			{
				ogreSceneNode.SetScale(scale);
			}
			
			if(hasRotation)
			{
				OgreSceneNode.Rotate(rotation);
			}
			
			// Hides the node and, through the second argument, its children too, so the entity is
			// not drawn until something makes it visible.
			ogreSceneNode.SetVisible(false, true);
		}

		// Factory Stuff
		public class EntityFactory : ElementFactory
		{
			public override Element CreateElement(XmlNode xmlData)
			{
				Entity obj = new Entity();
				LoadElementProperties(xmlData, obj);

				// Parameters needed to specific types of Element
				obj.meshElementName = XmlUtils.GetParameter("mesh", xmlData);
				obj.groupElementName = XmlUtils.GetParameter("group", xmlData);
				
				// Position
				float x, y, z, w;
				// Position has no existence check, so a missing position tag or attribute throws.
				x = XmlUtils.floatParse(
					XmlUtils.GetParameter("position", "x", xmlData));
				y = XmlUtils.floatParse(
					XmlUtils.GetParameter("position", "y", xmlData));
				z = XmlUtils.floatParse(
					XmlUtils.GetParameter("position", "z", xmlData));
				obj.position = new Vector3(x,y,z);

				// Rotation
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
					obj.rotation = new Quaternion(w, x, y, z);
					obj.hasRotation = true;
				}
				
				// Scale
				if(XmlUtils.ParameterExists("scale", xmlData))
				{
					x = XmlUtils.floatParse(
						XmlUtils.GetParameter("scale", "x", xmlData));
					y = XmlUtils.floatParse(
						XmlUtils.GetParameter("scale", "y", xmlData));
					z = XmlUtils.floatParse(
						XmlUtils.GetParameter("scale", "z", xmlData));
					obj.scale = new Vector3(x,y,z);
					obj.hasScale = true;
				}
				
				return obj;
			}
			
			public override string GetElementTagName()
			{
				return "entity";
			}
		}
	}
}

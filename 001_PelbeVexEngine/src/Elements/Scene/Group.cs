/*
 * Defines a named scene group, parsed from a "group" XML node, that becomes an Ogre scene node
 * under which other elements hang their nodes. The factory reads the parent name, the position and
 * an optional rotation. LinkElements resolves the parent unless it is "root". Initialize creates
 * the node under the parent's node, rotates it and hides the subtree. A parent must be initialized
 * before its children, because each child looks up the parent's node by Id.
 */
using Math3D;
using OgreDotNet;
using System.Xml;

namespace PelbeVex.Engine.Elements.Scene
{
    public class Group : Element
    {
        public class GroupFactory : Element.ElementFactory
        {
            public override Element CreateElement(XmlNode xmlData)
            {
                Group group = new Group();

                LoadElementProperties(xmlData, group);

                group.parentGroupName = XmlUtils.GetParameter("parent", xmlData);

                float x, y, z;

                x = XmlUtils.floatParse(XmlUtils.GetParameter("position", "x", xmlData));
                y = XmlUtils.floatParse(XmlUtils.GetParameter("position", "y", xmlData));
                z = XmlUtils.floatParse(XmlUtils.GetParameter("position", "z", xmlData));

                group.position = new Vector3(x, y , z);

                // Without a rotation parameter, the node keeps the identity orientation it is
                // created with.
                if (XmlUtils.ParameterExists("rotation", xmlData))
                {
                    float w;

                    w = XmlUtils.floatParse(XmlUtils.GetParameter("rotation", "w", xmlData));
                    x = XmlUtils.floatParse(XmlUtils.GetParameter("rotation", "x", xmlData));
                    y = XmlUtils.floatParse(XmlUtils.GetParameter("rotation", "y", xmlData));
                    z = XmlUtils.floatParse(XmlUtils.GetParameter("rotation", "z", xmlData));

                    group.rotation = new Quaternion(w, x, y, z);
                    group.hasRotation = true;
                }
                else
                {
                    group.hasRotation = false;
                }

                return group;
            } // CreateElement

            public override string GetElementTagName()
            {
	            return "group";
            } // GetElementTagName
        } // GroupFactory
        
        string parentGroupName = "";
        Group parentGroupElement = null;
        Vector3 position;
        bool hasRotation;
        Quaternion rotation;
        private SceneNode ogreSceneNode;

        public Group ParentGroupElement
        {
            get { return parentGroupElement; }
            set { parentGroupElement = value; }
        }
        
        public Vector3 Position
        {
            get { return position; }
            set { position = value; }
        }
        
        public Quaternion Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }
      
        public SceneNode OgreSceneNode
        {
            get { return ogreSceneNode; }
        }
        
        public override void LinkElements(DemoScript demoScript)
        {
	        base.LinkElements(demoScript);

            // The literal name "root" means the scene manager's root node. Any other name is cast
            // to Group, which throws if the element is of another type.
            if(parentGroupName == "root")
                parentGroupElement = null;
            else
		        parentGroupElement = (Group)demoScript.GetElement(this.parentGroupName);
        }

        public override void Initialize(Root OgreRoot, SceneManager OgreSceneMgr)
        {
            SceneNode ogreSceneNodeParent = null;

            if (parentGroupElement == null)
            {
                ogreSceneNodeParent = OgreSceneMgr.GetRootSceneNode();
            }
            else
            {
                // The parent node is found by the parent's Id, which is the name its own
                // Initialize gave it.
                ogreSceneNodeParent = OgreSceneMgr.GetSceneNode(this.parentGroupElement.Id);
            }

            // The node is created at Position with the identity quaternion (w = 1). The optional
            // rotation is applied afterwards, relative to that.
            this.ogreSceneNode = ogreSceneNodeParent.CreateChildSceneNode(this.Id, this.Position, new Quaternion( 1.0f, 0.0f, 0.0f, 0.0f ));

            if (hasRotation)
            {
                ogreSceneNode.Rotate(rotation);
            }
            
            // Iniciar sempre invisível
            ogreSceneNode.SetVisible(false, true);
        }

        /// <summary>
        /// Lights and particles use this to create their nodes under this group. Initialize must
        /// already have created ogreSceneNode.
        /// </summary>
        public SceneNode CreateChildSceneNode(string name, Vector3 position, Quaternion rotation)
        {
            return ogreSceneNode.CreateChildSceneNode(name, position, rotation);
        }
    } // class Group
} // namespace

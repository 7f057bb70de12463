/*
 * Defines a particle system, parsed from a "particle" XML node, as a template name and a position
 * under a named group. LinkElements resolves the group. Initialize needs that group to be
 * initialized already. It creates the system from the template, puts it on a new node under the
 * group at the given position, and hides it.
 */
using OgreDotNet;
using Math3D;
using System.Xml;

namespace PelbeVex.Engine.Elements.Scene
{
    public class Particle : Element
    {
        public class ParticleFactory : Element.ElementFactory
        {
            public override Element CreateElement(XmlNode xmlData)
            {
                Particle pt = new Particle();

                LoadElementProperties(xmlData, pt);

                pt.groupElementName = XmlUtils.GetParameter("group", xmlData);

                float x, y, z;

                x = XmlUtils.floatParse(XmlUtils.GetParameter("position", "x", xmlData));
                y = XmlUtils.floatParse(XmlUtils.GetParameter("position", "y", xmlData));
                z = XmlUtils.floatParse(XmlUtils.GetParameter("position", "z", xmlData));

                pt.position = new Vector3(x, y, z);

                pt.templateName = XmlUtils.GetParameter("template", xmlData);

                return pt;
            } // CreateElement

            public override string GetElementTagName()
            {
	            return "particle";
            } // GetElementTagName
        } // ParticleFactory
        
        string groupElementName;
        private Group groupElement;
        Vector3 position;
        string templateName = "";
        private SceneNode ogreSceneNode;
        private ParticleSystem ogreParticleSystem;

        public Group GroupElement
        {
            get { return groupElement; }
            set { groupElement = value; }
        }
        
        public SceneNode OgreSceneNode
        {
            get { return ogreSceneNode; }
        }
        
        public override void LinkElements(DemoScript demoScript)
        {
            base.LinkElements(demoScript);
            // The group name is required, and an element of another type throws on the cast.
            groupElement = (Group)demoScript.GetElement(this.groupElementName);
        }

        public override void Initialize(Root OgreRoot, SceneManager OgreSceneMgr)
        {
            base.Initialize(OgreRoot, OgreSceneMgr);
            // The system is named by the Id and copies the named template's settings. Ogre throws
            // if the template is unknown.
            ogreParticleSystem = ParticleSystemManager.GetSingleton().CreateSystem(Id, templateName);
            ogreSceneNode = GroupElement.CreateChildSceneNode(Id, new Vector3(), new Quaternion());
            // The node starts at the group's origin and is then moved to the parsed position.
            ogreSceneNode.SetPosition(position);
            ogreSceneNode.AttachObject(ogreParticleSystem);
            ogreSceneNode.SetVisible(false, true);
        }
    }
}

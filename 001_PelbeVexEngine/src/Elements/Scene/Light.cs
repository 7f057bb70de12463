/*
 * Defines a light, parsed from a "light" XML node, and builds it as an Ogre light attached to a
 * node under its group. The factory reads optional attenuation, diffuse and specular colours,
 * direction and spotlight range, plus the position and type. Each optional block sets a has flag,
 * so Initialize applies only what was given. Initialize needs the group to create the light's
 * node, so LinkElements and the group's own Initialize must run first.
 */
using System;
using Math3D;
using OgreDotNet;
using System.Xml;

namespace PelbeVex.Engine.Elements.Scene
{
    public class Light : Element
    {
        public class LightFactory : Element.ElementFactory
        {
            public override Element CreateElement(XmlNode xmlData)
            {
                Light light = new Light();

                LoadElementProperties(xmlData, light);

                light.groupElementName = XmlUtils.GetParameter("group", xmlData);

                // Attenuation is read as range, quadratic, linear and constant, which is a
                // different order from the call that uses the values.
                if (XmlUtils.ParameterExists("attenuation", xmlData))
                {
                    light.hasAttenuation = true;
                    light.attenuationRange = XmlUtils.floatParse(XmlUtils.GetParameter("attenuation", "range", xmlData));
                    light.attenuationQuadratic = XmlUtils.floatParse(XmlUtils.GetParameter("attenuation", "quadratic", xmlData));
                    light.attenuationLinear = XmlUtils.floatParse(XmlUtils.GetParameter("attenuation", "linear", xmlData));
                    light.attenuationConstant = XmlUtils.floatParse(XmlUtils.GetParameter("attenuation", "constant", xmlData));
                }

                // The colour components are floats, unlike the integer fog colour, and go straight
                // to Ogre.
                if (XmlUtils.ParameterExists("diffuse", xmlData))
                {
                    light.hasDiffuse = true;
                    light.diffuseRed = XmlUtils.floatParse(XmlUtils.GetParameter("diffuse", "r", xmlData));
                    light.diffuseGreen = XmlUtils.floatParse(XmlUtils.GetParameter("diffuse", "g", xmlData));
                    light.diffuseBlue = XmlUtils.floatParse(XmlUtils.GetParameter("diffuse", "b", xmlData));
                }

                if (XmlUtils.ParameterExists("specular", xmlData))
                {
                    light.hasSpecular = true;
                    light.specularRed = XmlUtils.floatParse(XmlUtils.GetParameter("specular", "r", xmlData));
                    light.specularGreen = XmlUtils.floatParse(XmlUtils.GetParameter("specular", "g", xmlData));
                    light.specularBlue = XmlUtils.floatParse(XmlUtils.GetParameter("specular", "b", xmlData));
                }

                float x, y, z;

                if (XmlUtils.ParameterExists("direction", xmlData))
                {
                    x = XmlUtils.floatParse(XmlUtils.GetParameter("direction", "x", xmlData));
                    y = XmlUtils.floatParse(XmlUtils.GetParameter("direction", "y", xmlData));
                    z = XmlUtils.floatParse(XmlUtils.GetParameter("direction", "z", xmlData));

                    light.direction = new Vector3(x, y, z);
                    light.hasDirection = true;
                }

                // Position is read unconditionally. Initialize sets it on the light, whose node
                // sits at the group's origin.
                x = XmlUtils.floatParse(XmlUtils.GetParameter("position", "x", xmlData));
                y = XmlUtils.floatParse(XmlUtils.GetParameter("position", "y", xmlData));
                z = XmlUtils.floatParse(XmlUtils.GetParameter("position", "z", xmlData));

                light.position = new Vector3(x, y, z);

                string lightType = XmlUtils.GetParameter("type", xmlData);

                // Matching ignores case. An unknown type leaves the directional default from the
                // field.
                switch (lightType.ToLower())
                {
                    case "directional":
                        light.lightType = OgreDotNet.Light.LightTypes.LT_DIRECTIONAL;
                        break;
                    case "point":
                        light.lightType = OgreDotNet.Light.LightTypes.LT_POINT;
                        break;
                    case "spotlight":
                        light.lightType = OgreDotNet.Light.LightTypes.LT_SPOTLIGHT;
                        break;
                }

                // The inner and outer cone angles come from the inner and outter attributes and
                // are taken as radians, not degrees: 0.5 is about 28.6 degrees.
                if (XmlUtils.ParameterExists("range", xmlData))
                {
                    light.hasRange = true;
                    x = XmlUtils.floatParse(XmlUtils.GetParameter("range", "inner", xmlData));
                    light.rangeInnerAngle = new Radian(x);

                    x = XmlUtils.floatParse(XmlUtils.GetParameter("range", "outter", xmlData));
                    light.rangeOuterAngle = new Radian(x);
                }

                return light;
            } // CreateElement

            public override string GetElementTagName()
            {
	            return "light";
            } // GetElementTagName
        } // class LightFactory

        private string groupElementName;
        private Group groupElement;
        private bool hasAttenuation;
        private float attenuationRange;
        private float attenuationConstant;
        private float attenuationLinear;
        private float attenuationQuadratic;
        private bool hasDiffuse;
        private float diffuseRed;
        private float diffuseGreen;
        private float diffuseBlue;
        private bool hasSpecular;
        private float specularRed;
        private float specularGreen;
        private float specularBlue;
        private Vector3 direction;
        private bool hasDirection;
        private Vector3 position;
        /// <summary>
        /// This default is used when the type string matches no case.
        /// </summary>
        private OgreDotNet.Light.LightTypes lightType = OgreDotNet.Light.LightTypes.LT_DIRECTIONAL;
        private bool hasRange;
        private Radian rangeInnerAngle;
        private Radian rangeOuterAngle;
        private SceneNode ogreSceneNode;
        private OgreDotNet.Light ogreLight;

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
            // The group name is required. The result is cast to Group, so a name that belongs to
            // another element type throws.
            groupElement = (Group)demoScript.GetElement(this.groupElementName);
        }

        public override void Initialize(Root OgreRoot, SceneManager OgreSceneMgr)
        {
            base.Initialize(OgreRoot, OgreSceneMgr);
            // The Ogre light is named by the Id, so the Id must be unique among the scene
            // manager's lights.
            ogreLight = OgreSceneMgr.CreateLight(Id);
            
            //Iniciar sempre invisíveis
            ogreLight.SetVisible(false);

            // Each block runs only if the factory found its parameter. Properties that were not
            // given keep Ogre's defaults.
            if (hasAttenuation)
            {
                ogreLight.SetAttenuation(attenuationRange, attenuationConstant, attenuationLinear, attenuationQuadratic);
            }

            if (hasDiffuse)
            {
                ogreLight.SetDiffuseColour(diffuseRed, diffuseGreen, diffuseBlue);
            }

            if (hasSpecular)
            {
                ogreLight.SetSpecularColour(specularRed, specularGreen, specularBlue);
            }

            if (hasDirection)
            {
                ogreLight.SetDirection(direction);
            }

            // The node is created at the group's origin and named by the Id. The light's own
            // position, set next, places the light relative to that node.
            ogreSceneNode = GroupElement.CreateChildSceneNode(Id, new Vector3(), new Quaternion());
            ogreLight.SetPosition(position);
            ogreLight.SetLightType(lightType);

            // Spotlight angles are applied whatever the light type, and Ogre uses them only for
            // spotlights.
            if (hasRange)
            {
                ogreLight.SetSpotlightRange(rangeInnerAngle, rangeOuterAngle);
            }
            // The light is attached last, after all its properties are set, and it was already
            // hidden when created.
            ogreSceneNode.AttachObject(ogreLight);
        }
    }
}

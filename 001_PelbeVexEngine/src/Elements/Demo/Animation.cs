/*
 * Defines a keyframed transform animation, parsed from an "animation" XML node, which is built
 * into an Ogre node animation and then driven by setting its time. The factory reads target names,
 * duration, interpolation mode and keyframes, and LinkElements resolves the names into elements.
 * Initialize needs those linked elements. It creates the Ogre animation, one track on the chosen
 * target's scene node, the track's keyframes and an enabled animation state. After that,
 * ExecuteAnimation only moves the state's time position.
 */
using System;
using Math3D;
using OgreDotNet;
using System.Xml;

namespace PelbeVex.Engine.Elements.Demo
{
    public class Animation : Element
    {
        public class AnimationFactory : Element.ElementFactory
        {
            public override Element CreateElement(XmlNode xmlData)
            {
                Animation anim = new Animation();

                LoadElementProperties(xmlData, anim);

                // Each target name is optional. An absent one leaves the field empty, so
                // LinkElements skips it.
                if (XmlUtils.ParameterExists("group", xmlData))
                {
                    anim.groupElementName = XmlUtils.GetParameter("group", xmlData);
                }

                if (XmlUtils.ParameterExists("light", xmlData))
                {
                    anim.lightElementName = XmlUtils.GetParameter("light", xmlData);
                }

                if (XmlUtils.ParameterExists("entity", xmlData))
                {
                    anim.entityElementName = XmlUtils.GetParameter("entity", xmlData);
                }

                if (XmlUtils.ParameterExists("camera", xmlData))
                {
                    anim.cameraElementName = XmlUtils.GetParameter("camera", xmlData);
                }

                if (XmlUtils.ParameterExists("overlay", xmlData))
                {
                    anim.overlayElementName = XmlUtils.GetParameter("overlay", xmlData);
                }

                // Duration is read unconditionally and becomes the Ogre animation's length in
                // Initialize.
                string strParam = XmlUtils.GetParameter("duration", xmlData);

                anim.duration = XmlUtils.floatParse(strParam);

                string interpType = XmlUtils.GetParameter("interpolationmode", xmlData);
                
                // Only the exact lowercase string "spline" selects spline interpolation. Any other
                // value, including "Spline", gives linear.
                switch (interpType)
                {
                    case "spline":
                        anim.interpolationMode = OgreDotNet.InterpolationMode.IM_SPLINE;
                        break;
                    default:
                        anim.interpolationMode = OgreDotNet.InterpolationMode.IM_LINEAR;
                        break;
                }

                XmlNodeList keyframeNodes;
                // Only direct keyframe children are taken, in document order. The array is sized
                // to their count, so keyFrameCount stays inside it.
                keyframeNodes = xmlData.SelectNodes("child::keyframe");
                anim.keyFrames = new AnimationKeyFrame[keyframeNodes.Count];

                int keyFrameCount = 0;
                float x, y, z, w ;
                
                foreach (XmlNode keyframeNode in keyframeNodes) // walking through all keyframes
                {
                    // Every keyframe needs a time attribute. The three flags are reset, so a
                    // keyframe with no transform child adds only a time to the track.
                    anim.keyFrames[keyFrameCount].time = XmlUtils.floatParse(keyframeNode.Attributes["time"].Value);
                    anim.keyFrames[keyFrameCount].hasTranslation = false;
                    anim.keyFrames[keyFrameCount].hasScale = false;
                    anim.keyFrames[keyFrameCount].hasRotation = false;

                    XmlNodeList transformationNodes = keyframeNode.SelectNodes("child::*");
                    
                    foreach (XmlNode childNode in transformationNodes) // walking through translation, rotation and scale nodes
                    {
                        // Child names are compared in lowercase and unknown children are ignored.
                        // A repeated child of the same kind overwrites the earlier value.
                        if ( childNode.Name.ToLower() == "translation")
                        {
                            x = XmlUtils.floatParse(childNode.Attributes["x"].Value);
                            y = XmlUtils.floatParse(childNode.Attributes["y"].Value);
                            z = XmlUtils.floatParse(childNode.Attributes["z"].Value);

                            anim.keyFrames[keyFrameCount].translation = new Vector3(x, y, z);
                            anim.keyFrames[keyFrameCount].hasTranslation = true;
                        }

                        if (childNode.Name.ToLower() == "rotation")
                        {   
                            w = XmlUtils.floatParse(childNode.Attributes["w"].Value);
                            x = XmlUtils.floatParse(childNode.Attributes["x"].Value);
                            y = XmlUtils.floatParse(childNode.Attributes["y"].Value);
                            z = XmlUtils.floatParse(childNode.Attributes["z"].Value);

                            // The quaternion takes w first, matching the order the attributes were
                            // read above.
                            anim.keyFrames[keyFrameCount].rotation = new Quaternion(w, x, y, z);
                            anim.keyFrames[keyFrameCount].hasRotation = true;
                        }

                        if (childNode.Name.ToLower() == "scale")
                        {
                            x = XmlUtils.floatParse(childNode.Attributes["x"].Value);
                            y = XmlUtils.floatParse(childNode.Attributes["y"].Value);
                            z = XmlUtils.floatParse(childNode.Attributes["z"].Value);

                            anim.keyFrames[keyFrameCount].scale = new Vector3(x, y, z);
                            anim.keyFrames[keyFrameCount].hasScale = true;
                        }

                    } // walking through translation, rotation and scale nodes
                    keyFrameCount++;
                } // walking through all keyframes

                return anim;
            } // CreateElement

            public override string GetElementTagName()
            {
	            return "animation";
            } //GetElementTagName
        } // AnimationFactory

        /// <summary>
        /// Holds parsed keyframe data. Each has flag tells Initialize whether to set that component
        /// on the Ogre keyframe.
        /// </summary>
        private struct AnimationKeyFrame
        {
            public float time;

            public bool hasTranslation;
            public Vector3 translation;

            public bool hasRotation;
            public Quaternion rotation;

            public bool hasScale;
            public Vector3 scale;
        }

        private string groupElementName = "";
        private string entityElementName = "";
        private string cameraElementName = "";
        private string overlayElementName = "";
        private string lightElementName = "";
        private AnimationKeyFrame[] keyFrames;
        private Scene.Group groupElement = null;
        private Scene.Entity entityElement = null;
        private Scene.Camera cameraElement = null;
        private Overlay overlayElement = null;
        private Scene.Light lightElement = null;
        private float duration;
        /// <summary>
        /// The factory always overwrites this default.
        /// </summary>
        private OgreDotNet.InterpolationMode interpolationMode = OgreDotNet.InterpolationMode.IM_SPLINE;
        private OgreDotNet.Animation ogreAnimation;
        private AnimationTrack ogreTrack;
        private AnimationState ogreAnimState;
        /// <summary>
        /// The handle is shared by all Animation instances, so each Initialize call creates its
        /// track with the next handle in call order.
        /// </summary>
        private static ushort trackHandle = 0;

        // Public Properties
        public Scene.Group GroupElement
        {
            get { return groupElement; }
        }
        public Scene.Entity EntityElement
        {
            get { return entityElement; }
        }
        public Scene.Camera CameraElement
        {
            get { return cameraElement; }
        }
        public Overlay OverlayElement
        {
            get { return overlayElement; }
        }
        public Scene.Light LightElement
        {
            get { return lightElement; }
        }
        public float Duration
        {
            get { return duration; }
        }
        public OgreDotNet.InterpolationMode InterpolationMode
        {
            get { return interpolationMode; }
        }
        // End - Public Properties

        public override void LinkElements(DemoScript demoScript)
        {
	        // The base link runs first, then each named target is looked up in the demo script.
	        base.LinkElements(demoScript);

            // An empty name means the target was not given. A given name is cast to the type its
            // parameter implies, and a mismatched element throws InvalidCastException.
            if (groupElementName != "")
            {
                groupElement = (Scene.Group)demoScript.GetElement(groupElementName);
            }

            if (entityElementName != "")
            {
                entityElement = (Scene.Entity)demoScript.GetElement(entityElementName);
            }

            if (cameraElementName != "")
            {
                cameraElement = (Scene.Camera)demoScript.GetElement(cameraElementName);
            }

            if (overlayElementName != "")
            {
                overlayElement = (Overlay)demoScript.GetElement(overlayElementName);
            }
            if (lightElementName != "")
            {
                lightElement = (Scene.Light)demoScript.GetElement(lightElementName);
            }
        } // LinkElements

        public override void Initialize(Root OgreRoot, SceneManager OgreSceneMgr)
        {
            // The animation and its state are both registered under this element's Id, so the Id
            // must be unique among the scene manager's animations.
            ogreAnimation = OgreSceneMgr.CreateAnimation(Id, duration);
            ogreAnimation.InterpolationMode = interpolationMode;
            // Rotations between keyframes always use spherical interpolation, whatever mode was
            // chosen for position and scale.
            ogreAnimation.RotationInterpolationMode = RotationInterpolationMode.RIM_SPHERICAL;
                        
            // Select the Node
            SceneNode ogreSceneNodeRef = null;

            // Later checks overwrite earlier ones. When several targets are given, the node comes
            // from light first, then camera, then group, then entity.
            if (entityElement != null)
            {
                ogreSceneNodeRef = entityElement.OgreSceneNode;
            }

            if (groupElement != null)
            {
                ogreSceneNodeRef = groupElement.OgreSceneNode;
            }

            if (cameraElement != null)
            {
                ogreSceneNodeRef = cameraElement.OgreSceneNode;
            }

            if (lightElement != null)
            {
                ogreSceneNodeRef = lightElement.OgreSceneNode;
            }

            // The track animates whichever node was selected above. If no target was given, the
            // node passed is null.
            ogreTrack = ogreAnimation.CreateTrack(trackHandle,ogreSceneNodeRef);
            trackHandle++;

            // Keyframes are added in XML order at their given times. Components without a flag
            // keep the Ogre keyframe's defaults.
            foreach (AnimationKeyFrame aKeyFrame in keyFrames)
            {
                KeyFrame ogreKeyFrame = ogreTrack.CreateKeyFrame(aKeyFrame.time);

                if (aKeyFrame.hasTranslation)
                {
                    ogreKeyFrame.SetTranslate(aKeyFrame.translation);
                }

                if (aKeyFrame.hasRotation)
                {
                    ogreKeyFrame.SetRotation(aKeyFrame.rotation);
                }

                if (aKeyFrame.hasScale)
                {
                    ogreKeyFrame.SetScale(aKeyFrame.scale);
                }
            }

            // The state is enabled here. ExecuteAnimation only moves its time position and never
            // toggles it.
            ogreAnimState = OgreSceneMgr.CreateAnimationState(Id);
            ogreAnimState.SetEnabled(true);
        }

        /// <summary>
        /// Time uses the same units as the keyframe times and the duration given in the XML.
        /// </summary>
        public void ExecuteAnimation(float Time)
        {
            ogreAnimState.SetTimePosition(Time);
        }
    } // Animation
} // namespace

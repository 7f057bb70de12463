/*
 * Reads fog settings from a "setfog" XML node and applies them to the scene manager each time the
 * event's frame is animated. The factory fills the fields. AnimateFrame sets linear fog when an
 * ambient colour was given and turns fog off otherwise. Nothing is linked from the demo script.
 */
using OgreDotNet;
using System.Xml;
using System.Drawing;

namespace PelbeVex.Engine.Animators.Events
{
    public class SetFog : Event
    {
        public class SetFogFactory : Event.EventFactory
        {
            public override Animator CreateAnimator(XmlNode xmlData)
            {
                SetFog sf = new SetFog();

                LoadEventProperties(xmlData, sf);

                // Only the presence of the ambient parameter turns fog on. Its integer r, g and b
                // become the fog colour, and Color.FromArgb throws for any value outside 0 to 255.
                if (XmlUtils.ParameterExists("ambient", xmlData))
                {
                    sf.hasFog = true;

                    sf.colorRed = int.Parse(XmlUtils.GetParameter("ambient", "r", xmlData));
                    sf.colorGreen = int.Parse(XmlUtils.GetParameter("ambient", "g", xmlData));
                    sf.colorBlue = int.Parse(XmlUtils.GetParameter("ambient", "b", xmlData));
                }

                // These three are read whether or not fog is enabled, and they replace the field
                // defaults.
                sf.linearEnd = XmlUtils.floatParse(XmlUtils.GetParameter("linearend", xmlData));
                sf.linearStart = XmlUtils.floatParse(XmlUtils.GetParameter("linearstart", xmlData));
                sf.density = XmlUtils.floatParse(XmlUtils.GetParameter("density", xmlData));

	            return sf;
            } //CreateAnimator

            public override string GetAnimatorTagName()
            {
	            return "setfog";
            } //GetAnimatorTagName
        } // SetFogFactory

        int colorRed;
        int colorGreen;
        int colorBlue;
        bool hasFog;
        float density = 0.1f;
        float linearStart = 200.0f;
        float linearEnd = 4000.0f;

        protected override void AnimateFrame(float SequenceTime, float AnimatorTime, Root ogreRoot, SceneManager ogreSceneMgr)
        {
            if (hasFog == true)
            {
                Color fogColor = Color.FromArgb(colorRed, colorGreen, colorBlue);

                // In linear mode fog begins at linearStart and is full at linearEnd. Density only
                // affects the exponential fog modes.
                ogreSceneMgr.SetFog(FogMode.FOG_LINEAR, fogColor, density, linearStart, linearEnd);
            }
            else
            {
                ogreSceneMgr.SetFog(FogMode.FOG_NONE);
            }
        } // AnimateFrame

        protected override void LinkingStage(DemoScript demoScript)
        {
            
        }
    } // SetFog
} // namespace

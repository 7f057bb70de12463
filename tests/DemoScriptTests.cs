/*
 * Runs small demo scripts through the engine and checks the Ogre log lines they leave behind.
 * Script wraps each test's elements and animators in a fixed demo whose main sequence ends at 0.3
 * s on the default time provider. Every assertion therefore describes the scene at that moment:
 * animators whose window closed earlier have undone their effect, and events timed later never
 * fire. The helpers build repeated XML fragments, and Rectangle follows an overlay's scene node to
 * its rectangle's line. The last test constructs DemoScript directly and checks the exception
 * raised for each kind of malformed script.
 */
using System;
using System.Globalization;
using System.IO;
using PelbeVex.Engine;
using PelbeVex.Engine.Elements;
using Xunit;

namespace Tests
{
    public class DemoScriptTests
    {
        /// <summary>
        /// Material script text passed to Demo.Run next to scripts that load test.material. Stone
        /// has one unnamed texture unit. Mix has a unit named first followed by an unnamed one,
        /// which the overlay test sees in the log as 'first' and '1'.
        /// </summary>
        private const string Materials =
            "material Stone { technique { pass { texture_unit { texture stone.png } } } }\n" +
            "material Mix { technique { pass { texture_unit first { texture a.png } texture_unit { texture b.png } } } }\n";

        /// <summary>
        /// A script with the default time provider, a camera, the screen viewport and a main
        /// sequence that ends the demo at 0.3 s, around the given elements and animators.
        /// </summary>
        private static string Script(string elements, string animators)
        {
            // Elements go after the camera and screen viewport and before the main sequence. The
            // enddemo at 0.3 closes the animator list, so a test's own earlier enddemo ends the
            // demo sooner.
            return "<demo><timeprovider id='default'><parent>root</parent></timeprovider>"
                + "<camera id='cam'><position x='0' y='10' z='100'/><lookat x='0' y='0' z='0'/></camera>"
                + "<viewport id='viewport_screen'><type>screen</type><camera>cam</camera><clearcolor r='10' g='20' b='30'/></viewport>"
                + elements + "<sequence id='main'><timeprovider>default</timeprovider><viewport>viewport_screen</viewport><animators>"
                + animators + "<enddemo begintime='0.3'/></animators></sequence></demo>";
        }

        /// <summary>
        /// Adds a second camera and a 256x128 2D render-texture viewport named rtt. Overlays and
        /// entities that take its texture show the material rttMat in the log.
        /// </summary>
        private const string Rtt = "<camera id='cam2'><position x='5' y='0' z='0'/></camera>"
            + "<viewport id='rtt'><type>rtt</type><camera>cam2</camera><width>256</width><heigth>128</heigth><pixelformat>PF_R8G8B8</pixelformat><texttype>2d</texttype></viewport>";

        private static string Group(string id, string parent = "root")
        {
            return "<group id='" + id + "'><parent>" + parent + "</parent><position x='0' y='0' z='0'/></group>";
        }

        private static string Entity(string id, string group)
        {
            // Every entity made here uses the mesh id plain, so the script must also declare a
            // mesh element with that id.
            return "<entity id='" + id + "'><mesh>plain</mesh><group>" + group + "</group><position x='0' y='0' z='0'/></entity>";
        }

        private static string Interval(string tag, double end, string content)
        {
            // Gives an animator active from 0 to end. With end 0.1 the effect is gone by the close
            // at 0.3; with end 10 it is still running then.
            return "<" + tag + " begintime='0' endtime='" + end + "'>" + content + "</" + tag + ">";
        }

        private static string Rectangle(string[] log, string overlay)
        {
            // The overlay's scene node is named after the overlay plus ovnode, and its log line
            // lists the attached objects.
            string node = OgreLog.Line(log, "node", overlay + "ovnode");
            // Takes the text after objects=[' and trims the closing quote and bracket, so
            // objects=['X'] at the end of the line yields X, and returns the rectangle2d line for
            // X. This needs a single object and the list to close the line.
            return OgreLog.Line(log, "rectangle2d", node.Split(new[] { "objects=['" }, StringSplitOptions.None)[1].TrimEnd(']', '\''));
        }

        [Fact]
        public void TimeProvidersScaleTheTimeOfTheirSequences()
        {
            // fast runs at 4 times the default speed and slow at 4 × 0.0625 = 0.25. The ambient
            // light at 0.8 on fast therefore fires at 0.2 s real time, while the skybox at 0.1 on
            // slow would need 0.4 s.
            string[] log = Demo.Run(Script(
                "<timeprovider id='fast'><parent>default</parent><linear>4</linear></timeprovider>"
                + "<timeprovider id='slow'><parent>fast</parent><linear>0.0625</linear></timeprovider>"
                + "<material id='stone'><filename>test.material</filename><materialname>Stone</materialname></material>"
                + "<sequence id='sub'><timeprovider>fast</timeprovider><animators><setambientlight begintime='0.8'><color r='1' g='2' b='3'/></setambientlight></animators></sequence>"
                + "<sequence id='subslow'><timeprovider>slow</timeprovider><animators><setskybox begintime='0.1'><material>stone</material></setskybox></animators></sequence>",
                Interval("executesequence", 10, "<sequence>sub</sequence>") + Interval("executesequence", 10, "<sequence>subslow</sequence>")), Materials);

            // 0.8 s at four times the speed comes before the end at 0.3 s; 0.1 s at a quarter does not.
            string scene = OgreLog.Line(log, "scenemanager", "ExampleSMInstance");
            Assert.Contains("ambient=(1, 2, 3)", scene);
            Assert.Contains("skybox=False", scene);
        }

        [Fact]
        public void SceneElementsAreBuiltWhereTheScriptPutsThemAndStartHidden()
        {
            // Only the camera, groups and scene elements are given, and no animator shows them, so
            // every entity, light and particle system reads visible=False.
            string[] log = Demo.Run(Script(
                "<mesh id='robot'><filename>robot.mesh</filename><customload/></mesh><mesh id='plain'><filename>plain.mesh</filename></mesh>"
                + "<group id='g1'><parent>root</parent><position x='1' y='2' z='3'/></group>"
                + "<group id='g2'><parent>g1</parent><position x='0' y='1' z='0'/><rotation w='0' x='0' y='1' z='0'/></group>"
                + "<entity id='e1'><mesh>robot</mesh><group>g2</group><position x='4' y='5' z='6'/><rotation w='0' x='1' y='0' z='0'/><scale x='2' y='2' z='2'/></entity>"
                + Entity("e2", "g1")
                + "<light id='l1'><group>g1</group><type>spotlight</type><position x='1' y='1' z='1'/><direction x='0' y='-1' z='0'/><diffuse r='1' g='0.5' b='0'/>"
                + "<specular r='0.1' g='0.2' b='0.3'/><attenuation range='500' constant='1' linear='0.1' quadratic='0.01'/><range inner='0.5' outter='1'/></light>"
                + "<light id='l2'><group>g2</group><type>point</type><position x='0' y='0' z='0'/></light>"
                + "<particle id='p1'><group>g2</group><position x='0' y='3' z='0'/><template>Examples/Smoke</template></particle>", ""));

            Assert.Contains("position=(0, 10, 100)", OgreLog.Line(log, "node", "cam_ogrescenenode"));
            // Looking from (0, 10, 100) at the origin pitches down by atan(10/100) ≈ 5.71°. Half
            // of that gives cos ≈ 0.999 and -sin ≈ -0.05 about the x axis, logged w first.
            Assert.Contains("orientation=(0.999, -0.05, 0, 0)", OgreLog.Line(log, "camera", "cam"));
            // The script's parent root appears as Ogre/SceneRoot, and nested groups name their
            // parent group's node.
            Assert.Contains("parent='Ogre/SceneRoot' position=(1, 2, 3)", OgreLog.Line(log, "node", "g1"));
            // The quaternion w=0, x=0, y=1, z=0 is a half turn about y and is logged in w, x, y, z
            // order.
            Assert.Contains("parent='g1' position=(0, 1, 0) orientation=(0, 0, 1, 0)", OgreLog.Line(log, "node", "g2"));
            // An entity gets its own node under its group, holding its position, rotation, scale
            // and the entity itself.
            Assert.Contains("parent='g2' position=(4, 5, 6) orientation=(0, 1, 0, 0) scale=(2, 2, 2) objects=['e1']", OgreLog.Line(log, "node", "e1"));
            Assert.Contains("visible=False material='' mesh='robot.mesh'", OgreLog.Line(log, "entity", "e1"));
            Assert.Contains("visible=False", OgreLog.Line(log, "entity", "e2"));
            // The tangents flag follows the customload element. The robot mesh has customload;
            // plain.mesh has none and shows tangents=False.
            Assert.Contains("tangents=True", OgreLog.Line(log, "mesh", "robot.mesh"));
            Assert.Contains("tangents=False", OgreLog.Line(log, "mesh", "plain.mesh"));
            // The attenuation attributes range, constant, linear and quadratic are logged in that
            // order. The range element's inner and outter values become spotrange.
            Assert.Contains("visible=False type=LT_SPOTLIGHT position=(1, 1, 1) direction=(0, -1, 0) diffuse=(1, 0.5, 0) specular=(0.1, 0.2, 0.3) "
                + "attenuation=(500, 1, 0.1, 0.01) spotrange=(0.5, 1)", OgreLog.Line(log, "light", "l1"));
            Assert.Contains("visible=False type=LT_POINT", OgreLog.Line(log, "light", "l2"));
            Assert.Contains("objects=['l1']", OgreLog.Line(log, "node", "l1"));
            Assert.Contains("parent='g2' position=(0, 3, 0)", OgreLog.Line(log, "node", "p1"));
            Assert.Contains("visible=False template='Examples/Smoke'", OgreLog.Line(log, "particlesystem", "p1"));
        }

        [Fact]
        public void ViewportsShowAndHideGroupsAndRunRenderTextures()
        {
            // Builds two render textures and three groups. The intervals ending at 0.1 and the
            // hide starting at 0.1 decide the state seen at 0.3.
            string[] log = Demo.Run(Script(
                Rtt + "<viewport id='rtt2'><type>rtt</type><camera>cam2</camera><width>64</width><heigth>64</heigth><pixelformat>PF_A8R8G8B8</pixelformat><texttype>2d</texttype></viewport>"
                + "<mesh id='plain'><filename>plain.mesh</filename></mesh>" + Group("g1") + Group("g2") + Group("g3") + Entity("e1", "g1") + Entity("e2", "g2") + Entity("e3", "g3"),
                Interval("show", 10, "<viewport>viewport_screen</viewport><group>g1</group>")
                + Interval("show", 0.1, "<viewport>viewport_screen</viewport><group>g2</group>")
                + Interval("show", 10, "<viewport>viewport_screen</viewport><group>g3</group>")
                + "<hide begintime='0.1' endtime='10'><viewport>viewport_screen</viewport><group>g3</group></hide>"
                + Interval("executerendertexture", 10, "<viewport>rtt</viewport>")
                + Interval("executerendertexture", 0.1, "<viewport>rtt2</viewport>")));

            // g1 is shown for the whole run. g2's show ended at 0.1, and g3's show is overridden
            // by the hide from 0.1, so only e1 stays visible.
            Assert.Contains("visible=True", OgreLog.Line(log, "entity", "e1"));
            Assert.Contains("visible=False", OgreLog.Line(log, "entity", "e2"));
            Assert.Contains("visible=False", OgreLog.Line(log, "entity", "e3"));
            // The screen viewport is the window's viewport and takes its camera and clear colour
            // from the viewport element.
            Assert.Contains("camera='cam' background=(10, 20, 30) clear=True overlays=True", OgreLog.Line(log, "viewport", "OgreWindow"));
            Assert.Contains("active=True autoupdated=True size=256x128 type=TEX_TYPE_2D", OgreLog.Line(log, "rendertexture", "rtt"));
            // rtt has no clearcolor element; its viewport logs a black background with clearing
            // and overlays off.
            Assert.Contains("camera='cam2' background=(0, 0, 0) clear=False overlays=False", OgreLog.Line(log, "viewport", "rtt"));
            // rtt2's interval ended at 0.1, so its render texture is no longer active at the
            // close.
            Assert.Contains("active=False", OgreLog.Line(log, "rendertexture", "rtt2"));
            // Running rtt also leaves a material rttMat whose first unit samples the rtt texture,
            // with depth check and depth write off.
            Assert.Contains("depthcheck=False depthwrite=False units=['0': texture='rtt'", OgreLog.Line(log, "material", "rttMat"));
        }

        [Fact]
        public void OverlaysShowTheirMaterialFadeAndTakeViewportTextures()
        {
            // ov1 takes a loaded material, while ov2 and ov3 take rtt's texture. Only ov1 and ov3
            // are ever shown, and ov3's show ends at 0.1.
            string[] log = Demo.Run(Script(
                Rtt + "<material id='stone'><filename>test.material</filename><materialname>Stone</materialname></material>"
                + "<material id='mix'><filename>test.material</filename><materialname>Mix</materialname></material>"
                + "<overlay id='ov1'><material>stone</material><size left='-1' top='1' right='0' bottom='0'/></overlay>"
                + "<overlay id='ov2'><viewport>rtt</viewport><size left='0' top='0' right='1' bottom='-1'/></overlay>"
                + "<overlay id='ov3'><viewport>rtt</viewport><size left='0' top='1' right='1' bottom='0'/></overlay>",
                Interval("show", 10, "<viewport>viewport_screen</viewport><overlay>ov1</overlay>")
                + Interval("show", 0.1, "<viewport>viewport_screen</viewport><overlay>ov3</overlay>")
                + Interval("animateoverlayalpha", 0.2, "<overlay>ov1</overlay><beginvalue>0</beginvalue><endvalue>1</endvalue>")
                + "<setoverlaymaterial begintime='0'><overlay>ov2</overlay><material>mix</material><viewport textunit='0'>rtt</viewport><viewport textunit='1'>rtt</viewport></setoverlaymaterial>"),
                Materials);

            // The size attributes left, top, right and bottom become the rectangle's corners in
            // that order.
            Assert.Contains("visible=True material='Stone' corners=(-1, 1, 0, 0) queue=RENDER_QUEUE_OVERLAY", Rectangle(log, "ov1"));
            // ov2 is never shown, but setoverlaymaterial swapped its material to Mix from time 0.
            Assert.Contains("visible=False material='Mix' corners=(0, 0, 1, -1)", Rectangle(log, "ov2"));
            Assert.Contains("visible=False material='rttMat'", Rectangle(log, "ov3"));
            string stone = OgreLog.Line(log, "material", "Stone");
            // Fading ov1's alpha turns on source-alpha blending in the Stone material it uses.
            Assert.Contains("blend=(SBF_SOURCE_ALPHA, SBF_ONE_MINUS_SOURCE_ALPHA)", stone);
            // Takes the text after the first "LBS_MANUAL, 1, " up to the next comma and parses it
            // with the invariant culture, so the machine's decimal separator does not matter.
            float alpha = float.Parse(stone.Split(new[] { "LBS_MANUAL, 1, " }, StringSplitOptions.None)[1].Split(',')[0], System.Globalization.CultureInfo.InvariantCulture);
            // The fade runs from 0 to 1 over 0 to 0.2 s. The check accepts any value from 0.5 to 1
            // rather than only 1.
            Assert.InRange(alpha, 0.5f, 1f);
            // The units given as textunit 0 and 1 both get the rtt texture. Unit 0 keeps its name
            // first from the Mix script; the unnamed second unit is listed by its index.
            Assert.Contains("units=['first': texture='rtt' alpha=(LBX_MODULATE, LBS_TEXTURE, LBS_CURRENT, 1, 1, 0); '1': texture='rtt'", OgreLog.Line(log, "material", "Mix"));
        }

        [Fact]
        public void AnimationsMoveTheirNodesAndEntityAnimationsStopAfterTheirInterval()
        {
            // Both animations have keyframes at 0 and 0.1 within a duration of 1, so at 0.3 they
            // are past their last keyframe but still running. The entity animation's interval ends
            // at 0.1.
            string[] log = Demo.Run(Script(
                "<mesh id='plain'><filename>plain.mesh</filename></mesh>" + Group("g1") + Entity("e1", "g1")
                + "<animation id='a1'><group>g1</group><duration>1</duration><interpolationmode>linear</interpolationmode>"
                + "<keyframe time='0'><translation x='0' y='0' z='0'/></keyframe>"
                + "<keyframe time='0.1'><translation x='10' y='0' z='0'/><rotation w='0' x='0' y='1' z='0'/><scale x='2' y='2' z='2'/></keyframe></animation>"
                + "<animation id='a2'><camera>cam</camera><duration>1</duration><interpolationmode>spline</interpolationmode>"
                + "<keyframe time='0'><translation x='0' y='0' z='0'/></keyframe><keyframe time='0.1'><translation x='0' y='0' z='50'/></keyframe></animation>",
                Interval("executeanimation", 10, "<animation>a1</animation>") + Interval("executeanimation", 10, "<animation>a2</animation>")
                + Interval("executeentityanimation", 0.1, "<entity>e1</entity><animationstate>Walk</animationstate>")));

            // g1 started at the origin with no rotation, so the asserted values are exactly the
            // 0.1 keyframe's translation, half turn about y and scale.
            Assert.Contains("position=(10, 0, 0) orientation=(0, 0, 1, 0) scale=(2, 2, 2)", OgreLog.Line(log, "node", "g1"));
            // The camera node reads the spline's last translation, (0, 0, 50), not the script's
            // start position (0, 10, 100).
            Assert.Contains("position=(0, 0, 50)", OgreLog.Line(log, "node", "cam_ogrescenenode"));
            Assert.Contains("enabled=True", OgreLog.Line(log, "animationstate", "a1"));
            Assert.Contains("enabled=False loop=False", OgreLog.Line(log, "animationstate", "e1:Walk"));
        }

        [Fact]
        public void EventsChangeTheSceneOnceTheirTimeComes()
        {
            // Events fire once at their begintime. This script's enddemo at 0.2 comes before
            // Script's at 0.3, so the setskybox at 0.25 never fires and the skybox set at 0
            // remains.
            string[] log = Demo.Run(Script(
                Rtt + "<material id='stone'><filename>test.material</filename><materialname>Stone</materialname></material>"
                + "<mesh id='plain'><filename>plain.mesh</filename></mesh>" + Group("g1") + Group("g2") + Entity("e1", "g1") + Entity("e2", "g2") + Entity("e3", "g2")
                + "<overlay id='ov1'><material>stone</material><size left='-1' top='1' right='0' bottom='0'/></overlay>",
                "<setambientlight begintime='0'><color r='100' g='110' b='120'/></setambientlight>"
                + "<setfog begintime='0.1'><ambient r='50' g='60' b='70'/><linearstart>10</linearstart><linearend>100</linearend><density>0.5</density></setfog>"
                + "<setskybox begintime='0'><material>stone</material></setskybox>"
                + "<setmaterial begintime='0'><entity>e1</entity><material>stone</material></setmaterial>"
                + "<setmaterial begintime='0'><entity>e2</entity><viewport>rtt</viewport></setmaterial>"
                + "<setcameraparameters begintime='0'><camera>cam</camera><autotrack entity='e1'/></setcameraparameters>"
                + "<setcameraparameters begintime='0'><camera>cam2</camera><autotrack group='g1'/></setcameraparameters>"
                + "<setviewportparameters begintime='0.1'><viewport>viewport_screen</viewport><camera>cam2</camera><overlaysenabled>false</overlaysenabled>"
                + "<show><group>g2</group><overlay>ov1</overlay></show><hide><group>g1</group></hide></setviewportparameters>"
                + "<enddemo begintime='0.2'/><setskybox begintime='0.25'/>"));

            string scene = OgreLog.Line(log, "scenemanager", "ExampleSMInstance");
            // The fog event at 0.1 carries an ambient colour and a linear start and end, and the
            // log shows linear fog with that colour.
            Assert.Contains("ambient=(100, 110, 120) fog=FOG_LINEAR fogcolour=(50, 60, 70) fogdensity=0.5 fogstart=10 fogend=100 skybox=True skyboxmaterial='Stone'", scene);
            // e1 keeps the Stone material set at 0, but it is never shown and its group g1 is in
            // the hide block.
            Assert.Contains("visible=False material='Stone'", OgreLog.Line(log, "entity", "e1"));
            // e2's material came from the rtt viewport. The show block of the viewport parameters
            // made g2, and so e2 and e3, visible.
            Assert.Contains("visible=True material='rttMat'", OgreLog.Line(log, "entity", "e2"));
            Assert.Contains("visible=True", OgreLog.Line(log, "entity", "e3"));
            Assert.Contains("visible=True", Rectangle(log, "ov1"));
            Assert.Contains("tracking='e1'", OgreLog.Line(log, "camera", "cam"));
            Assert.Contains("tracking='g1'", OgreLog.Line(log, "camera", "cam2"));
            // The screen viewport now uses cam2 and has overlays off, while keeping its clear
            // colour from the script.
            Assert.Contains("camera='cam2' background=(10, 20, 30) clear=True overlays=False", OgreLog.Line(log, "viewport", "OgreWindow"));
        }

        [Fact]
        public void EventsTurnFogSkyboxAndTrackingOff()
        {
            // Each feature is turned on at 0 and off at 0.1: a setfog without ambient, a setskybox
            // with no material, and an autotrack with no entity or group.
            string[] log = Demo.Run(Script(
                "<material id='stone'><filename>test.material</filename><materialname>Stone</materialname></material>"
                + "<mesh id='plain'><filename>plain.mesh</filename></mesh>" + Group("g1") + Entity("e1", "g1"),
                "<setfog begintime='0'><ambient r='50' g='60' b='70'/><linearstart>10</linearstart><linearend>100</linearend><density>0.5</density></setfog>"
                + "<setfog begintime='0.1'><linearstart>10</linearstart><linearend>100</linearend><density>0.5</density></setfog>"
                + "<setskybox begintime='0'><material>stone</material></setskybox><setskybox begintime='0.1'/>"
                + "<setcameraparameters begintime='0'><camera>cam</camera><autotrack entity='e1'/></setcameraparameters>"
                + "<setcameraparameters begintime='0.1'><camera>cam</camera><autotrack/></setcameraparameters>"), Materials);

            string scene = OgreLog.Line(log, "scenemanager", "ExampleSMInstance");
            Assert.Contains("fog=FOG_NONE", scene);
            Assert.Contains("skybox=False", scene);
            Assert.Contains("tracking=none", OgreLog.Line(log, "camera", "cam"));
        }

        [Fact]
        public void ViewportParametersWithOnlyAShowBlockShowItAndTakeTheCamera()
        {
            // There is no hide block and no overlaysenabled element; group g starts hidden and is
            // shown only through this event.
            string[] log = Demo.Run(Script(
                "<camera id='cam2'><position x='5' y='0' z='0'/></camera><mesh id='plain'><filename>plain.mesh</filename></mesh>" + Group("g") + Entity("e", "g"),
                "<setviewportparameters begintime='0.1'><viewport>viewport_screen</viewport><camera>cam2</camera><show><group>g</group></show></setviewportparameters>"));

            Assert.Contains("visible=True", OgreLog.Line(log, "entity", "e"));
            Assert.Contains("camera='cam2'", OgreLog.Line(log, "viewport", "OgreWindow"));
        }

        [Fact]
        public void ViewportParametersWithAnEmptyCameraKeepTheViewportsCamera()
        {
            string[] log = null;
            // A failed lookup shows a MessageBox; closing it lets the test fail instead of waiting.
            Dialogs.CloseWhile(() => log = Demo.Run(Script("",
                "<setviewportparameters begintime='0.1'><viewport>viewport_screen</viewport><camera/><overlaysenabled>false</overlaysenabled></setviewportparameters>")));

            // The empty camera element leaves cam in place, while overlaysenabled false still
            // takes effect.
            Assert.Contains("camera='cam' background=(10, 20, 30) clear=True overlays=False", OgreLog.Line(log, "viewport", "OgreWindow"));
        }

        [Fact]
        public void FogNumbersReadTheSameInAnyLocale()
        {
            CultureInfo previous = CultureInfo.CurrentCulture;
            // In de-DE the comma is the decimal separator, so reading 2.5 or 0.2 with the current
            // culture would not yield those values.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            string[] log;
            try
            {
                log = Demo.Run(Script("",
                    "<setfog begintime='0'><ambient r='1' g='2' b='3'/><linearstart>2.5</linearstart><linearend>50</linearend><density>0.2</density></setfog>"));
            }
            finally
            {
                CultureInfo.CurrentCulture = previous;
            }

            // Each number reads back as written: density 0.2, start 2.5 and end 50.
            Assert.Contains("fog=FOG_LINEAR fogcolour=(1, 2, 3) fogdensity=0.2 fogstart=2.5 fogend=50", OgreLog.Line(log, "scenemanager", "ExampleSMInstance"));
        }

        [Fact]
        public void ScriptErrorsStopTheLoadAsTheCodeSays()
        {
            using (new WorkFolder())
            {
                // Writes the script to demoscript.xml in the work folder, expects constructing
                // DemoScript from it to throw, and hands back the exception for the type and
                // message checks.
                Func<string, Exception> load = xml =>
                {
                    File.WriteAllText("demoscript.xml", xml);
                    return Assert.ThrowsAny<Exception>(() => new DemoScript("demoscript.xml"));
                };

                // ThrowsAny accepts any exception type, so IsType pins the exact class. An element
                // name with no factory fails this way.
                Assert.IsType<Element.NoRegisteredFactoryException>(load(Script("<spaceship id='x'/>", "")));
                Exception animator = load(Script("", "<fade begintime='0'/>"));
                Assert.IsType<Element.NoRegisteredFactoryException>(animator);
                Assert.EndsWith("Animator:fade", animator.Message);
                Exception parameter = load(Script("<mesh id='m'/>", ""));
                Assert.IsType<Element.InvalidParameterException>(parameter);
                Assert.Equal("Invalid parameter: filename", parameter.Message);
                // The position element lacks z, so the failure names both the parameter and the
                // missing attribute.
                Exception attribute = load(Script("<group id='g'><parent>root</parent><position x='0' y='0'/></group>", ""));
                Assert.IsType<Element.InvalidParameterAttributeException>(attribute);
                Assert.Equal("Invalid parameter: position Attribute: z", attribute.Message);
                // A missing begintime and an interval animator with only a begintime are checked
                // by message alone, without a type check.
                Assert.Equal("[begintime] attribute is required in setambientlight",
                    load(Script("", "<setambientlight><color r='1' g='2' b='3'/></setambientlight>")).Message);
                Assert.Equal("'begintime' or 'endtime' attribute not found in show",
                    load(Script("", "<show begintime='0'><viewport>viewport_screen</viewport></show>")).Message);
            }
        }
    }
}

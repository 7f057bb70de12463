// Stand-in for OgreDotNet's native binding layer (the Ogre renderer is not available here): a
// managed class with every entry that Pass.cs and Log.cs call, working on the state objects of
// NativeObjects.cs instead of native memory. No DllImport, no native library.
using System;
using System.Runtime.InteropServices;

namespace OgreDotNet
{
    /// <summary>
    /// Answers each binding call against the managed state objects: a handle is turned back into
    /// its PassData, LogData, ColourData or TextureUnitData. Most pass settings are stored under a
    /// key in the pass's value table and read back with Ogre's default when they were never set.
    /// Errors from log calls are parked in SWIGPendingException for the calling wrapper to rethrow.
    /// Programs, hashing, loading and iterators keep little or no state.
    /// </summary>
    internal class OgreBindingsPINVOKE
    {
        /// <summary>
        /// An error raised on the native side, kept until the wrapper that made the call rethrows
        /// it.
        /// </summary>
        public class SWIGPendingException
        {
            [ThreadStatic]
            private static Exception pendingException;

            public static bool Pending
            {
                get { return pendingException != null; }
            }

            public static void Set(Exception e)
            {
                // A second error that comes while one is still pending is dropped and the first is
                // kept, whereas SWIG's own class throws a fatal ApplicationException in that case.
                if (pendingException == null)
                {
                    pendingException = e;
                }
            }

            public static Exception Retrieve()
            {
                Exception e = pendingException;
                pendingException = null;
                return e;
            }
        }

        private static PassData P(HandleRef pass)
        {
            return NativeObject.From<PassData>(pass);
        }

        private static ColourData C(HandleRef colour)
        {
            return NativeObject.From<ColourData>(colour);
        }

        private static void SetColour(HandleRef pass, string key, float r, float g, float b, float a)
        {
            P(pass).Set(key, new ColourData(r, g, b, a));
        }

        // Log

        public static IntPtr new_Log__SWIG_0(string name, bool debugOutput, bool suppressFileOutput)
        {
            try
            {
                return new LogData(name, debugOutput, suppressFileOutput).Ptr;
            }
            catch (Exception e)
            {
                SWIGPendingException.Set(e);
                return IntPtr.Zero;
            }
        }

        public static IntPtr new_Log__SWIG_1(string name, bool debugOutput)
        {
            return new_Log__SWIG_0(name, debugOutput, false);
        }

        public static IntPtr new_Log__SWIG_2(string name)
        {
            return new_Log__SWIG_0(name, true, false);
        }

        public static void delete_Log(HandleRef log)
        {
            NativeObject.From<LogData>(log).Release();
        }

        public static void Log_LogMessage__SWIG_0(HandleRef log, string message, int lml, bool maskDebug)
        {
            try
            {
                NativeObject.From<LogData>(log).Write(message, (LogMessageLevel)lml, maskDebug);
            }
            catch (System.IO.IOException e)
            {
                SWIGPendingException.Set(e);
            }
        }

        public static void Log_LogMessage__SWIG_1(HandleRef log, string message, int lml)
        {
            Log_LogMessage__SWIG_0(log, message, lml, false);
        }

        public static void Log_LogMessage__SWIG_2(HandleRef log, string message)
        {
            Log_LogMessage__SWIG_0(log, message, (int)LogMessageLevel.LML_NORMAL, false);
        }

        public static void Log_setLogDetail(HandleRef log, int ll)
        {
            NativeObject.From<LogData>(log).detail = (OgreLoggingLevel)ll;
        }

        // Pass: construction

        public static IntPtr new_Pass__SWIG_0(HandleRef parent, ushort index)
        {
            return new PassData(NativeObject.From<TechniqueData>(parent), index).Ptr;
        }

        public static IntPtr new_Pass__SWIG_1(HandleRef parent, ushort index, HandleRef oth)
        {
            return P(oth).CopyTo(new PassData(NativeObject.From<TechniqueData>(parent), index)).Ptr;
        }

        public static void delete_Pass(HandleRef pass)
        {
            P(pass).Release();
        }

        // Pass: programs, which are names only; there is no program behind them

        private static bool Named(HandleRef pass, string key)
        {
            return P(pass).Get(key, "") != "";
        }

        public static bool Pass_isProgrammable(HandleRef pass)
        {
            return Named(pass, "vertexProgram") || Named(pass, "fragmentProgram") || Named(pass, "shadowCasterVertexProgram")
                || Named(pass, "shadowReceiverVertexProgram") || Named(pass, "shadowReceiverFragmentProgram");
        }

        public static bool Pass_hasVertexProgram(HandleRef pass) { return Named(pass, "vertexProgram"); }
        public static bool Pass_hasFragmentProgram(HandleRef pass) { return Named(pass, "fragmentProgram"); }
        public static bool Pass_hasShadowCasterVertexProgram(HandleRef pass) { return Named(pass, "shadowCasterVertexProgram"); }
        public static bool Pass_hasShadowReceiverVertexProgram(HandleRef pass) { return Named(pass, "shadowReceiverVertexProgram"); }
        public static bool Pass_hasShadowReceiverFragmentProgram(HandleRef pass) { return Named(pass, "shadowReceiverFragmentProgram"); }

        /// <summary>
        /// resetParams is ignored and only the name is stored; in Ogre, setting a program also
        /// resolves it and, with resetParams, gives it a fresh parameter set.
        /// </summary>
        public static void Pass_setVertexProgram__SWIG_0(HandleRef pass, string name, bool resetParams) { P(pass).Set("vertexProgram", name); }
        public static void Pass_setVertexProgram__SWIG_1(HandleRef pass, string name) { P(pass).Set("vertexProgram", name); }
        public static string Pass_getVertexProgramName(HandleRef pass) { return P(pass).Get("vertexProgram", ""); }
        public static void Pass_setFragmentProgram__SWIG_0(HandleRef pass, string name, bool resetParams) { P(pass).Set("fragmentProgram", name); }
        public static void Pass_setFragmentProgram__SWIG_1(HandleRef pass, string name) { P(pass).Set("fragmentProgram", name); }
        public static string Pass_getFragmentProgramName(HandleRef pass) { return P(pass).Get("fragmentProgram", ""); }
        public static void Pass_setShadowCasterVertexProgram(HandleRef pass, string name) { P(pass).Set("shadowCasterVertexProgram", name); }
        public static string Pass_getShadowCasterVertexProgramName(HandleRef pass) { return P(pass).Get("shadowCasterVertexProgram", ""); }
        public static void Pass_setShadowReceiverVertexProgram(HandleRef pass, string name) { P(pass).Set("shadowReceiverVertexProgram", name); }
        public static string Pass_getShadowReceiverVertexProgramName(HandleRef pass) { return P(pass).Get("shadowReceiverVertexProgram", ""); }
        public static void Pass_setShadowReceiverFragmentProgram(HandleRef pass, string name) { P(pass).Set("shadowReceiverFragmentProgram", name); }
        public static string Pass_getShadowReceiverFragmentProgramName(HandleRef pass) { return P(pass).Get("shadowReceiverFragmentProgram", ""); }

        /// <summary>
        /// Program objects and parameter sets are never made here, so these getters give a zero
        /// handle, and the parameter setters and auto-parameter updates below do nothing; Ogre
        /// returns the program that the stored name refers to.
        /// </summary>
        public static IntPtr Pass_getVertexProgram(HandleRef pass) { return IntPtr.Zero; }
        public static IntPtr Pass_getFragmentProgram(HandleRef pass) { return IntPtr.Zero; }
        public static IntPtr Pass_getShadowCasterVertexProgram(HandleRef pass) { return IntPtr.Zero; }
        public static IntPtr Pass_getShadowReceiverVertexProgram(HandleRef pass) { return IntPtr.Zero; }
        public static IntPtr Pass_getShadowReceiverFragmentProgram(HandleRef pass) { return IntPtr.Zero; }
        public static IntPtr Pass_getVertexProgramParameters(HandleRef pass) { return IntPtr.Zero; }
        public static IntPtr Pass_getFragmentProgramParameters(HandleRef pass) { return IntPtr.Zero; }
        public static IntPtr Pass_getShadowCasterVertexProgramParameters(HandleRef pass) { return IntPtr.Zero; }
        public static IntPtr Pass_getShadowReceiverVertexProgramParameters(HandleRef pass) { return IntPtr.Zero; }
        public static IntPtr Pass_getShadowReceiverFragmentProgramParameters(HandleRef pass) { return IntPtr.Zero; }
        public static void Pass_SetVertexProgramParameters(HandleRef pass, HandleRef vparams) { }
        public static void Pass_SetFragmentProgramParameters(HandleRef pass, HandleRef vparams) { }
        public static void Pass_SetShadowCasterVertexProgramParameters(HandleRef pass, HandleRef vparams) { }
        public static void Pass_SetShadowReceiverVertexProgramParameters(HandleRef pass, HandleRef vparams) { }
        public static void Pass_SetShadowReceiverFragmentProgramParameters(HandleRef pass, HandleRef vparams) { }
        public static void Pass__updateAutoParamsNoLights(HandleRef pass, HandleRef source) { }
        public static void Pass__updateAutoParamsLightsOnly(HandleRef pass, HandleRef source) { }

        // Pass: identity

        public static ushort Pass_getIndex(HandleRef pass) { return P(pass).index; }
        public static void Pass__notifyIndex(HandleRef pass, ushort index) { P(pass).index = index; }
        public static void Pass_setName(HandleRef pass, string name) { P(pass).Set("name", name); }
        /// <summary>
        /// A pass that was never named reads as its current index, so after _notifyIndex moves it
        /// from 2 to 0, its name turns from "2" to "0". Ogre sets that name once, when the pass is
        /// made.
        /// </summary>
        public static string Pass_getName(HandleRef pass) { return P(pass).Get("name", P(pass).index.ToString()); }
        public static IntPtr Pass_getParent(HandleRef pass) { return NativeObject.PtrOf(P(pass).parent); }

        public static string Pass_getResourceGroup(HandleRef pass)
        {
            TechniqueData technique = P(pass).parent;
            return technique == null || technique.parent == null ? "" : technique.parent.group;
        }

        // Pass: colours

        public static void Pass_setAmbient__SWIG_0(HandleRef pass, float red, float green, float blue) { SetColour(pass, "ambient", red, green, blue, 1); }
        public static void Pass_setAmbient__SWIG_1(HandleRef pass, HandleRef ambient) { SetColour(pass, "ambient", C(ambient).r, C(ambient).g, C(ambient).b, C(ambient).a); }
        public static void Pass_setDiffuse__SWIG_0(HandleRef pass, float red, float green, float blue, float alpha) { SetColour(pass, "diffuse", red, green, blue, alpha); }
        public static void Pass_setDiffuse__SWIG_1(HandleRef pass, HandleRef diffuse) { SetColour(pass, "diffuse", C(diffuse).r, C(diffuse).g, C(diffuse).b, C(diffuse).a); }
        public static void Pass_setSpecular__SWIG_0(HandleRef pass, float red, float green, float blue, float alpha) { SetColour(pass, "specular", red, green, blue, alpha); }
        public static void Pass_setSpecular__SWIG_1(HandleRef pass, HandleRef specular) { SetColour(pass, "specular", C(specular).r, C(specular).g, C(specular).b, C(specular).a); }
        public static void Pass_setSelfIllumination__SWIG_0(HandleRef pass, float red, float green, float blue) { SetColour(pass, "selfIllumination", red, green, blue, 1); }
        public static void Pass_setSelfIllumination__SWIG_1(HandleRef pass, HandleRef selfIllum) { SetColour(pass, "selfIllumination", C(selfIllum).r, C(selfIllum).g, C(selfIllum).b, C(selfIllum).a); }
        public static IntPtr Pass_getAmbient(HandleRef pass) { return P(pass).Colour("ambient", 1, 1, 1, 1).Ptr; }
        public static IntPtr Pass_getDiffuse(HandleRef pass) { return P(pass).Colour("diffuse", 1, 1, 1, 1).Ptr; }
        public static IntPtr Pass_getSpecular(HandleRef pass) { return P(pass).Colour("specular", 0, 0, 0, 0).Ptr; }
        public static IntPtr Pass_getSelfIllumination(HandleRef pass) { return P(pass).Colour("selfIllumination", 0, 0, 0, 0).Ptr; }
        public static void Pass_setShininess(HandleRef pass, float val) { P(pass).Set("shininess", val); }
        public static float Pass_getShininess(HandleRef pass) { return P(pass).Get("shininess", 0f); }
        public static void Pass_setVertexColourTracking(HandleRef pass, int tracking) { P(pass).Set("vertexColourTracking", tracking); }
        public static int Pass_getVertexColourTracking(HandleRef pass) { return P(pass).Get("vertexColourTracking", 0); }

        // Pass: points

        public static float Pass_getPointSize(HandleRef pass) { return P(pass).Get("pointSize", 1f); }
        public static void Pass_setPointSize(HandleRef pass, float ps) { P(pass).Set("pointSize", ps); }
        public static void Pass_setPointSpritesEnabled(HandleRef pass, bool enabled) { P(pass).Set("pointSprites", enabled); }
        public static bool Pass_getPointSpritesEnabled(HandleRef pass) { return P(pass).Get("pointSprites", false); }

        public static void Pass_setPointAttenuation__SWIG_0(HandleRef pass, bool enabled, float constant, float linear, float quadratic)
        {
            P(pass).Set("pointAttenuation", enabled);
            P(pass).Set("pointAttenuationConstant", constant);
            P(pass).Set("pointAttenuationLinear", linear);
            P(pass).Set("pointAttenuationQuadratic", quadratic);
        }

        public static void Pass_setPointAttenuation__SWIG_1(HandleRef pass, bool enabled, float constant, float linear) { Pass_setPointAttenuation__SWIG_0(pass, enabled, constant, linear, 0); }
        /// <summary>
        /// Leaving out linear and quadratic stores a linear factor of 0 here, while Ogre's default
        /// for an omitted linear factor is 1, the value the one-argument overload below uses.
        /// </summary>
        public static void Pass_setPointAttenuation__SWIG_2(HandleRef pass, bool enabled, float constant) { Pass_setPointAttenuation__SWIG_0(pass, enabled, constant, 0, 0); }
        public static void Pass_setPointAttenuation__SWIG_3(HandleRef pass, bool enabled) { Pass_setPointAttenuation__SWIG_0(pass, enabled, 0, 1, 0); }
        public static bool Pass_isPointAttenuationEnabled(HandleRef pass) { return P(pass).Get("pointAttenuation", false); }
        public static float Pass_getPointAttenuationConstant(HandleRef pass) { return P(pass).Get("pointAttenuationConstant", 1f); }
        public static float Pass_getPointAttenuationLinear(HandleRef pass) { return P(pass).Get("pointAttenuationLinear", 0f); }
        public static float Pass_getPointAttenuationQuadratic(HandleRef pass) { return P(pass).Get("pointAttenuationQuadratic", 0f); }
        public static void Pass_setPointMinSize(HandleRef pass, float min) { P(pass).Set("pointMinSize", min); }
        public static float Pass_getPointMinSize(HandleRef pass) { return P(pass).Get("pointMinSize", 0f); }
        public static void Pass_setPointMaxSize(HandleRef pass, float max) { P(pass).Set("pointMaxSize", max); }
        public static float Pass_getPointMaxSize(HandleRef pass) { return P(pass).Get("pointMaxSize", 0f); }

        // Pass: texture units

        public static IntPtr Pass_createTextureUnitState__SWIG_0(HandleRef pass)
        {
            return P(pass).AddUnit(new TextureUnitData()).Ptr;
        }

        public static IntPtr Pass_createTextureUnitState__SWIG_1(HandleRef pass, string textureName, ushort texCoordSet)
        {
            TextureUnitData unit = new TextureUnitData();
            unit.textureName = textureName;
            unit.texCoordSet = texCoordSet;
            return P(pass).AddUnit(unit).Ptr;
        }

        public static IntPtr Pass_createTextureUnitState__SWIG_2(HandleRef pass, string textureName)
        {
            return Pass_createTextureUnitState__SWIG_1(pass, textureName, 0);
        }

        public static void Pass_addTextureUnitState(HandleRef pass, HandleRef state)
        {
            // A unit that already belongs to another pass is moved here without complaint, while
            // Ogre throws for a unit whose parent is a different pass.
            P(pass).AddUnit(NativeObject.From<TextureUnitData>(state));
        }

        public static IntPtr Pass_getTextureUnitState__SWIG_0(HandleRef pass, ushort index)
        {
            // An index past the last unit gives a zero handle here, whereas Ogre only asserts the
            // bound.
            return index < P(pass).units.Count ? P(pass).units[index].Ptr : IntPtr.Zero;
        }

        public static IntPtr Pass_getTextureUnitState__SWIG_1(HandleRef pass, string name)
        {
            return NativeObject.PtrOf(P(pass).units.Find(delegate(TextureUnitData unit) { return unit.name == name; }));
        }

        public static ushort Pass_getTextureUnitStateIndex(HandleRef pass, HandleRef state)
        {
            // A unit that is not in this pass makes IndexOf give -1, which the cast turns into
            // 65535; Ogre throws instead.
            return (ushort)P(pass).units.IndexOf(NativeObject.From<TextureUnitData>(state));
        }

        public static IntPtr Pass_getTextureUnitStateIterator__SWIG_0(HandleRef pass) { return IntPtr.Zero; }

        public static void Pass_removeTextureUnitState(HandleRef pass, ushort index)
        {
            if (index < P(pass).units.Count)
            {
                P(pass).units.RemoveAt(index);
            }
        }

        public static void Pass_removeAllTextureUnitStates(HandleRef pass) { P(pass).units.Clear(); }
        public static uint Pass_getNumTextureUnitStates(HandleRef pass) { return (uint)P(pass).units.Count; }

        // Pass: blending, depth, culling, lighting

        public static void Pass_setSceneBlending__SWIG_0(HandleRef pass, int sbt)
        {
            SceneBlendFactor source = SceneBlendFactor.SBF_ONE, dest = SceneBlendFactor.SBF_ZERO;
            switch ((SceneBlendType)sbt)
            {
                case SceneBlendType.SBT_TRANSPARENT_ALPHA:
                    source = SceneBlendFactor.SBF_SOURCE_ALPHA;
                    dest = SceneBlendFactor.SBF_ONE_MINUS_SOURCE_ALPHA;
                    break;
                case SceneBlendType.SBT_TRANSPARENT_COLOUR:
                    source = SceneBlendFactor.SBF_SOURCE_COLOUR;
                    dest = SceneBlendFactor.SBF_ONE_MINUS_SOURCE_COLOUR;
                    break;
                case SceneBlendType.SBT_MODULATE:
                    source = SceneBlendFactor.SBF_DEST_COLOUR;
                    break;
                case SceneBlendType.SBT_ADD:
                    dest = SceneBlendFactor.SBF_ONE;
                    break;
            }
            Pass_setSceneBlending__SWIG_1(pass, (int)source, (int)dest);
        }

        public static void Pass_setSceneBlending__SWIG_1(HandleRef pass, int sourceFactor, int destFactor)
        {
            P(pass).Set("sourceBlend", sourceFactor);
            P(pass).Set("destBlend", destFactor);
        }

        public static int Pass_getSourceBlendFactor(HandleRef pass) { return P(pass).Get("sourceBlend", (int)SceneBlendFactor.SBF_ONE); }
        public static int Pass_getDestBlendFactor(HandleRef pass) { return P(pass).Get("destBlend", (int)SceneBlendFactor.SBF_ZERO); }

        public static bool Pass_isTransparent(HandleRef pass)
        {
            return !(Pass_getSourceBlendFactor(pass) == (int)SceneBlendFactor.SBF_ONE && Pass_getDestBlendFactor(pass) == (int)SceneBlendFactor.SBF_ZERO);
        }

        public static void Pass_setDepthCheckEnabled(HandleRef pass, bool enabled) { P(pass).Set("depthCheck", enabled); }
        public static bool Pass_getDepthCheckEnabled(HandleRef pass) { return P(pass).Get("depthCheck", true); }
        public static void Pass_setDepthWriteEnabled(HandleRef pass, bool enabled) { P(pass).Set("depthWrite", enabled); }
        public static bool Pass_getDepthWriteEnabled(HandleRef pass) { return P(pass).Get("depthWrite", true); }
        public static void Pass_setDepthFunction(HandleRef pass, int func) { P(pass).Set("depthFunction", func); }
        public static int Pass_getDepthFunction(HandleRef pass) { return P(pass).Get("depthFunction", (int)CompareFunction.CMPF_LESS_EQUAL); }
        public static void Pass_setColourWriteEnabled(HandleRef pass, bool enabled) { P(pass).Set("colourWrite", enabled); }
        public static bool Pass_getColourWriteEnabled(HandleRef pass) { return P(pass).Get("colourWrite", true); }
        public static void Pass_setCullingMode(HandleRef pass, int mode) { P(pass).Set("culling", mode); }
        public static int Pass_getCullingMode(HandleRef pass) { return P(pass).Get("culling", (int)CullingMode.CULL_CLOCKWISE); }
        public static void Pass_setManualCullingMode(HandleRef pass, int mode) { P(pass).Set("manualCulling", mode); }
        public static int Pass_getManualCullingMode(HandleRef pass) { return P(pass).Get("manualCulling", (int)ManualCullingMode.MANUAL_CULL_BACK); }
        public static void Pass_setLightingEnabled(HandleRef pass, bool enabled) { P(pass).Set("lighting", enabled); }
        public static bool Pass_getLightingEnabled(HandleRef pass) { return P(pass).Get("lighting", true); }
        public static void Pass_setMaxSimultaneousLights(HandleRef pass, ushort maxLights) { P(pass).Set("maxLights", maxLights); }
        public static ushort Pass_getMaxSimultaneousLights(HandleRef pass) { return P(pass).Get("maxLights", (ushort)8); }
        public static void Pass_setShadingMode(HandleRef pass, int mode) { P(pass).Set("shading", mode); }
        public static int Pass_getShadingMode(HandleRef pass) { return P(pass).Get("shading", (int)ShadeOptions.SO_GOURAUD); }
        public static void Pass_setPolygonMode(HandleRef pass, int mode) { P(pass).Set("polygonMode", mode); }
        public static int Pass_getPolygonMode(HandleRef pass) { return P(pass).Get("polygonMode", (int)PolygonMode.PM_SOLID); }

        public static bool Pass_isAmbientOnly(HandleRef pass)
        {
            return !Pass_getLightingEnabled(pass) || !Pass_getColourWriteEnabled(pass)
                || (NativeObject.From<ColourData>(Pass_getDiffuse(pass)).IsBlack && NativeObject.From<ColourData>(Pass_getSpecular(pass)).IsBlack);
        }

        // Pass: fog

        public static void Pass_setFog__SWIG_0(HandleRef pass, bool overrideScene, int mode, HandleRef colour, float expDensity, float linearStart, float linearEnd)
        {
            P(pass).Set("fogOverride", overrideScene);
            P(pass).Set("fogMode", mode);
            SetColour(pass, "fogColour", C(colour).r, C(colour).g, C(colour).b, C(colour).a);
            P(pass).Set("fogDensity", expDensity);
            P(pass).Set("fogStart", linearStart);
            P(pass).Set("fogEnd", linearEnd);
        }

        public static void Pass_setFog__SWIG_1(HandleRef pass, bool overrideScene, int mode, HandleRef colour, float expDensity, float linearStart) { Pass_setFog__SWIG_0(pass, overrideScene, mode, colour, expDensity, linearStart, 1); }
        public static void Pass_setFog__SWIG_2(HandleRef pass, bool overrideScene, int mode, HandleRef colour, float expDensity) { Pass_setFog__SWIG_0(pass, overrideScene, mode, colour, expDensity, 0, 1); }
        public static void Pass_setFog__SWIG_3(HandleRef pass, bool overrideScene, int mode, HandleRef colour) { Pass_setFog__SWIG_0(pass, overrideScene, mode, colour, 0.001f, 0, 1); }
        public static void Pass_setFog__SWIG_4(HandleRef pass, bool overrideScene, int mode) { Pass_setFog__SWIG_3(pass, overrideScene, mode, new HandleRef(null, new ColourData(1, 1, 1, 1).Ptr)); }
        public static void Pass_setFog__SWIG_5(HandleRef pass, bool overrideScene) { Pass_setFog__SWIG_4(pass, overrideScene, (int)FogMode.FOG_NONE); }
        public static bool Pass_getFogOverride(HandleRef pass) { return P(pass).Get("fogOverride", false); }
        public static int Pass_getFogMode(HandleRef pass) { return P(pass).Get("fogMode", (int)FogMode.FOG_NONE); }
        public static IntPtr Pass_getFogColour(HandleRef pass) { return P(pass).Colour("fogColour", 1, 1, 1, 1).Ptr; }
        public static float Pass_getFogStart(HandleRef pass) { return P(pass).Get("fogStart", 0f); }
        public static float Pass_getFogEnd(HandleRef pass) { return P(pass).Get("fogEnd", 1f); }
        public static float Pass_getFogDensity(HandleRef pass) { return P(pass).Get("fogDensity", 0.001f); }

        // Pass: depth bias, alpha rejection, light iteration

        public static void Pass_setDepthBias(HandleRef pass, ushort bias) { P(pass).Set("depthBias", bias); }
        public static ushort Pass_getDepthBias(HandleRef pass) { return P(pass).Get("depthBias", (ushort)0); }

        public static void Pass_setAlphaRejectSettings(HandleRef pass, int func, byte value)
        {
            Pass_setAlphaRejectFunction(pass, func);
            Pass_setAlphaRejectValue(pass, value);
        }

        public static void Pass_setAlphaRejectFunction(HandleRef pass, int func) { P(pass).Set("alphaRejectFunction", func); }
        public static void Pass_setAlphaRejectValue(HandleRef pass, byte val) { P(pass).Set("alphaRejectValue", val); }
        public static int Pass_getAlphaRejectFunction(HandleRef pass) { return P(pass).Get("alphaRejectFunction", (int)CompareFunction.CMPF_ALWAYS_PASS); }
        public static byte Pass_getAlphaRejectValue(HandleRef pass) { return P(pass).Get("alphaRejectValue", (byte)0); }

        public static void Pass_setIteratePerLight__SWIG_0(HandleRef pass, bool enabled, bool onlyForOneLightType, int lightType)
        {
            P(pass).Set("iteratePerLight", enabled);
            P(pass).Set("onlyForOneLightType", onlyForOneLightType);
            P(pass).Set("onlyLightType", lightType);
        }

        public static void Pass_setIteratePerLight__SWIG_1(HandleRef pass, bool enabled, bool onlyForOneLightType) { Pass_setIteratePerLight__SWIG_0(pass, enabled, onlyForOneLightType, (int)Light.LightTypes.LT_POINT); }
        public static void Pass_setIteratePerLight__SWIG_2(HandleRef pass, bool enabled) { Pass_setIteratePerLight__SWIG_0(pass, enabled, true, (int)Light.LightTypes.LT_POINT); }
        public static bool Pass_getIteratePerLight(HandleRef pass) { return P(pass).Get("iteratePerLight", false); }
        public static bool Pass_getRunOnlyForOneLightType(HandleRef pass) { return P(pass).Get("onlyForOneLightType", true); }
        public static int Pass_getOnlyLightType(HandleRef pass) { return P(pass).Get("onlyLightType", (int)Light.LightTypes.LT_POINT); }
        public static void Pass_setPassIterationCount(HandleRef pass, uint count) { P(pass).Set("iterationCount", count); }
        public static uint Pass_getPassIterationCount(HandleRef pass) { return P(pass).Get("iterationCount", 1u); }
        /// <summary>
        /// Both values are only stored, while Ogre applies them at once to every texture unit
        /// already in the pass.
        /// </summary>
        public static void Pass_setTextureFiltering(HandleRef pass, int filterType) { P(pass).Set("textureFiltering", filterType); }
        public static void Pass_setTextureAnisotropy(HandleRef pass, uint maxAniso) { P(pass).Set("textureAnisotropy", maxAniso); }

        // Pass: loading and renderer internals, which have nothing behind them here

        public static void Pass__load(HandleRef pass) { P(pass).loaded = true; }
        public static void Pass__unload(HandleRef pass) { P(pass).loaded = false; }
        public static bool Pass_isLoaded(HandleRef pass) { return P(pass).loaded; }
        /// <summary>
        /// The hash carries only the index in its top four bits, so index 2 gives 0x20000000 and
        /// texture units never change it; Ogre's default hash also folds texture names into the
        /// lower bits.
        /// </summary>
        public static uint Pass_getHash(HandleRef pass) { return (uint)P(pass).index << 28; }
        public static void Pass__dirtyHash(HandleRef pass) { }
        public static void Pass__recalculateHash(HandleRef pass) { }
        public static void Pass__notifyNeedsRecompile(HandleRef pass) { }
        /// <summary>
        /// Splitting never makes a pass and gives a zero handle, while Ogre moves the units past
        /// numUnits into a new pass and returns it.
        /// </summary>
        public static IntPtr Pass__split(HandleRef pass, ushort numUnits) { return IntPtr.Zero; }
        public static IntPtr Pass_getDirtyHashList() { return IntPtr.Zero; }
        public static IntPtr Pass_getPassGraveyard() { return IntPtr.Zero; }
        public static void Pass_clearDirtyHashList() { }
        public static void Pass_processPendingPassUpdates() { }
        public static void Pass_queueForDeletion(HandleRef pass) { }
        /// <summary>
        /// Aliases are never applied, and every call reports false, whatever the list holds.
        /// </summary>
        public static bool Pass_applyTextureAliases__SWIG_0(HandleRef pass, HandleRef aliasList, bool apply) { return false; }
        public static bool Pass_applyTextureAliases__SWIG_1(HandleRef pass, HandleRef aliasList) { return false; }
    }
}

/*
 * Wraps a native rendering pass in a managed class and forwards each property read or write
 * through OgreBindingsPINVOKE, using the native pointer held in swigCPtr. A Pass either owns its
 * native object, as when built by the Technique constructors, or borrows one returned by another
 * call. The swigCMemOwn flag decides whether Dispose or the finalizer deletes that object. Values
 * cross the boundary as numbers, strings, enums cast to int, or pointers taken from other wrappers
 * with getCPtr, and System.Drawing.Color is converted to and from ColourValue through Converter.
 * Texture unit states, the parent technique, GPU programs and pass sets come back as borrowed
 * wrappers, while iterators and program parameter objects come back as owning ones.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An instance holds only the native pointer and the ownership flag. Two wrappers around the same
/// pointer therefore read and write the same native settings.
/// </summary>
public class Pass : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the garbage collector cannot finalize
  /// the wrapper while a P/Invoke call that received the handle is still running. After Dispose it
  /// is a zero handle, and every later call passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native pass. It is protected so subclasses can
  /// read or change it. RemoveOwnership clears it, and so does the first Dispose that deletes.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn true, this wrapper takes on deleting the
  /// object; with false, the object's lifetime stays with whoever created it. A zero cPtr is
  /// accepted and makes Dispose delete nothing.
  /// </summary>
  public Pass(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps a wrapper for passing to native calls. A null Pass becomes a zero handle, so native
  /// code receives a null pointer rather than the call throwing NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(Pass obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Once this has run, Dispose only drops the handle and never calls delete_Pass, so native code
  /// becomes responsible for the pass. A null argument is ignored.
  /// </summary>
  public static void RemoveOwnership(Pass obj) {
    if (obj != null)
      obj.swigCMemOwn = false;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It deletes an
  /// owned native pass on the finalizer thread.
  /// </summary>
  ~Pass() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls do no further deletion: the flag is cleared before delete_Pass and the handle
  /// is zeroed afterwards, so a second call fails the first test. A borrowed wrapper only drops its
  /// pointer and leaves the native pass alive.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      // Cleared before the native delete, so no later call on this wrapper can reach delete_Pass
      // with the same pointer again.
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_Pass(swigCPtr);
    }
    // Zeroed for borrowed and owned pointers alike, so any method called after Dispose forwards a
    // null pointer.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    // Stops the finalizer from running Dispose a second time once cleanup has happened explicitly.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates a new native pass under parent at the given index and owns it, so disposing this
  /// wrapper deletes the native pass. A null parent is passed as a null pointer.
  /// </summary>
  public Pass(Technique parent, ushort index) : this(OgreBindingsPINVOKE.new_Pass__SWIG_0(Technique.getCPtr(parent), index), true) {
  }

  /// <summary>
  /// Works like the two-argument constructor but seeds the new pass from oth. The pending-exception
  /// check runs only after the chained constructor has already wrapped the returned pointer with
  /// ownership.
  /// </summary>
  public Pass(Technique parent, ushort index, Pass oth) : this(OgreBindingsPINVOKE.new_Pass__SWIG_1(Technique.getCPtr(parent), index, Pass.getCPtr(oth)), true) {
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each of these queries forwards to one native accessor and returns its result unchanged. No
  /// value is cached on the managed side.
  /// </summary>
  public bool isProgrammable() {
    bool ret = OgreBindingsPINVOKE.Pass_isProgrammable(swigCPtr);
    return ret;
  }

  public bool hasVertexProgram() {
    bool ret = OgreBindingsPINVOKE.Pass_hasVertexProgram(swigCPtr);
    return ret;
  }

  public bool hasFragmentProgram() {
    bool ret = OgreBindingsPINVOKE.Pass_hasFragmentProgram(swigCPtr);
    return ret;
  }

  public bool hasShadowCasterVertexProgram() {
    bool ret = OgreBindingsPINVOKE.Pass_hasShadowCasterVertexProgram(swigCPtr);
    return ret;
  }

  public bool hasShadowReceiverVertexProgram() {
    bool ret = OgreBindingsPINVOKE.Pass_hasShadowReceiverVertexProgram(swigCPtr);
    return ret;
  }

  public bool hasShadowReceiverFragmentProgram() {
    bool ret = OgreBindingsPINVOKE.Pass_hasShadowReceiverFragmentProgram(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the index the native pass currently holds, which _notifyIndex can change later.
  /// </summary>
  public ushort getIndex() {
    ushort ret = OgreBindingsPINVOKE.Pass_getIndex(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A native error raised while setting the name is parked in SWIGPendingException and rethrown
  /// here as a managed exception.
  /// </summary>
  public void setName(string name) {
    OgreBindingsPINVOKE.Pass_setName(swigCPtr, name);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getName() {
    string ret = OgreBindingsPINVOKE.Pass_getName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The float overload goes straight to native code with no exception check. The Color overload
  /// below builds a ColourValue first and then checks for a pending native error.
  /// </summary>
  public void setAmbient(float red, float green, float blue) {
    OgreBindingsPINVOKE.Pass_setAmbient__SWIG_0(swigCPtr, red, green, blue);
  }

  /// <summary>
  /// Converter.ToColourValue turns the Color into a ColourValue wrapper, and only that wrapper's
  /// native pointer is passed in.
  /// </summary>
  public void setAmbient(System.Drawing.Color ambient) {
    OgreBindingsPINVOKE.Pass_setAmbient__SWIG_1(swigCPtr, ColourValue.getCPtr(Converter.ToColourValue(ambient)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike setAmbient, the float form here also carries alpha. The Color overload below takes
  /// alpha from the Color through the same converter.
  /// </summary>
  public void setDiffuse(float red, float green, float blue, float alpha) {
    OgreBindingsPINVOKE.Pass_setDiffuse__SWIG_0(swigCPtr, red, green, blue, alpha);
  }

  public void setDiffuse(System.Drawing.Color diffuse) {
    OgreBindingsPINVOKE.Pass_setDiffuse__SWIG_1(swigCPtr, ColourValue.getCPtr(Converter.ToColourValue(diffuse)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSpecular(float red, float green, float blue, float alpha) {
    OgreBindingsPINVOKE.Pass_setSpecular__SWIG_0(swigCPtr, red, green, blue, alpha);
  }

  public void setSpecular(System.Drawing.Color specular) {
    OgreBindingsPINVOKE.Pass_setSpecular__SWIG_1(swigCPtr, ColourValue.getCPtr(Converter.ToColourValue(specular)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setShininess(float val) {
    OgreBindingsPINVOKE.Pass_setShininess(swigCPtr, val);
  }

  public void setSelfIllumination(float red, float green, float blue) {
    OgreBindingsPINVOKE.Pass_setSelfIllumination__SWIG_0(swigCPtr, red, green, blue);
  }

  public void setSelfIllumination(System.Drawing.Color selfIllum) {
    OgreBindingsPINVOKE.Pass_setSelfIllumination__SWIG_1(swigCPtr, ColourValue.getCPtr(Converter.ToColourValue(selfIllum)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// tracking is passed as a raw int rather than an enum, so the caller must supply the native
  /// value directly. getVertexColourTracking returns it in the same raw form.
  /// </summary>
  public void setVertexColourTracking(int tracking) {
    OgreBindingsPINVOKE.Pass_setVertexColourTracking(swigCPtr, tracking);
  }

  public float getPointSize() {
    float ret = OgreBindingsPINVOKE.Pass_getPointSize(swigCPtr);
    return ret;
  }

  public void setPointSize(float ps) {
    OgreBindingsPINVOKE.Pass_setPointSize(swigCPtr, ps);
  }

  public void setPointSpritesEnabled(bool enabled) {
    OgreBindingsPINVOKE.Pass_setPointSpritesEnabled(swigCPtr, enabled);
  }

  public bool getPointSpritesEnabled() {
    bool ret = OgreBindingsPINVOKE.Pass_getPointSpritesEnabled(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Four overloads call four distinct native entry points. Each shorter form drops trailing
  /// coefficients and leaves those values to the entry point it calls.
  /// </summary>
  public void setPointAttenuation(bool enabled, float constant, float linear, float quadratic) {
    OgreBindingsPINVOKE.Pass_setPointAttenuation__SWIG_0(swigCPtr, enabled, constant, linear, quadratic);
  }

  public void setPointAttenuation(bool enabled, float constant, float linear) {
    OgreBindingsPINVOKE.Pass_setPointAttenuation__SWIG_1(swigCPtr, enabled, constant, linear);
  }

  public void setPointAttenuation(bool enabled, float constant) {
    OgreBindingsPINVOKE.Pass_setPointAttenuation__SWIG_2(swigCPtr, enabled, constant);
  }

  public void setPointAttenuation(bool enabled) {
    OgreBindingsPINVOKE.Pass_setPointAttenuation__SWIG_3(swigCPtr, enabled);
  }

  public bool isPointAttenuationEnabled() {
    bool ret = OgreBindingsPINVOKE.Pass_isPointAttenuationEnabled(swigCPtr);
    return ret;
  }

  public float getPointAttenuationConstant() {
    float ret = OgreBindingsPINVOKE.Pass_getPointAttenuationConstant(swigCPtr);
    return ret;
  }

  public float getPointAttenuationLinear() {
    float ret = OgreBindingsPINVOKE.Pass_getPointAttenuationLinear(swigCPtr);
    return ret;
  }

  public float getPointAttenuationQuadratic() {
    float ret = OgreBindingsPINVOKE.Pass_getPointAttenuationQuadratic(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Minimum and maximum point sizes are stored separately. Nothing here checks that min stays at
  /// or below max.
  /// </summary>
  public void setPointMinSize(float min) {
    OgreBindingsPINVOKE.Pass_setPointMinSize(swigCPtr, min);
  }

  public float getPointMinSize() {
    float ret = OgreBindingsPINVOKE.Pass_getPointMinSize(swigCPtr);
    return ret;
  }

  public void setPointMaxSize(float max) {
    OgreBindingsPINVOKE.Pass_setPointMaxSize(swigCPtr, max);
  }

  public float getPointMaxSize() {
    float ret = OgreBindingsPINVOKE.Pass_getPointMaxSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The ColourValue wrapper is created without ownership, so finalizing it never deletes the
  /// native colour. Only the converted System.Drawing.Color reaches the caller.
  /// </summary>
  public System.Drawing.Color getAmbient() {
    return Converter.ToColor(new ColourValue(OgreBindingsPINVOKE.Pass_getAmbient(swigCPtr), false));
  }

  public System.Drawing.Color getDiffuse() {
    return Converter.ToColor(new ColourValue(OgreBindingsPINVOKE.Pass_getDiffuse(swigCPtr), false));
  }

  public System.Drawing.Color getSpecular() {
    return Converter.ToColor(new ColourValue(OgreBindingsPINVOKE.Pass_getSpecular(swigCPtr), false));
  }

  public System.Drawing.Color getSelfIllumination() {
    return Converter.ToColor(new ColourValue(OgreBindingsPINVOKE.Pass_getSelfIllumination(swigCPtr), false));
  }

  public float getShininess() {
    float ret = OgreBindingsPINVOKE.Pass_getShininess(swigCPtr);
    return ret;
  }

  public int getVertexColourTracking() {
    int ret = OgreBindingsPINVOKE.Pass_getVertexColourTracking(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned wrapper is created without ownership, so disposing it never deletes the native
  /// texture unit. A zero pointer from native code becomes null.
  /// </summary>
  public TextureUnitState createTextureUnitState() {
    IntPtr cPtr = OgreBindingsPINVOKE.Pass_createTextureUnitState__SWIG_0(swigCPtr);
    TextureUnitState ret = (cPtr == IntPtr.Zero) ? null : new TextureUnitState(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The pending-exception check comes after the wrapper is built. If native code raised an error,
  /// ret is discarded and the exception is thrown instead.
  /// </summary>
  public TextureUnitState createTextureUnitState(string textureName, ushort texCoordSet) {
    IntPtr cPtr = OgreBindingsPINVOKE.Pass_createTextureUnitState__SWIG_1(swigCPtr, textureName, texCoordSet);
    TextureUnitState ret = (cPtr == IntPtr.Zero) ? null : new TextureUnitState(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TextureUnitState createTextureUnitState(string textureName) {
    IntPtr cPtr = OgreBindingsPINVOKE.Pass_createTextureUnitState__SWIG_2(swigCPtr, textureName);
    TextureUnitState ret = (cPtr == IntPtr.Zero) ? null : new TextureUnitState(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the state's native pointer without touching that wrapper's ownership flag. A null state
  /// becomes a null pointer.
  /// </summary>
  public void addTextureUnitState(TextureUnitState state) {
    OgreBindingsPINVOKE.Pass_addTextureUnitState(swigCPtr, TextureUnitState.getCPtr(state));
  }

  /// <summary>
  /// Nothing on the managed side checks index against getNumTextureUnitStates; range handling is
  /// left to native code. Every call creates a fresh wrapper, so two results for the same unit are
  /// never reference-equal.
  /// </summary>
  public TextureUnitState getTextureUnitState(ushort index) {
    IntPtr cPtr = OgreBindingsPINVOKE.Pass_getTextureUnitState__SWIG_0(swigCPtr, index);
    TextureUnitState ret = (cPtr == IntPtr.Zero) ? null : new TextureUnitState(cPtr, false);
    return ret;
  }

  public TextureUnitState getTextureUnitState(string name) {
    IntPtr cPtr = OgreBindingsPINVOKE.Pass_getTextureUnitState__SWIG_1(swigCPtr, name);
    TextureUnitState ret = (cPtr == IntPtr.Zero) ? null : new TextureUnitState(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null state is passed as a null pointer; the index returned for it comes straight from native
  /// code.
  /// </summary>
  public ushort getTextureUnitStateIndex(TextureUnitState state) {
    ushort ret = OgreBindingsPINVOKE.Pass_getTextureUnitStateIndex(swigCPtr, TextureUnitState.getCPtr(state));
    return ret;
  }

  /// <summary>
  /// Created with ownership true, unlike the texture unit wrappers above. The iterator wrapper is
  /// therefore responsible for its own native object.
  /// </summary>
  public TextureUnitStateIteratorWrap getTextureUnitStateIterator() {
    TextureUnitStateIteratorWrap ret = new TextureUnitStateIteratorWrap(OgreBindingsPINVOKE.Pass_getTextureUnitStateIterator__SWIG_0(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// TextureUnitState wrappers obtained earlier keep their raw pointers; nothing here updates them
  /// or sets them to null.
  /// </summary>
  public void removeTextureUnitState(ushort index) {
    OgreBindingsPINVOKE.Pass_removeTextureUnitState(swigCPtr, index);
  }

  public void removeAllTextureUnitStates() {
    OgreBindingsPINVOKE.Pass_removeAllTextureUnitStates(swigCPtr);
  }

  /// <summary>
  /// The count comes back as uint while indexes elsewhere are ushort, so a loop bounded by it needs
  /// a cast when calling getTextureUnitState.
  /// </summary>
  public uint getNumTextureUnitStates() {
    uint ret = OgreBindingsPINVOKE.Pass_getNumTextureUnitStates(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enum travels as its int value, so SceneBlendType values must match the native enumeration.
  /// </summary>
  public void setSceneBlending(SceneBlendType sbt) {
    OgreBindingsPINVOKE.Pass_setSceneBlending__SWIG_0(swigCPtr, (int)sbt);
  }

  public void setSceneBlending(SceneBlendFactor sourceFactor, SceneBlendFactor destFactor) {
    OgreBindingsPINVOKE.Pass_setSceneBlending__SWIG_1(swigCPtr, (int)sourceFactor, (int)destFactor);
  }

  /// <summary>
  /// The returned int is cast back with no validation, so a value the managed enum does not name
  /// still produces a SceneBlendFactor, just not a defined member. The other enum getters below
  /// behave the same way.
  /// </summary>
  public SceneBlendFactor getSourceBlendFactor() {
    SceneBlendFactor ret = (SceneBlendFactor)OgreBindingsPINVOKE.Pass_getSourceBlendFactor(swigCPtr);
    return ret;
  }

  public SceneBlendFactor getDestBlendFactor() {
    SceneBlendFactor ret = (SceneBlendFactor)OgreBindingsPINVOKE.Pass_getDestBlendFactor(swigCPtr);
    return ret;
  }

  public bool isTransparent() {
    bool ret = OgreBindingsPINVOKE.Pass_isTransparent(swigCPtr);
    return ret;
  }

  public void setDepthCheckEnabled(bool enabled) {
    OgreBindingsPINVOKE.Pass_setDepthCheckEnabled(swigCPtr, enabled);
  }

  public bool getDepthCheckEnabled() {
    bool ret = OgreBindingsPINVOKE.Pass_getDepthCheckEnabled(swigCPtr);
    return ret;
  }

  public void setDepthWriteEnabled(bool enabled) {
    OgreBindingsPINVOKE.Pass_setDepthWriteEnabled(swigCPtr, enabled);
  }

  public bool getDepthWriteEnabled() {
    bool ret = OgreBindingsPINVOKE.Pass_getDepthWriteEnabled(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same int round trip as scene blending. CompareFunction is shared with the alpha reject setters
  /// further down.
  /// </summary>
  public void setDepthFunction(CompareFunction func) {
    OgreBindingsPINVOKE.Pass_setDepthFunction(swigCPtr, (int)func);
  }

  public CompareFunction getDepthFunction() {
    CompareFunction ret = (CompareFunction)OgreBindingsPINVOKE.Pass_getDepthFunction(swigCPtr);
    return ret;
  }

  public void setColourWriteEnabled(bool enabled) {
    OgreBindingsPINVOKE.Pass_setColourWriteEnabled(swigCPtr, enabled);
  }

  public bool getColourWriteEnabled() {
    bool ret = OgreBindingsPINVOKE.Pass_getColourWriteEnabled(swigCPtr);
    return ret;
  }

  public void setCullingMode(CullingMode mode) {
    OgreBindingsPINVOKE.Pass_setCullingMode(swigCPtr, (int)mode);
  }

  public CullingMode getCullingMode() {
    CullingMode ret = (CullingMode)OgreBindingsPINVOKE.Pass_getCullingMode(swigCPtr);
    return ret;
  }

  public void setManualCullingMode(ManualCullingMode mode) {
    OgreBindingsPINVOKE.Pass_setManualCullingMode(swigCPtr, (int)mode);
  }

  public ManualCullingMode getManualCullingMode() {
    ManualCullingMode ret = (ManualCullingMode)OgreBindingsPINVOKE.Pass_getManualCullingMode(swigCPtr);
    return ret;
  }

  public void setLightingEnabled(bool enabled) {
    OgreBindingsPINVOKE.Pass_setLightingEnabled(swigCPtr, enabled);
  }

  public bool getLightingEnabled() {
    bool ret = OgreBindingsPINVOKE.Pass_getLightingEnabled(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ushort limits the count to 0..65535 before the value reaches native code.
  /// </summary>
  public void setMaxSimultaneousLights(ushort maxLights) {
    OgreBindingsPINVOKE.Pass_setMaxSimultaneousLights(swigCPtr, maxLights);
  }

  public ushort getMaxSimultaneousLights() {
    ushort ret = OgreBindingsPINVOKE.Pass_getMaxSimultaneousLights(swigCPtr);
    return ret;
  }

  public void setShadingMode(ShadeOptions mode) {
    OgreBindingsPINVOKE.Pass_setShadingMode(swigCPtr, (int)mode);
  }

  public ShadeOptions getShadingMode() {
    ShadeOptions ret = (ShadeOptions)OgreBindingsPINVOKE.Pass_getShadingMode(swigCPtr);
    return ret;
  }

  public void setPolygonMode(PolygonMode mode) {
    OgreBindingsPINVOKE.Pass_setPolygonMode(swigCPtr, (int)mode);
  }

  public PolygonMode getPolygonMode() {
    PolygonMode ret = (PolygonMode)OgreBindingsPINVOKE.Pass_getPolygonMode(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Six setFog overloads call six distinct native entry points, each shorter form leaving the
  /// omitted trailing values to the entry point it calls. Only the four overloads that convert a
  /// Color check SWIGPendingException.
  /// </summary>
  public void setFog(bool overrideScene, FogMode mode, System.Drawing.Color colour, float expDensity, float linearStart, float linearEnd) {
    OgreBindingsPINVOKE.Pass_setFog__SWIG_0(swigCPtr, overrideScene, (int)mode, ColourValue.getCPtr(Converter.ToColourValue(colour)), expDensity, linearStart, linearEnd);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFog(bool overrideScene, FogMode mode, System.Drawing.Color colour, float expDensity, float linearStart) {
    OgreBindingsPINVOKE.Pass_setFog__SWIG_1(swigCPtr, overrideScene, (int)mode, ColourValue.getCPtr(Converter.ToColourValue(colour)), expDensity, linearStart);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFog(bool overrideScene, FogMode mode, System.Drawing.Color colour, float expDensity) {
    OgreBindingsPINVOKE.Pass_setFog__SWIG_2(swigCPtr, overrideScene, (int)mode, ColourValue.getCPtr(Converter.ToColourValue(colour)), expDensity);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFog(bool overrideScene, FogMode mode, System.Drawing.Color colour) {
    OgreBindingsPINVOKE.Pass_setFog__SWIG_3(swigCPtr, overrideScene, (int)mode, ColourValue.getCPtr(Converter.ToColourValue(colour)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFog(bool overrideScene, FogMode mode) {
    OgreBindingsPINVOKE.Pass_setFog__SWIG_4(swigCPtr, overrideScene, (int)mode);
  }

  public void setFog(bool overrideScene) {
    OgreBindingsPINVOKE.Pass_setFog__SWIG_5(swigCPtr, overrideScene);
  }

  public bool getFogOverride() {
    bool ret = OgreBindingsPINVOKE.Pass_getFogOverride(swigCPtr);
    return ret;
  }

  public FogMode getFogMode() {
    FogMode ret = (FogMode)OgreBindingsPINVOKE.Pass_getFogMode(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Borrowed ColourValue, converted like getAmbient. Its native colour is not deleted when the
  /// wrapper goes away.
  /// </summary>
  public System.Drawing.Color getFogColour() {
    return Converter.ToColor(new ColourValue(OgreBindingsPINVOKE.Pass_getFogColour(swigCPtr), false));
  }

  public float getFogStart() {
    float ret = OgreBindingsPINVOKE.Pass_getFogStart(swigCPtr);
    return ret;
  }

  public float getFogEnd() {
    float ret = OgreBindingsPINVOKE.Pass_getFogEnd(swigCPtr);
    return ret;
  }

  public float getFogDensity() {
    float ret = OgreBindingsPINVOKE.Pass_getFogDensity(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The bias is a ushort, so a negative bias cannot be expressed through this wrapper.
  /// </summary>
  public void setDepthBias(ushort bias) {
    OgreBindingsPINVOKE.Pass_setDepthBias(swigCPtr, bias);
  }

  public ushort getDepthBias() {
    ushort ret = OgreBindingsPINVOKE.Pass_getDepthBias(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Sets both values in one call, which the two setters below do separately. value is a byte, so
  /// it ranges from 0 to 255.
  /// </summary>
  public void setAlphaRejectSettings(CompareFunction func, byte value) {
    OgreBindingsPINVOKE.Pass_setAlphaRejectSettings(swigCPtr, (int)func, value);
  }

  public void setAlphaRejectFunction(CompareFunction func) {
    OgreBindingsPINVOKE.Pass_setAlphaRejectFunction(swigCPtr, (int)func);
  }

  public void setAlphaRejectValue(byte val) {
    OgreBindingsPINVOKE.Pass_setAlphaRejectValue(swigCPtr, val);
  }

  public CompareFunction getAlphaRejectFunction() {
    CompareFunction ret = (CompareFunction)OgreBindingsPINVOKE.Pass_getAlphaRejectFunction(swigCPtr);
    return ret;
  }

  public byte getAlphaRejectValue() {
    byte ret = OgreBindingsPINVOKE.Pass_getAlphaRejectValue(swigCPtr);
    return ret;
  }

  /// <summary>
  /// lightType is cast to int for native code. The shorter overloads omit it, or omit it together
  /// with onlyForOneLightType, and leave them to their own entry points.
  /// </summary>
  public void setIteratePerLight(bool enabled, bool onlyForOneLightType, Light.LightTypes lightType) {
    OgreBindingsPINVOKE.Pass_setIteratePerLight__SWIG_0(swigCPtr, enabled, onlyForOneLightType, (int)lightType);
  }

  public void setIteratePerLight(bool enabled, bool onlyForOneLightType) {
    OgreBindingsPINVOKE.Pass_setIteratePerLight__SWIG_1(swigCPtr, enabled, onlyForOneLightType);
  }

  public void setIteratePerLight(bool enabled) {
    OgreBindingsPINVOKE.Pass_setIteratePerLight__SWIG_2(swigCPtr, enabled);
  }

  public bool getIteratePerLight() {
    bool ret = OgreBindingsPINVOKE.Pass_getIteratePerLight(swigCPtr);
    return ret;
  }

  public bool getRunOnlyForOneLightType() {
    bool ret = OgreBindingsPINVOKE.Pass_getRunOnlyForOneLightType(swigCPtr);
    return ret;
  }

  public Light.LightTypes getOnlyLightType() {
    Light.LightTypes ret = (Light.LightTypes)OgreBindingsPINVOKE.Pass_getOnlyLightType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a borrowed Technique, or null for a zero pointer. A new wrapper object is created on
  /// every call.
  /// </summary>
  public Technique getParent() {
    IntPtr cPtr = OgreBindingsPINVOKE.Pass_getParent(swigCPtr);
    Technique ret = (cPtr == IntPtr.Zero) ? null : new Technique(cPtr, false);
    return ret;
  }

  public string getResourceGroup() {
    string ret = OgreBindingsPINVOKE.Pass_getResourceGroup(swigCPtr);
    return ret;
  }

  /// <summary>
  /// resetParams is forwarded. The one-argument overload below omits it and calls a separate entry
  /// point.
  /// </summary>
  public void setVertexProgram(string name, bool resetParams) {
    OgreBindingsPINVOKE.Pass_setVertexProgram__SWIG_0(swigCPtr, name, resetParams);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVertexProgram(string name) {
    OgreBindingsPINVOKE.Pass_setVertexProgram__SWIG_1(swigCPtr, name);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getVertexProgramName() {
    string ret = OgreBindingsPINVOKE.Pass_getVertexProgramName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Wrapped with ownership true, so disposing the result frees the native object it wraps. The
  /// matching GpuProgramPtr getters use ownership false.
  /// </summary>
  public GpuProgramParametersSharedPtr getVertexProgramParameters() {
    GpuProgramParametersSharedPtr ret = new GpuProgramParametersSharedPtr(OgreBindingsPINVOKE.Pass_getVertexProgramParameters(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Borrowed and never null: a wrapper is built even for a zero pointer, unlike the
  /// TextureUnitState getters that return null.
  /// </summary>
  public GpuProgramPtr getVertexProgram() {
    GpuProgramPtr ret = new GpuProgramPtr(OgreBindingsPINVOKE.Pass_getVertexProgram(swigCPtr), false);
    return ret;
  }

  public void setShadowCasterVertexProgram(string name) {
    OgreBindingsPINVOKE.Pass_setShadowCasterVertexProgram(swigCPtr, name);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getShadowCasterVertexProgramName() {
    string ret = OgreBindingsPINVOKE.Pass_getShadowCasterVertexProgramName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as the vertex program pair: parameters are owned and the
  /// program is borrowed. The shadow receiver and fragment getters below follow the same split.
  /// </summary>
  public GpuProgramParametersSharedPtr getShadowCasterVertexProgramParameters() {
    GpuProgramParametersSharedPtr ret = new GpuProgramParametersSharedPtr(OgreBindingsPINVOKE.Pass_getShadowCasterVertexProgramParameters(swigCPtr), true);
    return ret;
  }

  public GpuProgramPtr getShadowCasterVertexProgram() {
    GpuProgramPtr ret = new GpuProgramPtr(OgreBindingsPINVOKE.Pass_getShadowCasterVertexProgram(swigCPtr), false);
    return ret;
  }

  public void setShadowReceiverVertexProgram(string name) {
    OgreBindingsPINVOKE.Pass_setShadowReceiverVertexProgram(swigCPtr, name);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setShadowReceiverFragmentProgram(string name) {
    OgreBindingsPINVOKE.Pass_setShadowReceiverFragmentProgram(swigCPtr, name);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getShadowReceiverVertexProgramName() {
    string ret = OgreBindingsPINVOKE.Pass_getShadowReceiverVertexProgramName(swigCPtr);
    return ret;
  }

  public GpuProgramParametersSharedPtr getShadowReceiverVertexProgramParameters() {
    GpuProgramParametersSharedPtr ret = new GpuProgramParametersSharedPtr(OgreBindingsPINVOKE.Pass_getShadowReceiverVertexProgramParameters(swigCPtr), true);
    return ret;
  }

  public GpuProgramPtr getShadowReceiverVertexProgram() {
    GpuProgramPtr ret = new GpuProgramPtr(OgreBindingsPINVOKE.Pass_getShadowReceiverVertexProgram(swigCPtr), false);
    return ret;
  }

  public string getShadowReceiverFragmentProgramName() {
    string ret = OgreBindingsPINVOKE.Pass_getShadowReceiverFragmentProgramName(swigCPtr);
    return ret;
  }

  public GpuProgramParametersSharedPtr getShadowReceiverFragmentProgramParameters() {
    GpuProgramParametersSharedPtr ret = new GpuProgramParametersSharedPtr(OgreBindingsPINVOKE.Pass_getShadowReceiverFragmentProgramParameters(swigCPtr), true);
    return ret;
  }

  public GpuProgramPtr getShadowReceiverFragmentProgram() {
    GpuProgramPtr ret = new GpuProgramPtr(OgreBindingsPINVOKE.Pass_getShadowReceiverFragmentProgram(swigCPtr), false);
    return ret;
  }

  public void setFragmentProgram(string name, bool resetParams) {
    OgreBindingsPINVOKE.Pass_setFragmentProgram__SWIG_0(swigCPtr, name, resetParams);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setFragmentProgram(string name) {
    OgreBindingsPINVOKE.Pass_setFragmentProgram__SWIG_1(swigCPtr, name);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getFragmentProgramName() {
    string ret = OgreBindingsPINVOKE.Pass_getFragmentProgramName(swigCPtr);
    return ret;
  }

  public GpuProgramParametersSharedPtr getFragmentProgramParameters() {
    GpuProgramParametersSharedPtr ret = new GpuProgramParametersSharedPtr(OgreBindingsPINVOKE.Pass_getFragmentProgramParameters(swigCPtr), true);
    return ret;
  }

  public GpuProgramPtr getFragmentProgram() {
    GpuProgramPtr ret = new GpuProgramPtr(OgreBindingsPINVOKE.Pass_getFragmentProgram(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Returns a borrowed Pass or null. Because ownership is false, disposing the result leaves that
  /// native pass alive.
  /// </summary>
  public Pass _split(ushort numUnits) {
    IntPtr cPtr = OgreBindingsPINVOKE.Pass__split(swigCPtr, numUnits);
    Pass ret = (cPtr == IntPtr.Zero) ? null : new Pass(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Changes the value getIndex reports and does not move the pass anywhere on the managed side.
  /// </summary>
  public void _notifyIndex(ushort index) {
    OgreBindingsPINVOKE.Pass__notifyIndex(swigCPtr, index);
  }

  public void _load() {
    OgreBindingsPINVOKE.Pass__load(swigCPtr);
  }

  public void _unload() {
    OgreBindingsPINVOKE.Pass__unload(swigCPtr);
  }

  public bool isLoaded() {
    bool ret = OgreBindingsPINVOKE.Pass_isLoaded(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A uint read straight from native code; _dirtyHash and _recalculateHash below act on the native
  /// side only.
  /// </summary>
  public uint getHash() {
    uint ret = OgreBindingsPINVOKE.Pass_getHash(swigCPtr);
    return ret;
  }

  public void _dirtyHash() {
    OgreBindingsPINVOKE.Pass__dirtyHash(swigCPtr);
  }

  public void _recalculateHash() {
    OgreBindingsPINVOKE.Pass__recalculateHash(swigCPtr);
  }

  public void _notifyNeedsRecompile() {
    OgreBindingsPINVOKE.Pass__notifyNeedsRecompile(swigCPtr);
  }

  /// <summary>
  /// source is passed by its native pointer, and a native error is rethrown after the call. The
  /// lights-only variant below follows the same pattern.
  /// </summary>
  public void _updateAutoParamsNoLights(AutoParamDataSource source) {
    OgreBindingsPINVOKE.Pass__updateAutoParamsNoLights(swigCPtr, AutoParamDataSource.getCPtr(source));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void _updateAutoParamsLightsOnly(AutoParamDataSource source) {
    OgreBindingsPINVOKE.Pass__updateAutoParamsLightsOnly(swigCPtr, AutoParamDataSource.getCPtr(source));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is sent as int, and the anisotropy value as an unsigned count.
  /// </summary>
  public void setTextureFiltering(TextureFilterOptions filterType) {
    OgreBindingsPINVOKE.Pass_setTextureFiltering(swigCPtr, (int)filterType);
  }

  public void setTextureAnisotropy(uint maxAniso) {
    OgreBindingsPINVOKE.Pass_setTextureAnisotropy(swigCPtr, maxAniso);
  }

  /// <summary>
  /// Static calls need no instance pointer. The PassSet wrapper is borrowed, so disposing it leaves
  /// the native set intact.
  /// </summary>
  public static PassSet getDirtyHashList() {
    PassSet ret = new PassSet(OgreBindingsPINVOKE.Pass_getDirtyHashList(), false);
    return ret;
  }

  public static PassSet getPassGraveyard() {
    PassSet ret = new PassSet(OgreBindingsPINVOKE.Pass_getPassGraveyard(), false);
    return ret;
  }

  /// <summary>
  /// Static and with no arguments, so it acts on native state shared by all passes rather than on
  /// this instance.
  /// </summary>
  public static void clearDirtyHashList() {
    OgreBindingsPINVOKE.Pass_clearDirtyHashList();
  }

  public static void processPendingPassUpdates() {
    OgreBindingsPINVOKE.Pass_processPendingPassUpdates();
  }

  /// <summary>
  /// Leaves swigCMemOwn as it is, so an owning wrapper's Dispose still reaches delete_Pass
  /// afterwards.
  /// </summary>
  public void queueForDeletion() {
    OgreBindingsPINVOKE.Pass_queueForDeletion(swigCPtr);
  }

  public bool isAmbientOnly() {
    bool ret = OgreBindingsPINVOKE.Pass_isAmbientOnly(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Stored as uint; getPassIterationCount reads back the native value.
  /// </summary>
  public void setPassIterationCount(uint count) {
    OgreBindingsPINVOKE.Pass_setPassIterationCount(swigCPtr, count);
  }

  public uint getPassIterationCount() {
    uint ret = OgreBindingsPINVOKE.Pass_getPassIterationCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// aliasList goes across as its wrapper's native pointer, and apply is forwarded. The bool result
  /// is returned only after the pending-exception check.
  /// </summary>
  public bool applyTextureAliases(NameValuePairList aliasList, bool apply) {
    bool ret = OgreBindingsPINVOKE.Pass_applyTextureAliases__SWIG_0(swigCPtr, NameValuePairList.getCPtr(aliasList), apply);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool applyTextureAliases(NameValuePairList aliasList) {
    bool ret = OgreBindingsPINVOKE.Pass_applyTextureAliases__SWIG_1(swigCPtr, NameValuePairList.getCPtr(aliasList));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// vparams is passed by its wrapper's native pointer, and that wrapper keeps its own ownership
  /// flag. The four setters below repeat this for the shadow and fragment program slots.
  /// </summary>
  public void SetVertexProgramParameters(GpuProgramParametersSharedPtr vparams) {
    OgreBindingsPINVOKE.Pass_SetVertexProgramParameters(swigCPtr, GpuProgramParametersSharedPtr.getCPtr(vparams));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetShadowCasterVertexProgramParameters(GpuProgramParametersSharedPtr vparams) {
    OgreBindingsPINVOKE.Pass_SetShadowCasterVertexProgramParameters(swigCPtr, GpuProgramParametersSharedPtr.getCPtr(vparams));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetShadowReceiverVertexProgramParameters(GpuProgramParametersSharedPtr vparams) {
    OgreBindingsPINVOKE.Pass_SetShadowReceiverVertexProgramParameters(swigCPtr, GpuProgramParametersSharedPtr.getCPtr(vparams));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetShadowReceiverFragmentProgramParameters(GpuProgramParametersSharedPtr vparams) {
    OgreBindingsPINVOKE.Pass_SetShadowReceiverFragmentProgramParameters(swigCPtr, GpuProgramParametersSharedPtr.getCPtr(vparams));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFragmentProgramParameters(GpuProgramParametersSharedPtr vparams) {
    OgreBindingsPINVOKE.Pass_SetFragmentProgramParameters(swigCPtr, GpuProgramParametersSharedPtr.getCPtr(vparams));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

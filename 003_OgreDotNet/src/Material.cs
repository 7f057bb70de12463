/*
 * Wraps a native material as a Resource subclass and exposes its techniques, LOD settings and
 * render state. The constructor gives the base class an upcast of the same pointer and keeps the
 * raw material pointer for its own calls. Dispose deletes through the material entry point before
 * running the base Dispose. Color arguments are converted to ColourValue on the way in, and enums
 * cross as ints. Calls that can raise native errors rethrow them through SWIGPendingException
 * right after returning, and most properties are setter-only shortcuts to the matching Set
 * methods.
 */
namespace OgreDotNet {

using System;
using System.Runtime.InteropServices;
using System.Drawing;

public class Material : Resource {
  /// <summary>
  /// This handle is separate from the base class's handle. It keeps the material-typed pointer,
  /// while the base holds the pointer that MaterialUpcast returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first and stores the ownership flag, which Material then reads and
  /// clears as the inherited swigCMemOwn.
  /// </summary>
  public Material(IntPtr cPtr, bool cMemoryOwn) : base(OgreBindingsPINVOKE.MaterialUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Material obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void RemoveOwnership(Material obj) {
    if (obj != null) {
      // This clears the flag shared with the base class, so this wrapper's Dispose skips the
      // material delete.
      obj.swigCMemOwn = false;
    }
  }

  ~Material() {
    Dispose();
  }

  public override void Dispose() {
    // Ownership is dropped before delete_Material and the handle is zeroed afterwards, so a later
    // Dispose or the finalizer finds nothing to free. base.Dispose runs last and sees the flag
    // already false.
    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_Material(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// ReceiveShadows and TransparencyCastsShadows are the only read-write properties, and each pairs
  /// a Set call with a Get call.
  /// </summary>
  public bool ReceiveShadows { set {
      SetReceiveShadows(value);
    } 
    get {
      return GetReceiveShadows();
    } 
  }

  public bool TransparencyCastsShadows { set {
      SetTransparencyCastsShadows(value);
    } 
    get {
      return GetTransparencyCastsShadows();
    } 
  }

  /// <summary>
  /// Both count properties widen the native ushort result to int.
  /// </summary>
  public int NumTechniques { get {
      return GetNumTechniques();
    } 
  }

  public int NumSupportedTechniques { get {
      return GetNumSupportedTechniques();
    } 
  }

  /// <summary>
  /// Setting Ambient uses the Color overload, which goes through Converter.ToColourValue. This
  /// colour property and the ones after it have no getter.
  /// </summary>
  public Color Ambient { set {
      SetAmbient(value);
    } 
  }

  public Color Diffuse { set {
      SetDiffuse(value);
    } 
  }

  public Color Specular { set {
      SetSpecular(value);
    } 
  }

  public float Shininess { set {
      SetShininess(value);
    } 
  }

  public Color SelfIllumination { set {
      SetSelfIllumination(value);
    } 
  }

  public bool DepthCheckEnabled { set {
      SetDepthCheckEnabled(value);
    } 
  }

  public bool DepthWriteEnabled { set {
      SetDepthWriteEnabled(value);
    } 
  }

  public CompareFunction DepthFunction { set {
      SetDepthFunction(value);
    } 
  }

  public bool ColourWriteEnabled { set {
      SetColourWriteEnabled(value);
    } 
  }

  public CullingMode CullingMode { set {
      SetCullingMode(value);
    } 
  }

  public ManualCullingMode ManualCullingMode { set {
      SetManualCullingMode(value);
    } 
  }

  public bool LightingEnabled { set {
      SetLightingEnabled(value);
    } 
  }

  public ShadeOptions ShadingMode { set {
      SetShadingMode(value);
    } 
  }

  public ushort DepthBias { set {
      SetDepthBias(value);
    } 
  }

  public TextureFilterOptions TextureFiltering { set {
      SetTextureFiltering(value);
    } 
  }

  public int TextureAnisotropy { set {
      SetTextureAnisotropy(value);
    } 
  }

  public SceneBlendType SceneBlending { set {
      SetSceneBlending(value);
    } 
  }

  /// <summary>
  /// LodLevels is setter-only and forwards to SetLodLevels, which can throw a pending native
  /// exception.
  /// </summary>
  public VecFloats LodLevels { set {
      SetLodLevels(value);
    } 
  }

  /// <summary>
  /// Each constructor overload maps to its own native entry point and always owns the new material.
  /// A null loader or creator is passed as a zero handle. If the native side flags an error, the
  /// exception is thrown after this wrapper already exists, which leaves cleanup to the finalizer.
  /// </summary>
  public Material(ResourceManager creator, string name, uint handle, string group, bool isManual, ManualResourceLoader loader) : this(OgreBindingsPINVOKE.new_Material__SWIG_0(ResourceManager.getCPtr(creator), name, handle, group, isManual, ManualResourceLoader.getCPtr(loader)), true) {
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Material(ResourceManager creator, string name, uint handle, string group, bool isManual) : this(OgreBindingsPINVOKE.new_Material__SWIG_1(ResourceManager.getCPtr(creator), name, handle, group, isManual), true) {
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Material(ResourceManager creator, string name, uint handle, string group) : this(OgreBindingsPINVOKE.new_Material__SWIG_2(ResourceManager.getCPtr(creator), name, handle, group), true) {
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTransparent() {
    bool ret = OgreBindingsPINVOKE.Material_IsTransparent(swigCPtr);
    return ret;
  }

  public void SetReceiveShadows(bool enabled) {
    OgreBindingsPINVOKE.Material_SetReceiveShadows(swigCPtr, enabled);
  }

  public bool GetReceiveShadows() {
    bool ret = OgreBindingsPINVOKE.Material_GetReceiveShadows(swigCPtr);
    return ret;
  }

  public void SetTransparencyCastsShadows(bool enabled) {
    OgreBindingsPINVOKE.Material_SetTransparencyCastsShadows(swigCPtr, enabled);
  }

  public bool GetTransparencyCastsShadows() {
    bool ret = OgreBindingsPINVOKE.Material_GetTransparencyCastsShadows(swigCPtr);
    return ret;
  }

  public Technique CreateTechnique() {
    IntPtr cPtr = OgreBindingsPINVOKE.Material_CreateTechnique(swigCPtr);
    // Techniques come back as non-owning wrappers, so disposing one never deletes the technique. A
    // zero pointer becomes null.
    Technique ret = (cPtr == IntPtr.Zero) ? null : new Technique(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The index goes straight to native code, with no managed range check against GetNumTechniques.
  /// </summary>
  public Technique GetTechnique(ushort index) {
    IntPtr cPtr = OgreBindingsPINVOKE.Material_GetTechnique__SWIG_0(swigCPtr, index);
    Technique ret = (cPtr == IntPtr.Zero) ? null : new Technique(cPtr, false);
    return ret;
  }

  public Technique GetTechnique(string name) {
    IntPtr cPtr = OgreBindingsPINVOKE.Material_GetTechnique__SWIG_1(swigCPtr, name);
    // The wrapper is built before the exception check, so when an error is pending it is simply
    // dropped. Because it does not own the technique, dropping it frees nothing.
    Technique ret = (cPtr == IntPtr.Zero) ? null : new Technique(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetNumTechniques() {
    ushort ret = OgreBindingsPINVOKE.Material_GetNumTechniques(swigCPtr);
    return ret;
  }

  /// <summary>
  /// As in GetTechnique, the index reaches native code with no managed check.
  /// </summary>
  public void RemoveTechnique(ushort index) {
    OgreBindingsPINVOKE.Material_RemoveTechnique(swigCPtr, index);
  }

  public void RemoveAllTechniques() {
    OgreBindingsPINVOKE.Material_RemoveAllTechniques(swigCPtr);
  }

  public TechniqueIteratorWrap GetTechniqueIterator() {
    // Unlike the technique wrappers, this iterator wrapper owns what the native call returns, so
    // the caller should Dispose it to release the iterator.
    TechniqueIteratorWrap ret = new TechniqueIteratorWrap(OgreBindingsPINVOKE.Material_GetTechniqueIterator(swigCPtr), true);
    return ret;
  }

  public TechniqueIteratorWrap GetSupportedTechniqueIterator() {
    TechniqueIteratorWrap ret = new TechniqueIteratorWrap(OgreBindingsPINVOKE.Material_GetSupportedTechniqueIterator(swigCPtr), true);
    return ret;
  }

  public Technique GetSupportedTechnique(ushort index) {
    IntPtr cPtr = OgreBindingsPINVOKE.Material_GetSupportedTechnique(swigCPtr, index);
    // This wrapper does not own the technique either, and a zero pointer gives null.
    Technique ret = (cPtr == IntPtr.Zero) ? null : new Technique(cPtr, false);
    return ret;
  }

  public ushort GetNumSupportedTechniques() {
    ushort ret = OgreBindingsPINVOKE.Material_GetNumSupportedTechniques(swigCPtr);
    return ret;
  }

  /// <summary>
  /// LOD level counts can be asked for by scheme index or by scheme name, and each form uses its
  /// own native call.
  /// </summary>
  public ushort GetNumLodLevels(ushort schemeIndex) {
    ushort ret = OgreBindingsPINVOKE.Material_GetNumLodLevels__SWIG_0(swigCPtr, schemeIndex);
    return ret;
  }

  public ushort GetNumLodLevels(string schemeName) {
    ushort ret = OgreBindingsPINVOKE.Material_GetNumLodLevels__SWIG_1(swigCPtr, schemeName);
    return ret;
  }

  public Technique GetBestTechnique(ushort lodIndex) {
    IntPtr cPtr = OgreBindingsPINVOKE.Material_GetBestTechnique__SWIG_0(swigCPtr, lodIndex);
    Technique ret = (cPtr == IntPtr.Zero) ? null : new Technique(cPtr, false);
    return ret;
  }

  public Technique GetBestTechnique() {
    IntPtr cPtr = OgreBindingsPINVOKE.Material_GetBestTechnique__SWIG_1(swigCPtr);
    Technique ret = (cPtr == IntPtr.Zero) ? null : new Technique(cPtr, false);
    return ret;
  }

  public MaterialPtr Clone(string newName, bool changeGroup, string newGroup) {
    // The clone wrapper owns the returned native MaterialPtr object. It exists before the
    // pending-exception check, so on error it is left for the finalizer.
    MaterialPtr ret = new MaterialPtr(OgreBindingsPINVOKE.Material_Clone__SWIG_0(swigCPtr, newName, changeGroup, newGroup), true);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MaterialPtr Clone(string newName, bool changeGroup) {
    MaterialPtr ret = new MaterialPtr(OgreBindingsPINVOKE.Material_Clone__SWIG_1(swigCPtr, newName, changeGroup), true);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MaterialPtr Clone(string newName) {
    MaterialPtr ret = new MaterialPtr(OgreBindingsPINVOKE.Material_Clone__SWIG_2(swigCPtr, newName), true);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void CopyDetailsTo(MaterialPtr mat) {
    // A null mat is passed as a zero handle by getCPtr, and any error reported while copying is
    // rethrown here.
    OgreBindingsPINVOKE.Material_CopyDetailsTo(swigCPtr, MaterialPtr.getCPtr(mat));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Compile(bool autoManageTextureUnits) {
    // The parameterless Compile calls a separate native overload instead of passing a default
    // value from here.
    OgreBindingsPINVOKE.Material_Compile__SWIG_0(swigCPtr, autoManageTextureUnits);
  }

  public void Compile() {
    OgreBindingsPINVOKE.Material_Compile__SWIG_1(swigCPtr);
  }

  public void setPointSize(float ps) {
    OgreBindingsPINVOKE.Material_setPointSize(swigCPtr, ps);
  }

  /// <summary>
  /// This float form takes only red, green and blue, while SetDiffuse and SetSpecular also take
  /// alpha. The float forms skip the pending-exception check that the Color forms run.
  /// </summary>
  public void SetAmbient(float red, float green, float blue) {
    OgreBindingsPINVOKE.Material_SetAmbient__SWIG_0(swigCPtr, red, green, blue);
  }

  public void SetAmbient(Color ambient) {
    // The Color goes through Converter.ToColourValue, and only the resulting ColourValue's handle
    // crosses to native code.
    OgreBindingsPINVOKE.Material_SetAmbient__SWIG_1(swigCPtr, ColourValue.getCPtr(Converter.ToColourValue(ambient)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDiffuse(float red, float green, float blue, float alpha) {
    OgreBindingsPINVOKE.Material_SetDiffuse__SWIG_0(swigCPtr, red, green, blue, alpha);
  }

  public void SetDiffuse(Color diffuse) {
    OgreBindingsPINVOKE.Material_SetDiffuse__SWIG_1(swigCPtr, ColourValue.getCPtr(Converter.ToColourValue(diffuse)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSpecular(float red, float green, float blue, float alpha) {
    OgreBindingsPINVOKE.Material_SetSpecular__SWIG_0(swigCPtr, red, green, blue, alpha);
  }

  public void SetSpecular(Color specular) {
    OgreBindingsPINVOKE.Material_SetSpecular__SWIG_1(swigCPtr, ColourValue.getCPtr(Converter.ToColourValue(specular)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetShininess(float val) {
    OgreBindingsPINVOKE.Material_SetShininess(swigCPtr, val);
  }

  public void SetSelfIllumination(float red, float green, float blue) {
    OgreBindingsPINVOKE.Material_SetSelfIllumination__SWIG_0(swigCPtr, red, green, blue);
  }

  public void SetSelfIllumination(Color selfIllum) {
    OgreBindingsPINVOKE.Material_SetSelfIllumination__SWIG_1(swigCPtr, ColourValue.getCPtr(Converter.ToColourValue(selfIllum)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDepthCheckEnabled(bool enabled) {
    OgreBindingsPINVOKE.Material_SetDepthCheckEnabled(swigCPtr, enabled);
  }

  public void SetDepthWriteEnabled(bool enabled) {
    OgreBindingsPINVOKE.Material_SetDepthWriteEnabled(swigCPtr, enabled);
  }

  public void SetDepthFunction(CompareFunction func) {
    // The enum argument is cast to its int value for the native call. The culling, shading,
    // filtering and blending setters below do the same.
    OgreBindingsPINVOKE.Material_SetDepthFunction(swigCPtr, (int)func);
  }

  public void SetColourWriteEnabled(bool enabled) {
    OgreBindingsPINVOKE.Material_SetColourWriteEnabled(swigCPtr, enabled);
  }

  public void SetCullingMode(CullingMode mode) {
    OgreBindingsPINVOKE.Material_SetCullingMode(swigCPtr, (int)mode);
  }

  public void SetManualCullingMode(ManualCullingMode mode) {
    OgreBindingsPINVOKE.Material_SetManualCullingMode(swigCPtr, (int)mode);
  }

  public void SetLightingEnabled(bool enabled) {
    OgreBindingsPINVOKE.Material_SetLightingEnabled(swigCPtr, enabled);
  }

  public void SetShadingMode(ShadeOptions mode) {
    OgreBindingsPINVOKE.Material_SetShadingMode(swigCPtr, (int)mode);
  }

  /// <summary>
  /// The SetFog overloads drop trailing arguments one at a time, and each has its own native entry
  /// point. Only the four that take a colour check for a pending exception afterwards.
  /// </summary>
  public void SetFog(bool overrideScene, FogMode mode, Color colour, float expDensity, float linearStart, float linearEnd) {
    OgreBindingsPINVOKE.Material_SetFog__SWIG_0(swigCPtr, overrideScene, (int)mode, ColourValue.getCPtr(Converter.ToColourValue(colour)), expDensity, linearStart, linearEnd);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFog(bool overrideScene, FogMode mode, Color colour, float expDensity, float linearStart) {
    OgreBindingsPINVOKE.Material_SetFog__SWIG_1(swigCPtr, overrideScene, (int)mode, ColourValue.getCPtr(Converter.ToColourValue(colour)), expDensity, linearStart);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFog(bool overrideScene, FogMode mode, Color colour, float expDensity) {
    OgreBindingsPINVOKE.Material_SetFog__SWIG_2(swigCPtr, overrideScene, (int)mode, ColourValue.getCPtr(Converter.ToColourValue(colour)), expDensity);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFog(bool overrideScene, FogMode mode, Color colour) {
    OgreBindingsPINVOKE.Material_SetFog__SWIG_3(swigCPtr, overrideScene, (int)mode, ColourValue.getCPtr(Converter.ToColourValue(colour)));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This form and the one below pass no colour and return without any exception check.
  /// </summary>
  public void SetFog(bool overrideScene, FogMode mode) {
    OgreBindingsPINVOKE.Material_SetFog__SWIG_4(swigCPtr, overrideScene, (int)mode);
  }

  public void SetFog(bool overrideScene) {
    OgreBindingsPINVOKE.Material_SetFog__SWIG_5(swigCPtr, overrideScene);
  }

  public void SetDepthBias(ushort bias) {
    OgreBindingsPINVOKE.Material_SetDepthBias(swigCPtr, bias);
  }

  public void SetTextureFiltering(TextureFilterOptions filterType) {
    OgreBindingsPINVOKE.Material_SetTextureFiltering(swigCPtr, (int)filterType);
  }

  public void SetTextureAnisotropy(int maxAniso) {
    OgreBindingsPINVOKE.Material_SetTextureAnisotropy(swigCPtr, maxAniso);
  }

  public void SetSceneBlending(SceneBlendType sbt) {
    // Blending can be set either as a preset blend type or as an explicit source and destination
    // factor pair, each sent as ints.
    OgreBindingsPINVOKE.Material_SetSceneBlending__SWIG_0(swigCPtr, (int)sbt);
  }

  public void SetSceneBlending(SceneBlendFactor sourceFactor, SceneBlendFactor destFactor) {
    OgreBindingsPINVOKE.Material_SetSceneBlending__SWIG_1(swigCPtr, (int)sourceFactor, (int)destFactor);
  }

  public void _notifyNeedsRecompile() {
    OgreBindingsPINVOKE.Material__notifyNeedsRecompile(swigCPtr);
  }

  public void SetLodLevels(VecFloats lodDistances) {
    // A null list is passed as a zero handle through getCPtr, and errors reported while applying
    // the distances are rethrown here.
    OgreBindingsPINVOKE.Material_SetLodLevels(swigCPtr, VecFloats.getCPtr(lodDistances));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public LodDistanceIteratorWrap GetLodDistanceIterator() {
    // This iterator wrapper owns the returned native object, like the one from
    // GetTechniqueIterator.
    LodDistanceIteratorWrap ret = new LodDistanceIteratorWrap(OgreBindingsPINVOKE.Material_GetLodDistanceIterator(swigCPtr), true);
    return ret;
  }

  public ushort GetLodIndex(float d) {
    ushort ret = OgreBindingsPINVOKE.Material_GetLodIndex(swigCPtr, d);
    return ret;
  }

  public ushort GetLodIndexSquaredDepth(float squaredDepth) {
    ushort ret = OgreBindingsPINVOKE.Material_GetLodIndexSquaredDepth(swigCPtr, squaredDepth);
    return ret;
  }

  public bool applyTextureAliases(NameValuePairList aliasList, bool apply) {
    // The result is returned only when no native error is pending; otherwise the exception
    // replaces it. The one-argument overload behaves the same way.
    bool ret = OgreBindingsPINVOKE.Material_applyTextureAliases__SWIG_0(swigCPtr, NameValuePairList.getCPtr(aliasList), apply);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool applyTextureAliases(NameValuePairList aliasList) {
    bool ret = OgreBindingsPINVOKE.Material_applyTextureAliases__SWIG_1(swigCPtr, NameValuePairList.getCPtr(aliasList));
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getCompilationRequired() {
    // The native flag is returned directly, with no pending-exception check.
    bool ret = OgreBindingsPINVOKE.Material_getCompilationRequired(swigCPtr);
    return ret;
  }

}

}

/*
 * Wraps the native overlay manager, which parses overlay scripts and creates, finds and destroys
 * overlays and overlay elements by name. Instance and getSingleton wrap the native singleton
 * without ownership, so disposing those wrappers never deletes it; only the public parameterless
 * constructor creates and owns a native manager. Each member forwards to OgreBindingsPINVOKE with
 * the manager's handle and wraps any returned pointer in a new non-owning object, null for zero.
 * Before returning, it rethrows any exception the native call left pending. The typed helpers
 * create a generic element by type name and rewrap its handle as the matching element class.
 */
namespace OgreDotNet {
    
using System;
using System.Runtime.InteropServices;

public class OverlayManager : ScriptLoader {
  /// <summary>
  /// The manager's own native pointer; the ScriptLoader base receives the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public OverlayManager(IntPtr cPtr, bool cMemoryOwn) : base(OgreBindingsPINVOKE.OverlayManagerUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OverlayManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void RemoveOwnership(OverlayManager obj) {
    if (obj != null)
    {
        obj.swigCMemOwn = false;
    }
  }

  ~OverlayManager() {
    Dispose();
  }

  public override void Dispose() {
    // Only a manager made with the parameterless constructor, or wrapped with cMemoryOwn true,
    // reaches the native delete.
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_OverlayManager(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Same as getSingleton. Each read creates a fresh non-owning wrapper, so comparing two reads by
  /// reference gives false.
  /// </summary>
  public static OverlayManager Instance { 
    get {
      OverlayManager ret = new OverlayManager(OgreBindingsPINVOKE.OverlayManager_getSingleton(), false);
      return ret;
    } 
  }

  public TextAreaOverlayElement CreateTextAreaElement(string instanceName, bool isTemplate) {
      // The "TextArea" type name picks which kind of element the native call creates. The element
      // comes back as a plain OverlayElement and is rewrapped below.
      var x = CreateOverlayElement("TextArea",instanceName,isTemplate);
      // The new wrapper shares the native pointer without owning it. If creation returned null,
      // getCPtr gives a zero handle, so the wrapper is built around IntPtr.Zero instead of being
      // null.
      var ret = new TextAreaOverlayElement(OverlayElement.getCPtr(x).Handle, false);
      return ret;
    }

  public TextAreaOverlayElement CreateTextAreaElement(string instanceName) {
      var x = CreateOverlayElement("TextArea",instanceName);
      var ret = new TextAreaOverlayElement(OverlayElement.getCPtr(x).Handle, false);
      return ret;
    }

  public PanelOverlayElement CreatePanelElement(string instanceName, bool isTemplate) {
      // Same pattern as CreateTextAreaElement, using the "Panel" type name and a
      // PanelOverlayElement wrapper.
      var x = CreateOverlayElement("Panel",instanceName,isTemplate);
      var ret = new PanelOverlayElement(OverlayElement.getCPtr(x).Handle, false);
      return ret;
    }

  public PanelOverlayElement CreatePanelElement(string instanceName) {
      var x = CreateOverlayElement("Panel",instanceName);
      var ret = new PanelOverlayElement(OverlayElement.getCPtr(x).Handle, false);
      return ret;
    }

  /// <summary>
  /// Creates a separate native manager and owns it, unlike Instance and getSingleton.
  /// </summary>
  public OverlayManager() : this(OgreBindingsPINVOKE.new_OverlayManager(), true) {
  }

  public override StringVector GetScriptPatterns() {
    StringVector ret = new StringVector(OgreBindingsPINVOKE.OverlayManager_GetScriptPatterns(swigCPtr), false);
    return ret;
  }

  public override void ParseScript(DataStreamPtr stream, string groupName) {
    OgreBindingsPINVOKE.OverlayManager_ParseScript(swigCPtr, DataStreamPtr.getCPtr(stream), groupName);
    // An exception raised during native parsing is held as pending and rethrown here once the call
    // returns.
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public override float GetLoadingOrder() {
    float ret = OgreBindingsPINVOKE.OverlayManager_GetLoadingOrder(swigCPtr);
    return ret;
  }

  public Overlay create(string name) {
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_create(swigCPtr, name);
    // The wrapper is built before the pending-exception check. On failure it is simply dropped and
    // the exception is thrown instead.
    Overlay ret = (cPtr == IntPtr.Zero) ? null : new Overlay(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Overlay getByName(string name) {
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_getByName(swigCPtr, name);
    Overlay ret = (cPtr == IntPtr.Zero) ? null : new Overlay(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void destroy(string name) {
    OgreBindingsPINVOKE.OverlayManager_destroy__SWIG_0(swigCPtr, name);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void destroy(Overlay overlay) {
    // Passes the overlay's native handle; a null overlay sends a zero handle.
    OgreBindingsPINVOKE.OverlayManager_destroy__SWIG_1(swigCPtr, Overlay.getCPtr(overlay));
  }

  public void destroyAll() {
    OgreBindingsPINVOKE.OverlayManager_destroyAll(swigCPtr);
  }

  public OverlayMapIteratorWrap getOverlayIterator() {
    // This iterator is owned (true), so the caller should Dispose it to free the native iterator.
    OverlayMapIteratorWrap ret = new OverlayMapIteratorWrap(OgreBindingsPINVOKE.OverlayManager_getOverlayIterator(swigCPtr), true);
    return ret;
  }

  public void _queueOverlaysForRendering(Camera cam, RenderQueue pQueue, Viewport vp) {
    OgreBindingsPINVOKE.OverlayManager__queueOverlaysForRendering(swigCPtr, Camera.getCPtr(cam), RenderQueue.getCPtr(pQueue), Viewport.getCPtr(vp));
  }

  public bool hasViewportChanged() {
    bool ret = OgreBindingsPINVOKE.OverlayManager_hasViewportChanged(swigCPtr);
    return ret;
  }

  public int getViewportHeight() {
    int ret = OgreBindingsPINVOKE.OverlayManager_getViewportHeight(swigCPtr);
    return ret;
  }

  public int getViewportWidth() {
    int ret = OgreBindingsPINVOKE.OverlayManager_getViewportWidth(swigCPtr);
    return ret;
  }

  public float getViewportAspectRatio() {
    float ret = OgreBindingsPINVOKE.OverlayManager_getViewportAspectRatio(swigCPtr);
    return ret;
  }

  public OverlayElement CreateOverlayElement(string typeName, string instanceName, bool isTemplate) {
    // isTemplate is sent only by this overload; the two-argument form calls a different native
    // entry point without it.
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_CreateOverlayElement__SWIG_0(swigCPtr, typeName, instanceName, isTemplate);
    OverlayElement ret = (cPtr == IntPtr.Zero) ? null : new OverlayElement(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OverlayElement CreateOverlayElement(string typeName, string instanceName) {
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_CreateOverlayElement__SWIG_1(swigCPtr, typeName, instanceName);
    OverlayElement ret = (cPtr == IntPtr.Zero) ? null : new OverlayElement(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OverlayElement getOverlayElement(string name, bool isTemplate) {
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_getOverlayElement__SWIG_0(swigCPtr, name, isTemplate);
    OverlayElement ret = (cPtr == IntPtr.Zero) ? null : new OverlayElement(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OverlayElement getOverlayElement(string name) {
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_getOverlayElement__SWIG_1(swigCPtr, name);
    OverlayElement ret = (cPtr == IntPtr.Zero) ? null : new OverlayElement(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void destroyOverlayElement(string instanceName, bool isTemplate) {
    OgreBindingsPINVOKE.OverlayManager_destroyOverlayElement__SWIG_0(swigCPtr, instanceName, isTemplate);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void destroyOverlayElement(string instanceName) {
    OgreBindingsPINVOKE.OverlayManager_destroyOverlayElement__SWIG_1(swigCPtr, instanceName);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void destroyOverlayElement(OverlayElement pInstance, bool isTemplate) {
    // The element-taking overloads pass the instance by handle, and a null element sends a zero
    // handle.
    OgreBindingsPINVOKE.OverlayManager_destroyOverlayElement__SWIG_2(swigCPtr, OverlayElement.getCPtr(pInstance), isTemplate);
  }

  public void destroyOverlayElement(OverlayElement pInstance) {
    OgreBindingsPINVOKE.OverlayManager_destroyOverlayElement__SWIG_3(swigCPtr, OverlayElement.getCPtr(pInstance));
  }

  public void destroyAllOverlayElements(bool isTemplate) {
    OgreBindingsPINVOKE.OverlayManager_destroyAllOverlayElements__SWIG_0(swigCPtr, isTemplate);
  }

  public void destroyAllOverlayElements() {
    OgreBindingsPINVOKE.OverlayManager_destroyAllOverlayElements__SWIG_1(swigCPtr);
  }

  public void addOverlayElementFactory(OverlayElementFactory elemFactory) {
    OgreBindingsPINVOKE.OverlayManager_addOverlayElementFactory(swigCPtr, OverlayElementFactory.getCPtr(elemFactory));
  }

  public OverlayElement createOverlayElementFromTemplate(string templateName, string typeName, string instanceName, bool isTemplate) {
    // The template name, type name and instance name all go to the native call. The returned
    // element is non-owning, or null when the pointer is zero.
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_createOverlayElementFromTemplate__SWIG_0(swigCPtr, templateName, typeName, instanceName, isTemplate);
    OverlayElement ret = (cPtr == IntPtr.Zero) ? null : new OverlayElement(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OverlayElement createOverlayElementFromTemplate(string templateName, string typeName, string instanceName) {
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_createOverlayElementFromTemplate__SWIG_1(swigCPtr, templateName, typeName, instanceName);
    OverlayElement ret = (cPtr == IntPtr.Zero) ? null : new OverlayElement(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OverlayElement cloneOverlayElementFromTemplate(string templateName, string instanceName) {
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_cloneOverlayElementFromTemplate(swigCPtr, templateName, instanceName);
    OverlayElement ret = (cPtr == IntPtr.Zero) ? null : new OverlayElement(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OverlayElement createOverlayElementFromFactory(string typeName, string instanceName) {
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_createOverlayElementFromFactory(swigCPtr, typeName, instanceName);
    OverlayElement ret = (cPtr == IntPtr.Zero) ? null : new OverlayElement(cPtr, false);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ChildElementIteratorWrap getTemplateIterator() {
    // Owned like getOverlayIterator, so dispose it when done.
    ChildElementIteratorWrap ret = new ChildElementIteratorWrap(OgreBindingsPINVOKE.OverlayManager_getTemplateIterator(swigCPtr), true);
    return ret;
  }

  public bool isTemplate(string strName) {
    bool ret = OgreBindingsPINVOKE.OverlayManager_isTemplate(swigCPtr, strName);
    if (OgreBindingsPINVOKE.SWIGPendingException.Pending) throw OgreBindingsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OverlayManager getSingleton() {
    // The returned pointer is always wrapped, with no zero check.
    OverlayManager ret = new OverlayManager(OgreBindingsPINVOKE.OverlayManager_getSingleton(), false);
    return ret;
  }

  public static OverlayManager getSingletonPtr() {
    IntPtr cPtr = OgreBindingsPINVOKE.OverlayManager_getSingletonPtr();
    // Unlike getSingleton, a zero pointer from the native call becomes null here.
    OverlayManager ret = (cPtr == IntPtr.Zero) ? null : new OverlayManager(cPtr, false);
    return ret;
  }

}

}

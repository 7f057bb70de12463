/*
 * Wraps a native node animation track in a managed object that holds its native handle. The
 * constructors either wrap an existing pointer or create a native track and take ownership of it.
 * Every other member forwards to an OgreBindingsPINVOKE entry point, passing that handle. Pointers
 * returned from native code come back as new non-owning wrappers, or as null when zero. Dispose
 * frees the native track only when this wrapper owns it.
 */
namespace OgreDotNet {
    
using System;
using System.Runtime.InteropServices;

public class NodeAnimationTrack : AnimationTrack {
  /// <summary>
  /// Holds the track's own native pointer. The base class gets the upcast pointer instead, so the
  /// two handles may differ; every member here passes this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base and decides whether Dispose deletes the native track.
  /// </summary>
  public NodeAnimationTrack(IntPtr cPtr, bool cMemoryOwn) : base(OgreBindingsPINVOKE.NodeAnimationTrackUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(NodeAnimationTrack obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight into native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static void RemoveOwnership(NodeAnimationTrack obj) {
    if (obj != null)
    {
        // After this, Dispose still clears the handle but skips the native delete.
        obj.swigCMemOwn = false;
    }
  }

  ~NodeAnimationTrack() {
    Dispose();
  }

  public override void Dispose() {
    // The flag is cleared before the delete and the handle is zeroed afterwards, so a second call,
    // such as from the finalizer after an explicit Dispose, skips the delete.
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      swigCMemOwn = false;
      OgreBindingsPINVOKE.delete_NodeAnimationTrack(swigCPtr);
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    // The finalizer is not needed once this object has handled its native memory; the base then
    // releases its own part.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Wrappers made this way own the new native track (true), so disposing them deletes it.
  /// </summary>
  public NodeAnimationTrack(Animation parent, ushort handle) : this(OgreBindingsPINVOKE.new_NodeAnimationTrack__SWIG_0(Animation.getCPtr(parent), handle), true) {
  }

  public NodeAnimationTrack(Animation parent, ushort handle, Node targetNode) : this(OgreBindingsPINVOKE.new_NodeAnimationTrack__SWIG_1(Animation.getCPtr(parent), handle, Node.getCPtr(targetNode)), true) {
  }

  public virtual TransformKeyFrame createNodeKeyFrame(float timePos) {
    IntPtr cPtr = OgreBindingsPINVOKE.NodeAnimationTrack_createNodeKeyFrame(swigCPtr, timePos);
    // The key frame is non-owning: disposing it leaves the native key frame in place. A zero
    // pointer becomes null.
    TransformKeyFrame ret = (cPtr == IntPtr.Zero) ? null : new TransformKeyFrame(cPtr, false);
    return ret;
  }

  public virtual Node GetAssociatedNode() {
    IntPtr cPtr = OgreBindingsPINVOKE.NodeAnimationTrack_GetAssociatedNode(swigCPtr);
    // Each call builds a new Node wrapper, so two calls for the same native node return different
    // objects.
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  public virtual void SetAssociatedNode(Node node) {
    OgreBindingsPINVOKE.NodeAnimationTrack_SetAssociatedNode(swigCPtr, Node.getCPtr(node));
  }

  public virtual void ApplyToNode(Node node, float timePos, float weight, bool accumulate, float scale) {
    OgreBindingsPINVOKE.NodeAnimationTrack_ApplyToNode__SWIG_0(swigCPtr, Node.getCPtr(node), timePos, weight, accumulate, scale);
  }

  /// <summary>
  /// The shorter overloads call separate native entry points that take fewer arguments; nothing
  /// here fills in the omitted values.
  /// </summary>
  public virtual void ApplyToNode(Node node, float timePos, float weight, bool accumulate) {
    OgreBindingsPINVOKE.NodeAnimationTrack_ApplyToNode__SWIG_1(swigCPtr, Node.getCPtr(node), timePos, weight, accumulate);
  }

  public virtual void ApplyToNode(Node node, float timePos, float weight) {
    OgreBindingsPINVOKE.NodeAnimationTrack_ApplyToNode__SWIG_2(swigCPtr, Node.getCPtr(node), timePos, weight);
  }

  public virtual void ApplyToNode(Node node, float timePos) {
    OgreBindingsPINVOKE.NodeAnimationTrack_ApplyToNode__SWIG_3(swigCPtr, Node.getCPtr(node), timePos);
  }

  public virtual void SetUseShortestRotationPath(bool useShortestPath) {
    OgreBindingsPINVOKE.NodeAnimationTrack_SetUseShortestRotationPath(swigCPtr, useShortestPath);
  }

  public virtual bool GetUseShortestRotationPath() {
    bool ret = OgreBindingsPINVOKE.NodeAnimationTrack_GetUseShortestRotationPath(swigCPtr);
    return ret;
  }

  public override void GetInterpolatedKeyFrame(float timeIndex, KeyFrame kf) {
    OgreBindingsPINVOKE.NodeAnimationTrack_GetInterpolatedKeyFrame(swigCPtr, timeIndex, KeyFrame.getCPtr(kf));
  }

  public override void Apply(float timePos, float weight, bool accumulate, float scale) {
    OgreBindingsPINVOKE.NodeAnimationTrack_Apply__SWIG_0(swigCPtr, timePos, weight, accumulate, scale);
  }

  public override void Apply(float timePos, float weight, bool accumulate) {
    OgreBindingsPINVOKE.NodeAnimationTrack_Apply__SWIG_1(swigCPtr, timePos, weight, accumulate);
  }

  public override void Apply(float timePos, float weight) {
    OgreBindingsPINVOKE.NodeAnimationTrack_Apply__SWIG_2(swigCPtr, timePos, weight);
  }

  public override void Apply(float timePos) {
    OgreBindingsPINVOKE.NodeAnimationTrack_Apply__SWIG_3(swigCPtr, timePos);
  }

  public override void _keyFrameDataChanged() {
    OgreBindingsPINVOKE.NodeAnimationTrack__keyFrameDataChanged(swigCPtr);
  }

  public virtual TransformKeyFrame getNodeKeyFrame(ushort index) {
    IntPtr cPtr = OgreBindingsPINVOKE.NodeAnimationTrack_getNodeKeyFrame(swigCPtr, index);
    // Same wrapping as createNodeKeyFrame: the result is non-owning, and a zero pointer gives
    // null.
    TransformKeyFrame ret = (cPtr == IntPtr.Zero) ? null : new TransformKeyFrame(cPtr, false);
    return ret;
  }

  public override bool HasNonZeroKeyFrames() {
    bool ret = OgreBindingsPINVOKE.NodeAnimationTrack_HasNonZeroKeyFrames(swigCPtr);
    return ret;
  }

  public override void Optimise() {
    OgreBindingsPINVOKE.NodeAnimationTrack_Optimise(swigCPtr);
  }

  /// <summary>
  /// Property form of GetAssociatedNode and SetAssociatedNode. Each read builds a fresh wrapper,
  /// and a zero native node reads as null.
  /// </summary>
  public Node AssociatedNode {
    get {
      return GetAssociatedNode();
    }
    set {
      SetAssociatedNode(value);
    }
  }

}

}

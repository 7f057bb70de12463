// Stand-in for OgreDotNet's node animation classes (the Ogre renderer is not available here):
// keyframes are interpolated for real and set on the animated nodes.
using System;
using System.Collections.Generic;
using Math3D;

namespace OgreDotNet
{
    public enum InterpolationMode
    {
        IM_LINEAR,
        IM_SPLINE
    }

    public enum RotationInterpolationMode
    {
        RIM_LINEAR,
        RIM_SPHERICAL
    }

    public class KeyFrame
    {
        internal float time;
        internal Vector3 translate;
        internal Quaternion rotation = new Quaternion(1, 0, 0, 0);
        internal Vector3 scale = Vector3.UnitScale;

        internal KeyFrame(float time)
        {
            this.time = time;
        }

        public void SetTranslate(Vector3 translate)
        {
            this.translate = translate;
        }

        public void SetRotation(Quaternion rotation)
        {
            this.rotation = rotation;
        }

        public void SetScale(Vector3 scale)
        {
            this.scale = scale;
        }
    }

    public class AnimationTrack
    {
        internal ushort handle;
        internal SceneNode node;
        internal List<KeyFrame> keyFrames = new List<KeyFrame>();

        internal AnimationTrack(ushort handle, SceneNode node)
        {
            this.handle = handle;
            this.node = node;
        }

        public KeyFrame CreateKeyFrame(float timePos)
        {
            KeyFrame keyFrame = new KeyFrame(timePos);
            int index = keyFrames.FindIndex(delegate(KeyFrame k) { return k.time > timePos; });
            keyFrames.Insert(index < 0 ? keyFrames.Count : index, keyFrame);
            return keyFrame;
        }

        /// <summary>
        /// Sets the node to the keyframes interpolated at time: linearly for translation and scale
        /// (spline is taken as linear), by slerp for rotation.
        /// </summary>
        internal void Apply(float time)
        {
            if (node == null || keyFrames.Count == 0)
            {
                return;
            }
            KeyFrame first = keyFrames[0], second = keyFrames[0];
            float t = 0;
            if (time >= keyFrames[keyFrames.Count - 1].time)
            {
                first = second = keyFrames[keyFrames.Count - 1];
            }
            else if (time > first.time)
            {
                int next = keyFrames.FindIndex(delegate(KeyFrame k) { return k.time > time; });
                first = keyFrames[next - 1];
                second = keyFrames[next];
                t = (time - first.time) / (second.time - first.time);
            }
            // Position, scale and orientation are set outright here, replacing the node's own
            // values; Ogre adds the track's values onto the node's initial state. Rotation is
            // always slerped whatever RotationInterpolationMode says, while Ogre uses normalised
            // linear interpolation for RIM_LINEAR.
            node.position = first.translate + (second.translate - first.translate) * t;
            node.scale = first.scale + (second.scale - first.scale) * t;
            node.orientation = Quaternion.Slerp(t, first.rotation, second.rotation);
        }
    }

    public class Animation
    {
        internal string name;
        internal float length;
        internal List<AnimationTrack> tracks = new List<AnimationTrack>();

        internal Animation(string name, float length)
        {
            this.name = name;
            this.length = length;
            InterpolationMode = InterpolationMode.IM_LINEAR;
            RotationInterpolationMode = RotationInterpolationMode.RIM_LINEAR;
        }

        public InterpolationMode InterpolationMode { get; set; }

        public RotationInterpolationMode RotationInterpolationMode { get; set; }

        public AnimationTrack CreateTrack(ushort handle, SceneNode node)
        {
            if (tracks.Exists(delegate(AnimationTrack track) { return track.handle == handle; }))
            {
                throw new ArgumentException("Node track with the specified handle " + handle + " already exists");
            }
            AnimationTrack created = new AnimationTrack(handle, node);
            tracks.Add(created);
            return created;
        }
    }

    public class AnimationState
    {
        internal string name;
        internal Animation animation;
        internal float length;
        internal float timePosition;
        internal bool enabled;
        internal bool loop = true;

        internal AnimationState(string name, Animation animation, float length)
        {
            this.name = name;
            this.animation = animation;
            this.length = length;
        }

        public void SetEnabled(bool enabled)
        {
            this.enabled = enabled;
        }

        public void SetLoop(bool loop)
        {
            this.loop = loop;
        }

        /// <summary>
        /// A looping state wraps the time into its length, another is held inside it; an enabled
        /// state is applied to its nodes at once.
        /// </summary>
        public void SetTimePosition(float timePos)
        {
            timePosition = timePos;
            if (length > 0)
            {
                if (loop)
                {
                    timePosition = timePos % length;
                    if (timePosition < 0)
                    {
                        timePosition += length;
                    }
                }
                else
                {
                    timePosition = Math.Max(0, Math.Min(length, timePos));
                }
            }
            // Enabled states are applied at once here. In Ogre, setting the time only stores it,
            // and scene animation states are applied to their nodes when the scene updates.
            Apply();
        }

        internal void Apply()
        {
            if (enabled && animation != null)
            {
                foreach (AnimationTrack track in animation.tracks)
                {
                    track.Apply(timePosition);
                }
            }
        }
    }
}

// Stand-in for OgreDotNet's scene classes (the Ogre renderer is not available here): a scene graph
// that keeps names, transforms, attached objects and visibility, and answers ray queries. Nothing
// is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using Math3D;

namespace OgreDotNet
{
    public struct Degree
    {
        internal float degrees;

        public Degree(float degrees)
        {
            this.degrees = degrees;
        }
    }

    public struct Radian
    {
        internal float radians;

        public Radian(float radians)
        {
            this.radians = radians;
        }

        public Radian(Degree degree)
        {
            radians = degree.degrees * (float)Math.PI / 180f;
        }
    }

    public class OgreMath
    {
        private static Random random = new Random();

        public static float RangeRandom(float low, float high)
        {
            return low + (float)random.NextDouble() * (high - low);
        }
    }

    public class AxisAlignedBox
    {
        internal Vector3 minimum, maximum;

        public AxisAlignedBox(Vector3 min, Vector3 max)
        {
            minimum = min;
            maximum = max;
        }
    }

    public class Plane
    {
        internal Vector3 normal;
        internal float d;

        public Plane(Vector3 normal, float d)
        {
            this.normal = normal;
            this.d = d;
        }
    }

    public class Ray
    {
        internal Vector3 origin;
        internal Vector3 direction = new Vector3(0, 0, 1);

        public Ray()
        {
        }

        internal Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public class MovableObject
    {
        internal string name;
        internal SceneNode parentNode;
        internal bool visible = true;
        internal bool castShadows = true;

        internal MovableObject(string name, bool listed)
        {
            this.name = name ?? Root.NextUnnamed();
            if (listed && Root.Current != null)
            {
                Root.Current.movables.Add(this);
            }
        }

        public string GetName()
        {
            return name;
        }

        public void SetVisible(bool visible)
        {
            this.visible = visible;
        }

        public void SetCastShadows(bool castShadows)
        {
            this.castShadows = castShadows;
        }

        public bool IsAttached()
        {
            return parentNode != null;
        }

        internal virtual string Describe()
        {
            return "";
        }
    }

    public class Entity : MovableObject
    {
        internal string meshName;
        internal string materialName = "";
        internal List<Entity> lodLevels = new List<Entity>();
        internal Dictionary<string, AnimationState> animationStates = new Dictionary<string, AnimationState>();

        /// <summary>
        /// Each manual LOD level of the mesh becomes an entity of its own, with its own material.
        /// </summary>
        internal Entity(string name, string meshName, bool listed) : base(name, listed)
        {
            this.meshName = meshName;
            if (listed)
            {
                foreach (KeyValuePair<float, string> level in MeshManager.GetSingleton().Load(meshName, ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME).Get().lodLevels)
                {
                    lodLevels.Add(new Entity(name + "_lod" + (lodLevels.Count + 1), level.Value, false));
                }
            }
        }

        public void SetMaterialName(string name)
        {
            materialName = name;
        }

        public uint getNumManualLodLevels()
        {
            return (uint)lodLevels.Count;
        }

        public Entity getManualLodLevel(uint index)
        {
            return lodLevels[(int)index];
        }

        /// <summary>
        /// There are no mesh files to list an entity's animations, so a state is made on its first
        /// request.
        /// </summary>
        public AnimationState GetAnimationState(string name)
        {
            AnimationState state;
            // A state is made for any name in this stub, unlike Ogre, whose
            // Entity.getAnimationState throws when the entity's skeleton or mesh has no animation
            // of that name.
            if (!animationStates.TryGetValue(name, out state))
            {
                state = new AnimationState(this.name + ":" + name, null, 0);
                animationStates.Add(name, state);
            }
            return state;
        }

        internal override string Describe()
        {
            List<string> lods = lodLevels.ConvertAll(delegate(Entity lod) { return OgreLogWriter.Quote(lod.materialName); });
            return String.Format("entity {0} visible={1} material={2} mesh={3} lods=[{4}]", OgreLogWriter.Quote(name), visible, OgreLogWriter.Quote(materialName),
                OgreLogWriter.Quote(meshName), String.Join(", ", lods.ToArray()));
        }
    }

    public class Camera : MovableObject
    {
        internal Vector3 position;
        internal Quaternion orientation = new Quaternion(1, 0, 0, 0);
        internal float nearClip = 100f, farClip = 100000f, aspectRatio = 1.33333f;
        internal const float FieldOfViewY = 45f;
        internal SceneNode trackedNode;

        internal Camera(string name) : base(name, true)
        {
        }

        public void SetNearClipDistance(float distance)
        {
            nearClip = distance;
        }

        public void SetFarClipDistance(float distance)
        {
            farClip = distance;
        }

        public float NearClipDistance
        {
            get { return nearClip; }
            set { nearClip = value; }
        }

        public float AspectRatio
        {
            get { return aspectRatio; }
            set { aspectRatio = value; }
        }

        internal Quaternion ParentOrientation
        {
            get { return parentNode == null ? new Quaternion(1, 0, 0, 0) : parentNode.DerivedOrientation; }
        }

        internal Vector3 DerivedPosition
        {
            get { return parentNode == null ? position : parentNode.DerivedPosition + parentNode.DerivedOrientation * position; }
        }

        internal Quaternion DerivedOrientation
        {
            get { return ParentOrientation * orientation; }
        }

        /// <summary>
        /// Turns the camera's -Z towards a world point, keeping Y as its yaw axis; when it is
        /// attached, the turn is kept relative to its node.
        /// </summary>
        public Vector3 LookAt
        {
            set
            {
                Vector3 zAxis = -(value - DerivedPosition);
                if (zAxis.Normalize() < 1e-6f)
                {
                    return;
                }
                Vector3 xAxis = Vector3.UnitY.Cross(zAxis);
                Quaternion world;
                if (xAxis.Normalize() < 1e-6f)
                {
                    world = new Vector3(0, 0, -1).GetRotationTo(-zAxis);
                }
                else
                {
                    world = Quaternion.FromAxes(xAxis, zAxis.Cross(xAxis), zAxis);
                }
                orientation = ParentOrientation.Inverse() * world;
            }
        }

        public void SetAutoTracking(bool enabled)
        {
            trackedNode = null;
        }

        public void SetAutoTracking(bool enabled, SceneNode target)
        {
            trackedNode = enabled ? target : null;
        }

        /// <summary>
        /// The world ray from the camera through a point of the viewport, x and y going from 0 to
        /// 1 from its top left.
        /// </summary>
        public Ray GetCameraToViewportRay(float screenX, float screenY)
        {
            float tanY = (float)Math.Tan(FieldOfViewY * Math.PI / 360.0);
            Vector3 direction = DerivedOrientation * new Vector3((2 * screenX - 1) * tanY * aspectRatio, (1 - 2 * screenY) * tanY, -1);
            direction.Normalize();
            return new Ray(DerivedPosition, direction);
        }

        internal override string Describe()
        {
            return String.Format("camera {0} visible={1} orientation={2} tracking={3}", OgreLogWriter.Quote(name), visible, orientation,
                trackedNode == null ? "none" : OgreLogWriter.Quote(trackedNode.name));
        }
    }

    public class Light : MovableObject
    {
        public enum LightTypes
        {
            LT_POINT,
            LT_DIRECTIONAL,
            LT_SPOTLIGHT
        }

        internal LightTypes type = LightTypes.LT_POINT;
        internal Vector3 position;
        internal Vector3 direction = new Vector3(0, 0, 1);
        internal Vector3 diffuse = new Vector3(1, 1, 1);
        internal Vector3 specular;
        internal float range = 100000f, constant = 1f, linear, quadratic;
        internal Radian spotInner = new Radian(new Degree(30)), spotOuter = new Radian(new Degree(40));

        internal Light(string name) : base(name, true)
        {
        }

        public Vector3 Position
        {
            get { return position; }
            set { position = value; }
        }

        public void SetPosition(Vector3 position)
        {
            this.position = position;
        }

        public void SetDirection(Vector3 direction)
        {
            this.direction = direction;
        }

        public void SetDiffuseColour(float red, float green, float blue)
        {
            diffuse = new Vector3(red, green, blue);
        }

        public void SetSpecularColour(float red, float green, float blue)
        {
            specular = new Vector3(red, green, blue);
        }

        public void SetAttenuation(float range, float constant, float linear, float quadratic)
        {
            this.range = range;
            this.constant = constant;
            this.linear = linear;
            this.quadratic = quadratic;
        }

        public void SetLightType(LightTypes type)
        {
            this.type = type;
        }

        public void SetSpotlightRange(Radian innerAngle, Radian outerAngle)
        {
            spotInner = innerAngle;
            spotOuter = outerAngle;
        }

        internal override string Describe()
        {
            return String.Format("light {0} visible={1} type={2} position={3} direction={4} diffuse={5} specular={6} attenuation=({7}, {8}, {9}, {10}) spotrange=({11}, {12})",
                OgreLogWriter.Quote(name), visible, type, position, direction, diffuse, specular, OgreLogWriter.F(range), OgreLogWriter.F(constant),
                OgreLogWriter.F(linear), OgreLogWriter.F(quadratic), OgreLogWriter.F(spotInner.radians), OgreLogWriter.F(spotOuter.radians));
        }
    }

    public class ParticleSystem : MovableObject
    {
        internal string templateName;

        internal ParticleSystem(string name, string templateName) : base(name, true)
        {
            this.templateName = templateName;
        }

        internal override string Describe()
        {
            return String.Format("particlesystem {0} visible={1} template={2}", OgreLogWriter.Quote(name), visible, OgreLogWriter.Quote(templateName));
        }
    }

    public class ParticleSystemManager
    {
        private static ParticleSystemManager singleton;
        internal Dictionary<string, ParticleSystem> systems = new Dictionary<string, ParticleSystem>();

        internal static void Reset()
        {
            singleton = new ParticleSystemManager();
        }

        public static ParticleSystemManager GetSingleton()
        {
            if (singleton == null)
            {
                Reset();
            }
            return singleton;
        }

        public ParticleSystem CreateSystem(string name, string templateName)
        {
            SceneManager.CheckFree(systems, name, "particle system");
            // The template name is only stored in this stub, while Ogre's createSystem looks the
            // template up among its parsed particle scripts and throws when no template of that
            // name exists.
            ParticleSystem system = new ParticleSystem(name, templateName);
            systems.Add(name, system);
            return system;
        }
    }

    public class Rectangle2D : MovableObject
    {
        internal float left = -1, top = 1, right = 1, bottom = -1;
        internal string materialName = "BaseWhite";
        internal AxisAlignedBox boundingBox;
        internal RenderQueueGroupID renderQueueGroup = RenderQueueGroupID.RENDER_QUEUE_MAIN;

        /// <summary>
        /// The includeTextureCoordinates argument is ignored here because no vertex data is built,
        /// whereas Ogre's Rectangle2D adds a texture coordinate buffer to its geometry when it is
        /// true.
        /// </summary>
        public Rectangle2D(bool includeTextureCoordinates) : base(null, true)
        {
        }

        public void setCorners(float left, float top, float right, float bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public void setBoundingBox(AxisAlignedBox box)
        {
            boundingBox = box;
        }

        public void SetRenderQueueGroup(RenderQueueGroupID queueID)
        {
            renderQueueGroup = queueID;
        }

        public void setMaterial(string materialName)
        {
            this.materialName = materialName;
        }

        internal override string Describe()
        {
            return String.Format("rectangle2d {0} visible={1} material={2} corners=({3}, {4}, {5}, {6}) queue={7}", OgreLogWriter.Quote(name), visible,
                OgreLogWriter.Quote(materialName), OgreLogWriter.F(left), OgreLogWriter.F(top), OgreLogWriter.F(right), OgreLogWriter.F(bottom), renderQueueGroup);
        }
    }

    public class SceneNode
    {
        internal string name;
        internal SceneManager creator;
        internal SceneNode parent;
        internal List<SceneNode> children = new List<SceneNode>();
        internal List<MovableObject> objects = new List<MovableObject>();
        internal Vector3 position;
        internal Quaternion orientation = new Quaternion(1, 0, 0, 0);
        internal Vector3 scale = Vector3.UnitScale;

        internal SceneNode(SceneManager creator, string name)
        {
            this.creator = creator;
            this.name = name;
        }

        public SceneNode CreateChildSceneNode()
        {
            return CreateChildSceneNode(null);
        }

        public SceneNode CreateChildSceneNode(string name)
        {
            SceneNode child = creator.CreateSceneNode(name ?? Root.NextUnnamed());
            child.parent = this;
            children.Add(child);
            return child;
        }

        public SceneNode CreateChildSceneNode(string name, Vector3 translate, Quaternion rotate)
        {
            SceneNode child = CreateChildSceneNode(name);
            child.position = translate;
            child.orientation = rotate;
            return child;
        }

        public void AttachObject(MovableObject obj)
        {
            if (obj.parentNode != null)
            {
                throw new InvalidOperationException("Object " + obj.name + " is already attached to node " + obj.parentNode.name);
            }
            obj.parentNode = this;
            objects.Add(obj);
        }

        public void SetPosition(Vector3 position)
        {
            this.position = position;
        }

        public Vector3 GetPosition()
        {
            return position;
        }

        public void SetOrientation(Quaternion orientation)
        {
            this.orientation = orientation;
        }

        public void SetScale(Vector3 scale)
        {
            this.scale = scale;
        }

        public void Scale(float x, float y, float z)
        {
            scale = scale * new Vector3(x, y, z);
        }

        /// <summary>
        /// Moves the node in its parent's space.
        /// </summary>
        public void Translate(Vector3 d)
        {
            position = position + d;
        }

        /// <summary>
        /// Turns the node in its own space.
        /// </summary>
        public void Rotate(Quaternion q)
        {
            orientation = orientation * q.Normalized();
        }

        public void Pitch(float degrees)
        {
            Pitch(new Radian(new Degree(degrees)));
        }

        public void Yaw(float degrees)
        {
            Yaw(new Radian(new Degree(degrees)));
        }

        public void Roll(float degrees)
        {
            Roll(new Radian(new Degree(degrees)));
        }

        public void Pitch(Radian angle)
        {
            Rotate(Quaternion.FromAngleAxis(angle.radians, Vector3.UnitX));
        }

        public void Yaw(Radian angle)
        {
            Rotate(Quaternion.FromAngleAxis(angle.radians, Vector3.UnitY));
        }

        public void Roll(Radian angle)
        {
            Rotate(Quaternion.FromAngleAxis(angle.radians, Vector3.UnitZ));
        }

        public void SetVisible(bool visible, bool cascade)
        {
            foreach (MovableObject obj in objects)
            {
                obj.SetVisible(visible);
            }
            if (cascade)
            {
                foreach (SceneNode child in children)
                {
                    child.SetVisible(visible, true);
                }
            }
        }

        public void RemoveAndDestroyChild(string name)
        {
            SceneNode child = children.Find(delegate(SceneNode node) { return node.name == name; });
            if (child == null)
            {
                throw new KeyNotFoundException("Child node named " + name + " does not exist.");
            }
            children.Remove(child);
            child.Destroy();
        }

        public void RemoveAndDestroyAllChildren()
        {
            foreach (SceneNode child in children)
            {
                child.Destroy();
            }
            children.Clear();
        }

        private void Destroy()
        {
            foreach (SceneNode child in children)
            {
                child.Destroy();
            }
            foreach (MovableObject obj in objects)
            {
                obj.parentNode = null;
            }
            objects.Clear();
            creator.nodes.Remove(name);
        }

        internal Quaternion DerivedOrientation
        {
            get { return parent == null ? orientation : parent.DerivedOrientation * orientation; }
        }

        internal Vector3 DerivedScale
        {
            get { return parent == null ? scale : parent.DerivedScale * scale; }
        }

        internal Vector3 DerivedPosition
        {
            get { return parent == null ? position : parent.DerivedOrientation * (parent.DerivedScale * position) + parent.DerivedPosition; }
        }

        internal bool InScene
        {
            get { return parent == null ? this == creator.rootNode : parent.InScene; }
        }
    }

    public class RaySceneQueryResultEntry
    {
        public float distance;
        public MovableObject movable;
    }

    public class RaySceneQueryResult
    {
        internal List<RaySceneQueryResultEntry> entries = new List<RaySceneQueryResultEntry>();

        public RaySceneQueryResultEnumerator GetEnumerator()
        {
            return new RaySceneQueryResultEnumerator(entries);
        }

        public class RaySceneQueryResultEnumerator
        {
            private List<RaySceneQueryResultEntry> entries;
            private int index = -1;

            internal RaySceneQueryResultEnumerator(List<RaySceneQueryResultEntry> entries)
            {
                this.entries = entries;
            }

            public bool MoveNext()
            {
                index++;
                return index < entries.Count;
            }

            public RaySceneQueryResultEntry Current
            {
                get { return entries[index]; }
            }
        }
    }

    /// <summary>
    /// Finds the entities in the scene whose world box the ray crosses, each entity counting as a
    /// cube of side 1 centred on its node under the node's world transform.
    /// </summary>
    public class RaySceneQuery
    {
        private SceneManager creator;
        private Ray ray;
        private bool sortByDistance;

        internal RaySceneQuery(SceneManager creator, Ray ray)
        {
            this.creator = creator;
            this.ray = ray;
        }

        public void setRay(Ray ray)
        {
            this.ray = ray;
        }

        public void setSortByDistance(bool sort)
        {
            sortByDistance = sort;
        }

        public RaySceneQueryResult execute()
        {
            RaySceneQueryResult result = new RaySceneQueryResult();
            // Only entities are tested here, each as a cube of side 1 under its node's full
            // transform, so scale, rotation and position all shape the box. Ogre's default ray
            // query instead tests every queryable movable object against its world-space
            // axis-aligned bounding box taken from its real bounds. For example, a node scaled by
            // 10 gives this stub a cube of side 10 whatever the mesh size, and a rotated node
            // gives a rotated box rather than an axis-aligned one.
            foreach (Entity entity in creator.entityList)
            {
                SceneNode node = entity.parentNode;
                if (node == null || !node.InScene)
                {
                    continue;
                }
                Vector3 scale = node.DerivedScale;
                if (scale.x == 0 || scale.y == 0 || scale.z == 0)
                {
                    continue;
                }
                Quaternion inverse = node.DerivedOrientation.Inverse();
                Vector3 origin = (inverse * (ray.origin - node.DerivedPosition)) / scale;
                Vector3 direction = (inverse * ray.direction) / scale;
                float distance;
                if (HitsUnitCube(origin, direction, out distance))
                {
                    RaySceneQueryResultEntry entry = new RaySceneQueryResultEntry();
                    entry.distance = distance;
                    entry.movable = entity;
                    result.entries.Add(entry);
                }
            }
            if (sortByDistance)
            {
                result.entries.Sort(delegate(RaySceneQueryResultEntry a, RaySceneQueryResultEntry b) { return a.distance.CompareTo(b.distance); });
            }
            return result;
        }

        private static bool HitsUnitCube(Vector3 origin, Vector3 direction, out float distance)
        {
            float[] o = { origin.x, origin.y, origin.z };
            float[] d = { direction.x, direction.y, direction.z };
            float near = 0, far = float.MaxValue;
            distance = 0;
            for (int axis = 0; axis < 3; axis++)
            {
                if (Math.Abs(d[axis]) < 1e-9f)
                {
                    if (Math.Abs(o[axis]) > 0.5f)
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (-0.5f - o[axis]) / d[axis];
                float t2 = (0.5f - o[axis]) / d[axis];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far)
                {
                    return false;
                }
            }
            distance = near;
            return true;
        }
    }

    public class SceneManager
    {
        internal string name;
        internal SceneNode rootNode;
        internal Dictionary<string, SceneNode> nodes = new Dictionary<string, SceneNode>();
        internal Dictionary<string, Entity> entities = new Dictionary<string, Entity>();
        internal List<Entity> entityList = new List<Entity>();
        internal Dictionary<string, Camera> cameras = new Dictionary<string, Camera>();
        internal Dictionary<string, Light> lights = new Dictionary<string, Light>();
        internal Dictionary<string, Animation> animations = new Dictionary<string, Animation>();
        internal Dictionary<string, AnimationState> animationStates = new Dictionary<string, AnimationState>();
        internal Color ambientLight = Color.Black;
        internal FogMode fogMode = FogMode.FOG_NONE;
        internal Color fogColour = Color.White;
        internal float fogDensity = 0.001f, fogStart = 0, fogEnd = 1;
        internal bool skyBoxEnabled;
        internal string skyBoxMaterial = "";
        internal ShadowTechnique shadowTechnique = ShadowTechnique.SHADOWTYPE_NONE;

        internal SceneManager(string name)
        {
            this.name = name;
            rootNode = CreateSceneNode("Ogre/SceneRoot");
        }

        internal static void CheckFree<T>(Dictionary<string, T> items, string name, string kind)
        {
            if (items.ContainsKey(name))
            {
                throw new ArgumentException("A " + kind + " with the name " + name + " already exists.");
            }
        }

        private static T Find<T>(Dictionary<string, T> items, string name, string kind)
        {
            T item;
            if (!items.TryGetValue(name, out item))
            {
                throw new KeyNotFoundException("Cannot find " + kind + " with name " + name);
            }
            return item;
        }

        public SceneNode RootSceneNode
        {
            get { return rootNode; }
        }

        public SceneNode GetRootSceneNode()
        {
            return rootNode;
        }

        public SceneNode CreateSceneNode(string name)
        {
            CheckFree(nodes, name, "scene node");
            SceneNode node = new SceneNode(this, name);
            nodes.Add(name, node);
            return node;
        }

        public SceneNode GetSceneNode(string name)
        {
            return Find(nodes, name, "scene node");
        }

        public Entity CreateEntity(string name, string meshName)
        {
            CheckFree(entities, name, "entity");
            Entity entity = new Entity(name, meshName, true);
            entities.Add(name, entity);
            entityList.Add(entity);
            return entity;
        }

        public Entity GetEntity(string name)
        {
            return Find(entities, name, "entity");
        }

        public void DestroyAllEntities()
        {
            foreach (Entity entity in entityList)
            {
                if (entity.parentNode != null)
                {
                    entity.parentNode.objects.Remove(entity);
                    entity.parentNode = null;
                }
                if (Root.Current != null)
                {
                    Root.Current.movables.Remove(entity);
                }
            }
            entities.Clear();
            entityList.Clear();
        }

        public Camera CreateCamera(string name)
        {
            CheckFree(cameras, name, "camera");
            Camera camera = new Camera(name);
            cameras.Add(name, camera);
            return camera;
        }

        public Light CreateLight(string name)
        {
            CheckFree(lights, name, "light");
            Light light = new Light(name);
            lights.Add(name, light);
            return light;
        }

        public Animation CreateAnimation(string name, float length)
        {
            CheckFree(animations, name, "animation");
            Animation animation = new Animation(name, length);
            animations.Add(name, animation);
            return animation;
        }

        public AnimationState CreateAnimationState(string animationName)
        {
            CheckFree(animationStates, animationName, "animation state");
            Animation animation = Find(animations, animationName, "animation");
            AnimationState state = new AnimationState(animationName, animation, animation.length);
            animationStates.Add(animationName, state);
            return state;
        }

        public RaySceneQuery CreateRayQuery(Ray ray)
        {
            return new RaySceneQuery(this, ray);
        }

        public void SetAmbientLight(Color colour)
        {
            ambientLight = colour;
        }

        public Color AmbientLightColor
        {
            get { return ambientLight; }
            set { ambientLight = value; }
        }

        public void SetFog(FogMode mode, Color colour, float expDensity, float linearStart, float linearEnd)
        {
            fogMode = mode;
            fogColour = colour;
            fogDensity = expDensity;
            fogStart = linearStart;
            fogEnd = linearEnd;
        }

        public void SetFog(FogMode mode)
        {
            SetFog(mode, Color.White, 0.001f, 0, 1);
        }

        public void SetSkyBox(bool enable, string materialName)
        {
            SetSkyBox(enable, materialName, 5000f, true);
        }

        public void SetSkyBox(bool enable, string materialName, float distance, bool drawFirst)
        {
            // The distance and drawFirst arguments are dropped and the material name is stored
            // without a lookup in this stub. Ogre builds the sky box geometry at the given
            // distance and throws when the named material does not exist.
            skyBoxEnabled = enable;
            skyBoxMaterial = materialName;
        }

        public void SetShadowTechnique(ShadowTechnique technique)
        {
            shadowTechnique = technique;
        }
    }

    public enum SceneType
    {
        ST_GENERIC = 1
    }

    public enum ShadowTechnique
    {
        SHADOWTYPE_NONE = 0x00,
        SHADOWTYPE_STENCIL_MODULATIVE = 0x12
    }

    public enum RenderQueueGroupID
    {
        RENDER_QUEUE_MAIN = 50,
        RENDER_QUEUE_OVERLAY = 100
    }
}

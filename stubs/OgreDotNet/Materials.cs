// Stand-in for OgreDotNet's material classes (the Ogre renderer is not available here): SWIG-style
// wrappers over the state of NativeObjects.cs, the material manager and the enums that Pass.cs
// names.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace OgreDotNet
{
    public class Technique
    {
        private HandleRef swigCPtr;

        /// <summary>
        /// cMemoryOwn is ignored in these stub wrappers and nothing is ever freed, whereas a SWIG
        /// wrapper that owns its native object deletes it when disposed.
        /// </summary>
        public Technique(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(Technique obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public Pass getPass(ushort index)
        {
            List<PassData> passes = NativeObject.From<TechniqueData>(swigCPtr).passes;
            return index < passes.Count ? new Pass(passes[index].Ptr, false) : null;
        }
    }

    public class TextureUnitState
    {
        private HandleRef swigCPtr;

        public TextureUnitState(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(TextureUnitState obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        public void setTextureName(string name)
        {
            // Only the name is stored; no texture is looked up or loaded, as Ogre would do for the
            // unit.
            NativeObject.From<TextureUnitData>(swigCPtr).textureName = name;
        }

        public void setAlphaOperation(LayerBlendOperationEx op, LayerBlendSource source1, LayerBlendSource source2, float arg1, float arg2, float manualBlend)
        {
            TextureUnitData unit = NativeObject.From<TextureUnitData>(swigCPtr);
            unit.alphaOperation = op;
            unit.alphaSource1 = source1;
            unit.alphaSource2 = source2;
            unit.alphaArg1 = arg1;
            unit.alphaArg2 = arg2;
            unit.alphaManualBlend = manualBlend;
        }
    }

    public class ColourValue
    {
        private HandleRef swigCPtr;

        public ColourValue(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(ColourValue obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        internal ColourData Data
        {
            get { return NativeObject.From<ColourData>(swigCPtr); }
        }
    }

    /// <summary>
    /// Between System.Drawing colours (0 to 255) and Ogre's (0 to 1).
    /// </summary>
    public class Converter
    {
        public static ColourValue ToColourValue(Color colour)
        {
            return new ColourValue(new ColourData(colour.R / 255f, colour.G / 255f, colour.B / 255f, colour.A / 255f).Ptr, true);
        }

        public static Color ToColor(ColourValue colour)
        {
            ColourData c = colour.Data;
            return Color.FromArgb(Byte(c.a), Byte(c.r), Byte(c.g), Byte(c.b));
        }

        private static int Byte(float value)
        {
            return (int)Math.Round(Math.Max(0, Math.Min(1, value)) * 255);
        }
    }

    // Renderer internals that Pass.cs hands on; nothing stands behind them here.

    public class GpuProgramParametersSharedPtr
    {
        private HandleRef swigCPtr;
        /// <summary>
        /// This wrapper and the three after it keep no native object behind them, unlike the real
        /// SWIG classes, so nothing set through them can be read back.
        /// </summary>
        public GpuProgramParametersSharedPtr(IntPtr cPtr, bool cMemoryOwn) { swigCPtr = new HandleRef(this, cPtr); }
        public static HandleRef getCPtr(GpuProgramParametersSharedPtr obj) { return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; }
    }

    public class GpuProgramPtr
    {
        public GpuProgramPtr(IntPtr cPtr, bool cMemoryOwn) { }
    }

    public class PassSet
    {
        public PassSet(IntPtr cPtr, bool cMemoryOwn) { }
    }

    public class TextureUnitStateIteratorWrap
    {
        public TextureUnitStateIteratorWrap(IntPtr cPtr, bool cMemoryOwn) { }
    }

    public class AutoParamDataSource
    {
        /// <summary>
        /// This returns a null handle even for a non-null object, where a SWIG getCPtr returns the
        /// object's own pointer; the same holds for NameValuePairList below.
        /// </summary>
        public static HandleRef getCPtr(AutoParamDataSource obj) { return new HandleRef(null, IntPtr.Zero); }
    }

    public class NameValuePairList
    {
        public static HandleRef getCPtr(NameValuePairList obj) { return new HandleRef(null, IntPtr.Zero); }
    }

    public class ResourcePtr
    {
        private HandleRef swigCPtr;

        public ResourcePtr(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(ResourcePtr obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
    }

    public class MaterialPtr
    {
        private HandleRef swigCPtr;

        public MaterialPtr(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public MaterialPtr(ResourcePtr r) : this(ResourcePtr.getCPtr(r).Handle, false)
        {
        }

        public Technique GetTechnique(ushort index)
        {
            List<TechniqueData> techniques = NativeObject.From<MaterialData>(swigCPtr).techniques;
            return index < techniques.Count ? new Technique(techniques[index].Ptr, false) : null;
        }

        public string GetName()
        {
            return NativeObject.From<MaterialData>(swigCPtr).name;
        }
    }

    public abstract class ResourceManager
    {
        public abstract ResourcePtr create(string name, string group);

        public abstract ResourcePtr getByName(string name);
    }

    /// <summary>
    /// Holds the materials made with create and those read from .material scripts; a new Root
    /// starts it empty.
    /// </summary>
    public class MaterialManager : ResourceManager
    {
        private static MaterialManager singleton;
        internal Dictionary<string, MaterialData> materials = new Dictionary<string, MaterialData>();

        internal static void Reset()
        {
            singleton = new MaterialManager();
        }

        public static MaterialManager Singleton
        {
            get { return GetSingleton(); }
        }

        public static MaterialManager GetSingleton()
        {
            if (singleton == null)
            {
                Reset();
            }
            return singleton;
        }

        /// <summary>
        /// A new material has one technique holding one pass, as in Ogre; a name already in use
        /// throws.
        /// </summary>
        public override ResourcePtr create(string name, string group)
        {
            return new ResourcePtr(Add(name, group).Ptr, false);
        }

        internal MaterialData Add(string name, string group)
        {
            if (materials.ContainsKey(name))
            {
                throw new ArgumentException("Resource with the name " + name + " already exists.");
            }
            MaterialData material = new MaterialData(name, group);
            materials.Add(name, material);
            TechniqueData technique = new TechniqueData();
            technique.parent = material;
            material.techniques.Add(technique);
            technique.CreatePass();
            return material;
        }

        /// <summary>
        /// An unknown name gives a pointer to nothing.
        /// </summary>
        public override ResourcePtr getByName(string name)
        {
            MaterialData material;
            materials.TryGetValue(name, out material);
            return new ResourcePtr(NativeObject.PtrOf(material), false);
        }
    }

    public enum SceneBlendType
    {
        SBT_TRANSPARENT_ALPHA,
        SBT_TRANSPARENT_COLOUR,
        SBT_ADD,
        SBT_MODULATE,
        SBT_REPLACE
    }

    public enum SceneBlendFactor
    {
        SBF_ONE,
        SBF_ZERO,
        SBF_DEST_COLOUR,
        SBF_SOURCE_COLOUR,
        SBF_ONE_MINUS_DEST_COLOUR,
        SBF_ONE_MINUS_SOURCE_COLOUR,
        SBF_DEST_ALPHA,
        SBF_SOURCE_ALPHA,
        SBF_ONE_MINUS_DEST_ALPHA,
        SBF_ONE_MINUS_SOURCE_ALPHA
    }

    public enum CompareFunction
    {
        CMPF_ALWAYS_FAIL,
        CMPF_ALWAYS_PASS,
        CMPF_LESS,
        CMPF_LESS_EQUAL,
        CMPF_EQUAL,
        CMPF_NOT_EQUAL,
        CMPF_GREATER_EQUAL,
        CMPF_GREATER
    }

    public enum CullingMode
    {
        CULL_NONE = 1,
        CULL_CLOCKWISE = 2,
        CULL_ANTICLOCKWISE = 3
    }

    public enum ManualCullingMode
    {
        MANUAL_CULL_NONE = 1,
        MANUAL_CULL_BACK = 2,
        MANUAL_CULL_FRONT = 3
    }

    public enum ShadeOptions
    {
        SO_FLAT,
        SO_GOURAUD,
        SO_PHONG
    }

    public enum PolygonMode
    {
        PM_POINTS = 1,
        PM_WIREFRAME = 2,
        PM_SOLID = 3
    }

    public enum FogMode
    {
        FOG_NONE,
        FOG_EXP,
        FOG_EXP2,
        FOG_LINEAR
    }

    public enum TextureFilterOptions
    {
        TFO_NONE,
        TFO_BILINEAR,
        TFO_TRILINEAR,
        TFO_ANISOTROPIC
    }

    public enum LayerBlendOperationEx
    {
        LBX_SOURCE1,
        LBX_SOURCE2,
        LBX_MODULATE,
        LBX_MODULATE_X2,
        LBX_MODULATE_X4,
        LBX_ADD,
        LBX_ADD_SIGNED,
        LBX_ADD_SMOOTH,
        LBX_SUBTRACT,
        LBX_BLEND_DIFFUSE_ALPHA,
        LBX_BLEND_TEXTURE_ALPHA,
        LBX_BLEND_CURRENT_ALPHA,
        LBX_BLEND_MANUAL,
        LBX_DOTPRODUCT,
        LBX_BLEND_DIFFUSE_COLOUR
    }

    public enum LayerBlendSource
    {
        LBS_CURRENT,
        LBS_TEXTURE,
        LBS_DIFFUSE,
        LBS_SPECULAR,
        LBS_MANUAL
    }

    public enum LogMessageLevel
    {
        LML_TRIVIAL = 1,
        LML_NORMAL = 2,
        LML_CRITICAL = 3
    }

    public enum OgreLoggingLevel
    {
        LL_LOW = 1,
        LL_NORMAL = 2,
        LL_BOREME = 3
    }
}

// Stand-in for the native side of the Ogre renderer (not available here): the state objects that
// the OgreDotNet stand-in's handles point at. A handle is a GCHandle to one of these, made once
// for the object's life, so every wrapper built from it reaches the same state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace OgreDotNet
{
    /// <summary>
    /// Keeps in managed objects the state that Ogre holds in native memory. Each object allocates
    /// one GCHandle as its pointer the first time Ptr is read, and keeps it until Release frees it,
    /// so every wrapper built from that pointer reaches the same fields. From turns a pointer back
    /// into its object, and a zero pointer gives null.
    /// </summary>
    internal abstract class NativeObject
    {
        private IntPtr ptr = IntPtr.Zero;

        internal IntPtr Ptr
        {
            get
            {
                if (ptr == IntPtr.Zero)
                {
                    ptr = GCHandle.ToIntPtr(GCHandle.Alloc(this));
                }
                return ptr;
            }
        }

        internal void Release()
        {
            if (ptr != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(ptr).Free();
                ptr = IntPtr.Zero;
            }
        }

        internal static IntPtr PtrOf(NativeObject obj)
        {
            return obj == null ? IntPtr.Zero : obj.Ptr;
        }

        internal static T From<T>(IntPtr handle) where T : NativeObject
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            return (T)GCHandle.FromIntPtr(handle).Target;
        }

        internal static T From<T>(HandleRef handle) where T : NativeObject
        {
            return From<T>(handle.Handle);
        }
    }

    internal class ColourData : NativeObject
    {
        internal float r, g, b, a;

        internal ColourData(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        internal bool IsBlack
        {
            get { return r == 0 && g == 0 && b == 0; }
        }
    }

    internal class MaterialData : NativeObject
    {
        internal string name;
        internal string group;
        internal List<TechniqueData> techniques = new List<TechniqueData>();

        internal MaterialData(string name, string group)
        {
            this.name = name;
            this.group = group;
        }
    }

    internal class TechniqueData : NativeObject
    {
        internal MaterialData parent;
        internal List<PassData> passes = new List<PassData>();

        internal PassData CreatePass()
        {
            PassData pass = new PassData(this, (ushort)passes.Count);
            passes.Add(pass);
            return pass;
        }
    }

    /// <summary>
    /// A pass keeps every value it is set to under the setter's name; what was never set reads as
    /// Ogre's default.
    /// </summary>
    internal class PassData : NativeObject
    {
        internal TechniqueData parent;
        internal ushort index;
        internal Dictionary<string, object> values = new Dictionary<string, object>();
        internal List<TextureUnitData> units = new List<TextureUnitData>();
        internal bool loaded;

        internal PassData(TechniqueData parent, ushort index)
        {
            this.parent = parent;
            this.index = index;
        }

        internal T Get<T>(string key, T ogreDefault)
        {
            object value;
            return values.TryGetValue(key, out value) ? (T)value : ogreDefault;
        }

        internal void Set(string key, object value)
        {
            values[key] = value;
        }

        internal ColourData Colour(string key, float r, float g, float b, float a)
        {
            object value;
            if (!values.TryGetValue(key, out value))
            {
                value = new ColourData(r, g, b, a);
                values[key] = value;
            }
            return (ColourData)value;
        }

        /// <summary>
        /// As Ogre does, a unit added without a name is named after its index.
        /// </summary>
        internal TextureUnitData AddUnit(TextureUnitData unit)
        {
            unit.parent = this;
            if (String.IsNullOrEmpty(unit.name))
            {
                unit.name = units.Count.ToString();
            }
            units.Add(unit);
            return unit;
        }

        internal PassData CopyTo(PassData copy)
        {
            foreach (KeyValuePair<string, object> pair in values)
            {
                ColourData colour = pair.Value as ColourData;
                copy.values[pair.Key] = colour == null ? pair.Value : new ColourData(colour.r, colour.g, colour.b, colour.a);
            }
            foreach (TextureUnitData unit in units)
            {
                copy.AddUnit(unit.Copy());
            }
            return copy;
        }
    }

    internal class TextureUnitData : NativeObject
    {
        internal PassData parent;
        internal string name = "";
        internal string textureName = "";
        internal ushort texCoordSet;
        internal LayerBlendOperationEx alphaOperation = LayerBlendOperationEx.LBX_MODULATE;
        internal LayerBlendSource alphaSource1 = LayerBlendSource.LBS_TEXTURE;
        internal LayerBlendSource alphaSource2 = LayerBlendSource.LBS_CURRENT;
        internal float alphaArg1 = 1, alphaArg2 = 1, alphaManualBlend;

        internal TextureUnitData Copy()
        {
            TextureUnitData copy = new TextureUnitData();
            copy.name = name;
            copy.textureName = textureName;
            copy.texCoordSet = texCoordSet;
            copy.alphaOperation = alphaOperation;
            copy.alphaSource1 = alphaSource1;
            copy.alphaSource2 = alphaSource2;
            copy.alphaArg1 = alphaArg1;
            copy.alphaArg2 = alphaArg2;
            copy.alphaManualBlend = alphaManualBlend;
            return copy;
        }
    }

    internal class LogData : NativeObject
    {
        internal string name;
        internal bool debugOutput;
        internal bool suppressFileOutput;
        internal OgreLoggingLevel detail = OgreLoggingLevel.LL_NORMAL;

        internal LogData(string name, bool debugOutput, bool suppressFileOutput)
        {
            this.name = name;
            this.debugOutput = debugOutput;
            this.suppressFileOutput = suppressFileOutput;
            if (!suppressFileOutput)
            {
                File.WriteAllText(name, "");
            }
        }

        /// <summary>
        /// Ogre keeps a message when its level and the log's detail add up to 4 or more.
        /// </summary>
        internal void Write(string message, LogMessageLevel level, bool maskDebug)
        {
            if ((int)level + (int)detail < 4)
            {
                return;
            }
            if (debugOutput && !maskDebug)
            {
                Console.WriteLine(message);
            }
            if (!suppressFileOutput)
            {
                // Each kept message goes to the file as it is, one per line, while Ogre's file
                // output puts the time of day in front of every message.
                File.AppendAllText(name, message + Environment.NewLine);
            }
        }
    }
}

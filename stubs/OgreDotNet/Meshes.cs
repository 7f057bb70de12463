// Stand-in for OgreDotNet's mesh classes (the Ogre renderer is not available here): meshes are
// names with their manual LOD levels and a tangent flag; no geometry is read.
using System;
using System.Collections.Generic;
using Math3D;

namespace OgreDotNet
{
    public class HardwareBuffer
    {
        public enum Usage
        {
            HBU_STATIC_WRITE_ONLY = 5,
            HBU_DYNAMIC_WRITE_ONLY = 6
        }
    }

    public class Mesh
    {
        internal string name;
        internal List<KeyValuePair<float, string>> lodLevels = new List<KeyValuePair<float, string>>();
        internal bool tangents;

        internal Mesh(string name)
        {
            this.name = name;
        }

        public void CreateManualLodLevel(float fromDepth, string meshName)
        {
            lodLevels.Add(new KeyValuePair<float, string>(fromDepth, meshName));
        }
    }

    public class MeshPtr
    {
        private Mesh mesh;

        internal MeshPtr(Mesh mesh)
        {
            this.mesh = mesh;
        }

        public Mesh Get()
        {
            return mesh;
        }

        /// <summary>
        /// Answers whether the mesh already has tangent vectors; it has none until
        /// BuildTangentVectors ran.
        /// </summary>
        public bool SuggestTangentVectorBuildParams(ref ushort outSourceCoordSet, ref ushort outDestCoordSet)
        {
            return mesh.tangents;
        }

        public void BuildTangentVectors(ushort sourceTexCoordSet, ushort destTexCoordSet)
        {
            mesh.tangents = true;
        }
    }

    public class MeshManager
    {
        private static MeshManager singleton;
        internal Dictionary<string, Mesh> meshes = new Dictionary<string, Mesh>();

        internal static void Reset()
        {
            singleton = new MeshManager();
        }

        public static MeshManager GetSingleton()
        {
            if (singleton == null)
            {
                Reset();
            }
            return singleton;
        }

        public MeshPtr Load(string fileName, string groupName)
        {
            Mesh mesh;
            if (!meshes.TryGetValue(fileName, out mesh))
            {
                mesh = new Mesh(fileName);
                meshes.Add(fileName, mesh);
            }
            return new MeshPtr(mesh);
        }

        public MeshPtr Load(string fileName, string groupName, HardwareBuffer.Usage vertexBufferUsage, HardwareBuffer.Usage indexBufferUsage,
            bool vertexBufferShadowed, bool indexBufferShadowed)
        {
            return Load(fileName, groupName);
        }

        /// <summary>
        /// Forgets the mesh of that name, if there is one.
        /// </summary>
        public void Remove(string name)
        {
            meshes.Remove(name);
        }

        /// <summary>
        /// Makes a plane mesh, replacing any mesh of the same name.
        /// </summary>
        public MeshPtr CreatePlane(string name, string groupName, Plane plane, float width, float height, int xsegments, int ysegments,
            bool normals, ushort numTexCoordSets, float uTile, float vTile, Vector3 upVector)
        {
            meshes.Remove(name);
            return Load(name, groupName);
        }
    }
}

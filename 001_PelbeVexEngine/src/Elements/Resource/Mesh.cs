/*
 * Describes a mesh file resource parsed from a "mesh" XML node. The file name is always stored.
 * When the customload parameter is present, Initialize loads the mesh itself and builds tangent
 * vectors for it. Otherwise only the base initialization runs.
 */
using OgreDotNet;
using System.Xml;

namespace PelbeVex.Engine.Elements.Resource
{
    /// <summary>
    /// Model/Mesh resource.
    /// </summary>
    public class Mesh : Element
    {
        public class MeshFactory : Element.ElementFactory
        {
            public override Element CreateElement(XmlNode xmlData)
            {
                Mesh lMesh = new Mesh();

                LoadElementProperties(xmlData, lMesh);

                lMesh.fileName = XmlUtils.GetParameter("filename", xmlData);

                // Only the presence of customload matters; its value is never read.
                if (XmlUtils.ParameterExists("customload", xmlData))
                {
                    lMesh.useCustomLoad = true;
                }

                return lMesh;
            } // CreateElement

            public override string GetElementTagName()
            {
	            return "mesh";
            } // GetElementTagName
        } // MeshFactory

        string fileName;
        bool useCustomLoad = false;

        public string FileName
        {
            get { return this.fileName; }
        }

        /// <summary>
        /// True if mesh should be custom loaded, so that the num of tangents is specified
        /// </summary>
        public bool UseCustomLoad
        {
            get
            {
                return useCustomLoad;
            }
        }

        public override void Initialize(Root OgreRoot, SceneManager OgreSceneMgr)
        {
            base.Initialize(OgreRoot, OgreSceneMgr);

            if (useCustomLoad)
            {
                // Vertex buffers are dynamic write-only and index buffers static write-only, both
                // with shadow copies, in the default resource group.
                MeshPtr meshStruct = MeshManager.GetSingleton().Load(fileName, ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME, HardwareBuffer.Usage.HBU_DYNAMIC_WRITE_ONLY, HardwareBuffer.Usage.HBU_STATIC_WRITE_ONLY, true, true);

                ushort destTexCoordSet = 0;
                ushort srcTexCoordSet = 0;

                // Ogre returns true when the mesh already holds tangents. Tangents are therefore
                // built only when absent, into the texture coordinate set it suggests.
                if (!meshStruct.SuggestTangentVectorBuildParams(ref destTexCoordSet,ref srcTexCoordSet))
                {
                    meshStruct.BuildTangentVectors(destTexCoordSet, srcTexCoordSet);
                }
            }
        }
    } // class Mesh
} // namespace

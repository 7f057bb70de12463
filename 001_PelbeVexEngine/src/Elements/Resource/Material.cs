///////////////////////////////////////////
//
//  Class Material
//
///////////////////////////////////////////

using System;
using System.Xml;

namespace PelbeVex.Engine.Elements.Resource
{
    /// <summary>
    /// A resource element that holds a material file name and the name of a material; SetSkybox
    /// passes MaterialName to the scene manager.
    /// </summary>
    public class Material : Element
    {
        public class MaterialFactory : ElementFactory
        {
            public override Element CreateElement(XmlNode xmlData)
            {
                Material newMaterial = new Material();
                LoadElementProperties(xmlData, newMaterial);
                
                // Both attributes are read with no existence check.
                newMaterial.fileName = XmlUtils.GetParameter("filename", xmlData);
                newMaterial.materialName = XmlUtils.GetParameter("materialname", xmlData);

                return newMaterial;
            }

            public override String GetElementTagName()
            {
                return "material";
            }
        }

        #region "Memory Variables"
        private String fileName;
        private String materialName;
        #endregion

        #region "Fields"
        public String FileName
        {
            get { return fileName; }
        }

        public String MaterialName
        {
            get { return materialName; }
        }
        #endregion
    }
}

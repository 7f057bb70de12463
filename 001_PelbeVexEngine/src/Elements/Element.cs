using System;
using System.Xml;

namespace PelbeVex.Engine.Elements
{
    /// <summary>
    /// Demo Elements: Everything on a demo is an element. Animators, data objects, animations, sequences, renders, nodes...
    /// </summary>
    public abstract class Element
    {

        #region Element Exceptions

        /// <summary>
        /// Exception thrown when we try to parse a xml node that doesn't correspond with a valid Element
        /// </summary>
        public class UnknownElementException : Exception
        {
            /// <summary>
            /// Carries no message, so the exception type alone identifies the failure.
            /// </summary>
            public UnknownElementException()
            {

            }
        }

        /// <summary>
        /// Exception thrown when a required parameter is missing on a demoelement
        /// </summary>
        public class InvalidParameterException : Exception
        {
            public InvalidParameterException(string ParameterName)
                : base("Invalid parameter: " + ParameterName)
            { }
        }

        /// <summary>
        /// Exception thrown when we parse a valid element, but its node doesn't have any registered factory available
        /// We have to register factory on the DemoScript before parsing the nodes
        /// </summary>
        public class NoRegisteredFactoryException : Exception
        {
            public NoRegisteredFactoryException(string ParameterName)
                : base("No factory registered to parse this elements: " + ParameterName)
            { }
        }

        #endregion Element Exceptions
        /// <summary>
        /// Exception thrown when some attribute is missing on a element or block. Attribute names etc.
        /// </summary>
        public class InvalidParameterAttributeException : Exception
        {

            /// <summary>
            /// For example, ("viewport", "name") gives the message "Invalid parameter: viewport
            /// Attribute: name".
            /// </summary>
            public InvalidParameterAttributeException(string ParameterName, string AttributeName)
                : base("Invalid parameter: " + ParameterName + " Attribute: " + AttributeName)
            { }
        }

        #region ElementProperties

        private string id;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        #endregion Element Properties


        /// <summary>
        /// Hook for resolving references to other elements through the script. The base has nothing
        /// to resolve, so overrides may call it or not.
        /// </summary>
        public virtual void LinkElements(DemoScript demoScript)
        {
        }

        /// <summary>
        /// Initializes the specified ogreRoot.
        /// </summary>
        /// <param name="ogreRoot">The ogre root.</param>
        /// <param name="ogreSceneMgr">The ogre scene MGR.</param>
        public virtual void Initialize(OgreDotNet.Root OgreRoot, OgreDotNet.SceneManager OgreSceneMgr)
        {

        }

        /// <summary>
        /// Elements factory, we have to create one of this for each element type
        /// </summary>
        public abstract class ElementFactory : IElementFactory
        {
            /// <summary>
            /// Creates the element, using the parameters on the xml element
            /// </summary>
            /// <param name="xmlData">The XML data.</param>
            /// <returns></returns>
            public abstract Element CreateElement(XmlNode xmlData);

            /// <summary>
            /// The XML tag this factory handles, for example "sequence" for the sequence factory.
            /// </summary>
            public abstract string GetElementTagName();

            /// <summary>
            /// Loads the element properties, using the common xml properties. (ID, for example...)
            /// </summary>
            /// <param name="xmlData">The XML data.</param>
            /// <param name="obj">The obj, element instance.</param>
            protected void LoadElementProperties(XmlNode xmlData, Element obj)
            {
                // Every element needs an "id" attribute. If it is absent, the indexer returns null
                // and reading Value throws NullReferenceException, not InvalidParameterException.
                obj.id = xmlData.Attributes["id"].Value;

            }
        }

    }
}

using System.Xml;

namespace PelbeVex.Engine.Elements
{
    interface IElementFactory
    {
        //Factory method for creating an Element
        Element CreateElement(XmlNode xmlData);

        //Get the XML tag with which to identify the Element
        string GetElementTagName();
    }
}

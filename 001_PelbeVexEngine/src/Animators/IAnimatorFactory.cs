using System.Xml;

namespace PelbeVex.Engine.Animators
{
    interface IAnimatorFactory
    {
        //Factory method for creating an Animator
        Animator CreateAnimator(XmlNode xmlData);

        //Get the XML tag with which to identify the Animator
        string GetAnimatorTagName();
    }
}

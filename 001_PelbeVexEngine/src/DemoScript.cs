using System;
using System.Xml;
using System.Windows.Forms;
using OgreDotNet;
using System.Collections.Generic;
using System.Reflection;

using PelbeVex.Engine.Elements;
using PelbeVex.Engine.Elements.Demo;

namespace PelbeVex.Engine
{
	/// <summary>
	/// Description of DemoScript.
	/// </summary>
	public class DemoScript
	{
		private String fileName = "";
		
		// Sequences
		private Sequence mainSequence;
		
		// TimeProviders
		private TimeProvider defaultTimeProvider;

		// All Elements
		private Dictionary<String, Element> Elements;
		
		// Registered Elements
		private Dictionary<String,Element.ElementFactory> ElementsFactories;
		
		// Views/Viewports used by this Demo
		private Viewport screenViewport;
		private Camera debugCamera;
		
		public Viewport ScreenViewport
		{
			get{return screenViewport;}
		}
		public Camera DebugCamera
		{
			get{return debugCamera;}
		}
		
		/* Public Methods */
		//
		
		public DemoScript(String FileName)
		{
			fileName = FileName;
			
			// Variables Init
			this.Elements = new Dictionary<String, Element>();
			
			ElementsFactories = new Dictionary<string, Element.ElementFactory>();
			
			// Process Script XML
			RegisterFactories();
			// Order matters: factories must exist before parsing, and every element must exist
			// before linking resolves names. Ogre setup waits for Initialize.
			ParseElements();
			LinkElements();
		}
		
		// To register Elements
		private void RegisterFactories()
		{
			// Load Assembly
			Assembly engineAssembly = AppDomain.CurrentDomain.Load("DemoEngine");
			bool isOfType;
			
			// Check all its types
			foreach(Type type in engineAssembly.GetTypes())
			{
				// Check if it Inherits from IElementFactory
				isOfType = false;
				foreach(Type interf in type.GetInterfaces())
				{
					// Matched by simple name only, so any interface called IElementFactory in the
					// assembly qualifies.
					if(interf.Name == "IElementFactory")
						isOfType = true;
				}
				
				// If it does, add it to our factory dictionary
				if(isOfType)
				{
					Element.ElementFactory obj = null;
					
					// Try to instantiate
					try
					{
						obj = (Element.ElementFactory)engineAssembly.CreateInstance(
							type.FullName);
					}
					catch(MissingMethodException e)
					{
						// Do Nothing
					}
					
					// Register it
					if(obj != null)
					{
						// Two factories returning the same tag name make Add throw
						// ArgumentException.
						ElementsFactories.Add(obj.GetElementTagName(), obj);
					}
				}

			}
		}
		
		public void Initialize(Root OgreRoot, SceneManager OgreSceneMgr,
		                       Viewport screenViewport)
		{
			this.screenViewport = screenViewport;
			this.debugCamera = screenViewport.GetCamera();
			
			InitializeElements(OgreRoot, OgreSceneMgr);
		}

		private void ParseElements()
		{		
			XmlDocument xmldoc = new XmlDocument();
			// No resolver, so external DTDs and entities in the script are not fetched.
			xmldoc.XmlResolver = null;
			xmldoc.Load(fileName);

			// Get root document element
			XmlElement root = xmldoc.DocumentElement;
			foreach(XmlNode node in root.ChildNodes)
			{
				// Comments are skipped. Other non-element nodes, such as whitespace or text, would
				// reach the factory lookup and throw.
				if(node.Name != "#comment")
				{
					// Get a factory from our dictionary, using the node name as a key
					Element.ElementFactory factory;
					try
					{
						factory = ElementsFactories[node.Name];
					}
					catch(Exception e)
					{
						throw new Element.NoRegisteredFactoryException(node.Name);
					}
					// Let the factory create the element
					Element elementObj = factory.CreateElement(node);

					// We save special Elements in variables for easier access later
					switch(elementObj.Id)
					{
						// Ids "main" and "default" are required for AnimateFrame. Without them the
						// fields stay null.
						case "main":
							this.mainSequence = (Sequence)elementObj;
							break;
							
						case "default":
							this.defaultTimeProvider = (TimeProvider)elementObj;
							break;
					}

					// Then we save it somewhere
					this.Elements.Add(elementObj.Id, elementObj);
				}
			}
		}

		private void LinkElements()
		{	
			// Relates Elements with each other
			foreach(Element elementObj in this.Elements.Values)
			{
				// Dictionary enumeration order decides link order, and with it the order children
				// are added to time providers.
				elementObj.LinkElements(this);
			}
		}
		
		private void InitializeElements(Root OgreRoot, SceneManager OgreSceneMgr)
		{	
			foreach(Element elementObj in this.Elements.Values)
			{
				elementObj.Initialize(OgreRoot, OgreSceneMgr);
			}
		}

		/* Public Methods */
		//
		
		public Element GetElement(String ElementName)
		{
			try
			{
				return this.Elements[ElementName];
			}
			catch(Exception e)
			{
				// Shows the missing name to the user before rethrowing, so load failures are
				// visible outside a debugger.
				MessageBox.Show("Not found: " + ElementName);
				throw e;
			}
		}
		
		// Returns false once the demo has ended
		public bool AnimateFrame(float FrameTime)
		{
			// Time is pushed through the provider tree before the sequence runs, so animators see
			// this frame's transformed time.
			defaultTimeProvider.FeedTime(FrameTime);

			return mainSequence.AnimateFrame();
		}
	}
}

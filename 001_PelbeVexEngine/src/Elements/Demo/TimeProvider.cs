/*
 * Forms a tree of time providers that scale frame time: each provider multiplies the time it is
 * fed by an optional linear factor and passes the result on to its children. LinkElements attaches
 * a provider to its parent by id unless its parent name is "root", so the tree exists only after
 * the linking pass; feeding the top provider then reaches every provider linked below it.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using OgreDotNet;

namespace PelbeVex.Engine.Elements.Demo
{
	/// <summary>
	/// Description of TimeProvider.
	/// </summary>
	public class TimeProvider : Element
	{
		TimeProvider parentElement; // Public Mandatory

		string parentElementName = ""; // XML Data
		bool hasLinear = false;
		float linearMultiplyer = 1f;
		
		// Processed Data
		float transformedFrameTime; // Current transformed time (from last TimeStep())
		
		// List of time providers that are fed, when this instance is fed
		List<TimeProvider> childTimeProviders;

		// Public Accessors
		public TimeProvider ParentElement
		{
			get{return parentElement;}
		}
		
		// Protected Constructor
		protected TimeProvider() : base()
		{
			childTimeProviders = new List<TimeProvider>();
		}

		// Initialization Overrides
		public override void LinkElements(DemoScript demoScript)
		{
			base.LinkElements(demoScript);
			// "root" is a reserved name meaning no parent; any other value must be the id of
			// another time provider.
			if(parentElementName != "root")
			{
				parentElement = (TimeProvider)demoScript.GetElement(parentElementName);
				parentElement.AddChild(this);
			}
		}

		// Protected Methods
		protected void AddChild(TimeProvider childTimeProvider)
		{
			childTimeProviders.Add(childTimeProvider);
		}

		// Time feeding
		public float TransformedFrameTime
		{
			get{return transformedFrameTime;}
		}
		public bool FeedTime(float FrameTime)
		{
			transformedFrameTime = TransformTime(FrameTime);

			foreach(TimeProvider timeProvider in childTimeProviders)
			{
				// Children receive the already scaled time, so factors multiply down the tree: a
				// root with linear 2 and a child with linear 0.5 turn 0.016 into 0.032, then back
				// to 0.016.
				timeProvider.FeedTime(transformedFrameTime);
			}
			
			return true;
		}
		protected virtual float TransformTime(float elapsedTime)
		{
			if(hasLinear)
			{
				return elapsedTime * linearMultiplyer;
			}
			return elapsedTime;
		}

		// Public sub-class

		public class TimeProviderFactory : ElementFactory
		{
			public override Element CreateElement(XmlNode xmlData)
			{
				TimeProvider obj = new TimeProvider();
				LoadElementProperties(xmlData, obj);

				obj.parentElementName = XmlUtils.GetParameter("parent", xmlData);
				
				if(XmlUtils.ParameterExists("linear", xmlData))
				{
					obj.linearMultiplyer = XmlUtils.floatParse(
						XmlUtils.GetParameter("linear", xmlData));
					obj.hasLinear = true;
				}
				
				return obj;
			}
			
			public override string GetElementTagName()
			{
				return "timeprovider";
			}
		}
	}
}

/*
 * Helpers for reading script tags, where a parameter is a child element read by its text or by an
 * attribute. The getters turn any lookup failure into an Element exception naming the parameter,
 * the ParameterExists checks turn it into false, and floatParse reads numbers in a
 * culture-independent format.
 */
using System;
using System.Xml;
using System.Globalization;

using PelbeVex.Engine.Elements;

namespace PelbeVex.Engine
{
	/// <summary>
	/// Description of XmlUtils.
	/// </summary>
	public class XmlUtils
	{
		public static string GetParameter(string ParameterName, XmlNode xmlNode)
		{
			string result = "";
			try
			{
				// A missing child makes SelectSingleNode return null, and the resulting
				// NullReferenceException lands in the catch.
				result = xmlNode.SelectSingleNode("child::" + ParameterName).InnerText;
			}
			catch(Exception e)
			{
				throw new Element.InvalidParameterException(ParameterName);
			}
			return result;
		}
		public static string GetParameter(string ParameterName, string AttributeName,
		                                  XmlNode XmlData)
		{
			string result = "";
			try
			{
				XmlNode parameterNode = XmlData.SelectSingleNode("child::" + ParameterName);
				result = parameterNode.Attributes[AttributeName].Value;
			}
			catch(Exception e)
			{
				throw new Element.InvalidParameterAttributeException(ParameterName,
				                                                      AttributeName);
			}
			return result;
		}
		
		public static bool ParameterExists(string ParameterName, XmlNode XmlData)
		{
			bool result = false;
			try
			{
				XmlNode parameterNode = XmlData.SelectSingleNode("child::" + ParameterName);
				result = (parameterNode != null);
			}
			catch(Exception e)
			{
				// Should be false anyway
			}
			return result;
		}
		
		public static bool ParameterExists(string ParameterName, string AttributeName,
		                                   XmlNode XmlData)
		{
			bool result = true;
			try
			{
				XmlNode parameterNode = XmlData.SelectSingleNode("child::" + ParameterName);
				// Only NullReferenceException is caught, which covers both a missing child and a
				// missing attribute.
				string temp = parameterNode.Attributes[AttributeName].Value;
			}
			catch(NullReferenceException e)
			{
				result = false;
			}
			return result;
		}
		
		public static float floatParse(string value)
		{
			// Invariant culture means "0.5" parses as 0.5 even on systems whose decimal separator
			// is a comma.
			return float.Parse(value, CultureInfo.InvariantCulture.NumberFormat);
		}
	}
}

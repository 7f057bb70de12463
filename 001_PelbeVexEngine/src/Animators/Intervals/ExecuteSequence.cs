/*
 * An interval that, on each frame it animates, advances a named sequence by one frame, letting
 * sequences run inside other sequences.
 */
using System.Xml;
using OgreDotNet;

using PelbeVex.Engine.Elements.Demo;

namespace PelbeVex.Engine.Animators.Intervals
{
	/// <summary>
	/// Description of ExecuteSequence.
	/// </summary>
	public class ExecuteSequence : Interval
	{
		// XML DATA
		string sequenceElementName;
		Sequence sequenceElement;
		public Sequence SequenceElement
		{
			get{return sequenceElement;}
		}
		
		protected override void LinkingStage(DemoScript demoScript)
		{
			// The sequence id is read from the sequence child element; the cast fails if that id
			// names another kind of element.
			this.sequenceElement = (Sequence)demoScript.GetElement(sequenceElementName);
		}
		
		protected override void AnimateFrame(float SequenceTime, float AnimatorTime,
		                                     Root ogreRoot, SceneManager ogreSceneMgr)
		{
			// The nested sequence's return value is discarded here.
			sequenceElement.AnimateFrame();
		}
		
		// Factory Stuff
		public class ExecuteSequenceFactory : IntervalFactory
		{
			public override Animator CreateAnimator(XmlNode xmlData)
			{
				ExecuteSequence obj = new ExecuteSequence();
				LoadIntervalProperties(xmlData, obj);
				
				obj.sequenceElementName = XmlUtils.GetParameter("sequence", xmlData);
				
				return obj;
			}
			
			public override string GetAnimatorTagName()
			{
				return "executesequence";
			}
		}
	}
}

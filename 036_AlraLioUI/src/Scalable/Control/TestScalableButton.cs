using System;
using NUnit.Framework;

namespace AlraLio.UI.Scalable.Control
{
	[TestFixture]
	public class TestScalableButton
	{
		[TestCase(typeof(BtnSpot))]
		[TestCase(typeof(BtnContinuousMeasurement))]
		[TestCase(typeof(BtnBelreroClosedLoopSet))]
		public void ShowsItsActiveImageOnceCreated(Type buttonType)
		{
			using (ScalableButton button = (ScalableButton)Activator.CreateInstance(buttonType))
			{
				Assert.IsFalse(button.InActive);
			}
		}
	}
}

using System.Windows.Forms;
using AlraLio.ColorEnumerations;
using GenericGUI;
using NUnit.Framework;

namespace ATSIICore
{
	[TestFixture]
	public class TestPromptForUnknownCalStandard
	{
		[Test]
		public void TestYesGivesGretagCalSpace()
		{
			PromptForUnknownCalStandard prompt = new PromptForUnknownCalStandard(new YesShower());

			Assert.AreEqual(ECalSpaceType.FORMER_GT, prompt.PromptForColor("Cyan"));
		}

		private class YesShower : Shower
		{
			public override DialogResult PopupYesNoApplyToAllMessageBox(string strMessage, ref bool bApplyToAll)
			{
				return DialogResult.Yes;
			}
		}
	}
}

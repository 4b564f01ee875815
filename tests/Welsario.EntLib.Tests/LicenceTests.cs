/*
 * Without a dongle, Info.HaspDeployment.Check must throw LicenseException, the deployment date
 * must lie in the past and the about box must show the demo text.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.MultiVox.Copyright;

namespace Welsario.EntLib.Tests
{
    [TestFixture]
    public class LicenceTests
    {
        [Test]
        public void WithoutDongleTheLicenceIsRefusedAndAboutBoxShowsDemo()
        {
            Assert.Throws<LicenseException>(() => Info.HaspDeployment.Check());
            Assert.Less(Info.Deployment.DateTime, System.DateTime.Now);

            using (var box = new LogoBox())
            {
                // Joins all the labels, so the text may sit in any one.
                StringAssert.Contains("demo, expires in 0 days", string.Join("\n", box.Controls.OfType<Label>().Select(l => l.Text)));
            }
        }
    }
}

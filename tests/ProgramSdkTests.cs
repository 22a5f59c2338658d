/*
 * Checks the Program element that BaseProgram writes and reads, using a minimal subclass. The test
 * expects ToXml to name the subclass in its class attribute and FromXml to load that element back.
 * FromXml must reject an element with another name, one without SdkVersion, and null.
 */
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using Xunit;

namespace ERS.Tests
{
    // The Program element rules of the SDK that save/load of a rating program rests on.
    public class ProgramSdkTests
    {
        /// <summary>
        /// Only the names, the version and the factory are overridden, so the XML the test sees
        /// comes from BaseProgram.
        /// </summary>
        class MinimalProgram : BaseProgram
        {
            public override string EnglishName => "Minimal";
            public override string FrenchName => "Minimal";
            public override HouseFileVersion Version => new HouseFileVersion(1, 2);
            public override IProgram CreateInstance() => new MinimalProgram();
        }

        [Fact]
        public void ProgramElementNeedsItsNameVersionAndSdkVersion()
        {
            var program = new MinimalProgram();
            XElement xml = program.ToXml();
            Assert.Equal(typeof(MinimalProgram).ToString(), xml.Attribute("class").Value);
            Assert.True(program.FromXml(xml));

            // The same children under another element name must fail, so the element's name is
            // checked and not only its contents.
            Assert.False(program.FromXml(new XElement("Programme", xml.Elements())));
            var noSdk = new XElement(xml);
            noSdk.Element("SdkVersion").Remove();
            Assert.False(program.FromXml(noSdk));
            Assert.False(program.FromXml(null));
        }
    }
}

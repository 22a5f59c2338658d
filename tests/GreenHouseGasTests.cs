/*
 * Checks that GreenHouseGas finds the same electricity factor for a province by its English name,
 * French name or code. It also checks that factors differ by province and by fuel, and that an
 * unknown province or fuel gives 0.
 */
using ca.pelleria.gc.VELVARIX.ONrh;
using Xunit;

namespace ERS.Tests
{
    // Emission factors looked up by province (English name, French name or code) and by fuel.
    public class GreenHouseGasTests
    {
        [Fact]
        public void FactorsAreFoundByNameCodeAndFuel()
        {
            var ghg = new GreenHouseGas();
            decimal quebec = ghg.GetGHGFactorElectricity("Quebec");
            Assert.True(quebec > 0);
            // The same value under "Québec" and "QC" as under "Quebec" shows that all three
            // spellings reach one entry.
            Assert.Equal(quebec, ghg.GetGHGFactorElectricity("Québec"));
            Assert.Equal(quebec, ghg.GetGHGFactorElectricity("QC"));
            Assert.True(ghg.GetGHGFactorElectricity("Alberta") > quebec);
            Assert.True(ghg.GetGHGFactorNaturalGas("ON") > 0);
            Assert.True(ghg.GetGHGFactorOilPropaneWood("Oil") > ghg.GetGHGFactorOilPropaneWood("propane"));
            // The test expects 0, not an exception, for a name it does not know, so callers must
            // read 0 as "not found".
            Assert.Equal(0, ghg.GetGHGFactorElectricity("Atlantis"));
            Assert.Equal(0, ghg.GetGHGFactorOilPropaneWood("coal"));
        }
    }
}

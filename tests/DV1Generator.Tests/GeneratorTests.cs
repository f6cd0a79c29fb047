/*
 * Checks the three 30-character lines of the card's machine-readable zone built from one person's
 * data; line two is built with line one passed in.
 */
using DV1Generator;
using Xunit;

namespace DV1Generator.Tests
{
    public class GeneratorTests
    {
        [Fact]
        public void BuildsTheThreeMrzLinesOfTheCard()
        {
            var person = new Personalinformation
            {
                SNumeroDoc = "001234567",
                SNacionalidad = "VEN",
                SFechaNacimiento = "850312",
                SSexo = "M",
                SFechaVencimiento = "300101",
                SApellidoPaterno = "PEÑA",
                SNombres = "JOSÉ LUIS"
            };

            string one = Generator.MRZGenerateEjeOne(person);
            string two = Generator.MRZGenerateEjeTwo(person, one);
            string three = Generator.MRZGenerateEjeThree(person);

            Assert.Equal("CEVEN0012345678<<<<<<<<<<<<<<<", one);
            // Only the start is checked: birth date 850312 with its check digit (weights 7,3,1
            // give 56+15+0+21+3+2=97, so 7), sex M, then expiry 300101 with its digit (21+7+1=29,
            // so 9) and the nationality.
            Assert.StartsWith("8503127M3001019VEN<<<<<<<<<<<", two);
            // Ñ becomes NXX and É becomes E, as ICAO 9303 transliterates them; surname and given
            // names are split by two fillers and the space between given names becomes one filler.
            Assert.Equal("PENXXA<<JOSE<LUIS<<<<<<<<<<<<<", three);
        }
    }
}

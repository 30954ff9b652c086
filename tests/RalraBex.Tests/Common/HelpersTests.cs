/*
 * Pins the string and enum extension helpers to exact outputs on fixed inputs, including null and
 * one-item inputs.
 */
using RalraBex.Common.Helpers;
using RalraBex.Models.Enums;
using Xunit;

namespace RalraBex.Tests.Common
{
    public class HelpersTests
    {
        /// <summary>
        /// Each id in the window gets a boost counting down to 1 and is followed by a space. For
        /// 5,7,9, the window 0..0 keeps all three, boosted 3, 2, 1. The window 0..2 keeps the first
        /// two ids, and 2..3 keeps the second and third. A lone id comes back unchanged.
        /// </summary>
        [Theory]
        [InlineData("5,7,9", 0, 0, "5^3 7^2 9^1 ")]
        [InlineData("a,b,c,d", 0, 2, "a^2 b^1 ")]
        [InlineData("a,b,c,d", 2, 3, "b^2 c^1 ")]
        [InlineData("1,2,3,4,5,6,7,8,9,10", 3, 4, "3^2 4^1 ")]
        [InlineData("5", 2, 3, "5")]
        public void BuildIdsForSolrQuery_BoostsTheIdsOfThePageInOrder(string ids, int from, int to, string expected)
        {
            Assert.Equal(expected, ids.BuildIdsForSolrQuery(from, to));
        }

        [Fact]
        public void GetEnumDescription_OfAValueNoMemberHas_IsTheValue()
        {
            Assert.Equal("99", ((ValidateFieldEnum)99).GetEnumDescription());
        }

        /// <summary>
        /// The rest of the word is lowered too, and null gives an empty string.
        /// </summary>
        [Theory]
        [InlineData("hELLO", "Hello")]
        [InlineData(null, "")]
        public void FirstCharToUpper_RaisesOnlyTheFirstLetter(string text, string expected)
        {
            Assert.Equal(expected, text.FirstCharToUpper());
        }

        [Fact]
        public void RemoveDiacritics_DropsTheAccentsOnly()
        {
            Assert.Equal("Politica Economica y Nino", "Política Económica y Niño".RemoveDiacritics());
        }

        /// <summary>
        /// The result is the part after the last slash or before the first one, with hyphens turned
        /// into spaces. A slug without a slash comes back whole, hyphens included, and null stays
        /// null.
        /// </summary>
        [Theory]
        [InlineData("deportes-x/futbol-local", "futbol local", "deportes x")]
        [InlineData("nacionales-hoy", "nacionales-hoy", "nacionales-hoy")]
        [InlineData(null, null, null)]
        public void ParsedCategoryNames_TakeTheLastOrFirstSlugPart(string slug, string last, string first)
        {
            Assert.Equal((last, first), (slug.GetParsedLastCategoryName(), slug.GetParsedFirstCategoryName()));
        }

        [Fact]
        public void StripHtml_KeepsTheTextBetweenTags()
        {
            Assert.Equal("Gol en el minuto 89.", "<p>Gol en el <b\nclass=\"x\">minuto 89</b>.</p>".StripHtml());
        }
    }
}

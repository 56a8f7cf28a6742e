/*
 * Checks IdValidationService.IsValid from both sides. A well-formed number must validate and give
 * its birth date and gender. Each number in the theory must come back with IsValid false: wrong
 * check digit, impossible date, too short, a letter among the digits, a leading sign.
 */
using MiraLin.Classes;
using Xunit;

namespace MiraLin.Tests
{
    public class IdValidationTests
    {
        [Fact]
        public void ValidNumberGivesBirthDateAndGender()
        {
            var r = IdValidationService.IsValid("8001015009087");
            Assert.True(r.IsValid);
            Assert.Equal(new System.DateTime(1980, 1, 1), r.DateOfBirth);
            Assert.Equal("Male", r.Gender);
        }

        [Theory]
        [InlineData("8001015009088")]   // check digit wrong
        [InlineData("8002305009087")]   // 30 February
        [InlineData("80010150090")]     // too short
        [InlineData("80010150O9087")]   // not a number
        [InlineData("-800101500908")]   // a sign
        public void RejectsBadNumbers(string id)
        {
            // Only the IsValid flag is asserted for rejected numbers; their date and gender are
            // not checked.
            Assert.False(IdValidationService.IsValid(id).IsValid);
        }
    }
}

using MelreVex.DataValidation.Carrier;
using MelreVex.DataValidation.Carrier.Entities;
using Xunit;

namespace Enterprise.Tests.Validation
{
    // J136: a carrier field's rules (required, minimum length, mask, maximum length) are checked in
    // that order and the first failure is named.
    public class DataValidatorTests
    {
        private static DataValidator Field(string data, string required, string min, string mask, string max)
        {
            var context = new DataValidatorContext();
            context.SetData((int)CarrierValidatorInputData.Required, required);
            context.SetData((int)CarrierValidatorInputData.MinLength, min);
            context.SetData((int)CarrierValidatorInputData.Mask, mask);
            context.SetData((int)CarrierValidatorInputData.MaxLength, max);
            return new DataValidator(data, context);
        }

        [Theory]
        [InlineData("", CarrierValidationContext.Required)]
        [InlineData("1234", CarrierValidationContext.MinLength)]
        [InlineData("12A45", CarrierValidationContext.Mask)]
        [InlineData("1234567", CarrierValidationContext.MaxLength)]
        public void NamesTheFirstRuleAValueBreaks(string data, CarrierValidationContext failed)
        {
            var validator = Field(data, "True", "5", "#####", "6");

            Assert.False(validator.Validate());
            Assert.Equal(failed, validator.errorContext);
            Assert.NotEqual(string.Empty, validator.ErrorMessage);
        }

        [Fact]
        public void PassesAValueThatKeepsEveryRuleAndAnEmptyOptionalOne()
        {
            var validator = Field("123456", "True", "5", "#####", "6");
            Assert.True(validator.Validate());
            Assert.Equal(string.Empty, validator.ErrorMessage);
            Assert.True(Field("", "False", "5", "#####", "6").Validate());
        }
    }
}

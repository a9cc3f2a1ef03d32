/*
 * Checks each validator on its own, running it against a short-lived TextBox with the given text,
 * or against a CheckBox or DateTimePicker where the validator reads those. Length counts trimmed
 * text within inclusive bounds, and the host name validator accepts listed names and names that
 * resolve. Range validators parse text and accept both bounds, while the picker range rejects both
 * bounds. The combinators act as or, and, and or-empty.
 */
using System;
using System.Windows.Forms;
using Privivio.Forms;
using Xunit;

public class ControlValidatorTests {
  /// <summary>
  /// The box is disposed right after the call, so a validator checked here can only read the text
  /// during Validate.
  /// </summary>
  private static bool Check(IControlValidator validator, string text) {
    using (TextBox box = new TextBox { Text = text }) {
      return validator.Validate(box);
    }
  }

  [Fact]
  public void LengthCountsTrimmedTextWithinInclusiveBounds() {
    ControlValidatorLength length = new ControlValidatorLength(1, 10);
    // " a " trims to one character, within 1 to 10; "   " trims to none and fails below.
    Assert.True(Check(length, " a "));
    Assert.True(Check(length, "abcdefghij"));
    Assert.False(Check(length, "abcdefghijk"));
    Assert.False(Check(length, "   "));
  }

  [Fact]
  public void IpHostNameTakesListedNamesAndNamesThatResolve() {
    ControlValidatorIpHostName validator = new ControlValidatorIpHostName("printer");
    Assert.False(Check(validator, ""));
    // Expected to pass despite the spaces and capital P, so listed names are matched after
    // trimming and without regard to case.
    Assert.True(Check(validator, " Printer "));
    Assert.True(Check(validator, "localhost"));
    // The .invalid top-level domain is reserved and does not resolve; this line and the localhost
    // one depend on the machine's name resolution.
    Assert.False(Check(validator, "nowhere.invalid"));
  }

  [Fact]
  public void CheckBoxFailsOnlyWhenIndeterminate() {
    ControlValidatorCheckBox validator = new ControlValidatorCheckBox();
    using (CheckBox box = new CheckBox { ThreeState = true }) {
      Assert.True(validator.Validate(box));
      box.CheckState = CheckState.Checked;
      Assert.True(validator.Validate(box));
      box.CheckState = CheckState.Indeterminate;
      Assert.False(validator.Validate(box));
    }
  }

  [Fact]
  public void OrAndAndCombineAndOrEmptyAcceptsEmptyText() {
    IControlValidator digit = new ControlValidatorRangeInt(0, 9);
    IControlValidator letter = new ControlValidatorLength(1, 1);
    // An Or with no validators fails, and an And with none passes.
    Assert.False(Check(new ControlValidatorOr(), "5"));
    Assert.True(Check(new ControlValidatorOr(digit, letter), "x"));
    // "x" fails the digit range but is one character, so the Or passes; "xy" fails both.
    Assert.False(Check(new ControlValidatorOr(digit, letter), "xy"));
    Assert.True(Check(new ControlValidatorAnd(), "5"));
    Assert.True(Check(new ControlValidatorAnd(digit, letter), "5"));
    // "5" passes both the range 0 to 9 and length 1 to 1; "x" fails the range, so the And fails.
    Assert.False(Check(new ControlValidatorAnd(digit, letter), "x"));
    Assert.True(Check(new ControlValidatorOrEmpty(digit), ""));
    Assert.True(Check(new ControlValidatorOrEmpty(digit), "5"));
    // Only truly empty text takes the shortcut: a single space is not treated as empty and then
    // fails the digit range.
    Assert.False(Check(new ControlValidatorOrEmpty(digit), " "));
  }

  [Fact]
  public void RangeParsesTextWithinInclusiveBounds() {
    ControlValidatorRangeInt port = new ControlValidatorRangeInt(1, 65535);
    Assert.True(Check(port, "1"));
    Assert.True(Check(port, "65535"));
    Assert.False(Check(port, "0"));
    // Both bounds are inclusive: 1 and 65535 pass, while 0 and 65536 fall just outside.
    Assert.False(Check(port, "65536"));
    ControlValidatorRangeByte percent = new ControlValidatorRangeByte(0, 100);
    // 300 does not fit in a byte and "abc" is no number; both are expected to give false rather
    // than throw.
    Assert.False(Check(percent, "300"));
    Assert.False(Check(percent, "abc"));
    ControlValidatorRange<DateTime, ControlValidatorRangeUtilDateTime> year = new ControlValidatorRange<DateTime, ControlValidatorRangeUtilDateTime>(new DateTime(2020, 1, 1), new DateTime(2020, 12, 31));
    Assert.True(Check(year, "2020-01-01"));
    Assert.True(Check(year, "2020-12-31"));
    Assert.False(Check(year, "2021-01-01"));
    ControlValidatorRange<DateTime, ControlValidatorRangeUtilDateTime> localYear = new ControlValidatorRange<DateTime, ControlValidatorRangeUtilDateTime>(new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Local), new DateTime(2020, 12, 31, 0, 0, 0, DateTimeKind.Local));
    // With Local-kind bounds the same year still accepts a mid-year date and rejects the next
    // year, so parsed text is expected to compare against bounds of either kind.
    Assert.True(Check(localYear, "2020-06-01"));
    Assert.False(Check(localYear, "2021-01-01"));
  }

  [Fact]
  public void RangeDateTimeReadsAPickersValueWithExclusiveBounds() {
    DateTime from = new DateTime(2020, 1, 1), to = new DateTime(2021, 1, 1);
    ControlValidatorRangeDateTime validator = new ControlValidatorRangeDateTime(from, to);
    using (DateTimePicker picker = new DateTimePicker()) {
      picker.Value = new DateTime(2020, 6, 1);
      Assert.True(validator.Validate(picker));
      picker.Value = from;
      // Unlike the text range validators, this one rejects a value equal to either bound.
      Assert.False(validator.Validate(picker));
      picker.Value = to;
      Assert.False(validator.Validate(picker));
    }
    // A TextBox holds no picker value, so even an in-range date given as text is expected to fail.
    Assert.False(Check(validator, "2020-06-01"));
  }
}

/*
 * Tests ErrorReporterDefault. Show tints a control and sets its balloon text, and Hide restores
 * the color and clears that text. SetMessage turns a written backslash-n into a line break, and
 * CanExtend accepts text boxes, button controls and date pickers but not list boxes or labels. The
 * balloon text is read by reflection from the reporter's private tooltip.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Privivio.Forms;
using Xunit;

public class ErrorReporterDefaultTests {
  private static readonly Color Tint = Color.FromArgb(255, 229, 229);

  /// <summary>
  /// The balloon's text for the control, from the reporter's own ToolTip.
  /// </summary>
  private static string TipOf(ErrorReporterDefault reporter, Control control) {
    // Looks the field up by its exact name; if it is renamed, GetField returns null and the next
    // line throws.
    FieldInfo tooltip = typeof(ErrorReporterDefault).GetField("_tooltip", BindingFlags.NonPublic | BindingFlags.Instance);
    return ((ToolTip)tooltip.GetValue(reporter)).GetToolTip(control);
  }

  [Fact]
  public void ShowTintsAndSetsTheMessageAndHideRestores() {
    using (TextBox box = new TextBox { BackColor = Color.White }) {
      ErrorReporterDefault reporter = new ErrorReporterDefault { Title = "Invalid value" };
      reporter.SetMessage(box, "Enter a name.");

      reporter.Show(box);
      Assert.Equal(Tint, box.BackColor);
      Assert.Equal("Enter a name.", TipOf(reporter, box));
      // The repeated Show checks that Hide still restores the original white afterwards rather
      // than the tint.
      reporter.Show(box);
      reporter.Hide(box);
      Assert.Equal(Color.White, box.BackColor);
      Assert.Equal("", TipOf(reporter, box));
    }
  }

  [Fact]
  public void SetMessageTurnsBackslashNIntoALineBreak() {
    using (TextBox box = new TextBox()) {
      ErrorReporterDefault reporter = new ErrorReporterDefault();
      Assert.Equal("", reporter.GetMessage(box));
      // The argument holds a literal backslash and n; GetMessage is expected to return a newline
      // and then a carriage return in their place.
      reporter.SetMessage(box, "first\\nsecond");
      Assert.Equal("first\n\rsecond", reporter.GetMessage(box));
    }
  }

  [Fact]
  public void CanExtendTakesTextBoxesButtonsAndDatePickersOnly() {
    ErrorReporterDefault reporter = new ErrorReporterDefault();
    Assert.True(reporter.CanExtend(new RichTextBox()));
    Assert.True(reporter.CanExtend(new CheckBox()));
    Assert.True(reporter.CanExtend(new DateTimePicker()));
    Assert.False(reporter.CanExtend(new ListBox()));
    Assert.False(reporter.CanExtend(new Label()));
  }

  [Fact]
  public void ADateTimePickerIsTintedAndRestored() {
    using (DateTimePicker picker = new DateTimePicker { BackColor = Color.White }) {
      // The picker gets its handle first, then is checked the same way as the text box.
      picker.CreateControl();
      ErrorReporterDefault reporter = new ErrorReporterDefault();
      reporter.Show(picker);
      Assert.Equal(Tint, picker.BackColor);
      reporter.Hide(picker);
      Assert.Equal(Color.White, picker.BackColor);
    }
  }
}

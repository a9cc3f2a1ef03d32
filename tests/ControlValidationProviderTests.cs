/*
 * Tests ControlValidationProvider using a validator that counts its calls and a reporter that logs
 * Show and Hide, next to the library's length and range validators and default reporter. The tests
 * expect Validate to check every registered control and return true only when all pass. They also
 * expect the default reporter to tint failing controls and restore passing ones, and a failing
 * validator to cancel the form's Validating. Finally, a control's validators stop at the first
 * failure, while every reporter is still told.
 */
using System.Drawing;
using System.Windows.Forms;
using Privivio.Forms;
using Xunit;

public class ControlValidationProviderTests {
  /// <summary>
  /// Counts its calls and answers as told, to see which validators of a control ran.
  /// </summary>
  private class CountingValidator: IControlValidator {
    /// <summary>
    /// Result starts false, so a new CountingValidator fails until a test sets it.
    /// </summary>
    public bool Result;
    public int Calls;

    public bool Validate(Control control) {
      Calls++;
      return Result;
    }
  }

  private class RecordingReporter: IErrorReporter {
    /// <summary>
    /// Each call appends " Show" or " Hide", so the order of calls can be read back; tests trim the
    /// leading space.
    /// </summary>
    public string Log = "";

    public void Show(Control control) { Log += " Show"; }

    public void Hide(Control control) { Log += " Hide"; }
  }

  [Fact]
  public void ValidateChecksEveryControlAndTheReporterFollows() {
    using (TextBox name = new TextBox { BackColor = Color.White })
    using (TextBox city = new TextBox { BackColor = Color.White }) {
      ControlValidationProvider provider = new ControlValidationProvider { ErrorReporter = new ErrorReporterDefault() };
      provider.RegisterControl(name, new ControlValidatorLength(1, 5));
      provider.RegisterControl(city, new ControlValidatorLength(1, 5));

      // Both boxes start empty, below the minimum length of 1, so both fail and both take the
      // tint.
      Assert.False(provider.Validate());
      Assert.Equal(Color.FromArgb(255, 229, 229), name.BackColor);
      Assert.Equal(Color.FromArgb(255, 229, 229), city.BackColor);

      name.Text = "Ada";
      // "Ada" has 3 characters, within 1 to 5, so only city still fails; the result stays false,
      // but name gets its white back.
      Assert.False(provider.Validate());
      Assert.Equal(Color.White, name.BackColor);

      city.Text = "Rome";
      Assert.True(provider.Validate());
      Assert.Equal(Color.White, city.BackColor);
    }
  }

  [Fact]
  public void ValidatingIsCancelledWhenAValidatorFails() {
    using (Form form = new Form()) {
      TextBox port = new TextBox();
      form.Controls.Add(port);
      form.CreateControl();
      ControlValidationProvider provider = new ControlValidationProvider();
      provider.RegisterControl(port, new ControlValidatorRangeInt(1, 65535));

      port.Text = "70000";
      // ValidateChildren raises Validating on the box; 70000 is above 65535, so the provider is
      // expected to cancel it. No ErrorReporter is set here, so the failure shows only as the
      // cancelled event.
      Assert.False(form.ValidateChildren());
      port.Text = "8080";
      Assert.True(form.ValidateChildren());
    }
  }

  [Fact]
  public void AControlsValidatorsStopAtTheFirstFailureAndEveryReporterIsTold() {
    using (TextBox box = new TextBox()) {
      RecordingReporter first = new RecordingReporter(), second = new RecordingReporter();
      ControlValidationProvider provider = new ControlValidationProvider { ErrorReporter = first };
      provider.ErrorReporterList.Add(second);
      CountingValidator failing = new CountingValidator(), after = new CountingValidator { Result = true };
      provider.RegisterControl(box, failing);
      provider.RegisterControl(box, after);

      // failing returns false, so the expected counts of 1 for it and 0 for after show that later
      // validators of the same control are skipped.
      Assert.False(provider.Validate());
      Assert.Equal(1, failing.Calls);
      Assert.Equal(0, after.Calls);
      failing.Result = true;
      Assert.True(provider.Validate());
      Assert.Equal(1, after.Calls);
      // The first Validate called Show and the second called Hide, both on first, set through
      // ErrorReporter, and on second, added to ErrorReporterList.
      Assert.Equal("Show Hide", first.Log.Trim());
      Assert.Equal("Show Hide", second.Log.Trim());
    }
  }
}

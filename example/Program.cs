/*
 * Builds one window that lays out labelled input fields in a two-column table. It attaches a
 * validation provider with one error reporter to five of those fields, and binds a list box and a
 * combo box to one shared BindingList of host names. Clicking Add runs the provider over every
 * registered field. Only when all of them pass does it append the trimmed host text to that list,
 * which both list controls then show.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Privivio.Forms.Example {
  /// <summary>
  /// One form that uses each part of the library once: validated fields, one provider with one
  /// error reporter, two lists bound to one BindingList, and a rich text box for notes.
  /// </summary>
  public class ExampleForm: Form {
    private TableLayoutPanel _layout = new TableLayoutPanel();

    /// <summary>
    /// Each call adds a label and then the control, and with ColumnCount set to 2 the table flows
    /// them into one row: label on the left, control on the right. An empty label still fills the
    /// left cell, so later rows stay aligned.
    /// </summary>
    private void AddRow(string label, Control control) {
      _layout.Controls.Add(new Label { Text = label, AutoSize = true });
      control.Width = 240;
      _layout.Controls.Add(control);
    }

    public ExampleForm() {
      Text = "Privivio.Forms example";
      AutoSize = true;
      _layout.ColumnCount = 2;
      _layout.AutoSize = true;
      Controls.Add(_layout);

      TextBox host = new TextBox();
      TextBox port = new TextBox();
      TextBox name = new TextBox();
      CheckBox subscribe = new CheckBox { Text = "Subscribe", ThreeState = true };
      DateTimePicker date = new DateTimePicker();
      BindingList<string> hosts = new BindingList<string>();
      // Both list controls share the same BindingList, so a host added by the Add handler appears
      // in each of them.
      BindingListBox hostListBox = new BindingListBox { DataSource = hosts };
      BindingComboBox hostComboBox = new BindingComboBox { DataSource = hosts };
      Button add = new Button { Text = "Add" };
      AddRow("Host", host);
      AddRow("Port", port);
      AddRow("Name", name);
      AddRow("", subscribe);
      AddRow("Date", date);
      AddRow("", add);
      AddRow("Hosts", hostListBox);
      AddRow("", hostComboBox);
      AddRow("Notes", new RichTextBoxEx { Height = 60 });

      ErrorReporterDefault reporter = new ErrorReporterDefault { Title = "Invalid value" };
      // The doubled backslash puts a literal backslash and n into the string; SetMessage turns
      // that pair into a line break, as its tests expect.
      reporter.SetMessage(host, "Enter a host name that resolves,\\nor localhost.");
      reporter.SetMessage(port, "Enter a port from 1 to 65535, or nothing.");
      reporter.SetMessage(name, "Enter a name of 1 to 20 characters.");
      reporter.SetMessage(subscribe, "Choose yes or no.");
      reporter.SetMessage(date, "Choose a date in this century.");

      ControlValidationProvider provider = new ControlValidationProvider { ErrorReporter = reporter };
      provider.RegisterControl(host, new ControlValidatorIpHostName("localhost"));
      // ControlValidatorOrEmpty lets an empty port field pass and otherwise defers to the 1 to
      // 65535 range check, so "" and "8080" pass while "0" fails.
      provider.RegisterControl(port, new ControlValidatorOrEmpty(new ControlValidatorRangeInt(1, 65535)));
      provider.RegisterControl(name, new ControlValidatorLength(1, 20));
      provider.RegisterControl(subscribe, new ControlValidatorCheckBox());
      provider.RegisterControl(date, new ControlValidatorRangeDateTime(new DateTime(2000, 1, 1), new DateTime(2100, 1, 1)));

      add.Click += delegate {
        // Validate runs every registered control's validators and lets the reporter mark failures;
        // the host is added only when all pass, so an invalid entry never reaches the list.
        if (provider.Validate()) {
          hosts.Add(host.Text.Trim());
        }
      };
    }
  }

  public static class Program {
    [STAThread]
    public static void Main() {
      Application.Run(new ExampleForm());
    }
  }
}

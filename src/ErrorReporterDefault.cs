/*
 * Marks invalid controls. Show gives a control a reddish background and a balloon tooltip carrying
 * its message, and Hide restores the saved colour and clears the tooltip. Messages arrive through
 * the provided Message property and are stored per control by SetMessage. Saved colours and
 * DateTimePicker paint hooks live in dictionaries keyed by control, so the original colour returns
 * only when Hide follows Show for the same control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Privivio.Forms {
  [ProvideProperty("Message", typeof(Control))]
  public class ErrorReporterDefault: Component, IErrorReporter, IExtenderProvider {
    /// <summary>
    /// Handles WM_ERASEBKGND for the attached control's window by filling its client area with a
    /// brush of the colour the control had at attach time. All other messages go to the default
    /// handling.
    /// </summary>
    private class BackColorWorkaroundSubclass: NativeWindow {
      private const int WM_ERASEBKGND = 0x0014;
      private Control _control;
      private SolidBrush _brush;

      private void OnHandleDestroyed(object sender, EventArgs e) {
        Detach();
      }

      public BackColorWorkaroundSubclass() {
      }

      public BackColorWorkaroundSubclass(Control control) {
        Attach(control);
      }

      /// <summary>
      /// The brush copies BackColor here, so Attach must run after the tint is applied. Reading
      /// Handle creates the window if it does not yet exist.
      /// </summary>
      public void Attach(Control control) {
        _control = control;
        _brush = new SolidBrush(_control.BackColor);
        AssignHandle(_control.Handle);
        _control.HandleDestroyed += OnHandleDestroyed;
      }

      public void Detach() {
        ReleaseHandle();
        _control.HandleDestroyed -= OnHandleDestroyed;
        _brush.Dispose();
      }

      protected override void WndProc(ref Message message) {
        switch (message.Msg) {
          case WM_ERASEBKGND:
            using (Graphics g = Graphics.FromHdc(message.WParam)) {
              g.FillRectangle(_brush, _control.ClientRectangle);
            }
            break;

          default:
            base.WndProc(ref message);
            break;
        }
      }
    }

    /// <summary>
    /// Color.Green has hue 120, so hue stays 0 and the case 0 branch runs. That branch gives red =
    /// value and green = blue = value × (1 − saturation). A white base has saturation 0 (raised to
    /// 0.1) and brightness 1, yielding (255, 229, 229).
    /// </summary>
    private Color ErrorBackColor(Color baseColor) {
      double hue = 0.0;
      double saturation = baseColor.GetSaturation();
      double value = baseColor.GetBrightness();
      double red = 0.0, green = 0.0, blue = 0.0;

      Color errorColor = Color.Green;
      if (Math.Abs(errorColor.GetHue()) < 30) {
        hue = 2.0;
      } 
     
      double i = Math.Floor(hue);
      double f = hue - i;
      // Saturation is raised to at least 0.1 so grey or white backgrounds still get a visible
      // tint.
      if (saturation <= 0.1) {
        saturation = 0.1;
      }

      switch ((int)i) {
        case 0:
          red = value;
          green = value * (1 - saturation * (1 - f));
          blue = value * (1 - saturation);
          break;

        case 1:
          red = value * (1 - saturation * f);
          green = value;
          blue = value * (1 - saturation);
          break;

        case 2:
          red = value * (1 - saturation);
          green = value;
          blue = value * (1 - saturation * (1 - f));
          break;

        case 3:
          red = value * (1 - saturation);
          green = value * (1 - saturation * f);
          blue = value;
          break;

        case 4:
          red = value * (1 - saturation * (1 - f));
          green = value * (1 - saturation);
          blue = value;
          break;

        case 5:
          red = value;
          green = value * (1 - saturation);
          blue = value * (1 - saturation * f);
          break;
      }

      return Color.FromArgb((int)(red * 255), (int)(green * 255), (int)(blue * 255));
    }

    /// <summary>
    /// The colour dictionary also records which controls are currently shown as invalid.
    /// </summary>
    private Dictionary<Control, string> _messageCollection = new Dictionary<Control, string>();
    private Dictionary<Control, Color> _colorCollection = new Dictionary<Control, Color>();
    private Dictionary<Control, BackColorWorkaroundSubclass> _workaroundCollection = new Dictionary<Control, BackColorWorkaroundSubclass>();
    private ToolTip _tooltip;

    /// <summary>
    /// The error-icon balloon appears almost at once and stays for 10 seconds. ShowAlways lets it
    /// appear even when the form is inactive.
    /// </summary>
    public ErrorReporterDefault() {
      _tooltip = new ToolTip();
      _tooltip.AutoPopDelay = 10000;
      _tooltip.InitialDelay = 1;
      _tooltip.ReshowDelay = 1;
      _tooltip.ToolTipIcon = ToolTipIcon.Error;
      _tooltip.ShowAlways = true;
      _tooltip.IsBalloon = true;
    }

    public ErrorReporterDefault(IContainer container) {
      container.Add(this);
      // Adding the tooltip to the container lets the container dispose it.
      _tooltip = new ToolTip(container);
      _tooltip.AutoPopDelay = 10000;
      _tooltip.InitialDelay = 1;
      _tooltip.ReshowDelay = 1;
      _tooltip.ToolTipIcon = ToolTipIcon.Error;
      _tooltip.ShowAlways = true;
      _tooltip.IsBalloon = true;
    }

    [Category("Appearance"), Browsable(true)]
    public string Title {
      get {
        return _tooltip.ToolTipTitle;
      }
      set {
        _tooltip.ToolTipTitle = value;
      }
    }

    public void Show(Control control) {
      String message = null;
      if (_messageCollection.TryGetValue(control, out message)) {
        _tooltip.SetToolTip(control, message);
      }
      // The original colour is saved only on the first Show, so repeated Show calls never record
      // the tint as the colour to restore.
      if (!_colorCollection.ContainsKey(control)) {
        _colorCollection[control] = control.BackColor;
        control.BackColor = ErrorBackColor(control.BackColor);
        if (control is DateTimePicker) {
          _workaroundCollection[control] = new BackColorWorkaroundSubclass(control);
        }
        // Invalidate followed by Update repaints the control at once rather than at the next paint
        // cycle.
        control.Invalidate();
        control.Update();
      }
    }

    public void Hide(Control control) {
      _tooltip.SetToolTip(control, String.Empty);
      Color color = Color.Transparent;
      if (_colorCollection.TryGetValue(control, out color)) {
        _colorCollection.Remove(control);
        control.BackColor = color;
        BackColorWorkaroundSubclass workaround;
        if (control is DateTimePicker 
            && _workaroundCollection.TryGetValue(control, out workaround)) {
          workaround.Detach();
          _workaroundCollection.Remove(control);
        }
        control.Invalidate();
        control.Update();
      }
    }

    #region ComponentModel.IExtenderProvider

    public string GetMessage(Control control) {
      String message = null;
      if (!_messageCollection.TryGetValue(control, out message)) {
        return String.Empty;
      } return message;
    }

    public void SetMessage(Control control, string message) {
      // At design time the text is kept as typed. At run time each two-character sequence
      // backslash-n becomes a line break.
      if (DesignMode) {
        _messageCollection[control] = message;
      } else {
        _messageCollection[control] = message.Replace("\\n", "\n\r");
      }
    }

    public bool CanExtend(object extendee) {
      // Only text boxes, buttons and date pickers receive the Message property in the designer.
      return extendee is TextBoxBase ||
             extendee is ButtonBase  ||
             extendee is DateTimePicker;
    }

    #endregion

  }
}

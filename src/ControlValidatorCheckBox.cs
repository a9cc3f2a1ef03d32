/*
 * Accepts a CheckBox that is checked or unchecked and rejects the indeterminate state.
 */
using System.Windows.Forms;

namespace Privivio.Forms {
  public class ControlValidatorCheckBox: IControlValidator {
    public bool Validate(Control control) {
      return (((CheckBox)control).CheckState != CheckState.Indeterminate);
    }
  }
}

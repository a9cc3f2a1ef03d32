/*
 * The contract every validator implements: report whether a control's current state is acceptable.
 */
using System.Windows.Forms;

namespace Privivio.Forms {
  public interface IControlValidator {
    bool Validate(Control control);
  }
}

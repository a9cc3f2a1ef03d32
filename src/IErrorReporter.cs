/*
 * The contract for marking a control as invalid with Show and clearing the mark with Hide.
 */
using System.Windows.Forms;

namespace Privivio.Forms {
  public interface IErrorReporter {
    void Show(Control control);
    void Hide(Control control);
  }
}

/*
 * Accepts a control whose trimmed text length lies within inclusive bounds. For example, bounds 3
 * and 8 accept "  abc " (length 3) and reject "abcdefghi" (length 9).
 */
using System;
using System.Windows.Forms;

namespace Privivio.Forms {
  public class ControlValidatorLength: IControlValidator {
    private Int32 _lengthFrom;
    private Int32 _lengthTo;

    public ControlValidatorLength(Int32 lengthFrom, Int32 lengthTo) {
      _lengthFrom = lengthFrom;
      _lengthTo = lengthTo;
    }

    #region IControlValidator Members

    public bool Validate(Control control) {
      try {
        UInt32 length = (UInt32)control.Text.Trim().Length;
        return (length >= _lengthFrom && length <= _lengthTo);
      } catch (Exception) {
        return false;
      }
    }

    #endregion
  }
}

/*
 * Combines validators. Or accepts when any inner validator accepts, And accepts when all do, and
 * OrEmpty also accepts text of length zero. Or and And stop at the first result that decides the
 * outcome.
 */
using System.Windows.Forms;

namespace Privivio.Forms {
  public class ControlValidatorOr: IControlValidator {
    private IControlValidator[] _validatorList;

    public ControlValidatorOr(params IControlValidator[] validatorList) {
      _validatorList = validatorList;
    }

    public bool Validate(Control control) {
      // With an empty validator list this returns false.
      foreach (IControlValidator validator in _validatorList) {
        if (validator.Validate(control)) {
          return true;
        }
      }
      return false;
    }
  }

  public class ControlValidatorAnd: IControlValidator {
    private IControlValidator[] _validatorList;

    public ControlValidatorAnd(params IControlValidator[] validatorList) {
      _validatorList = validatorList;
    }

    public bool Validate(Control control) {
      // With an empty validator list this returns true, since nothing can reject.
      foreach (IControlValidator validator in _validatorList) {
        if (!validator.Validate(control)) {
          return false;
        }
      }
      return true;
    }
  }

  public class ControlValidatorOrEmpty: IControlValidator {
    private IControlValidator _validator;

    public ControlValidatorOrEmpty(IControlValidator validator) {
      _validator = validator;
    }

    public bool Validate(Control control) {
      // The inner validator runs first even for empty text. Only zero-length text counts as empty,
      // so whitespace-only text still depends on the inner validator.
      return _validator.Validate(control) || control.Text.Length == 0;
    }
  }
}

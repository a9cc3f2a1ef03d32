/*
 * Keeps a list of validators for each control and checks them either on that control's Validating
 * event or for all controls at once through Validate. A control's validators run in the order they
 * were registered and stop at the first failure. A failure shows the error on every reporter and
 * cancels the Validating event. If all validators pass, every reporter hides the error for that
 * control. ErrorReporter exposes the first reporter for the designer, and ErrorReporterList
 * exposes them all.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Privivio.Forms
{
    public class ControlValidationProvider : Component
    {
        /// <summary>
        /// Each control is a key here once, so its Validating handler is attached once however many
        /// validators it gets.
        /// </summary>
        private IDictionary<Control, IList<IControlValidator>> _controlValidatorCollection = new Dictionary<Control, IList<IControlValidator>>();
        private IList<IErrorReporter> _errorReporterList = new List<IErrorReporter>();

        #region constructors

        public ControlValidationProvider()
        { }


        public ControlValidationProvider(IContainer container)
        {
            container.Add(this);
        }


        /// <summary>
        /// A control with no registered validators returns true without any reporter being called.
        /// </summary>
        private bool ValidateControl(Control control)
        {
            IList<IControlValidator> controlValidatorCollection = null;

            if (_controlValidatorCollection.TryGetValue(control, out controlValidatorCollection))
            {
                foreach (IControlValidator validator in controlValidatorCollection)
                {
                    if (!validator.Validate(control))
                    {
                        foreach (IErrorReporter errorReporter in _errorReporterList)
                            errorReporter.Show(control);

                        return false;
                    }
                }

                foreach (IErrorReporter errorReporter in _errorReporterList)
                    errorReporter.Hide(control);
            }

            return true;
        }

        #endregion

        #region controls and validators

        public void RegisterControl(Control control, IControlValidator validator)
        {
            IList<IControlValidator> controlValidatorCollection = null;

            if (!_controlValidatorCollection.TryGetValue(control, out controlValidatorCollection))
            {
                // The handler is attached only when the control is first registered, so later
                // validators share one subscription.
                control.Validating += Control_Validating;
                _controlValidatorCollection[control] = controlValidatorCollection = new List<IControlValidator>();
            }

            controlValidatorCollection.Add(validator);
        }

        private void Control_Validating(object sender, CancelEventArgs e)
        {
            Control control = sender as Control;

            if (control != null)
                e.Cancel = !ValidateControl(control);
        }

        public bool Validate()
        {
            bool result = true;

            foreach (Control control in _controlValidatorCollection.Keys)
            {
                // &= rather than && keeps validating every control after one fails, so each gets
                // its error shown or hidden. For example, true, false, true gives false with all
                // three checked.
                result &= ValidateControl(control);
            }

            return result;
        }

        #endregion

        [Browsable(true)]
        [Category("Behavior")]
        public IErrorReporter ErrorReporter
        {
            get
            {
                return _errorReporterList.Count == 0 ? null : _errorReporterList[0];
            }
            set
            {
                // Only the first reporter is added or replaced, and any others in the list stay in
                // place.
                if (_errorReporterList.Count == 0)
                    _errorReporterList.Add(value);
                else
                    _errorReporterList[0] = value;
            }
        }


        [Browsable(false)]
        public IList<IErrorReporter> ErrorReporterList
        {
            get
            {
                return _errorReporterList;
            }
        }
    }
}

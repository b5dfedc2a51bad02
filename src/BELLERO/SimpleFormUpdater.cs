/*
 * Runs a form's update delegate and turns any exception into a false result, optionally showing it
 * in a FormError dialog owned by the form. A ControlException carries the control tied to the
 * error, and UpdateData moves focus to that control once the dialog returns.
 */
using System;
using System.Windows.Forms;

namespace BELLERO
{
    public class ControlException : Exception
    {
        public Control Control;
        public ControlException(Control control, string message)
            : base(message)
        {
            Control = control;
        }
        public ControlException(Control control, string message, Exception innerException) :
            base(message, innerException)
        {
            Control = control;
        }
    }

    public class SimpleFormUpdater
    {
        public delegate void UpdateHandler();
        protected Form form;
        protected UpdateHandler update;

        public SimpleFormUpdater(Form form, UpdateHandler update)
        {
            this.form = form;
            this.update = update;
        }

        public bool UpdateData(bool ui)
        {
            try {
                update();
            } catch (ControlException ctlex) {
                if (ui) {
                    new FormError().ShowDialog(form, "", ctlex);
                    ctlex.Control.Focus();
                }
                return false;
            } catch (Exception ex) {
                if (ui) {
                    new FormError().ShowDialog(form, "", ex);
                }
                return false;
            }
            return true;
        }
    }
}

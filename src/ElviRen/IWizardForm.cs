/*
 * Contract for a wizard page that shows itself and then reports which state comes next.
 */
namespace ElviRen {
    public interface IWizardForm {
        System.Windows.Forms.DialogResult ShowWizardForm();
        WizardStates NextState {
            get;
        }
    }
}

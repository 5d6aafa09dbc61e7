/*
 * States a setup wizard can be in, from Start to Finish plus Cancel; each IWizardForm reports one
 * of these as its NextState.
 */
namespace ElviRen {
    public enum WizardStates {
        Start,
        ApplicationType,
        SetupType,
        GetServer,
        GetInstance,
        ManageService,
        ReplaceOrManage,
        CreateOrAttach,
        CreateDatabase,
        AttachDatabase,
        DropDatabase,
        CreateTables,
        Manage,
        DisableFirewall,
        Test,
        Finish,
        Cancel
    }
}

/*
 * Tests PreFlightCheck.ExecuteCommand by setting the static BundleConfig carrier state and, for
 * the non-admin case, lowering the process's effective user id around the call. They then check
 * the install folder the page leaves behind and whether it advanced the wizard.
 */
using System.Runtime.InteropServices;
using DevLib;
using DevLib.WizardFramework;
using Filezillax64.WizardPages;
using Xunit;

public class PreFlightCheckTests : IWizard
{
    private bool _movedOn = false;

    [DllImport("libc")]
    private static extern int seteuid(uint euid);

    void IWizard.GoNextPage()
    {
        _movedOn = true;
    }

    private string Run(bool admin, bool installed)
    {
        // Both this flag and the static BundleConfig carry over between calls, so each Run resets
        // them; AdminRunOrExistingInstallKeepsFolder calls Run twice in one test.
        _movedOn = false;
        BundleConfig.CarrierService.InstallFolder = "C:\\App";
        BundleConfig.CarrierService.CarrierAlreadyInstalled = installed;
        PreFlightCheck page = new PreFlightCheck("PreFlightCheck", this);
        if (!admin)
        {
            seteuid(65534);
        }
        try
        {
            page.ExecuteCommand();
        }
        finally
        {
            // Effective user id 0 is restored in finally even if ExecuteCommand throws, so later
            // runs start with the same id.
            seteuid(0);
        }
        return BundleConfig.CarrierService.InstallFolder;
    }

    [Fact]
    public void NonAdminRunWithNoInstallMovesToPerUserFolder()
    {
        // With neither admin rights nor an existing install, the page is expected to swap C:\App
        // for a path under %LOCALAPPDATA%.
        Assert.StartsWith("%LOCALAPPDATA%\\", Run(false, false));
        Assert.True(_movedOn);
    }

    [Fact]
    public void AdminRunOrExistingInstallKeepsFolder()
    {
        Assert.Equal("C:\\App", Run(true, false));
        Assert.True(_movedOn);
        Assert.Equal("C:\\App", Run(false, true));
        Assert.True(_movedOn);
    }
}

/*
 * Runs the PreFlightCheck page once from the command line and prints the install folder it leaves
 * in the shared BundleConfig, and whether the page advanced the wizard through GoNextPage.
 */
using System;
using DevLib;
using DevLib.WizardFramework;
using Filezillax64.WizardPages;

public class Program : IWizard
{
    private bool _movedOn = false;

    public void GoNextPage()
    {
        _movedOn = true;
    }

    public static void Main(string[] args)
    {
        Program wizard = new Program();
        // args[0] is read without a length check, so running with no arguments throws before any
        // page is built.
        BundleConfig.CarrierService.InstallFolder = args[0];
        BundleConfig.CarrierService.CarrierAlreadyInstalled = args.Length > 1 && args[1] == "installed";
        PreFlightCheck page = new PreFlightCheck("PreFlightCheck", wizard);
        if (!page.AllowToShow && page.OnlyExecuteCommand)
        {
            page.ExecuteCommand();
        }
        Console.WriteLine("install folder: " + BundleConfig.CarrierService.InstallFolder);
        // _movedOn turns true only when the page calls back into this wizard's GoNextPage.
        Console.WriteLine("wizard moved on: " + wizard._movedOn);
    }
}

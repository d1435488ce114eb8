// Stands in for the DevLib installer framework, with only the members the pages call.
using System;
using System.Security.Principal;
using System.Windows.Forms;
using DevLib.Service;

namespace DevLib
{
    public static class BundleConfig
    {
        public static CarrierService CarrierService = new CarrierService();
    }
}

namespace DevLib.Service
{
    public class CarrierService
    {
        public string InstallFolder { get; set; }
        public bool CarrierAlreadyInstalled { get; set; }
    }
}

namespace DevLib.Utilities
{
    public static class UtilitiesHelper
    {
        public static bool CheckAdminAccessRight(out string errMessage)
        {
            errMessage = "";
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception ex)
            {
                errMessage = ex.Message;
                return false;
            }
        }
    }

    public static class LogWriter
    {
        public static void Info(string message)
        {
            Console.WriteLine("INFO " + message);
        }

        public static void Error(string message)
        {
            Console.WriteLine("ERROR " + message);
        }
    }
}

namespace DevLib.WizardFramework
{
    public interface IWizard
    {
        void GoNextPage();
    }

    public class WizardPageBase : UserControl
    {
        private IWizard _wizard;

        public WizardPageBase()
        {
        }

        public WizardPageBase(string pageName, IWizard wizard)
        {
            _wizard = wizard;
        }

        public virtual bool AllowToShow
        {
            get
            {
                return true;
            }
        }

        public virtual bool OnlyExecuteCommand
        {
            get
            {
                return false;
            }
        }

        public virtual void ExecuteCommand()
        {
        }

        public void GoNextPage()
        {
            _wizard.GoNextPage();
        }
    }
}

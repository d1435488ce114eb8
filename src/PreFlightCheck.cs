/*
 * Hidden wizard step that runs one command and moves on: when the installer has no administrator
 * rights and the carrier is not already installed, it points the shared carrier service's install
 * folder at a per-user location, logs the change and advances. Both constructors take the service
 * from BundleConfig, so ExecuteCommand relies on it being set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevLib.Service;
using DevLib.Utilities;
using DevLib.WizardFramework;
using DevLib;

namespace Filezillax64.WizardPages
{
    /// <summary>
    /// Change the install path if it is not run as administrator
    /// 
    /// </summary>
    public class PreFlightCheck : WizardPageBase
    {
        private CarrierService _carrierService = null;
        private IContainer components = null;

        public PreFlightCheck(string pageName, IWizard wizard)
            : base(pageName, wizard)
        {
            InitializeComponent();
            _carrierService = BundleConfig.CarrierService;
        }
        public PreFlightCheck()
        {
            InitializeComponent();
            _carrierService = BundleConfig.CarrierService;
        }

        /// <summary>
        /// Never shown to the user; the wizard only runs its command.
        /// </summary>
        public override bool AllowToShow
        {
            get
            {
                return false;
            }
        }

        public override bool OnlyExecuteCommand
        {
            get
            {
                return true;
            }
        }


        public override void ExecuteCommand()
        {
            // An existing install keeps its folder, and an administrator keeps the default folder.
            if (CheckAdminAccessRight() == false && _carrierService.CarrierAlreadyInstalled == false)
            {
                // Stored with the environment variable token unexpanded.
                _carrierService.InstallFolder = "%LOCALAPPDATA%\\FileZilla FTP Client";
                LogWriter.Error("change installfolder to " + _carrierService.InstallFolder);
            }

            // Always advances, whichever branch ran.
            GoNextPage();
        }


        private bool CheckAdminAccessRight()
        {
            bool bIsAdminAccessRight = false;
            string strErrMessage = "";
            // Any error text comes back through the out parameter and is only logged; the helper's
            // result is returned as is.
            bIsAdminAccessRight = UtilitiesHelper.CheckAdminAccessRight(out strErrMessage);
            LogWriter.Info("admin access right =" + bIsAdminAccessRight.ToString());
            if (!string.IsNullOrEmpty(strErrMessage))
            {
                LogWriter.Error(strErrMessage);
            }
            return bIsAdminAccessRight;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}

using System.Collections;
using System.Configuration.Install;
using System.Windows.Forms;
using System.Diagnostics;

namespace NavigatorCDL
{
	/// <summary>
	/// Lets installer tools such as InstallUtil and setup custom actions find and run this class.
	/// </summary>
	[System.ComponentModel.RunInstaller(true)]
    /// <summary>
    /// Summary description for Installer1.
    /// </summary>
    public class Installer1 : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Installer1()
        {
            // This call is required by the Designer.
            InitializeComponent();
        }

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand)]
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
        }

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand)]
        public override void Commit(IDictionary savedState)
        {
            // Nested installers commit first, before the external setup is started.
            base.Commit(savedState);
            
            // Runs in Commit, which follows only after every Install succeeded, so Rollback never
            // has to undo it. The relative name is resolved by the shell at run time. The process
            // is not awaited and its exit code is not read.
            Process.Start("wuwinstaller.exe", "/S");
        }

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand)]
        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand)]
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

/*
 * Carries the outcome of a wizard run: whether it ended, its status, result text, chosen
 * functionality, whether execution is still needed, an activation flag and a numeric recovery
 * result, all reset by the constructor.
 */
using System.Net.Sockets;
using System.Windows.Forms;
using WELVATOR.SynoLin;


namespace belrara {
	public class WizardResult
	{
		public bool Ended;
		public Wizard.Status WizardStatus;
		public string WizardResultString;
		public Wizard.Fuctionality WizardFunctionality;
		public bool WizardNeedExec;
		public int RecoveryResult;

		public WizardResult ()
		{
			Ended = false;
			WizardStatus = Wizard.Status.Ready;
			WizardResultString = null;
			WizardFunctionality = Wizard.Fuctionality.Recover;
			WizardNeedExec = false;
			Activation = false;
			RecoveryResult = 0;
		}

		public bool Activation { get; set; }
	}
}

/*
 * Runs a license activation or deactivation wizard across four panels (mode, key, code,
 * confirmation) that a Wizard shows as pages. Init hooks one handler per panel onto the wizard's
 * shared Next and Previous buttons, so every click reaches all of them and each returns unless the
 * current page holds its own panel. The mode page sets _modeActivation. The key page validates the
 * key through KeyWorker and then either commits it at once or builds a code for the manual page.
 * The code page checks the pasted response and saves it, and the confirmation page closes the
 * wizard. The handlers share sKeyToProcess, UserName, Company, Time and KeyWorker, and all of them
 * need Init to have run first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace belrara
{
	internal partial class PanelsOrlm : UserControl
	{
		private Label p1_lLicense;
		private TextBox pKey_tKey;

		/// <summary>
		/// Bit flags passed to Init; only the Activate and Deactivate bits are tested here.
		/// </summary>
		[Flags]
		public enum LaunchLmParams : int
		{
			NoMode        = 0x00,
			Activate      = 0x01,
			Deactivate    = 0x02,
			ExpiredKey    = 0x04,
			FromUG        = 0x08  
		}

		private Wizard _wizard;
		private Installation _inst;
		private Wizard.Page.Message pMode_ModeError;
		private Wizard.Page.Message pKey_CodeError;

		public Wizard.Page.Message pKey_KeyError{ get; set; }
		/// <summary>
		/// Built-in defaults; InitializeStrings replaces each one with its resource value when one
		/// exists.
		/// </summary>
		private string SuccessActivationText = "Success! License {0} has been activated for the computer.\n\n The wizard will now close.";
		private string SuccessDeActivationText = "Success! License {0} has been deactivated for the computer.\n\n The wizard will now close.";
		private string InvalidCodeText = "Invalid code";
		private string ModeErrorText = "Set activation or deactivation mode.";
		private string NameErrorText = "Enter key, name and company.";
		private string AdditionalActivationErrorText = "The activation method has been switched to Manual. Please retry.";
		private string CodeURL = "http://activation.example/activation.htm?v=1&a={0};{1};{2}";
		private string NoSrvResponseText = "No response from server. Please try again later.";
		/// <summary>
		/// Stays true until stored key, name and company have been loaded into the key page, so
		/// they are loaded only once.
		/// </summary>
		private bool FirstNext = true;

		public PanelsOrlm()
		{
			InitializeComponent();
		}

		private bool _modeActivation;

		/// <summary>
		/// Must run before any wizard click. It loads the texts, hooks the button handlers, fixes
		/// the activation time and, when pars names a mode, skips the mode choice by prefilling the
		/// key page.
		/// </summary>
		public void Init(Wizard wizard, Key key, Installation inst, LaunchLmParams pars)
		{
			_modeActivation = true;
			pKey_KeyError = null;
			_inst = inst;

			InitializeStrings();
			InitializeControls(this);
	
			// InitializeStrings cleared and refilled the list, so the default method has to be
			// selected again; the change event fires while _wizard is still null, which its guard
			// handles.
			pKey_cMethod.SelectedIndex = 0;

			KeyWorker = new Key(inst);

			_wizard = wizard;

			_wizard.bNext.Click += new EventHandler(this.pMode_Next);
			_wizard.bNext.Click += new EventHandler(this.pKey_Next);
			_wizard.bNext.Click += new EventHandler(this.pCode_Next);
			_wizard.bNext.Click += new EventHandler(this.pConfirmation_Next);

			_wizard.bPrevious.Click += new EventHandler(this.pKey_Previous);
			_wizard.bPrevious.Click += new EventHandler(this.pCode_Previous);
			_wizard.bPrevious.Click += new EventHandler(this.pConfirmation_Previous);

			_wizard.bPrevious.Visible = false;

			Time = GetActivationTime();

			// Deactivate is tested first, so pars = Activate | Deactivate (value 3) runs
			// deactivation; with NoMode neither branch runs and FirstNext stays true.
			if ((pars & LaunchLmParams.Deactivate) == LaunchLmParams.Deactivate)
			{
				_modeActivation = false;

				sKeyToProcess = inst.Resource("User/Activation/Key", "");
				UserName = inst.Resource("User/Activation/Name", "");
				Company = inst.Resource("User/Activation/Company", "");

				pKey_tKey.Text = sKeyToProcess;
				pKey_tName.Text = UserName;
				pKey_tCompany.Text = Company;

				// The fields are already filled, so pMode_Next must not reload them.
				FirstNext = false;
				_wizard.Result.Activation = false;
			}
			else
				if ((pars & LaunchLmParams.Activate) == LaunchLmParams.Activate)
				{
					_modeActivation = true;

					sKeyToProcess = inst.Resource("User/Activation/Key", "");
					UserName = inst.Resource("User/Activation/Name", "");
					Company = inst.Resource("User/Activation/Company", "");

					pKey_tKey.Text = sKeyToProcess;
					pKey_tName.Text = UserName;
					pKey_tCompany.Text = Company;

					FirstNext = false;
					_wizard.Result.Activation = true;
				}

			// In deactivation the name and company come from the stored activation and cannot be
			// edited.
			pKey_tName.ReadOnly = !_modeActivation;
			pKey_tCompany.ReadOnly = !_modeActivation;
		}

		private bool InitializeStrings()
		{
			SuccessActivationText = _inst.Resource("App/Resources/ui/Wizard/panels_orlm/pConfirmation/SuccessActivationText", SuccessActivationText);
			SuccessDeActivationText = _inst.Resource("App/Resources/ui/Wizard/panels_orlm/pConfirmation/SuccessDeActivationText", SuccessDeActivationText);
			InvalidCodeText = _inst.Resource("App/Resources/ui/Wizard/panels_orlm/pCode/InvalidCodeText", InvalidCodeText);
			ModeErrorText = _inst.Resource("App/Resources/ui/Wizard/panels_orlm/pMode/ModeErrorText", ModeErrorText);
			NameErrorText = _inst.Resource("App/Resources/ui/Wizard/panels_orlm/pKey/NameErrorText", NameErrorText);
			CodeURL = _inst.Resource("App/Resources/ui/Wizard/panels_orlm/pCode/CodeURL", CodeURL);			
			AdditionalActivationErrorText = _inst.Resource("App/Resources/ui/Wizard/panels_orlm/pKey/AdditionalActivationErrorText", AdditionalActivationErrorText);
			NoSrvResponseText = _inst.Resource("App/Resources/ui/Wizard/panels_orlm/pKey/NoSrvResponseText", NoSrvResponseText);

			// Index 0 must stay the default HTTP method and index 1 Manual, because pKey_Next and
			// the method change handler test SelectedIndex == 0.
			pKey_cMethod.Items.Clear();			
			pKey_cMethod.Items.Add(_inst.Resource("App/ui/Wizard/LicenseManager/Method1", "Default: HTTP request/response"));
			pKey_cMethod.Items.Add(_inst.Resource("App/ui/Wizard/LicenseManager/Method2", "Manual"));
			return true;
		}

		/// <summary>
		/// Walks the control tree depth first, so children get their texts before their parent.
		/// </summary>
		private void InitializeControls(Control parentCtrl)
		{
			if (parentCtrl.Controls.Count > 0)
			{
				foreach (Control ctrl in parentCtrl.Controls)
				{
					InitializeControls(ctrl);
				}
			}

			LoadControlText(parentCtrl);
		}

		private void LoadControlText(Control ctrl)
		{
			// A WebBrowser keeps its Text unchanged.
			if (ctrl is WebBrowser)
				return;

			// The resource path is keyed by control Name, and the designer text is the fallback
			// when no entry exists.
			ctrl.Text = _inst.Resource(String.Format("App/ui/Controls/panels_orlm/Control[@Name='{0}']/Text", ctrl.Name), ctrl.Text);
		}

		/// <summary>
		/// Returns the later of now and the stored tick count. A value that would move the clock
		/// back is ignored, and an empty value gives now.
		/// </summary>
		private DateTime GetActivationTime()
		{
			DateTime now = DateTime.Now;
			string ActivationTime = _inst.Resource("User/Activation/SystemConfigurationMode", "");
			if ((ActivationTime != null) && (ActivationTime.Length > 0))
			{
				// The stored value is a tick count, the same format SaveActivationInfo writes from
				// Time.Ticks; a non-numeric value makes long.Parse throw.
				long lActivationTime = long.Parse(ActivationTime);
				DateTime tActivationTime = new DateTime(lActivationTime);
				if (tActivationTime > now) return tActivationTime;
			}
			return now;
		}

		private void CheckProductExpire(string product, int[] allProducts)
		{
			KeyWorker.CheckProductExpire(product, allProducts);
		}

		/// <summary>
		/// Index i of allProducts is a product code, and every entry above zero is saved under the
		/// name ProductCodeToString gives it; codes with no name are skipped.
		/// </summary>
		private bool SaveActivationInfo(int[] allProducts, bool bErase, string key, string response, string user, string company)
		{
			for (int i = 0; i < allProducts.Length; i++)
				if (allProducts[i] > 0)
				{
					string product = KeyWorker.ProductCodeToString(i);
					if (product != null)
						SaveActivationInfo(product, bErase, key, response, user, company);
				}
			return true;
		}

		private bool SaveActivationInfo(string product, bool bErase, string key, string response, string user, string company)
		{
			IniFile ini = new IniFile(_inst.globalIniPath);

			if (bErase)
			{
				//Clear activation info		  
				string curKey = _inst.Resource(product, "User/Activation/Key", "");
				// Clears only when the product's stored key contains the given key.
				if (curKey.IndexOf(key) != -1)
				{
					_inst.ResourceSet(product, "Activation/Key", "");
					_inst.ResourceSet(product, "Activation/Activation", "");
					_inst.ResourceSet(product, "Activation/Name", "");
					_inst.ResourceSet(product, "Activation/Company", "");
					ini.IniWriteValue(product, null, null);
					ini.IniWriteValue(key, null, null);
				}
			}
			else
			{
				// Line breaks are stripped so the response is stored as one value; for example
				// "AB\r\nCD" becomes "ABCD".
				string strResponse = response.Replace("\n", "");
				strResponse = strResponse.Replace("\r", "");
				_inst.ResourceSet(product, "Activation/Key", key);
				_inst.ResourceSet(product, "Activation/Activation", strResponse);
				_inst.ResourceSet(product, "Activation/Name", user);
				_inst.ResourceSet(product, "Activation/Company", company);
				// The same tick count goes into the resources and the ini Common section, while
				// the key itself becomes an ini section holding name, company and response.
				string lTime = String.Format("{0}", Time.Ticks);
				_inst.ResourceSet("Activation/SystemConfigurationMode", lTime);

				ini.IniWriteValue("Common", "SystemConfigurationMode", lTime);
				ini.IniWriteValue(product, "Key", key);
				ini.IniWriteValue(key, "Company", company);
				ini.IniWriteValue(key, "Name", user);
				ini.IniWriteValue(key, "Activation", strResponse);
			}
			return true;
		}

		/// <summary>
		/// Writes the name of each product marked in allProducts to the trace output.
		/// </summary>
		private bool TraceProducts(int[] allProducts)
		{
			for (int i = 0; i < allProducts.Length; i++)
				if (allProducts[i] > 0)
				{
					string product = KeyWorker.ProductCodeToString(i);
					if (product != null)
						System.Diagnostics.Trace.WriteLine(product);
				}
			return true;
		}

		#region Private
		/// <summary>
		/// Succeeds only when a radio button is checked; _modeActivation has already been set by
		/// the CheckedChanged handlers.
		/// </summary>
		private void pMode_Next(object sender, EventArgs e)
		{
			if (_wizard.currentpage.controls != pMode)
				return;

			if ((pMode_rActivate.Checked == true) ||
				 (pMode_rDeactivate.Checked == true))
			{
				_wizard.currentpage.RemoveMessage(pMode_ModeError);
				pMode_ModeError = null;
				_wizard.currentpage.valid = true;
				pKey_tName.Enabled = _modeActivation;
				pKey_tCompany.Enabled = _modeActivation;
				if (FirstNext)
				{
					sKeyToProcess = _inst.Resource("User/Activation/Key", "");
					UserName = _inst.Resource("User/Activation/Name", "");
					Company = _inst.Resource("User/Activation/Company", "");

					pKey_tKey.Text = sKeyToProcess;
					pKey_tName.Text = UserName;
					pKey_tCompany.Text = Company;

					FirstNext = false;
				}
				// When deactivating, name and company are shown only if the key field still equals
				// the stored key, and they are blanked for any other key.
				if (_modeActivation == false)
				{
					string key = _inst.Resource("User/Activation/Key", "");
					if (key.CompareTo(pKey_tKey.Text) == 0)
					{
						pKey_tName.Text = UserName;
						pKey_tCompany.Text = Company;
					}
					else
					{
						pKey_tName.Text = "";
						pKey_tCompany.Text = "";
					}
				}
				_inst.Log(Installation.LogType.info, "LM: pMode_Next: Activation:" + _modeActivation);
				return;
			}

			// The page is marked invalid so the wizard stays on it, and the error is shown once,
			// not stacked.
			_wizard.currentpage.valid = false;
			pMode_ModeError = AddMessage(Wizard.Page.Message.Type.Error, ModeErrorText, pMode_ModeError, _wizard.currentpage);
			_wizard.Draw();
		}

		/// <summary>
		/// Returns the message handle the caller must keep for later removal. An existing message
		/// with the same text is kept, one with other text is replaced, and with no message a new
		/// one is added.
		/// </summary>
		protected Wizard.Page.Message AddMessage(Wizard.Page.Message.Type type, string text, Wizard.Page.Message pMsg, Wizard.Page pPage)
		{
			if (pMsg != null)
			{
				if (pMsg.message != text)
				{
					pPage.RemoveMessage(pMsg);
					pMsg = pPage.AddMessage(type, text);
				}
			}
			else
				pMsg = pPage.AddMessage(type, text);

			return pMsg;
		}

		private void pKey_Previous(object sender, EventArgs e)
		{
			if (_wizard.currentpage.controls != pKey)
				return;

			_wizard.currentpage.RemoveMessage(pKey_KeyError);
			pKey_KeyError = null;
		}

		string sKeyToProcess;
		string UserName;
		string Company;
		DateTime Time;
		Key KeyWorker;
		/// <summary>
		/// Validates the key and, for the default method, commits the activation or deactivation
		/// straight away; for the manual method it only builds the code shown on the code page.
		/// </summary>
		private void pKey_Next(object sender, EventArgs e)
		{
			if (_wizard.currentpage.controls != pKey)
				return;

			// Strips punctuation, spaces and line breaks from the key; for example
			// "ABCD-EFGH\r\nIJKL" becomes "ABCDEFGHIJKL".
			Regex r = new Regex("[!\"@#$%&'()*+,-./{|}~? \\n\\r]*");
			sKeyToProcess = pKey_tKey.Text;
			sKeyToProcess = r.Replace(sKeyToProcess, "");
			UserName = pKey_tName.Text;
			Company = pKey_tCompany.Text;

			// The emptiness test uses the raw text, and only activation requires a name;
			// deactivation goes on with empty fields.
			if ((pKey_tKey.Text.Length == 0) || (pKey_tName.Text.Length == 0))
			{
				if (_modeActivation)
				{
					_wizard.currentpage.valid = false;
					pKey_KeyError = AddMessage(Wizard.Page.Message.Type.Error, NameErrorText, pKey_KeyError, _wizard.currentpage);
					_inst.Log(Installation.LogType.error, "LM: pKey_Next" + NameErrorText);
					_wizard.Draw();
					return;
				}
			}

			string error = null;
			int ret = 0;
			_inst.Log(Installation.LogType.info, "LM: pKey_Next: ActivationMode : " + pKey_cMethod.SelectedIndex);
			_inst.Log(Installation.LogType.info, "Starting key check...");
			if (pKey_cMethod.SelectedIndex == 0)
			{
				// bs receives the server response as ASCII text padded with NUL bytes, which are
				// trimmed below; allProducts is filled with the product codes the key covers.
				byte[] bs = new byte[64];
				int[] allProducts = new int[128];
				ret = (int)KeyWorker.CheckKeyBytes(_inst.CurrentProduct, sKeyToProcess, Time, ref allProducts, ref error);

				if (ret == 0)
				{
					_inst.Log(Installation.LogType.info, "Committing activation...");
					ret = KeyWorker.CommitActivation(sKeyToProcess, _modeActivation, Time, ref bs, ref error);
					_inst.Log(Installation.LogType.info, "CommitActivation completed. Activation:" + _modeActivation + " , Time " + Time.ToLongTimeString() + ". Error: " + error + ". Code:" + ret);
					if (ret == 0)
					{
						string response = System.Text.Encoding.ASCII.GetString(bs);
						response = response.TrimEnd('\0');
						// Expiry is checked only when activating; the save erases when
						// deactivating, because bErase is !_modeActivation.
						if (_modeActivation)
							CheckProductExpire(_inst.CurrentProduct, allProducts);

						SaveActivationInfo(allProducts, !_modeActivation, sKeyToProcess, response, UserName, Company);
						label4.Text = GetSuccessText();
						_wizard.Result.Ended = true;
						_wizard.status = Wizard.Status.Success;
						_wizard.Result.WizardStatus = Wizard.Status.Success;
					}
				}
			}
			else
			{
				int[] allProducts = new int[128];
				ret = (int)KeyWorker.CheckKeyBytes(_inst.CurrentProduct, sKeyToProcess, Time, ref allProducts, ref error);

				if (ret == 0)
				{
					string code = null;
					int mode = 0;
					// Mode 1 means activation and 0 deactivation; it is formatted into CodeURL
					// with the stripped key and the hardware id for the user to visit.
					if (_modeActivation) mode = 1;
					string hid = KeyWorker.GenerateHID();
					code = string.Format(CodeURL, mode, sKeyToProcess, hid);
					textBox1.Text = code;
				}
			}

			if (ret == 0)
			{
				_wizard.currentpage.RemoveMessage(pKey_KeyError);
				pKey_KeyError = null;
			}
			else
			{
				_wizard.currentpage.valid = false;

				// An empty error from the default method is reported as no server response.
				if (pKey_cMethod.SelectedIndex == 0 && string.IsNullOrEmpty(error))
				{
					error = NoSrvResponseText;
				}

				pKey_KeyError = AddMessage(Wizard.Page.Message.Type.Error, error, pKey_KeyError, _wizard.currentpage);
				_wizard.Draw();
				return;
			}

			_wizard.Draw();
			_wizard.currentpage.valid = true;
		}

		/// <summary>
		/// Leaving the code page drops its invalid-code message so it does not show on the next
		/// visit.
		/// </summary>
		private void pCode_Previous(object sender, EventArgs e)
		{
			if (_wizard.currentpage.controls != pCode)
				return;
			if (pKey_CodeError != null)
			{
				_wizard.currentpage.RemoveMessage(pKey_CodeError);
				pKey_CodeError = null;
			}
		}

		/// <summary>
		/// {0} in the chosen text is filled with the stripped key.
		/// </summary>
		private string GetSuccessText()
		{
			string strSuccess = null;
			string strText = SuccessActivationText;
			if (_modeActivation == false) strText = SuccessDeActivationText;
			strSuccess = string.Format(strText, sKeyToProcess);
			return strSuccess;
		}

		/// <summary>
		/// Checks the response pasted from the activation page against the key; on success it
		/// rereads the product list and saves in the same way as the default method.
		/// </summary>
		private void pCode_Next(object sender, EventArgs e)
		{
			if (_wizard.currentpage.controls != pCode)
				return;

			string response = textBox2.Text;
			int ret = KeyWorker.CheckActivation(sKeyToProcess, response);

			if (ret == 0)
			{
				_wizard.currentpage.valid = true;
				string error = null;
				int[] allProducts = new int[128];
				ret = (int)KeyWorker.CheckKeyBytes(_inst.CurrentProduct, sKeyToProcess, Time, ref allProducts, ref error);
				_inst.Log(Installation.LogType.info, "LM: pCode_Next SUCCESS");
				// Expiry is checked here in both modes, and the pasted response is saved with its
				// line breaks stripped.
				CheckProductExpire(_inst.CurrentProduct, allProducts);
				SaveActivationInfo(allProducts, !_modeActivation, sKeyToProcess, response, UserName, Company);
				_wizard.currentpage.valid = true;
				label4.Text = GetSuccessText();
				_wizard.status = Wizard.Status.Success;
				_wizard.Result.Ended = true;
				_wizard.Result.WizardStatus = Wizard.Status.Success;
				_wizard.currentpage.RemoveMessage(pKey_CodeError);
				pKey_CodeError = null;
			}
			else
			{
				pKey_CodeError = AddMessage(Wizard.Page.Message.Type.Error, InvalidCodeText, pKey_CodeError, _wizard.currentpage);
				_inst.Log(Installation.LogType.error, "LM: pCode_Next: Error :" + InvalidCodeText);
				_wizard.currentpage.valid = false;
			}
			_wizard.Draw();
		}

		private void pConfirmation_Previous(object sender, EventArgs e)
		{
			Control parentControl = _wizard.currentpage.controls;
			if (parentControl == pConfirmation)
			{
			}
		}

		/// <summary>
		/// Clicking Next on the confirmation page triggers Cancel, which ends the wizard as the
		/// success text says.
		/// </summary>
		private void pConfirmation_Next(object sender, EventArgs e)
		{
			if (_wizard.currentpage.controls != pConfirmation)
				return;

			InvokeOnClick(_wizard.bCancel, null);
		}
		#endregion

		/// <summary>
		/// The code page is shown only for the Manual method. The null check covers the event that
		/// fires from Init before _wizard is set.
		/// </summary>
		private void pKey_cMethod_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_wizard == null)
				return;

			Wizard.Page pageCode = _wizard.GetPage(pCode);
			if (pageCode != null)
			{
				pageCode.visible = pKey_cMethod.SelectedIndex == 0 ? false : true;
			}

			_wizard.DrawHeader();
			_wizard.Draw();
		}

		/// <summary>
		/// Switching radios fires both handlers, and either way _modeActivation ends up true
		/// exactly when Activate is checked.
		/// </summary>
		private void pMode_rDeactivate_CheckedChanged(object sender, EventArgs e)
		{
			_modeActivation = !pMode_rDeactivate.Checked;
			_wizard.Result.Activation = _modeActivation;
		}

		private void pMode_rActivate_CheckedChanged(object sender, EventArgs e)
		{
			_modeActivation = pMode_rActivate.Checked;
			_wizard.Result.Activation = _modeActivation;
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Copies the generated code and keeps it on the clipboard after exit, trying 2
				// times 200 ms apart; a failure is ignored.
				Clipboard.SetDataObject(textBox1.Text, true, 2, 200);
			}
			catch
			{
			}
		}

		/// <summary>
		/// When deactivating, typing the stored key (line breaks ignored) brings back the stored
		/// name and company.
		/// </summary>
		private void pKey_tKey_TextChanged(object sender, EventArgs e)
		{
			if (_modeActivation == false)
			{
				string key = _inst.Resource("User/Activation/Key", "");
				string user = _inst.Resource("User/Activation/Name", "");
				string comp = _inst.Resource("User/Activation/Company", "");
				string innKey = pKey_tKey.Text;
				innKey = innKey.Replace("\n", "");
				innKey = innKey.Replace("\r", "");
				if (key.CompareTo(innKey) == 0)
				{
					pKey_tName.Text = UserName;
					pKey_tCompany.Text = Company;
				}
			}
		}

		public void ShowHelp()
		{
			try
			{
				// The help file is expected beside the executable; each page opens topic
				// step{number + 1}.html, so page 0 opens step1.html.
				string path = Application.ExecutablePath;
				path = path.Substring(0, path.LastIndexOf('\\') + 1);

				string helpName = "orlm.chm";
				path += helpName;

				_inst.Log(Installation.LogType.info, "Start LM Help Page:" + _wizard.currentpage.number);
				string page = string.Format("step{0}.html", _wizard.currentpage.number + 1);

				Help.ShowHelp(this, path, HelpNavigator.Topic, page);
			}
			catch (System.Exception ex)
			{
				if (_inst != null)
					_inst.Log(Installation.LogType.error, ex.Message);
			}
		}

		private void pKey_VisibleChanged(object sender, EventArgs e)
		{
			// Puts the cursor in the key field whenever the key page is shown or hidden.
			pKey_tKey.Focus();
		}

		private void pCode_VisibleChanged(object sender, EventArgs e)
		{
			textBox1.Focus();
		}

		private void pConfirmation_VisibleChanged(object sender, EventArgs e)
		{
		}
	}
}

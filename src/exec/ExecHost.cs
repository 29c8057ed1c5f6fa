using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace belrara
{
	/// <summary>
	/// The window of an import tool (myr_exec, msr_exec, sar_exec, lnr_exec): the wizard's header and
	/// messages, the place of the pages and the panels' own footer buttons, with the tool's panels in it.
	/// </summary>
	internal class ExecForm : Form
	{
		public readonly Wizard wizard;
		public readonly base_exec_panels panels;

		public ExecForm(Installation inst, base_exec_panels panels, string scripts)
		{
			this.panels = panels;
			Text = inst.GetProductName();
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;

			WebBrowser header = new WebBrowser();
			header.Height = 48;
			header.ScrollBarsEnabled = false;
			WebBrowser messages = new WebBrowser();
			messages.Height = 58;
			messages.ScrollBarsEnabled = false;
			Panel pageTemplate = new Panel();
			pageTemplate.Dock = DockStyle.Fill;
			Controls.Add(pageTemplate);
			Controls.Add(messages);
			Controls.Add(header);

			wizard = panels.CreateWizard(this, pageTemplate, header, messages);
			wizard.Closed += delegate { Close(); };
			panels.Init(wizard, inst, scripts);
			wizard.Start();
		}
	}

	internal static class ExecHost
	{
		/// <summary>
		/// Starts an import tool: the argument is the script list (or the folder holding it). The tool runs
		/// in its program folder, where it finds its libraries; the installation is the product folder it
		/// sits in.
		/// </summary>
		public static void Run(string[] args, Func<base_exec_panels> createPanels)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			string scripts = args.Length > 0 ? Path.GetFullPath(string.Join(" ", args)) : "";
			string folder = Path.GetDirectoryName(Application.ExecutablePath);
			Environment.CurrentDirectory = folder;

			Installation inst = new Installation(Path.Combine(folder, Path.GetFileName(folder) + ".exe"), false);
			if (inst.CurrentProduct == null)
			{
				MessageBox.Show(inst.XmlNotFoundException.Message, SelteraResources.General.CompanyName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			inst.Log(Installation.LogType.info, Path.GetFileName(Application.ExecutablePath) + " started: " + scripts);

			Application.Run(new ExecForm(inst, createPanels(), scripts));
			inst.WriteTerminationInfo(true);
		}
	}
}

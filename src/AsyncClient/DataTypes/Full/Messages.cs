/*
 * What the engine reports on its own (notifications, progress, damage found), the forms it asks
 * the viewer to show, what it can do, and the two commands that start its work: Init opens a
 * file, Recover saves objects into a folder.
 */
using System.Collections.Generic;
using AsyncClient.DataTypes.Enums;

namespace AsyncClient.DataTypes.Full
{
	public class Notify
	{
		public NotifyCode Code;
		public string Description = "";
	}

	public class Progress
	{
		public string Action = "";
		public int Percent;
	}

	public class Corruption
	{
		public string Caption = "";
		public string Msg = "";
	}

	/// <summary>A form the engine asks for. IdDialog picks the dialog (0/1/3/4 yes-no, 2 custom
	/// settings, 5 open file, 6/7 list options, uint.MaxValue hyperlink); Controls are its text,
	/// table and buttons; StringParam is handed on with the chosen command.</summary>
	public class UserForm
	{
		public uint IdDialog;
		public List<Control> Controls = new List<Control>();
		public string StringParam = "";
	}

	public class Control
	{
		public ControlType Type;
		public string Text = "";
		public bool DefaultButton;
		/// <summary>The engine's command for a button, sent back with SendFormCommand.</summary>
		public int Cmd;
		/// <summary>What the viewer does itself when the button is chosen.</summary>
		public GuiCommand CmdGui = GuiCommand.NoCommand;
		public TableEx Table;
	}

	public class ProductFeatures
	{
		public bool OpenFile;
		public bool OpenPartition;
		public bool SaveFile;
		public bool SavePartition;
	}

	public class Init
	{
		public string Fname = "";
		public bool InContainer;
		public bool OpenExisting;
		public bool SilentMode;
		public bool FullScan;
		public byte LicenseVersion;
	}

	public class Recover
	{
		/// <summary>The folder the objects are saved into.</summary>
		public string Fname = "";
		public List<ObjId> Items = new List<ObjId>();
	}
}

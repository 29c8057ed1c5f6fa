/*
 * Tree view control deriving from ThreeStateTreeView that adds a designer component container,
 * disposed together with the control, while both constructors simply forward to the base class.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace belrara
{
	public class OlrTree : ThreeStateTreeView
	{
		private System.ComponentModel.IContainer components;
		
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
			this.components = new System.ComponentModel.Container();
		}

		public OlrTree():base ()
		{
		}
		
		public OlrTree(System.ComponentModel.IContainer container) :base (container)
		{
		}
	}
}

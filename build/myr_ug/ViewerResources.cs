/*
 * Build tool of the viewer: writes the .resources files its designer code reads through
 * ComponentResourceManager (the image lists of the tool bar, tree, list, pages bar and search
 * pane, and the form icon). The images are drawn here. Usage: mono ViewerResources.exe <outdir>
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

static class ViewerResources
{
	delegate void Painter(Graphics g, float u);

	static Bitmap Draw(int size, Painter p)
	{
		Bitmap bmp = new Bitmap(size, size);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			p(g, size / 16f);
		}
		return bmp;
	}

	static void Folder(Graphics g, float u, Color c)
	{
		using (Brush b = new SolidBrush(c))
		{
			g.FillRectangle(b, 1 * u, 3 * u, 6 * u, 3 * u);
			g.FillRectangle(b, 1 * u, 5 * u, 14 * u, 9 * u);
		}
		g.DrawRectangle(Pens.DimGray, 1 * u, 5 * u, 14 * u, 9 * u);
	}

	static void Disk(Graphics g, float u, Color c)
	{
		using (Brush b = new SolidBrush(c))
			g.FillEllipse(b, 1 * u, 1 * u, 14 * u, 14 * u);
		g.FillEllipse(Brushes.White, 6 * u, 6 * u, 4 * u, 4 * u);
		g.DrawEllipse(Pens.DimGray, 1 * u, 1 * u, 14 * u, 14 * u);
	}

	static void Floppy(Graphics g, float u, Color c)
	{
		using (Brush b = new SolidBrush(c))
			g.FillRectangle(b, 1 * u, 1 * u, 14 * u, 14 * u);
		g.FillRectangle(Brushes.White, 4 * u, 1 * u, 8 * u, 5 * u);
		g.FillRectangle(Brushes.Gainsboro, 3 * u, 9 * u, 10 * u, 6 * u);
	}

	static void Cross(Graphics g, float u)
	{
		using (Pen p = new Pen(Color.Red, 2.5f * u))
		{
			g.DrawLine(p, 8 * u, 8 * u, 15 * u, 15 * u);
			g.DrawLine(p, 15 * u, 8 * u, 8 * u, 15 * u);
		}
	}

	static void Check(Graphics g, float u, int state)
	{
		g.FillRectangle(Brushes.White, 2 * u, 2 * u, 12 * u, 12 * u);
		g.DrawRectangle(Pens.DimGray, 2 * u, 2 * u, 12 * u - 1, 12 * u - 1);
		if (state == 1)
			using (Pen p = new Pen(Color.Black, 2 * u))
				g.DrawLines(p, new PointF[] { new PointF(4 * u, 8 * u), new PointF(7 * u, 11 * u), new PointF(12 * u, 5 * u) });
		if (state == 2)
			g.FillRectangle(Brushes.DimGray, 5 * u, 5 * u, 6 * u, 6 * u);
	}

	static void Arrow(Graphics g, float u, bool up)
	{
		PointF[] pts = up
			? new PointF[] { new PointF(4 * u, 10 * u), new PointF(12 * u, 10 * u), new PointF(8 * u, 5 * u) }
			: new PointF[] { new PointF(4 * u, 6 * u), new PointF(12 * u, 6 * u), new PointF(8 * u, 11 * u) };
		g.FillPolygon(Brushes.DimGray, pts);
	}

	static void Move(Graphics g, float u, bool right, bool bar)
	{
		PointF[] pts = right
			? new PointF[] { new PointF(5 * u, 3 * u), new PointF(5 * u, 13 * u), new PointF(11 * u, 8 * u) }
			: new PointF[] { new PointF(11 * u, 3 * u), new PointF(11 * u, 13 * u), new PointF(5 * u, 8 * u) };
		g.FillPolygon(Brushes.Black, pts);
		if (bar)
			g.FillRectangle(Brushes.Black, right ? 12 * u : 3 * u, 3 * u, 1.5f * u, 10 * u);
	}

	static ImageListStreamer Stream(int size, params Painter[] painters)
	{
		ImageList il = new ImageList();
		il.ColorDepth = ColorDepth.Depth32Bit;
		il.ImageSize = new Size(size, size);
		Image[] images = new Image[painters.Length];
		for (int i = 0; i < painters.Length; i++)
		{
			images[i] = Draw(size, painters[i]);
			il.Images.Add(images[i]);
		}
		ImageListStreamer stream = il.ImageStream;
		// Mono's streamer made from a list serializes only the fields its deserializer sets
		BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
		typeof(ImageListStreamer).GetField("images", flags).SetValue(stream, images);
		typeof(ImageListStreamer).GetField("image_size", flags).SetValue(stream, il.ImageSize);
		typeof(ImageListStreamer).GetField("back_color", flags).SetValue(stream, Color.Transparent);
		return stream;
	}

	static Icon AppIcon()
	{
		Bitmap bmp = Draw(32, delegate(Graphics g, float u) { Disk(g, u, Color.SteelBlue); });
		return Icon.FromHandle(bmp.GetHicon());
	}

	static void Write(string dir, string name, params object[] entries)
	{
		using (ResourceWriter w = new ResourceWriter(Path.Combine(dir, name + ".resources")))
		{
			for (int i = 0; i < entries.Length; i += 2)
				w.AddResource((string)entries[i], entries[i + 1]);
		}
	}

	static int Main(string[] args)
	{
		string dir = args.Length > 0 ? args[0] : ".";
		Directory.CreateDirectory(dir);
		Color gray = Color.Silver;
		Painter open = delegate(Graphics g, float u) { Folder(g, u, Color.Gold); };
		Painter openC = delegate(Graphics g, float u) { Folder(g, u, Color.Gold); Cross(g, u); };
		Painter openD = delegate(Graphics g, float u) { Folder(g, u, gray); };
		Painter part = delegate(Graphics g, float u) { Disk(g, u, Color.SteelBlue); };
		Painter partC = delegate(Graphics g, float u) { Disk(g, u, Color.SteelBlue); Cross(g, u); };
		Painter partD = delegate(Graphics g, float u) { Disk(g, u, gray); };
		Painter save = delegate(Graphics g, float u) { Floppy(g, u, Color.RoyalBlue); };
		Painter saveC = delegate(Graphics g, float u) { Floppy(g, u, Color.RoyalBlue); Cross(g, u); };
		Painter saveD = delegate(Graphics g, float u) { Floppy(g, u, gray); };
		Painter work = delegate(Graphics g, float u) { Disk(g, u, Color.SeaGreen); };
		Painter app = delegate(Graphics g, float u) { Disk(g, u, Color.SteelBlue); };

		Write(dir, "WELVATOR.UserControls.ServiceButtons",
			"ButtonImList.ImageStream", Stream(32, open, openC, openD, part, partC, partD, save, saveC, saveD));
		Write(dir, "WELVATOR.MainFrame",
			"UGImList.ImageStream", Stream(32, work, open, openC, openD, part, partC, partD, save, saveC, app),
			"$this.Icon", AppIcon());
		Write(dir, "WELVATOR.UserControls.UGTreeControl",
			"CheckBoxStateList.ImageStream", Stream(16,
				delegate(Graphics g, float u) { Check(g, u, 0); },
				delegate(Graphics g, float u) { Check(g, u, 1); },
				delegate(Graphics g, float u) { Check(g, u, 2); }),
			"ProcessImagelist.ImageStream", Stream(16,
				delegate(Graphics g, float u)
				{
					g.FillPolygon(Brushes.Peru, new PointF[] { new PointF(4 * u, 2 * u), new PointF(12 * u, 2 * u), new PointF(4 * u, 14 * u), new PointF(12 * u, 14 * u) });
				},
				delegate(Graphics g, float u) { g.FillEllipse(Brushes.Firebrick, 1 * u, 1 * u, 14 * u, 14 * u); Cross(g, u * 0.9f); }));
		Painter down = delegate(Graphics g, float u) { Arrow(g, u, false); };
		Painter up = delegate(Graphics g, float u) { Arrow(g, u, true); };
		Write(dir, "WELVATOR.UserControls.UGListControl", "UGListSortIm.ImageStream", Stream(16, down, up));
		Write(dir, "WELVATOR.UserControls.UGSearchControl", "ilSort.ImageStream", Stream(16, down, up));
		Write(dir, "WELVATOR.UserControls.UGCalrenoToolbar", "btnsImgList.ImageStream", Stream(16,
			delegate(Graphics g, float u) { Move(g, u, false, true); },
			delegate(Graphics g, float u) { Move(g, u, false, false); },
			delegate(Graphics g, float u) { Move(g, u, true, false); },
			delegate(Graphics g, float u) { Move(g, u, true, true); }));
		return 0;
	}
}

/*
 * Represents one product, keyed by its handle, on top of an Installation: its name, URLs, build
 * and UgName are read through Inst.Resource under a path built from the handle, with a default
 * when missing. Code and IsInstalled query Inst again on every read. Supported extensions are set
 * by splitting a string, which GetSupportedExtensionsFromXml can supply from the file filter
 * resource.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using RenriRel.IconPack;

namespace belrara
{
	public class ORProduct
	{
		Installation Inst;

		public ORProduct(Installation inst, string handle)
		{
			Handle = handle;
			Inst = inst;

			// Name falls back to the handle itself when the resource is missing.
			Name = Inst.Resource("App/Resources/DllStrings/" + handle + "/gen/Product", handle);
		}

		/// <summary>
		/// Implicit members count on from the last explicit value, so esr is 11 and pxr is 14;
		/// values 9, 12, 35 and 40 have no member.
		/// </summary>
		public enum ProductBase
		{
			ppr,
			wr,
			ar,
			xr,
			msr,
			olr,
			oer,
			er,
			mr,
			zr = 10,
			esr,
			dbg = 13,
			pxr,
			pbr,
			ibr,
			wkx,
			wkr,
			wkd,
			sbr,
			ora,
			myr,
			onr,
			bkr,
			pir,
			psr,
			btr,
			prr,
			prs,
			fmr,
			lnr,
			adr,
			pdf,
			wpr,
			oow = 36,
			ooc = 37,
			uol = 38,
			pgr = 39,
			mhd = 41,
			mhf,
			mhc,
			mhi,
			mhr,
			spd = 46,
			esd,
			spr = 48,
			sar,
			mhv,
			phr,
			qbr,
		}
		public string Name { get; set; }
		public string Handle { get; set; }
		public Key Key { get; set; }
		public string[] SupportedExtensions { get; private set; }
		public int Code 
		{
			get
			{
				try
				{
					// The fragment is wrapped in a made-up root so several top-level elements
					// parse; for handle "abc", a child named ABC holding <value>7</value> gives 7,
					// matched ignoring case.
					string products = Inst.Resource("App/Resources/ProductCodes", "");
					XmlDocument doc = new XmlDocument();
					XmlNode root = doc.CreateNode(XmlNodeType.Element, "root", "");
					root.InnerXml = products;
					XmlNodeList prodList = root.ChildNodes;
					prodList.ToString();
					foreach (XmlNode node in prodList)
					{
						if (string.Compare(node.Name, Handle, true) == 0)
						{
							XmlNode productCode = node.SelectSingleNode("value");
							if (productCode != null)
							{
								string str = productCode.InnerXml;
								int code = int.Parse(str);
								return code;
							}
						}
					}
				}
				catch (Exception ex)
				{
					// Any parse or lookup failure is logged and ends in -1, the same result as no
					// matching element.
					if (Inst != null)
						Inst.Log(Installation.LogType.error, "GetBaseCode FAILED:" + ex.Message);
				}
				return -1;
			}
		}

		public ORProduct Self
		{
			get { return this; }
		}

		public override string ToString()
		{
			return this.Name;
		}

		public string Summary
		{
			get
			{
				return this.Name;
			}
		}

		public bool IsInstalled
		{
			get
			{
				foreach (string installed_product in Inst.InstalledProducts())
				{
					if (string.Compare(installed_product, Handle, true) == 0)
					{
						return true;
					}
				}

				return false;
			}
		}

		public string UgName
		{
			get
			{
				return Inst.Resource("App/Resources/DllStrings/" + Handle + "/gen/UGName", "");
			}
		}
		public string ProductUrl
		{
			get
			{
				return Inst.Resource("App/Resources/DllStrings/" + Handle + "/gen/ProductUrl", "http://www.vendor.example");
			}
		}

		public string SupportUrl
		{
			get
			{
				return Inst.Resource("App/Resources/DllStrings/" + Handle + "/gen/SupportUrl", "http://www.vendor.example");
			}
		}
		public string OrderUrl
		{
			get
			{
				return Inst.Resource("App/Resources/DllStrings/" + Handle + "/gen/OrderUrl", "http://www.vendor.example");
			}
		}
		public string BuildVersion
		{
			get
			{
				return Inst.Resource("App/Resources/DllStrings/" + Handle + "/gen/Build", "1.0");
			}
		}

		public void SetSupportedExtensions(string extensions)
		{
			// Split keeps empty entries, so "doc;;txt" yields three items; a null argument throws.
			SupportedExtensions = extensions.Split(new char[] { ';' });
		}

		public bool IsExtensionSupported(string extension)
		{
			// Before SetSupportedExtensions is called nothing matches; comparison ignores case but
			// not a leading dot.
			if (SupportedExtensions != null) foreach (string file_extensions in SupportedExtensions)
			{
				if (string.Compare(file_extensions, extension, true) == 0)
				{
					return true;
				}
			}

			return false;
		}

		public Icon GetIcon(ImageList iconList)
		{
			// The image list key is the handle plus ".ico", with "favicon.ico" as fallback.
			Image img = iconList.Images[Handle + ".ico"];
			if (img == null)
				img = iconList.Images["favicon.ico"];

			Icon ret = IconHelper.FromBitmap((Bitmap)img);
			return ret;
		}

		/// <summary>
		/// Returns the list of supported file extensions from the XML resource filter.
		/// </summary>
		/// <returns>Extensions separated by ';' without '.' symbol.</returns>
		public string GetSupportedExtensionsFromXml()
		{
			//Read supported extensions from xml
			string extensions = Inst.Resource("App/Resources/DllStrings/" + Handle + "/openFileDialog/FileFilter", "");
			// A filter "Docs|doc;txt" returns "doc;txt"; later description and pattern pairs are
			// ignored.
			string[] filter = extensions.Split(new char[] { '|' });
			if (filter.Length > 1)
				return filter[1];

			return "";
		}
	}
}

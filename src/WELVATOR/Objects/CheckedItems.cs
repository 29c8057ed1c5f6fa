/*
 * Arguments of two controller commands: GetCheckedItems (the list fills checked_items with the
 * checked items of node parent) and FillCheckedElementsCount (the counts the status bar shows).
 */
using System.Collections.Generic;
using AsyncClient.DataTypes.Full;

namespace WELVATOR.Objects
{
	public class CheckedItems
	{
		public ObjId parent;
		public List<ObjId> checked_items = new List<ObjId>();
	}
}

namespace WELVATOR.ServiceClasses
{
	public class CheckedElementsCnt
	{
		public int checked_nodes;
		public int checked_itemes;
	}
}

namespace WELVATOR.UGXmlSettings
{
}

namespace AdjusterLib
{
}

namespace seltera
{
}

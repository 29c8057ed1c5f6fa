/*
 * Ids of the engine's objects. ObjId names one node (folder) or item: Id is unique in the opened
 * file, SubId tells versions of one object apart, RootId is the id of the tree root and Type says
 * whether it is a node or an item. Two ids are equal (==) when they name the same object.
 * ObjectInfo is the id as the engine describes an object: it is its own obj_id and base_id.
 */
using AsyncClient.DataTypes.Enums;

namespace AsyncClient.DataTypes.Full
{
	public class ObjId
	{
		public const int TypeNode = 1;
		public const int TypeItem = 2;

		public ulong Id;
		public ulong SubId;
		public ulong RootId;
		public int Type;
		/// <summary>The node holding this object; null for the root.</summary>
		public ObjId Parent;

		public override bool Equals(object obj)
		{
			ObjId other = obj as ObjId;
			return !ReferenceEquals(other, null) && other.Id == Id && other.SubId == SubId
				&& other.RootId == RootId && other.Type == Type;
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode() ^ SubId.GetHashCode();
		}

		public static bool operator ==(ObjId a, ObjId b)
		{
			if (ReferenceEquals(a, null))
				return ReferenceEquals(b, null);
			return a.Equals(b);
		}

		public static bool operator !=(ObjId a, ObjId b)
		{
			return !(a == b);
		}
	}

	public class ObjectInfo : ObjId
	{
		public string Alias = "";
		public DataState DataState = DataState.READ;
		/// <summary>For a preview: -1 when the object has nothing to show.</summary>
		public int TypeView;

		public ObjId obj_id
		{
			get { return this; }
			set
			{
				Id = value.Id;
				SubId = value.SubId;
				RootId = value.RootId;
				Type = value.Type;
				Parent = value.Parent;
			}
		}

		public ObjId base_id
		{
			get { return this; }
		}
	}
}

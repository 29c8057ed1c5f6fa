/*
 * A search over the opened file: FindFields are the conditions (field name as the engine knows
 * it: HaveWords, Exclude, From, To, Subject, DateFrom, DateTo (yyyyMMdd), HaveAtt), FindIn the
 * nodes to search in (none: the whole file).
 */
using System.Collections.Generic;
using AsyncClient.DataTypes.Full;

namespace AsyncClient.SearchSystem
{
	public class FindField
	{
		public string FieldName = "";
		public string FindString = "";
	}

	public class FindQuery
	{
		public List<FindField> FindFields = new List<FindField>();
		public List<ObjId> FindIn = new List<ObjId>();
	}
}

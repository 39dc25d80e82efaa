using System.Collections.Generic;
using System.Data;

namespace ShockMaster.Datafiles
{
    /// <summary>
    /// Puts the rows of the first table of a data set in order; the rows of the other tables keep theirs.
    /// </summary>
    internal static class DataSetSort
    {
        internal static void SortFirstTable(DataSet set, string sort)
        {
            List<object[]>[] values = new List<object[]>[set.Tables.Count];
            for (int table = 0; table < set.Tables.Count; table++)
            {
                values[table] = new List<object[]>();
                foreach (DataRow row in (table == 0) ? set.Tables[table].Select("", sort) : set.Tables[table].Select())
                    values[table].Add(row.ItemArray);
            }

            set.Clear();
            for (int table = 0; table < set.Tables.Count; table++)
                foreach (object[] row in values[table])
                    set.Tables[table].Rows.Add(row);
            set.AcceptChanges();
        }
    }
}

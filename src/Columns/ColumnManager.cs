using System.Collections.Generic;

namespace VDRNET.GUI.Columns
{
    /// <summary>
    /// The columns of the task list in their order, and the sort column, kept in an XML file.
    /// </summary>
    public class ColumnManager
    {
        private const int DEFAULT_WIDTH = 80;

        public List<Column> Columns { get; set; } = new List<Column>();
        public bool Ascending { get; set; }
        public ColumnType SortColumnType { get; set; }

        /// <summary>
        /// Adds a column at the end.
        /// </summary>
        public void InsertColumn(ColumnType type)
        {
            InsertColumn(type, DEFAULT_WIDTH);
        }

        public void InsertColumn(ColumnType type, int width)
        {
            Columns.Add(new Column(type, width));
        }

        public void RemoveColumn(ColumnType type)
        {
            Columns.RemoveAll(column => column.Type == type);
        }

        public bool ColumnWithTypeExists(ColumnType type)
        {
            return GetColumnIndexByType(type) > -1;
        }

        /// <summary>
        /// Index of the column of that type; -1 when there is none.
        /// </summary>
        public int GetColumnIndexByType(ColumnType type)
        {
            return Columns.FindIndex(column => column.Type == type);
        }

        /// <summary>
        /// Moves the column at oldIndex to newIndex.
        /// </summary>
        public void ReorderColumn(int oldIndex, int newIndex)
        {
            Column column = Columns[oldIndex];
            Columns.RemoveAt(oldIndex);
            Columns.Insert(newIndex, column);
        }

        public static ColumnManager LoadFromFile(string path)
        {
            return Utils.LoadXml<ColumnManager>(path);
        }

        public void SaveToFile(string path)
        {
            Utils.SaveXml(path, this);
        }
    }
}

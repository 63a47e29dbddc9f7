/*
 * Holds what a tree node carries: its database object type, the item behind it, the view control
 * that displays it, and whether it is a leaf. Both constructors set IsLoaded to true.
 */
using DbDiff.Common.Helper;
using DbDiff.WinClient.Forms.DbItems;

namespace DbDiff.WinClient.BusinessObjects
{
    public class TagInfo2
    {
        public bool IsLoaded;
        public DatabaseObjectTypes NodeType;
        public object Item;
        public UcDbItemBase View;
        public bool IsLeaf;

        public TagInfo2(DatabaseObjectTypes nodeType, object item, UcDbItemBase view)
        {
            IsLoaded = true;
            NodeType = nodeType;
            Item = item;
            View = view;
            IsLeaf = false;
        }

        /// <summary>
        /// Only this overload can mark a node as a leaf.
        /// </summary>
        public TagInfo2(DatabaseObjectTypes nodeType, object item, UcDbItemBase view, bool isLeaf)
        {
            IsLoaded = true;
            NodeType = nodeType;
            Item = item;
            View = view;
            IsLeaf = isLeaf;
        }
    }
}

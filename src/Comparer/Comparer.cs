using DBCompare.Controls;

namespace DBCompare.Comparer
{
    /// <summary>
    /// Which rows the difference filter keeps: all, only orphans, only differences or only equal.
    /// </summary>
    public enum enumMyFillter { Show_All, Orhan, JustDiff, OnlyEqual }

    /// <summary>
    /// A row was selected: the left tree's node and the right tree's node of the pair.
    /// </summary>
    public delegate void delegateonMyObjectSelect(myTreeNode left, myTreeNode right);
}

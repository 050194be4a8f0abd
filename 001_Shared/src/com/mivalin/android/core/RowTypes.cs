namespace com.mivalin.android.core
{
    /// <summary>
    /// The kinds of basket rows, one a row template; a list adapter's view type is the value.
    /// </summary>
    public enum RowTypes
    {
        LARGE_ROW_REGULAR_ITEM,
        LARGE_ROW_WEIGHTED_ITEM,
        LARGE_REGULAR_ITEM_WITH_TAGS
    }
}

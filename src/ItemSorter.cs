/*
 * Picks item order: Ascending keeps ordinal order, and Descending reverses it.
 */
namespace ysa0A9AdFXeaZ1UlqXV
{
    internal enum ItemSorter
    {
        Ascending,
        Descending
    }
}

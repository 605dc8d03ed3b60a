namespace RenneVio.BDOT500
{
    /// <summary>
    /// Marks the drawers of stairs: the importer gives them the first graphic presentation that
    /// refers to their feature, without comparing geometries.
    /// </summary>
    public interface IStairs_drawer
    {
    }
}

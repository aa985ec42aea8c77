/*
 * An empty public class with a parameterless constructor and no state.
 */
namespace DBCompare
{
    public class CompFillters
    {

        public CompFillters()
        {
        }
    }
}

/*
 * Empty parameter type that the ten-finger scanner's Acquire both takes and returns.
 */
namespace acquisition_commons
{
    public class DecadactilarParams
    {

    }
}

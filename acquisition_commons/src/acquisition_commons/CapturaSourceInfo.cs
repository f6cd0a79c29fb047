/*
 * Declares the one method through which a capture source reports its SourceInfo description.
 */
namespace acquisition_commons
{
    public interface CapturaSourceInfo
    {
        SourceInfo GetSourceInfo();
    }
}

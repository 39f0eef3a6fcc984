/*
 * Abstract base that SideSlope and Sidewalk derive from; it holds no state.
 */
namespace RoadConstructor
{
    abstract class RoadExtension
    {
        protected RoadExtension()
        {

        }
    }
}

// Stand-in for Drareria's AnimatedImage (a UI image that plays frames): a component with no drawing.
namespace Drareria
{
    public class AnimatedImage : UnityEngine.MonoBehaviour
    {
    }
}

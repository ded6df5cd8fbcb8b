// Stand-in for the game engine's UI button (not the engine itself): the host calls the script
// method that a button is wired to.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }
}

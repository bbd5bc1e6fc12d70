// Stands in for XNA's Microsoft.Xna.Framework.GamerServices namespace, which MonoGame DesktopGL lacks.
// Level.cs and SuccessScreen.cs name it in their usings and use nothing from it; a namespace exists
// only while it holds a type.
namespace Microsoft.Xna.Framework.GamerServices
{
    static class Guide
    {
    }
}

// Stand-in for the sky-lighting package (namespace mset): a sky, and the scene's sky manager that blends
// to it. Nothing is lit or drawn; the manager keeps the sky it was asked for.
using System.Linq;
using UnityEngine;

namespace mset
{
    public class Sky : MonoBehaviour { }

    public class SkyManager : MonoBehaviour
    {
        public Sky GlobalSky;

        /// <summary>The scene's sky manager, or null when it has none.</summary>
        public static SkyManager Get()
        {
            return Player.scene.Select(g => g.GetComponent<SkyManager>()).FirstOrDefault(m => m);
        }

        public void BlendToGlobalSky(Sky next) { GlobalSky = next; }
    }
}

// Stand-in for the bloom post-process renderer, which needs compiled shaders and is not
// rebuilt here. It holds only what Game1 uses; its Draw leaves the frame as it was drawn.
using Microsoft.Xna.Framework;

namespace Pong
{
    public class BloomComponent : DrawableGameComponent
    {
        public BloomSettings Settings;

        public BloomComponent(Game game) : base(game)
        {
        }
    }

    public class BloomSettings
    {
        public static BloomSettings[] PresetSettings = { new BloomSettings() };
    }
}

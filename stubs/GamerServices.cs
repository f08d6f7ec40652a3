// Stand-in for Xbox Live's gamer services (licence/trial, store and profiles), which MonoGame
// does not have and which are not rebuilt here. It holds only the members the game calls.
// The store always answers unpaid: the game stays in trial mode whatever SimulateTrialMode is
// set to; only a test, through the internal setter of IsTrialMode, stands for a purchase that
// ends the trial. No profile is ever signed in, and ShowMarketplace opens nothing, as there is
// no store.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }

    public static class Guide
    {
        public static bool SimulateTrialMode { get; set; }

        public static bool IsTrialMode { get; internal set; } = true;

        public static void ShowMarketplace(PlayerIndex player)
        {
        }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; }
    }

    public class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public class SignedInGamer : Gamer
    {
        public bool IsSignedInToLive { get; }

        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class SignedInGamerCollection
    {
        public int Count => 0;

        public SignedInGamer this[PlayerIndex index] => null;
    }
}

// XNA's networking and storage namespaces, imported by the game and not used by it.
namespace Microsoft.Xna.Framework.Net
{
}

namespace Microsoft.Xna.Framework.Storage
{
}

// Stands in for namespaces the game only imports (using lines) and never uses: the Extensions helpers and
// Photon Chat (ExitGames.Client.Photon.Chat). A namespace reaches another assembly only through a type, hence the markers.
namespace Extensions { internal class Marker { } }
namespace ExitGames.Client.Photon.Chat { internal class Marker { } }

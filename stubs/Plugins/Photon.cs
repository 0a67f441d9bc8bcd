// Placeholders for the Photon networking library (not Photon): the scripts only name these
// namespaces in their usings, and nothing is sent anywhere.
namespace ExitGames.Client.Photon
{
    public class Hashtable : System.Collections.Hashtable { }
}

namespace ExitGames.UtilityScripts
{
    public class Placeholder { }
}

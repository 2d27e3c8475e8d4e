// Stand-in for the SmartFox 2X client API (Sfs2X): namespaces that src imports but takes nothing from.
namespace Sfs2X.Util { internal static class Placeholder { } }
namespace Sfs2X.Logging { internal static class Placeholder { } }
namespace Sfs2X.Exceptions { internal static class Placeholder { } }
namespace Sfs2X.Bitswarm { internal static class Placeholder { } }

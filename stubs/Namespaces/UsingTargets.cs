// Namespaces that src imports with `using` but takes no type from (the tween bindings among them): declared empty so that those usings resolve.
namespace Assets.MyScript.pdkUI { }
namespace BestHTTP { }
namespace Config { }
namespace Framework.GameLog { }
namespace UnityEngine.Experimental.Rendering { }
namespace UnityEngine.Rendering { }

// Namespaces that the tween bindings import with `using` but take no type from: declared empty so that those usings resolve.
namespace UnityEngine.Rendering { }

// A namespace that GameHeadLoader.cs imports with `using` but takes no type from: declared so that the using resolves.
namespace UnityEngine.Networking { }

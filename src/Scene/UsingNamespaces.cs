// Namespaces that Scene/SceneMgr.cs and HomeKey.cs import and that hold no type those files use; declared here so the imports resolve.
namespace Global { }
namespace ProtoBuf { }
namespace battleServer.config { }
namespace battleClient.battleController { }
namespace battleClient.cameraControl { }
namespace hanlder { }
namespace DG.Tweening { }

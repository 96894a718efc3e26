// Namespaces that Scene/SceneMgr.cs, HomeKey.cs and UI/Controller/NoticeMainController.cs import and that hold no type those files use; declared here so the imports resolve.
namespace Global { }
namespace battleServer.config { }
namespace battleClient.battleController { }
namespace battleClient.cameraControl { }
namespace hanlder { }
namespace Common.ResourcesManager { }

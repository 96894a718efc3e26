using UnityEngine;

namespace customerPath
{ 
		public enum EAssetPathType
		{
			//各种资源路径定义
			eNone,
			eResources,			//unity包内
			eStreamingAssets,	//unity StreamingAssets路径
			ePersistent,		//unity persistent路径
			eCache,				//unity cache路径
			eSDCard,			//sd路径
		};
	
		/// <summary>
		/// A default instance has md5 0 and a null sourceVersion.
		/// </summary>
		public struct SCatheData	//一条缓存文件数据
		{
		    public uint md5;
		    public string sourceVersion;
		};
}

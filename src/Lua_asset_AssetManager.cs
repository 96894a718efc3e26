/*
 * Exposes the asset.AssetManager singleton to Lua through SLua. Each static wrapper reads its
 * arguments off the Lua stack and forwards them either to
 * Utils.Singleton<asset.AssetManager>.getInstance() or to a static AssetManager member. It then
 * pushes true followed by any result. reg builds one LuaCSFunction delegate per wrapper, caches it
 * in a static field, and adds it to the "asset.AssetManager" type table, then createTypeMetatable
 * completes the type. Wrappers for instance members leave stack slot 1 unread and take arguments
 * from slot 2, while wrappers for static members start at slot 1. An exception thrown while a
 * wrapper runs is caught and handed to error, so it does not leave the wrapper.
 */
using System;
using SLua;
using LuaInterface;

/// <summary>
/// The unqualified checkType, checkArray, pushValue, error, addMember, getTypeTable and
/// createTypeMetatable calls resolve to members inherited from LuaObject. Every wrapper and cache
/// here is static, so one copy serves the whole Lua state.
/// </summary>
public class Lua_asset_AssetManager : LuaObject
{
    /// <summary>
    /// Delegate caches, one per wrapper, filled lazily by reg. The null checks there make a
    /// repeated reg call reuse the same delegate objects instead of building new ones. The static
    /// fields also keep each delegate reachable for as long as the class is loaded.
    /// </summary>
    private static LuaCSFunction _init_d= null;
    private static LuaCSFunction _init_0 = null;
    private static LuaCSFunction _init_1 = null;
    
    private static LuaCSFunction _getAssetDependencies_4 = null;
    private static LuaCSFunction _getAssetBundleDependencies_5 = null;
    private static LuaCSFunction _getMatsShaderName_6 = null;
    
    private static LuaCSFunction _loadAsset_7 = null;
    private static LuaCSFunction _loadPrefab_8 = null;
    private static LuaCSFunction _loadTexture_9 = null;
    private static LuaCSFunction _loadXML_10 = null;
    private static LuaCSFunction _isStreamingAssets_11 = null;
    private static LuaCSFunction _loadAssetAsync_12 = null;

    private static LuaCSFunction _addAssetBundle_13 = null; 
    private static LuaCSFunction _isAssetbundleLoaded_14 = null;
    private static LuaCSFunction _getAsset_15 = null;
    private static LuaCSFunction _getAssetBundle_16 = null;

    private static LuaCSFunction _addAssetbundleRefCount_17 = null;
    private static LuaCSFunction _minusAssetbundleRefCount_18 = null;

    private static LuaCSFunction _removeAssetbundle_19 = null;
    private static LuaCSFunction _UnloadUnusedResourcesAssets_20 = null;

    private static LuaCSFunction _Instantiate_21 = null;
    private static LuaCSFunction _InstantiateForLua_22 = null;
    
    private static LuaCSFunction _regularlyClearAssets_23 = null;
    private static LuaCSFunction _ClearAll_25 = null;
    private static LuaCSFunction _PreLoadCommonResources_26 = null;
    private static LuaCSFunction _GetSoundResource_27 = null;
    private static LuaCSFunction _GetSoundID_28 = null;

    private static LuaCSFunction _FinishedPreLoadCallback_29 = null;
    private static LuaCSFunction _IsPreLoadComplete_30 = null;

    /// <summary>
    /// Getter and setter pairs that reg registers as one named Lua property each. The two
    /// getter-only fields below have no setter partner, so reg passes null in their place.
    /// </summary>
    private static LuaCSFunction _get__isFirstUseStreamingAssets = null;
    private static LuaCSFunction _set__isFirstUseStreamingAssets = null;

    private static LuaCSFunction _get__objPathData = null;
    private static LuaCSFunction _set__objPathData = null;

    private static LuaCSFunction _get_IsFirstUseStreamingAssets = null;
    private static LuaCSFunction _get_PathData  = null;

    /// <summary>
    /// Passed to createTypeMetatable as the function Lua runs when the type itself is called.
    /// </summary>
    private static LuaCSFunction _constructor = null;
    
    public Lua_asset_AssetManager()
    {}

    /// <summary>
    /// Lua constructor. It builds a fresh asset.AssetManager and returns two values: the success
    /// flag and the new object. That object is separate from the Utils.Singleton instance fetched
    /// by the other wrappers, and they never read slot 1, so calls made through it still act on the
    /// singleton.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try{
            asset.AssetManager o=new asset.AssetManager();
            // Every wrapper pushes this leading true first. The returned count, here 2, covers the
            // flag plus the new object.
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e){
            // The catch passes the exception to error and returns its count, so no exception
            // crosses back into native Lua code.
            return error(l,e);
        }
    }

    /// <summary>
    /// Takes no Lua arguments. It runs initPathData on the singleton and returns only the success
    /// flag, count 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int initPathData_s(IntPtr l) {
        try {
            // Whatever Lua passes in slot 1 is never read; the receiver is always the singleton
            // instance.
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            self.initPathData();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Forwards to intialize, spelled this way on AssetManager. It returns only the success flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int intialize_s(IntPtr l) {
        try {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            self.intialize();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Returns two values: true and the bool produced by IsInitComplete.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsInitComplete_s(IntPtr l) {
        try {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            bool ret=self.IsInitComplete();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    /// <summary>
    /// Reads the file name from slot 2, not slot 1, because slot 1 is the unread receiver. It then
    /// pushes the AssetDepRecord from getAssetDependencies after the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getAssetDependencies_s(IntPtr l)
    {
        try{
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string  inFileName;
            checkType(l,2,out inFileName);
            AssetDepRecord ret=self.getAssetDependencies(inFileName);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }

    /// <summary>
    /// Same shape as getAssetDependencies_s, but the second value pushed is the string array
    /// returned by getAssetBundleDependencies.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getAssetBundleDependencies_s(IntPtr l)
    {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string  inFileName;
            checkType(l,2,out inFileName);
            string[] ret=self.getAssetBundleDependencies(inFileName);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }

    /// <summary>
    /// Reads a file name from slot 2 and returns the string from getMatsShaderName as the second
    /// value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getMatsShaderName_s(IntPtr l)
    {
        try{
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string fileName;
            checkType(l,2,out fileName);
            string ret=self.getMatsShaderName(fileName);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    /// <summary>
    /// Expects the file name in slot 2 and a bool in slot 3. For example, mgr:loadAsset("a", true)
    /// fills slot 1 with mgr, slot 2 with "a" and slot 3 with true. Only slots 2 and 3 reach
    /// loadAsset.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int loadAsset_s(IntPtr l)
    {
        try
        {

            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string fileName;
            checkType(l, 2, out fileName);
            bool singleton;
            checkType(l, 3, out singleton);
            UnityEngine.Object ret = self.loadAsset(fileName, singleton);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }  
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Same argument layout as loadAsset_s, but the result is the UnityEngine.GameObject from
    /// loadPrefab.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int loadPrefab_s(IntPtr l)
    {
        try
        {

            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string fileName;
            checkType(l, 2, out fileName);
            bool singleton;
            checkType(l, 3, out singleton);
            UnityEngine.GameObject ret = self.loadPrefab(fileName, singleton);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Same argument layout as loadAsset_s, but the result is the UnityEngine.Texture from
    /// loadTexture.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int loadTexture_s(IntPtr l)
    {
        try
        {

            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string fileName;
            checkType(l, 2, out fileName);
            bool singleton;
            checkType(l, 3, out singleton);
            UnityEngine.Texture ret = self.loadTexture(fileName, singleton);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Unlike the other load wrappers, this one takes no bool. The file name in slot 2 is the only
    /// argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int loadXML_s(IntPtr l)
    {
        try
        {

            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string fileName;
            checkType(l, 2, out fileName);
			UnityEngine.Object ret = self.loadXML(fileName);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Reads a path from slot 2 and returns the bool from IsStreamingAssets. reg caches this
    /// wrapper in _isStreamingAssets_11.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsStreamingAssets_s(IntPtr l)
    {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string strPath;
            checkType(l, 2, out strPath);
            bool IsStreamin = self.IsStreamingAssets(strPath);
            pushValue(l, true);
            pushValue(l, IsStreamin);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    
    /// <summary>
    /// Converts the Lua function in slot 3 into a task.TaskBase.FinishedHandler through
    /// LuaDelegation.checkDelegate. The wrapper returns only the success flag, because it has no
    /// loaded object of its own to push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int loadAssetAsync_s(IntPtr l)
    {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string fileName;
            checkType(l, 2, out fileName);
            task.TaskBase.FinishedHandler handler;
            LuaDelegation.checkDelegate(l, 3, out handler);
            self.loadAssetAsync(fileName, handler);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Takes a bundle name from slot 2 and a UnityEngine.Object from slot 3. The explicit generic
    /// checkType fixes the expected type of slot 3. Only the flag is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int addAssetBundle_s(IntPtr l)
    {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string strABName;
            checkType(l, 2, out strABName);
            UnityEngine.Object assetBundleObj;
            checkType<UnityEngine.Object>(l, 3, out assetBundleObj);
            self.addAssetBundle(strABName, assetBundleObj);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    
    /// <summary>
    /// Returns true and the bool from isAssetbundleLoaded for the bundle name in slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int isAssetbundleLoaded_s(IntPtr l)
    {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string assetBundleName;
            checkType(l, 2, out assetBundleName);
            bool ret = self.isAssetbundleLoaded(assetBundleName);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Same argument layout as loadAsset_s: name in slot 2 and bool in slot 3. The result of
    /// getAsset is the second value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getAsset_s(IntPtr l) {
        try {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string strAssetName;
            checkType(l, 2, out strAssetName);
            bool singleton;
            checkType(l,3,out singleton);
            UnityEngine.Object ret = self.getAsset(strAssetName, singleton);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }

    /// <summary>
    /// Reads the bundle key from slot 2 and pushes the UnityEngine.Object from getAssetBundle.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int getAssetBundle_s(IntPtr l) {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string ABKey;
            checkType(l, 2, out ABKey);
			UnityEngine.Object ret = self.getAssetBundle(ABKey);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e) {
            return error(l, e);
        }
    }
    
    /// <summary>
    /// Reads a bundle name from slot 2 and an int from slot 3, passing them in that order. Neither
    /// reference-count wrapper pushes the resulting count, only the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int addAssetbundleRefCount_s(IntPtr l)
    {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string AB;
            checkType(l, 2, out AB);
            int essoPath;
            checkType(l,3,out essoPath);
            self.addAssetbundleRefCount(AB,essoPath);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    
    /// <summary>
    /// Mirror of addAssetbundleRefCount_s, with the identical slot layout, calling
    /// minusAssetbundleRefCount instead.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int minusAssetbundleRefCount_s(IntPtr l)
    {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string AB;
            checkType(l, 2, out AB);
            int essoPath;
            checkType(l,3,out essoPath);
            self.minusAssetbundleRefCount(AB,essoPath);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    
    /// <summary>
    /// Takes only the bundle name in slot 2 and returns the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int removeAssetbundle_s(IntPtr l)
    {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string AB;
            checkType(l, 2, out AB);
            self.removeAssetbundle(AB);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    
    /// <summary>
    /// No Lua arguments. It calls UnloadUnusedResourcesAssets on the singleton and returns the
    /// flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int UnloadUnusedResourcesAssets_s(IntPtr l)
    {
        try
        {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            self.UnloadUnusedResourcesAssets();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Chooses an overload by the total stack size from lua_gettop, which counts slot 1 as well.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Instantiate_s(IntPtr l) {
        try {
            // Example: mgr:Instantiate("p", cb, {"a"}) puts mgr, "p", cb and {"a"} on the stack,
            // so count is 4. Adding a Vector3 and a Quaternion after "p" makes count 6.
            int count = LuaDLL.lua_gettop(l);
            
            // Four-slot form: prefab name, InitiateHandler and string array, in slots 2 to 4.
            if (count == 4){
                asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
                string strPrefab;
                checkType(l, 2, out strPrefab);
                asset.AssetManager.InitiateHandler handler;
                LuaDelegation.checkDelegate(l, 3, out handler);
                string[] strArguments;
                // checkArray turns the Lua value in slot 4 into a string[] for the handler call.
                checkArray(l, 4, out strArguments);
                self.Instantiate(strPrefab, handler,strArguments);
                pushValue(l, true);
                return 1;
               
            }
            else if (count == 6){
                asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
                string strPrefab;
                checkType(l, 2, out strPrefab);
                UnityEngine.Vector3 pos;
                checkType(l, 3, out pos);
                UnityEngine.Quaternion rotation;
                checkType(l, 4, out rotation);
                asset.AssetManager.InitiateHandler handler;
                LuaDelegation.checkDelegate(l, 5, out handler);
                string[] strArguments;
                checkArray(l, 6, out strArguments);
                self.Instantiate(strPrefab,pos,rotation,handler,strArguments);
                pushValue(l, true);
                return 1;
            }
            // Any other count, such as 5 when only the position is given, reaches this point
            // without calling AssetManager. It returns false plus a message, count 2, instead of
            // raising an error.
            pushValue(l,false);
            LuaDLL.lua_pushstring(l, "No matched override function to call");
            return 2;    
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Like the four-slot Instantiate branch, but without the argument array: prefab name in slot
    /// 2, handler in slot 3. It does not check the stack size.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int InstantiateForLua_s(IntPtr l) {
        try {
            
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            string strPrefab;
            checkType(l, 2, out strPrefab);
            asset.AssetManager.InitiateHandler handler;
            LuaDelegation.checkDelegate(l, 3, out handler);
            self.InstantiateForLua(strPrefab, handler);
            pushValue(l, true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    /// <summary>
    /// No Lua arguments. It calls regularlyClearAssets on the singleton and returns the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int regularlyClearAssets_s(IntPtr l)
    {
        try {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            self.regularlyClearAssets();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    /// <summary>
    /// No Lua arguments. It calls ClearAll on the singleton and returns the flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ClearAll_s(IntPtr l)
    {
        try {
            asset.AssetManager self = Utils.Singleton<asset.AssetManager>.getInstance();
            self.ClearAll();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }

    /// <summary>
    /// Calls a static AssetManager member, so no singleton is fetched and no stack slot is read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int PreLoadCommonResources_s(IntPtr l)
    {
        try {
            asset.AssetManager.PreLoadCommonResources();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    /// <summary>
    /// Wraps a static member, so the sound name is read from slot 1, not slot 2. Lua has to call it
    /// with a dot and the name first. It returns true and the AudioClip.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetSoundResource_s(IntPtr l)
    {
        try{
            string SoundName;
            checkType(l, 1, out SoundName);
            UnityEngine.AudioClip o=asset.AssetManager.GetSoundResource(SoundName);
            pushValue(l,true);
            pushValue(l,o);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    
    /// <summary>
    /// Same slot rule as GetSoundResource_s: the name comes from slot 1, and the int from
    /// GetSoundID is the second value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetSoundID_s(IntPtr l)
    {
        try{
            string SoundName;
            checkType(l, 1, out SoundName);
            int ret=asset.AssetManager.GetSoundID(SoundName);
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    
    /// <summary>
    /// Static wrapper taking a bool from slot 1 and a task.TaskBase from slot 2, forwarded in that
    /// order. Only the flag is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int FinishedPreLoadCallback_s(IntPtr l)
    {
        try{
            bool succeed;
            checkType(l,1,out succeed);
            task.TaskBase tb;
            checkType<task.TaskBase>(l,2,out tb);
            asset.AssetManager.FinishedPreLoadCallback(succeed,tb);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    
    /// <summary>
    /// Static wrapper with no arguments. It returns true and the bool from IsPreLoadComplete.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsPreLoadComplete_s(IntPtr l)
    {
        try{
            bool ret=asset.AssetManager.IsPreLoadComplete();
            pushValue(l,true);
            pushValue(l,ret);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    /// <summary>
    /// Reads the static field _isFirstUseStreamingAssets directly, with no singleton involved.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get__isFirstUseStreamingAssets(IntPtr l)
    {
        try{
            pushValue(l,true);
            pushValue(l,asset.AssetManager._isFirstUseStreamingAssets);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    /// <summary>
    /// The new value comes from slot 2, because slot 1 holds whatever the property is set on. The
    /// write lands on the static field, so it is seen through every AssetManager object.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set__isFirstUseStreamingAssets(IntPtr l)
    {
        try{
            bool arg0;
            checkType(l,2,out arg0);
            asset.AssetManager._isFirstUseStreamingAssets=arg0;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns the static _objPathData field directly.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get__objPathData(IntPtr l)
    {
        try{
            pushValue(l,true);
            pushValue(l,asset.AssetManager._objPathData);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    /// <summary>
    /// Reads a customerPath.IPath from slot 2 with the generic checkType and stores it in the
    /// static field _objPathData.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set__objPathData(IntPtr l)
    {
        try{
            customerPath.IPath arg0;
            checkType<customerPath.IPath>(l,2,out arg0);
            asset.AssetManager._objPathData=arg0;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    /// <summary>
    /// Reads the IsFirstUseStreamingAssets property through the singleton instance, whereas the
    /// getter above reads the static _isFirstUseStreamingAssets field. Lua sees both under
    /// different names.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsFirstUseStreamingAssets(IntPtr l)
    {
        try{
            asset.AssetManager self=Utils.Singleton<asset.AssetManager>.getInstance();
            pushValue(l,true);
            pushValue(l,self.IsFirstUseStreamingAssets);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }
    /// <summary>
    /// Returns the singleton's PathData property. reg gives it no setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_PathData(IntPtr l)
    {
        try{
            asset.AssetManager self=Utils.Singleton<asset.AssetManager>.getInstance();
            pushValue(l,true);
            pushValue(l,self.PathData);
            return 2;
        }
        catch(Exception e){
            return error(l,e);
        }
    }

    /// <summary>
    /// Registers every wrapper on the Lua state. The order is getTypeTable, then the addMember
    /// calls, then createTypeMetatable last, so any new member belongs between the first and last
    /// of these.
    /// </summary>
    public static void reg(IntPtr l) {
        getTypeTable(l,"asset.AssetManager");

        // typeTable is the same IntPtr as l, so the addMember calls that pass typeTable and those
        // that pass l work on the same state.
        IntPtr typeTable = l;
        // Builds each delegate only on the first reg; later calls reuse the cached one.
        if (null == _init_d){
            _init_d  = new LuaCSFunction(initPathData_s);
        }
        addMember(typeTable, _init_d);
        if (null == _init_0){
            _init_0  = new LuaCSFunction(intialize_s);
        }
        addMember(typeTable, _init_0);
        if (null ==_init_1){
            _init_1  = new LuaCSFunction(IsInitComplete_s);
        }
        addMember(typeTable,_init_1);
        if(null==_getAssetDependencies_4){
            _getAssetDependencies_4 = new LuaCSFunction(getAssetDependencies_s);
        }
        addMember(l,_getAssetDependencies_4);
        if(null==_getAssetBundleDependencies_5){
            _getAssetBundleDependencies_5 = new LuaCSFunction(getAssetBundleDependencies_s);
        }
        addMember(l,_getAssetBundleDependencies_5);
        if(null==_getMatsShaderName_6){
            _getMatsShaderName_6 = new LuaCSFunction(getMatsShaderName_s);
        }
        addMember(l,_getMatsShaderName_6);
        if(null==_loadAsset_7){
            _loadAsset_7 = new LuaCSFunction(loadAsset_s);
        }
        addMember(l,_loadAsset_7);
        if(null==_loadPrefab_8){
            _loadPrefab_8 = new LuaCSFunction(loadPrefab_s);
        }
        addMember(l,_loadPrefab_8);
        if(null==_loadTexture_9){
            _loadTexture_9 = new LuaCSFunction(loadTexture_s);
        }
        addMember(l,_loadTexture_9);
        if(null==_loadXML_10){
            _loadXML_10 = new LuaCSFunction(loadXML_s);
        }
        addMember(l,_loadXML_10);
        if(null==_isStreamingAssets_11){
            _isStreamingAssets_11 = new LuaCSFunction(IsStreamingAssets_s);
        }
        addMember(l,_isStreamingAssets_11);
        if(null==_loadAssetAsync_12){
            _loadAssetAsync_12 = new LuaCSFunction(loadAssetAsync_s);
        }
        addMember(l,_loadAssetAsync_12);
        if(null==_addAssetBundle_13){
            _addAssetBundle_13 = new LuaCSFunction(addAssetBundle_s);
        }
        addMember(l,_addAssetBundle_13);
        if(null==_isAssetbundleLoaded_14){
            _isAssetbundleLoaded_14 = new LuaCSFunction(isAssetbundleLoaded_s);
        }
        addMember(l,_isAssetbundleLoaded_14);
        if(null==_getAsset_15){
            _getAsset_15 = new LuaCSFunction(getAsset_s);
        }
        addMember(l,_getAsset_15);
        if(null==_getAssetBundle_16){
            _getAssetBundle_16 = new LuaCSFunction(getAssetBundle_s);
        }
        addMember(l,_getAssetBundle_16);
        if(null==_addAssetbundleRefCount_17){
            _addAssetbundleRefCount_17 = new LuaCSFunction(addAssetbundleRefCount_s);
        }
        addMember(l,_addAssetbundleRefCount_17);
        if(null==_minusAssetbundleRefCount_18){
            _minusAssetbundleRefCount_18 = new LuaCSFunction(minusAssetbundleRefCount_s);
        }
        addMember(l,_minusAssetbundleRefCount_18);
        if(null==_removeAssetbundle_19){
            _removeAssetbundle_19 = new LuaCSFunction(removeAssetbundle_s);
        }
        addMember(l,_removeAssetbundle_19);
        if(null==_UnloadUnusedResourcesAssets_20){
            _UnloadUnusedResourcesAssets_20 = new LuaCSFunction(UnloadUnusedResourcesAssets_s);
        }
        addMember(l,_UnloadUnusedResourcesAssets_20);
        if(null==_Instantiate_21){
            _Instantiate_21 = new LuaCSFunction(Instantiate_s);
        }
        addMember(l,_Instantiate_21);
        if(null==_InstantiateForLua_22){
            _InstantiateForLua_22 = new LuaCSFunction(InstantiateForLua_s);
        }
        addMember(l,_InstantiateForLua_22);
        if(null==_regularlyClearAssets_23){
            _regularlyClearAssets_23 = new LuaCSFunction(regularlyClearAssets_s);
        }
        addMember(l,_regularlyClearAssets_23);
        if(null==_ClearAll_25){
            _ClearAll_25 = new LuaCSFunction(ClearAll_s);
        }
        addMember(l,_ClearAll_25);
        if(null==_PreLoadCommonResources_26){
            _PreLoadCommonResources_26 = new LuaCSFunction(PreLoadCommonResources_s);
        }
        addMember(l,_PreLoadCommonResources_26);
        if(null==_GetSoundResource_27){
            _GetSoundResource_27 = new LuaCSFunction(GetSoundResource_s);
        }
        addMember(l,_GetSoundResource_27);
        if(null==_GetSoundID_28){
            _GetSoundID_28 = new LuaCSFunction(GetSoundID_s);
        }
        addMember(l,_GetSoundID_28);
        
        if(null==_FinishedPreLoadCallback_29){
            _FinishedPreLoadCallback_29 = new LuaCSFunction(FinishedPreLoadCallback_s);
        }
        addMember(l,_FinishedPreLoadCallback_29);

        if(null==_IsPreLoadComplete_30){
            _IsPreLoadComplete_30 = new LuaCSFunction(IsPreLoadComplete_s);
        }
        addMember(l,_IsPreLoadComplete_30);
        if(null==_get__isFirstUseStreamingAssets){
            _get__isFirstUseStreamingAssets = new LuaCSFunction(get__isFirstUseStreamingAssets);
        }
        if(null==_set__isFirstUseStreamingAssets){
            _set__isFirstUseStreamingAssets = new LuaCSFunction(set__isFirstUseStreamingAssets);
        }
        // Registers _isFirstUseStreamingAssets as a named property backed by the getter and setter
        // pair instead of as a plain function.
        addMember(l,"_isFirstUseStreamingAssets",_get__isFirstUseStreamingAssets,_set__isFirstUseStreamingAssets,false);
        if(null==_get__objPathData){
            _get__objPathData = new LuaCSFunction(get__objPathData);
        }
        if(null==_set__objPathData){
            _set__objPathData = new LuaCSFunction(set__objPathData);
        }
        addMember(l,"_objPathData",_get__objPathData,_set__objPathData,false);
        if(null==_get_IsFirstUseStreamingAssets){
            _get_IsFirstUseStreamingAssets = new LuaCSFunction(get_IsFirstUseStreamingAssets);
        }
        // Passing null as the setter gives Lua read access only to IsFirstUseStreamingAssets.
        // PathData below is registered the same way.
        addMember(l,"IsFirstUseStreamingAssets",_get_IsFirstUseStreamingAssets,null,false);
        if(null==_get_PathData){
            _get_PathData = new LuaCSFunction(get_PathData);
        }
        addMember(l,"PathData",_get_PathData,null,false);
        if(null==_constructor){
            _constructor = new LuaCSFunction(constructor);
        }
        // Completes the type with the constructor delegate and typeof(asset.AssetManager), also
        // passing the Utils.Singleton<asset.AssetManager> type.
        createTypeMetatable(l,_constructor, typeof(asset.AssetManager),typeof(Utils.Singleton<asset.AssetManager>));
    }
}

using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using asset;
using task;
using UnityEngine;
using Utils;
using Xunit;

[Collection("Engine")]
public class AssetTests
{
    /// <summary>
    /// Model is expected in the cache after the first unpack, and Bullet is the only bundle that
    /// Preload's server answers with content.
    /// </summary>
    static readonly CachedAssetBundle Model = new CachedAssetBundle("models2d/35025/35025.prefab", Hash128.Parse("4cbece8c5f0ecd6baade7c90af40101d"));
    static readonly CachedAssetBundle Bullet = new CachedAssetBundle("effects/2d_effects/bullet/202.prefab", Hash128.Parse("5f0c3a1e9b7d4c2a8e6f1b3d5a7c9e0b"));

    [Fact]
    public void FirstStartUnpacksTheStreamingAssetsBundlesAndASecondStartSkipsIt()
    {
        SLua.LuaState lua = Boot.StartLua();
        Assert.Equal(1, PlayerPrefs.GetInt("UnpackResources"));
        Assert.True(Caching.IsVersionCached(Model));
        Assert.Equal(1, Singleton<UnpackResources>.getInstance().getLoadingCount());
        Assert.Equal(true, lua.doString("return UnpackResources:IsUnpacked()"));

        // The cache is deleted while the UnpackResources flag stays set, so a second start that
        // skipped unpacking leaves Model uncached; a repeated unpack would put it back.
        Directory.Delete(Path.Combine(Boot.Persistent, "Cache"), true);
        Boot.Start(null, Boot.Persistent);
        Boot.RunStartUp();
        // Progress reads complete at once, even though nothing was unpacked on this start.
        Assert.Equal(1.0, sluaAux.luaSvrManager.getInstance().luaSvr.luaState.doString("return UnpackResources:getProgress()"));
        Assert.False(Caching.IsVersionCached(Model));
    }

    /// <summary>Starts, preloads from a download server on 127.0.0.1 that answers with status; returns the errors raised.</summary>
    static int Preload(int status)
    {
        using HttpListener server = Boot.Serve(out string url, path => path == "1.0.0/cacheresources/" + Bullet.name && status == 200
            ? (200, Encoding.UTF8.GetBytes("--- 202.prefab\n202: RectTransform\n")) : (status, null));
        // The server sends 200 and a small bundle text only for the bullet's path, and only when
        // status is 200; any other request gets status with no body.
        Boot.StartLua();
        sdk.SDKManager.CacheDownloadUrl = url;
        PreloadCacheResources preload = Singleton<PreloadCacheResources>.getInstance();
        int errors = 0;
        // Each error event counts once, so a single failing bundle gives 1.
        preload.EventError += code => errors++;
        preload.StartPreload();
        // RunUntil returning false fails the test if progress never reaches 1 within the limit.
        Assert.True(Boot.RunUntil(() => preload.getProgress() >= 1f, 5000));
        return errors;
    }

    [Fact]
    public void PreloadDownloadsIntoTheCache()
    {
        Assert.Equal(0, Preload(200));
        Assert.True(Caching.IsVersionCached(Bullet));
        Assert.Equal(1, PlayerPrefs.GetInt("PreloadResources"));
    }

    [Fact]
    public void PreloadFailureRaisesAnErrorAndLeavesThePreloadUnrecorded()
    {
        Assert.Equal(1, Preload(404));
        Assert.False(Caching.IsVersionCached(Bullet));
        Assert.Equal(0, PlayerPrefs.GetInt("PreloadResources"));
    }

    /// <summary>Starts on a copy of Assets/ with the entry script and the listed bundles, against server; Lua once the start is done.</summary>
    static SLua.LuaState StartWith(string server, string entryScript, string assetsList, string dependencies = "")
    {
        Boot.Start(Boot.CopyAssets(entryScript, server, assetsList, dependencies));
        Boot.RunStartUp();
        return sluaAux.luaSvrManager.getInstance().luaSvr.luaState;
    }

    [Fact]
    public void ABundleLoadsAfterItsDependenciesWhichStayWhileItIsHeld()
    {
        var requests = new List<string>();
        using HttpListener server = Boot.Serve(out string url, path =>
        {
            // Only requests under the ui/ cache folder are answered and recorded; anything else
            // gets 404.
            if (!path.StartsWith("cache/1.0.0/cacheresources/ui/")) return (404, null);
            // The list is locked because the handler may run on a listener thread while the test
            // reads the list.
            lock (requests) requests.Add(Path.GetFileName(path));
            return (200, Encoding.UTF8.GetBytes("--- " + Path.GetFileName(path) + "\nshop: RectTransform\n"));
        });
        SLua.LuaState lua = StartWith(url, @"
            local assets = asset.AssetManager
            assets:loadAssetAsync('UI/Shop.prefab', function(manual, task)
                loaded = assets:isAssetbundleLoaded('ui/common.prefab') and assets:isAssetbundleLoaded('ui/font.prefab')
            end)
            function held() assets:regularlyClearAssets() return assets:isAssetbundleLoaded('ui/common.prefab') and assets:isAssetbundleLoaded('ui/font.prefab') end",
            "ui/shop.prefab eCache 0 1 1000\nui/common.prefab eCache 0 2 1000\nui/font.prefab eCache 0 3 1000\n", "ui/shop.prefab: ui/common.prefab, ui/font.prefab\n");

        Assert.True(Boot.RunUntil(() => lua["loaded"] != null));
        Assert.Equal(true, lua["loaded"]);
        // The dependencies must be requested, in order, before the bundle that needs them.
        Assert.Equal(new[] { "common.prefab", "font.prefab", "shop.prefab" }, requests);
        Assert.NotNull(Singleton<AssetManager>.getInstance().getAsset("UI/Shop.prefab") as GameObject);
        // While Shop is still held, a regular clear must leave both of its dependencies loaded.
        Assert.Equal(true, lua.doString("return held()"));

        // Dropping the last reference lets the clear inside held() unload the dependencies along
        // with the bundle itself.
        lua.doString("asset.AssetManager:minusAssetbundleRefCount('UI/Shop.prefab', 1)");
        Assert.Equal(false, lua.doString("return held() or asset.AssetManager:isAssetbundleLoaded('ui/shop.prefab')"));
    }

    [Fact]
    public void SixPreloadsPausedAfterTheirStartRunThreeAtATimeAgainAfterContinue()
    {
        // inFlight counts requests blocked in the handler; answer holds them until the test
        // releases some.
        int inFlight = 0, requests = 0;
        var answer = new SemaphoreSlim(0);
        using HttpListener server = Boot.Serve(out string url, path =>
        {
            if (!path.StartsWith("cache/")) return (404, null);
            Interlocked.Increment(ref requests);
            Interlocked.Increment(ref inFlight);
            answer.Wait();
            Interlocked.Decrement(ref inFlight);
            return (200, Encoding.UTF8.GetBytes("--- p.txt\np\n"));
        });
        string list = "";
        // i runs from 1 to 5, giving five entries, p1 to p5.
        for (int i = 1; i < 6; i++) list += "preload/p" + i + ".txt eCache 0 " + i + " 1000\n";
        SLua.LuaState lua = StartWith(url, "PreloadCacheResources:StartPreload() PreloadCacheResources:Pause()", list); // with the bullet's, six
        PreloadCacheResources preload = Singleton<PreloadCacheResources>.getInstance();

        // Only three may be in flight at once, even though six are queued.
        Assert.True(Boot.RunUntil(() => inFlight == 3));
        answer.Release(3);
        Assert.True(Boot.RunUntil(() => preload.getLoadedCount() == 3));
        // Ten more frames must bring no fourth request while the preload is paused.
        Engine.RunFrames(10);
        Assert.Equal(3, requests);

        lua.doString("PreloadCacheResources:Continue()");
        // Continue lets the remaining three start together, bringing requests to six.
        Assert.True(Boot.RunUntil(() => inFlight == 3));
        Assert.Equal(6, requests);
        answer.Release(3);
        Assert.True(Boot.RunUntil(() => preload.getProgress() >= 1f));
        Assert.Equal(1, PlayerPrefs.GetInt("PreloadResources"));
    }

    [Fact]
    public void APrefabAndAnXmlLoadThroughTheAssetManager()
    {
        Boot.Start();
        Directory.CreateDirectory(Path.Combine(Boot.Persistent, "xml"));
        // The XML is listed as an eSDCard entry, read from the persistent folder rather than
        // downloaded.
        File.WriteAllText(Path.Combine(Boot.Persistent, "assetslist.txt"), "xml/notice.xml eSDCard 0 0\n");
        File.WriteAllText(Path.Combine(Boot.Persistent, "xml/notice.xml"), "--- notice.xml\n<notice title=\"hi\"/>\n");
        Boot.RunStartUp();
        AssetManager assets = Singleton<AssetManager>.getInstance();

        GameObject loaded = null;
        assets.Instantiate("Models2D/35025/35025.prefab", go => loaded = go, new string[0]);
        // The prefab has at most 20 frames to arrive through the callback.
        Assert.True(Engine.RunUntil(() => loaded != null, 20));
        Assert.Equal("35025(Clone)", loaded.name);
        Assert.NotNull(loaded.GetComponent<RectTransform>());

        // The expected text is the file without its first "---" header line.
        Assert.Equal("<notice title=\"hi\"/>\n", ((TextAsset)assets.loadXML("xml/notice.xml")).text);
    }
}

/*
 * Tests the static helpers in UtilTools: Unix timestamp and date conversions, MD5 digests,
 * clipboard text from Lua, model creation from Lua, framed socket messages, music and sound
 * effects, and cached download of head images. Several tests start the game's Lua runtime or local
 * servers through Boot and then check results both from C# and from Lua globals.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class UtilToolsTests
{
    [Fact]
    public void TimeStampsAndDatesConvertBothWays()
    {
        uint stamp = 1700000000;
        DateTime date = UtilTools.ConvertIntDateTime(stamp);
        Assert.Equal(stamp, UtilTools.ConvertDateTimeInt(date, false));
        // With true the stamp is returned in milliseconds, that is, the seconds value times 1000.
        Assert.Equal(stamp * 1000L, UtilTools.ConvertDateTimeInt(date, true));
        Assert.Equal(stamp, UtilTools.GetTimeStampWithHMS(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second));
        Assert.Equal(date.ToString("yyyy-MM-dd HH:mm:ss"), UtilTools.TimeStampToString(stamp));
        // 90061 seconds is 86400 + 3600 + 60 + 1, one day, hour, minute and second, formatted as
        // days:hh:mm:ss.
        Assert.Equal("1:01:01:01", UtilTools.GetTimeSpan(stamp + 90061, (int)stamp));
        // An end time before the start time yields zeros.
        Assert.Equal("00:00:00", UtilTools.GetTimeSpan(stamp, (int)stamp + 5));
        // The helper's value is read first, so it may lag the later clock reading by up to one
        // second but never be ahead of it.
        Assert.InRange(UtilTools.GetTimeStamp() - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -1, 0);
    }

    [Fact]
    public void Md5OfAStringIsThatOfItsBytesWithCaseKept()
    {
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", UtilTools.GetStringMD5("abc"));
        // The digest is lowercase hex, and case in the input is kept, so "ABC" hashes differently
        // from "abc".
        Assert.Equal("902fbdd2b1df0c4f70b4a5d23525e932", UtilTools.GetStringMD5("ABC"));
        Assert.Equal(UtilTools.GetStringMD5("abc"), UtilTools.GetFileMD5(Encoding.UTF8.GetBytes("abc")));
    }

    [Fact]
    public void NonAsciiTextRoundTripsThroughTheClipboardAndHashesAsUtf8()
    {
        LuaState lua = Boot.StartLua(@"
            UtilTools.CopyString2Clipboard('中文 ok')
            copied = UtilTools.GetStringFromClipboard()
            md5 = UtilTools.GetStringMD5(copied)");
        Assert.Equal("中文 ok", lua["copied"]);
        // The Lua side's MD5 matches the UTF-8 bytes of the text, hex-encoded in lowercase.
        Assert.Equal(Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes("中文 ok"))), lua["md5"]);
    }

    [Fact]
    public void LuaCreatesAModelAtAPosition()
    {
        LuaState lua = Boot.StartLua();
        var model = (player.Model)lua.doString("return UtilTools.CreateModel('m1', {x = 1, y = 2, z = 3}, 2, function(m) created = m end)");
        // The creation callback receives the same model object that the call returns.
        Assert.Same(model, lua["created"]);
        Assert.Equal(new Vector3(1f, 2f, 3f), model.ModelRootObj.transform.position);
        Assert.Equal(Vector3.one * 2f, model.ModelRootObj.transform.localScale);
    }

    [Fact]
    public void MessageSentReachesTheServerAsOneFrame()
    {
        // Port 0 lets the operating system choose a free port, which is read back from
        // LocalEndpoint.
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        UtilTools.ConnectSocket("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        using TcpClient client = server.AcceptTcpClient();
        // A two-second timeout keeps the reads below from hanging if nothing arrives.
        client.ReceiveTimeout = 2000;
        UtilTools.SendMsg(ProtoID.CS_CRoleRenameRequest, Encoding.UTF8.GetBytes("name"));

        byte[] frame = new byte[12];
        NetworkStream stream = client.GetStream();
        stream.ReadExactly(frame, 0, frame.Length);
        // The leading four-byte big-endian length is 8, which covers the four id bytes and the
        // four payload bytes but not the length field itself.
        Assert.Equal(new byte[] { 0, 0, 0, 8, 0, 0, 0x2e, 0xed }, frame[..8]);
        Assert.Equal("name", Encoding.UTF8.GetString(frame, 8, 4));

        UtilTools.Logout();
        UtilTools.SendMsg(ProtoID.CS_CTickRequest, null);
        // After Logout the tick message never arrives; a read of 0 bytes means the client side has
        // closed the connection.
        Assert.Equal(0, stream.Read(frame, 0, frame.Length));
        server.Stop();
    }

    [Fact]
    public void MusicAndEffectsStartAndStop()
    {
        Boot.StartLua();
        Assert.False(UtilTools.SetBgm("Sounds/BGM/none"));
        Assert.True(UtilTools.SetBgm("Sounds/BGM/login"));
        AudioSource music = UtilTools.curSoundEffect.BgmSource;
        Assert.True(music.isPlaying);

        GameObject target = new GameObject("target");
        // The target is moved after the effect starts, so the position check below shows that the
        // effect follows the target.
        AudioSource effect = UtilTools.PlaySoundEffect("Sounds/BGM/login", 0.5f, true, 0f, target, 1, 0f);
        target.transform.position = new Vector3(1f, 2f, 3f);
        Engine.RunFrames(2);
        Assert.True(effect.isPlaying);
        Assert.Equal(target.transform.position, effect.transform.position);

        UtilTools.CloseAllSoundEffect();
        UtilTools.StopBGM();
        Assert.False(effect.isPlaying);
        Assert.False(music.isPlaying);
        Engine.RunFrames(1);
        // Unity's == treats a destroyed object as null, so this checks that the effect's object is
        // destroyed one frame after stopping.
        Assert.True(effect == null);
    }

    [Fact]
    public void HeadIsDownloadedOnceThenServedFromTheCache()
    {
        Boot.Start();
        byte[] png = Encoding.ASCII.GetBytes("png bytes");
        int requests = 0;
        using HttpListener server = Boot.Serve(out string url, path => { Interlocked.Increment(ref requests); return (200, png); });
        url += "head.png";
        // A fresh uuid makes sure no cached file for it exists yet.
        string uuid = Guid.NewGuid().ToString("N");
        RawImage first = new GameObject("head1").AddComponent<RawImage>();
        UtilTools.LoadHead(url, first, uuid);
        Assert.True(Boot.RunUntil(() => first.texture != null, 5000));
        Assert.Equal(png, ((Texture2D)first.texture).EncodeToPNG());
        Assert.Equal(png, File.ReadAllBytes(Path.Combine(Boot.Persistent, "Icon", uuid + ".png")));

        RawImage second = new GameObject("head2").AddComponent<RawImage>();
        UtilTools.LoadHead(url, second, uuid);
        // The second load for the same uuid returns the first texture at once and makes no second
        // request.
        Assert.Same(first.texture, second.texture);
        Assert.Equal(1, requests);
    }
}

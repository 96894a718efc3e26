using SLua;
using Unity.Collections;
using UnityEngine;
using UnityEngine.Experimental.AI;
using UnityEngine.Experimental.Animations;
using Xunit;

[Collection("Engine")]
public class EngineBindingTests
{
    [Fact]
    public void LuaFindsTheStraightPathBetweenTwoPoints()
    {
        LuaFunction find = (LuaFunction)Boot.StartLua().doString(@"return function(path)
            local AI = UnityEngine.Experimental.AI
            local query = AI.NavMeshQuery(AI.NavMeshWorld.GetDefaultWorld(), 4, 64)
            local from = query:MapLocation({x = 0, y = 0, z = 0}, {x = 1, y = 1, z = 1}, 0, -1)
            local to = query:MapLocation({x = 10, y = 0, z = 5}, {x = 1, y = 1, z = 1}, 0, -1)
            assert(query:BeginFindPath(from, to, -1, {}) == AI.PathQueryStatus.InProgress)
            assert(query:UpdateFindPath(100) == AI.PathQueryStatus.Success)
            local status, size = query:EndFindPath()
            local written = query:GetPathResult(path)
            assert(query:IsValid(from) and status == AI.PathQueryStatus.Success and size == 1, tostring(status))
            query:Dispose()
            return written
        end");
        var path = new NativeArray<PolygonId>(4, Allocator.Temp);

        Assert.Equal(1.0, find.call(new NativeSlice<PolygonId>(path)));
        Assert.False(path[0].IsNull());
        Assert.True(path[1].IsNull());
    }

    [Fact]
    public void LuaReadsAndWritesTheTransformOfAHandle()
    {
        LuaFunction move = (LuaFunction)Boot.StartLua().doString(@"return function(handle)
            local before = handle:GetPosition({})
            handle:SetPosition({}, {x = 4, y = 5, z = 6})
            return before
        end");
        var go = new GameObject("bone");
        go.transform.position = new Vector3(1, 2, 3);

        object before = move.call(go.AddComponent<Animator>().BindSceneTransform(go.transform));

        Assert.Equal(new Vector3(1, 2, 3), before);
        Assert.Equal(new Vector3(4, 5, 6), go.transform.position);
    }
}

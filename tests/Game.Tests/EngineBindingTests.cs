/*
 * Drives the navigation query binding from Lua: two points on the default world are mapped, a path
 * is found between them in one update, and the path size of 1 is returned.
 */
using Xunit;

[Collection("Engine")]
public class EngineBindingTests
{
    [Fact]
    public void LuaFindsTheStraightPathBetweenTwoPoints()
    {
        // The query is disposed before returning, and the size arrives in C# as a double.
        Assert.Equal(1.0, Boot.StartLua().doString(@"
            local AI = UnityEngine.Experimental.AI
            local query = AI.NavMeshQuery(AI.NavMeshWorld.GetDefaultWorld(), 4, 64)
            local from = query:MapLocation({x = 0, y = 0, z = 0}, {x = 1, y = 1, z = 1}, 0, -1)
            local to = query:MapLocation({x = 10, y = 0, z = 5}, {x = 1, y = 1, z = 1}, 0, -1)
            assert(query:BeginFindPath(from, to, -1, {}) == AI.PathQueryStatus.InProgress)
            assert(query:UpdateFindPath(100) == AI.PathQueryStatus.Success)
            local status, size = query:EndFindPath()
            assert(query:IsValid(from) and status == AI.PathQueryStatus.Success, tostring(status))
            query:Dispose()
            return size"));
    }
}

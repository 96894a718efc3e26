/*
 * Checks the ProtoID enum against the name table: no two members share a value, the table has one
 * entry for each, and each entry is "Msg." followed by the member name.
 */
using System;
using System.Linq;
using Xunit;

public class ProtoTests
{
    [Fact]
    public void EveryProtoIdHasExactlyOneNameNamedAfterIt()
    {
        ProtoID[] ids = (ProtoID[])Enum.GetValues(typeof(ProtoID));
        Assert.Equal(ids.Length, ids.Distinct().Count());
        Assert.Equal(ids.Length, ProtoIdNames.protoIdNames.Count);
        foreach (ProtoID id in ids)
            Assert.Equal("Msg." + id, ProtoIdNames.protoIdNames[id]);
    }
}

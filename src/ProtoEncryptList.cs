/*
 * Holds one static, initially empty set of ProtoID values shared process-wide.
 */
using System.Collections.Generic;


public class ProtoEncryptList
{
    public static HashSet<ProtoID> protoEncryptList = new HashSet<ProtoID>();
}

/*
 * A serializable list of RegisteredServer entries that adds no members.
 */
using System;
using System.Collections.Generic;

namespace DbDiff.Common.Model
{
    [Serializable]
    public class RegisteredServerList : List<RegisteredServer>
    {
    }
}

/*
 * Resolves every type id, whatever its text, to a string-keyed object dictionary, and gives every
 * type an empty id.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace CALSANEX.Support
{
	internal class JsonObjectTypeResolver : JavaScriptTypeResolver
	{
		public override Type ResolveType(string id)
		{
			return typeof(Dictionary<string, object>);
        }

        public override string ResolveTypeId(Type type)
        {
            return string.Empty;
        }
    }
}

/*
 * Resolver for JavaScriptSerializer that maps every type id to Dictionary<String, Object> and
 * returns String.Empty as the id of every type, so an id never selects a concrete class.
 */
using System;
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace CALSANEX.XIA.Support
{
    internal class JsonObjectTypeResolver : JavaScriptTypeResolver
    {
        public JsonObjectTypeResolver()
        {
        }

        public override Type ResolveType(String id)
        {
            return typeof(Dictionary<String, Object>);
        }

        public override String ResolveTypeId(Type type)
        {
            return String.Empty;
        }
    }
}

/*
 * Orders types by simple name, ignoring case and namespace, so same-named types compare equal.
 */
using System;
using System.Collections.Generic;

namespace CALSANEX.Support
{
    internal class TypeComparer : IComparer<Type>
    {
        public int Compare(Type x, Type y)
        {
            return string.Compare(x.Name, y.Name, true);
        }
    }
}

/*
 * Orders types by simple Name, ignoring case, so same-named types from different namespaces
 * compare equal.
 */
using System;
using System.Collections.Generic;

namespace CALSANEX.XIA.Support
{
	internal class TypeComparer : IComparer<Type>
	{
	    public int Compare(Type x, Type y)
	    {
	        return string.Compare(x.Name, y.Name, true);
	    }
	}
}

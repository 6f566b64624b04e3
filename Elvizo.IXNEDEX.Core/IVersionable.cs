/*
 * Something that reports a name and a version string.
 */
using System;


namespace Elvizo.IXNEDEX.Core
{
	public interface IVersionable
	{
		string Name
		{
			get;
		}

		string Version
		{
			get;
		}
	}
}

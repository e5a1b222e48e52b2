using System;
using System.Collections.Generic;

namespace Alnotor.Infrastructure
{
	public static class PathConfiguration
	{
		public static string MainPath { get; }
	}
}

using System;

namespace Tracking
{
	[Serializable]
	public class FirstRunInfo
	{
		public string Regged;
		public string Expire;
	}
}

using UnityEngine;
using System;

namespace Tacticsoft
{
	static class RangeExtensions
	{
		/// <summary>
		/// Index of the final element: from 5 with count 3 gives 7.
		/// </summary>
		public static int Last(this UnityEngine.SocialPlatforms.Range range)
		{
			if (range.count == 0)
			{
				throw new System.InvalidOperationException("Empty range has no to()");
			}
			return range.from+range.count-1;
		}

		/// <summary>
		/// Half-open: from 5 with count 3 holds 5 to 7, but not 8.
		/// </summary>
		public static bool Contains(this UnityEngine.SocialPlatforms.Range range, int num)
		{
			return ((num>= range.from) && (num< (range.from+range.count)));
		}
	}
}

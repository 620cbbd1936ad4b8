/*
 * Holds a string array; copies of this struct share that same array.
 */
using Bid.Common;

namespace Bid.Common.Ctrls.cw
{
	public struct cwRowValue
	{
		public string[] values;
	}
}

/*
 * Holds five string constants, each equal to its own field name.
 */
namespace Taltanor.Startup
{
	public static class SystemList
	{
		public const string SubiektGT = "SubiektGT";

		public const string Navireo = "Navireo";

		public const string Enova = "Enova";

		public const string Optima = "Optima";

		public const string WFMAG = "WFMAG";
	}
}

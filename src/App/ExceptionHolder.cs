namespace App {
	internal class ExceptionHolder {
		/// <summary>
		/// Null, so a walk down an exception's inner exceptions stops at the end of the chain.
		/// </summary>
		internal static readonly System.Exception LastException = null;
	}
}

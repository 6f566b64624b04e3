namespace Elvizo.IXNEDEX.Managers.Naming.Format
{
	/// <summary>
	/// The name followed by its count: "Foo", "Foo 2", "Foo 3".
	/// </summary>
	public class PlainNamingFormat : AbstractNamingFormat
	{
		public const string PLAIN_FORMAT_NAME = "PlainFormat";

		protected override string Format
		{
			get { return "{0}{1}"; }
		}

		protected override string FormatName
		{
			get { return PLAIN_FORMAT_NAME; }
		}
	}
}

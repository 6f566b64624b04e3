using System;

namespace VELVOTEC.CommandLineHelper
{
	/// <summary>
	/// Marks a property with an alternative command-line argument name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CommandLineAliasAttribute : Attribute
	{
		protected string m_Alias = "";

		/// <summary>
		/// Allows the command line argument alias to be defined
		/// </summary>
		/// <param name="alias">Command line argument alias</param>
		public CommandLineAliasAttribute(string alias)
		{
			m_Alias = alias;
		}	

		/// <summary>
		/// Gets the command line argument Alias
		/// </summary>
		public string Alias
		{
			get{return m_Alias;}
		}
	}
}

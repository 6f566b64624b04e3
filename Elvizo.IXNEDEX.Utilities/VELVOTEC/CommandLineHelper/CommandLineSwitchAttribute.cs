using System;

namespace VELVOTEC.CommandLineHelper
{
	/// <summary>
	/// Marks a property as a command-line argument with a name and description.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CommandLineSwitchAttribute : Attribute
	{
		private string m_name = "";
		private string m_description = "";

		/// <summary>
		/// Allows the command line argument name and description to be defined
		/// </summary>
		/// <param name="name">Command line argument name</param>
		/// <param name="description">Command line argument description</param>
		public CommandLineSwitchAttribute(string name, string description)
		{
			// Values are stored as given; null is not checked.
			m_name = name;
			m_description = description;
		}	

		/// <summary>
		/// Gets the command line argument name
		/// </summary>
		public string Name
		{
			get{return m_name;}
		}

		/// <summary>
		/// Gets the command line argument description
		/// </summary>
		public string Description
		{
			get{return m_description;}
		}		
	}
}

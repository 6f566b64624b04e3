/*
 * Collects validation messages and reports whether validation passed. By default validity is
 * derived: the result is valid exactly while the message list is empty, so appending any message
 * makes it invalid. The two-argument constructor fixes validity instead, and later messages no
 * longer change it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// 
	/// </summary>
	public class ValidationResult : IValidationResult
	{ 
		/// <summary></summary>
		private readonly StringCollection messages = new StringCollection();

		/// <summary></summary>
		private readonly bool computeIfValid = true;

		/// <summary></summary>
		private readonly bool valid = true;
		
		/// <summary></summary>
		public ValidationResult() { }

		/// <summary></summary>
		/// <param name="msgs"></param>
		public ValidationResult(IEnumerable<string> msgs)
			: this(msgs.ToArray())
		{	}

		/// <summary></summary>
		/// <param name="msgs"></param>
		public ValidationResult(string[] msgs) : this()
		{
			if (msgs == null) throw new ArgumentNullException("msgs");
			messages.AddRange(msgs);
		}

		/// <summary></summary>
		/// <param name="msgs"></param>
		/// <param name="valid"></param>
		public ValidationResult(string[] msgs, bool valid)
		{
			// A result fixed as invalid must come with a message array, while a fixed valid one
			// may pass null and start with no messages.
			if (!valid && msgs == null) throw new ArgumentNullException("msgs");
			if (msgs != null) messages.AddRange(msgs);
			this.computeIfValid = false;
			this.valid = valid;
		}

		/// <summary></summary>
		public bool Valid
		{
			get { return computeIfValid ? messages.Count == 0 : valid; }
		}

		/// <summary></summary>
		public StringCollection Messages
		{
			get { return messages; }
		}

		/// <summary></summary>
		/// <param name="result"></param>
		/// <returns></returns>
		public ValidationResult Append(IValidationResult result)
		{
			if ((result != null) && (result.Messages != null))
			{
				// Messages are copied one by one into this result's own collection, and this
				// instance is returned so that several Append calls can be chained.
				foreach (string message in result.Messages) messages.Add(message);
			}
			return this;
		}
	}

}

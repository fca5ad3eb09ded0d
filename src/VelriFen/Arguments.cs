using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace VelriFen
{
	/// <summary>
	/// The command line as named values. It reads -name value, --name value, /name value,
	/// -name=value and /name:value; names are compared without regard to case, and a name given
	/// without a value reads as "true".
	/// </summary>
	public class Arguments
	{
		/// <summary>
		/// A name starts with a letter, so a negative number such as -5 stays a value.
		/// </summary>
		private static readonly Regex _namePattern = new Regex(@"^(?:--?|/)([A-Za-z][^=:]*)(?:[=:](.*))?$", RegexOptions.Singleline);

		private readonly Dictionary<string, string> _parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public Arguments(string[] args)
		{
			string name = null;
			foreach (string arg in args)
			{
				Match match = _namePattern.Match(arg);
				if (match.Success)
				{
					if (name != null)
					{
						_parameters[name] = "true";
					}
					name = match.Groups[1].Value;
					if (match.Groups[2].Success)
					{
						_parameters[name] = match.Groups[2].Value;
						name = null;
					}
				}
				else if (name != null)
				{
					_parameters[name] = arg;
					name = null;
				}
			}
			if (name != null)
			{
				_parameters[name] = "true";
			}
		}

		/// <summary>
		/// The value given for the name, or null when the name is absent.
		/// </summary>
		public string this[string name]
		{
			get
			{
				string value;
				return _parameters.TryGetValue(name, out value) ? value : null;
			}
		}
	}
}
